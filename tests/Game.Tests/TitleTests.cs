/*
 * Covers a run from its start to the title screen, then the title's buttons: options, records,
 * ranking, the wall and start. Options are checked across Play.Restart, which keeps PlayerPrefs,
 * so a new run reads back what Back stored.
 */
using UnityEngine;
using Xunit;

public class TitleTests {
	[Fact]
	public void StartShowsTheLogoLoadsEverythingAndOpensTheTitle(){
		Play.Start();
		// Five frames in, the logo shows and the title does not. By the 360 frames of ToTitle this
		// is reversed.
		Host.Wait(5);
		Assert.True(Play.Shows("window/solmetro_0"));
		Assert.False(Play.Shows("window/title_0"));
		Play.ToTitle();
		Assert.Equal(GameGlobals.WTITLE,GameGlobals.WindowFlag);
		Assert.True(Play.Shows("window/title_0"));
		Assert.False(Play.Shows("window/solmetro_0"));
		// LoadBigData filled the tables and InitKoukoku set up the ads, hidden.
		Assert.Equal("char/unityall_0",GameGlobals.sprite[GameGlobals.GPLAYER][0].name);
		Assert.Equal("se/cancel",GameGlobals.SeClips[GameGlobals.WCANCEL].name);
		Assert.True(Play.Printed("Nend: NendAdBanner1 Hide"));
		Assert.Equal("bgm/bgm04",Play.Music());
	}

	[Fact]
	public void OptionsAreStoredByBackAndANewRunStartsWithThem(){
		Play.Start();
		Play.ToTitle();
		Play.Tap("win21");
		Host.Wait(60);
		Play.Tap("win136");
		Play.Tap("win136");
		Play.Tap("win138");
		Play.Tap("win141");
		Play.Tap("win145");
		// The BGM volume is bgmvol over 20, so level 9 gives 0.45.
		Assert.Equal(9f/20,GameGlobals.BGMsource.volume);
		// Nothing is stored until Back.
		Assert.Equal(-1,PlayerPrefs.GetInt("voicevol",-1));
		Play.Tap("win132");
		Assert.Equal(0,GameGlobals.TitleFlag);
		Assert.Equal(8,PlayerPrefs.GetInt("voicevol",-1));
		Play.Restart();
		// The new run reads back the four settings that Back stored.
		Assert.Equal(8,GameGlobals.systemdata.voicevol);
		Assert.Equal(7,GameGlobals.systemdata.sevol);
		Assert.Equal(9,GameGlobals.systemdata.bgmvol);
		Assert.Equal(0,GameGlobals.systemdata.button);
		Play.ToTitle();
		Assert.Equal(9f/20,GameGlobals.BGMsource.volume);
	}

	[Fact]
	public void OptionVolumesStayWithinZeroToTen(){
		Play.Start();
		Play.ToTitle();
		Play.Tap("win21");
		Host.Wait(60);
		// Three taps up end at 10 and nine taps down end at 0: each volume stops at its end rather
		// than passing it.
		for(int i=0;i<3;i++)Play.Tap("win137");
		Assert.Equal(10,GameGlobals.systemdata.voicevol);
		for(int i=0;i<9;i++)Play.Tap("win138");
		Assert.Equal(0,GameGlobals.systemdata.sevol);
	}

	[Fact]
	public void RecordsShowTrophiesTotalScoreDeathsAndMedals(){
		Play.Start(("0",85),("c0",1),("1",60),("c1",1),("2",99),("dead",7),("media2",12),("toro1",1));
		Play.ToTitle();
		Play.Tap("win13");
		Host.Wait(80);
		Assert.Equal(GameGlobals.TITLEDATA,GameGlobals.TitleFlag);
		// Stage 2's score is not counted: it is not cleared.
		Assert.Equal(145,Play.Number(110,4));
		// Deaths and medals are read from four-digit slots starting at win115 and win68.
		Assert.Equal(7,Play.Number(115,4));
		Assert.Equal(12,Play.Number(68,4));
		Assert.Equal("window/toroall_0",Play.On("win134").Sprite);
		Assert.Equal("window/toroall_2",Play.On("win135").Sprite);
		Assert.Equal("window/torofont_14",Play.On("win94").Sprite);
		Assert.Equal("window/torofont_1",Play.On("win95").Sprite);
	}

	[Fact]
	public void RankingAndWallCallTheirServices(){
		Play.Start();
		Play.ToTitle();
		Play.Tap("win22");
		Assert.True(Play.Printed("Lobi: PresentRanking"));
		Play.Tap("win14");
		Assert.True(Play.Printed("i-mobile: show YOUR_WALL_SPOT_ID")||Play.Printed("GameFeatAppController.Call show"));
	}

	[Fact]
	public void StartFadesToTheWorldSelectMap(){
		Play.Start();
		Play.ToTitle();
		Play.Tap("win12");
		// The tap only starts the fade, so WindowFlag is still WTITLE; world select is up 60
		// frames later.
		Assert.Equal(GameGlobals.WTITLE,GameGlobals.WindowFlag);
		Host.Wait(60);
		Assert.Equal(GameGlobals.WORLD,GameGlobals.WindowFlag);
		Assert.Equal(1,GameGlobals.BossSelectFlag);
		Assert.True(Play.Shows("stage/world/bossmap_0"));
		Assert.Equal("bgm/bossworld",Play.Music());
	}
}
