/*
 * Drives world select, the stage maps, the shop and the title's trophy banner through Play and
 * Host, then checks GameGlobals, drawn sprites, music, the captured console and PlayerPrefs. Each
 * test begins with Play.Start and a list of saved key/value pairs, so its outcome rests on that
 * save alone; Cleared builds such lists for runs of stages. Taps name a drawn object, and the
 * Host.Wait frame counts after them let fades and walks finish before anything is read.
 */
using UnityEngine;
using Xunit;

public class MapTests {
	/// <summary>
	/// Builds a save with stages first through last cleared: for each stage i it writes the score
	/// under key i and 1 under c i, in adjacent slots. Cleared(0,4,100) gives ten pairs,
	/// ("0",100),("c0",1) up to ("4",100),("c4",1). last equal to first-1 gives an empty save, and
	/// anything lower makes a negative array size, which throws.
	/// </summary>
	static (string,int)[] Cleared(int first,int last,int score){
		var saved=new (string,int)[(last-first+1)*2];
		for(int i=first;i<=last;i++){
			saved[(i-first)*2]=(""+i,score);
			saved[(i-first)*2+1]=("c"+i,1);
		}
		return saved;
	}

	[Fact]
	public void AnUnlockedWorldOpensItsStageMapWithItsMusic(){
		// Saving c4 is what opens the world reached through win34; the unsaved run in the next
		// test gets the cancel sound instead.
		Play.Start(("c4",1));
		Play.ToWorldSelect();
		Play.Tap("win34");
		Host.Wait(80);
		Play.Tap("win126");
		Host.Wait(60);
		Assert.Equal(GameGlobals.WORLD,GameGlobals.WindowFlag);
		Assert.Equal(0,GameGlobals.BossSelectFlag);
		Assert.Equal(1,GameGlobals.presentworld);
		Assert.Equal("stage/world/world2_0",Play.On("win10").Sprite);
		Assert.Equal("bgm/world2",Play.Music());
		Assert.True(GameGlobals.BGMsource.loop);
	}

	[Fact]
	public void ALockedWorldAnswersWithTheCancelSoundAndStays(){
		Play.Start();
		Play.ToWorldSelect();
		Assert.True(Play.Shows("window/key_0"));
		Play.Tap("win34");
		Host.Wait(80);
		Play.Tap("win126");
		// The cancel sound is checked straight after the tap, while it still plays. BossSelectFlag
		// 1 after the wait means the world map is still up.
		Assert.True(Play.Playing(GameGlobals.WCANCEL));
		Host.Wait(60);
		Assert.Equal(1,GameGlobals.BossSelectFlag);
		Assert.True(Play.Shows("stage/world/bossmap_0"));
	}

	[Fact]
	public void AStageFlagMovesTheHeroAClearedStageShowsItsRankAndTheBubbleStartsTheStage(){
		Play.Start(("0",85),("c0",1));
		Play.ToStageMap();
		// Stage 0 saved as cleared with score 85: its flag shows msabcd_1, and the three digit
		// slots from win36 read back 85.
		Assert.Equal("stage/world/msabcd_1",Play.On("win35").Sprite);
		Assert.Equal(85,Play.Number(36,3));
		// Stage 1-3 shows once 1-2 is cleared.
		Assert.Null(Play.On("win50"));
		Play.Tap("win40");
		Assert.Equal(1,GameGlobals.presentstage);
		Host.Wait(90);
		Assert.Equal(GameGlobals.worldstage[1].px-39,Play.On("win125").X);
		Play.Tap("win126");
		Assert.Equal(GameGlobals.FADEOUT,GameGlobals.WindowFlag);
		Assert.Equal(GameGlobals.WTUTIN,GameGlobals.WindowFlag2);
		Assert.True(Play.Printed("Nend: NendAdBanner1 Hide"));
	}

	[Fact]
	public void TheWorldButtonGoesBackToWorldSelect(){
		Play.Start();
		Play.ToStageMap();
		Play.Tap("win122");
		Host.Wait(40);
		Assert.Equal(1,GameGlobals.BossSelectFlag);
		Assert.True(Play.Shows("stage/world/bossmap_0"));
	}

	[Fact]
	public void WorldSelectOpensTheTitleTheShopAndTheRanking(){
		Play.Start();
		Play.ToWorldSelect();
		Play.Tap("win123");
		Assert.True(Play.Printed("Lobi: PresentRanking"));
		Play.Tap("win129");
		Assert.Equal(GameGlobals.WSHOP,GameGlobals.WindowFlag);
		Host.Wait(160);
		Play.Tap("win23");
		Host.Wait(60);
		Assert.Equal(GameGlobals.WORLD,GameGlobals.WindowFlag);
		Play.Tap("win122");
		Assert.Equal(GameGlobals.WTITLE,GameGlobals.WindowFlag);
	}

	static void Buy(string icon){
		Play.Tap(icon);
		Play.Tap("win24");
	}

	[Fact]
	public void TheShopSellsKeysLifeUpsAndWorldSevenForMegaAndSavesOnLeaving(){
		// Twenty-five stages at 100 total 2500, above the 1900 that the next test falls short of,
		// and 400000 mega covers every purchase.
		var saved=new System.Collections.Generic.List<(string,int)>(Cleared(0,24,100)){("mega",400000),("toro0",1),("toro1",1)};
		Play.Start(saved.ToArray());
		Play.ToWorldSelect();
		Assert.NotNull(Play.On("win98"));
		Play.Tap("win129");
		Host.Wait(160);
		Buy("win17");
		Buy("win18");
		Assert.Equal(4,GameGlobals.items.ukann);
		Assert.Equal(0,GameGlobals.items.dayly);
		Assert.Equal(0,GameGlobals.items.weekly);
		Buy("win19");
		Assert.Equal(5,GameGlobals.items.ukann);
		Buy("win20");
		Buy("win21");
		Assert.Equal(2,GameGlobals.items.lifeup);
		// The five purchases took 400000 down to 99000, 301000 in all.
		Assert.Equal(99000,GameGlobals.items.mega);
		// Checked silent first, so the cancel sound heard next belongs to the win22 purchase,
		// which leaves mega unchanged.
		Assert.False(Play.Playing(GameGlobals.WCANCEL));
		Buy("win22");
		Assert.True(Play.Playing(GameGlobals.WCANCEL));
		Assert.Equal(99000,GameGlobals.items.mega);
		// After win42 the win19 slot offers shopicons_8, and buying it costs 50000: 99000 down to
		// 49000.
		Play.Tap("win42");
		Assert.Equal("window/shopicons_8",Play.On("win19").Sprite);
		Buy("win19");
		Assert.Equal(1,GameGlobals.items.shopitem[8]);
		Assert.Equal(49000,GameGlobals.items.mega);
		Play.Tap("win23");
		Host.Wait(60);
		Assert.Equal(49000,PlayerPrefs.GetInt("mega"));
		Assert.Equal(5,PlayerPrefs.GetInt("ukann"));
		Assert.Equal(2,PlayerPrefs.GetInt("lifeup"));
		// World 7 is open; the life-ups raise the hero's hp in a stage.
		Assert.Null(Play.On("win98"));
		Play.Tap("win126");
		Host.Wait(60);
		Play.Tap("win126");
		Host.Wait(60);
		// Each life-up adds 10 to the base 100, one giving 110 in StageTests, so two give 120 once
		// the stage is entered.
		Assert.Equal(120,GameGlobals.Players[0].hp);
	}

	[Fact]
	public void WorldSevenIsNotForSaleBelowATotalOf1900(){
		// Eighteen stages at 100 total 1800, below 1900. The win19 slot then shows shopicons_12,
		// and buying it plays the cancel sound and leaves shopitem[8] at 0.
		Play.Start(Cleared(0,17,100));
		Play.ToWorldSelect();
		Play.Tap("win129");
		Host.Wait(160);
		Play.Tap("win42");
		Assert.Equal("window/shopicons_12",Play.On("win19").Sprite);
		Buy("win19");
		Assert.True(Play.Playing(GameGlobals.WCANCEL));
		Assert.Equal(0,GameGlobals.items.shopitem[8]);
	}

	[Fact]
	public void SavedProgressIsReadBackOnTheNextRun(){
		Play.Start();
		Play.ToWorldSelect();
		Play.Tap("win129");
		Host.Wait(160);
		Buy("win18");
		Play.Tap("win23");
		Host.Wait(60);
		// Restart rebuilds the scene but keeps PlayerPrefs, so everything checked after it was
		// read back from what win23 saved.
		Play.Restart();
		Assert.Equal(3,GameGlobals.items.ukann);
		// The first weapon is owned from the first run on.
		Assert.True(GameGlobals.items.buki[0]);
		Assert.Equal(0,GameGlobals.items.weekly);
		Play.ToWorldSelect();
		Play.Tap("win129");
		Host.Wait(160);
		Assert.Equal("window/bossnumber_3",Play.On("win28").Sprite);
	}

	[Fact]
	public void ATrophyBannerGrantsItsMedalsAndMegaAndIsStored(){
		Play.Start(Cleared(0,4,100));
		Play.ToTitle();
		Host.Wait(30);
		Assert.Equal("window/toroall_1",Play.On("win160").Sprite);
		Host.Wait(270);
		Assert.Equal(1,GameGlobals.systemdata.toro[0]);
		Assert.Equal(new[]{0,1,1,1,0,0,0,0},GameGlobals.items.media);
		// The mega sum is in items and in PlayerPrefs at once, so the grant is saved without
		// leaving any window.
		Assert.Equal(122+650+4482,GameGlobals.items.mega);
		Assert.Equal(1,PlayerPrefs.GetInt("toro0"));
		Assert.Equal(122+650+4482,PlayerPrefs.GetInt("mega"));
		Host.Wait(60);
		Assert.Null(Play.On("win160"));
	}

	[Fact]
	public void AdsRotateOnTheShopAndMapsAndAllHideWhenAStageStarts(){
		Play.Start();
		Play.ToWorldSelect();
		Play.Tap("win129");
		Host.Wait(160);
		Assert.True(Play.Printed("Nend: NendAdBanner1 Show"));
		Play.Tap("win23");
		Host.Wait(60);
		Play.Tap("win126");
		// Clearing the captured console means the next Printed checks see only output from
		// entering the map.
		Play.Log.GetStringBuilder().Clear();
		Host.Wait(60);
		Assert.True(Play.Printed("GameFeatUnityPlugin.CallStatic visibleIconAd"));
		Assert.True(Play.Printed("AdMob: show"));
		Play.Log.GetStringBuilder().Clear();
		Play.Tap("win126");
		Assert.True(Play.Printed("Nend: NendAdBanner1 Hide"));
		Assert.True(Play.Printed("GameFeatUnityPlugin.CallStatic invisibleIconAd"));
		Assert.True(Play.Printed("AdMob: hide"));
	}
}
