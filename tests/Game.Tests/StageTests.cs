/*
 * Plays inside stages, mostly stage 1-1 entered through Play.ToStage with that stage saved as
 * cleared, and checks movement, collisions, pickups, damage, the item window and both ways to die.
 * RunTo holds right and jumps at the given x positions. Frame loops capped at a few thousand wait
 * for an event such as the first hit without hanging if it never comes. First finds a map object
 * by type so that its state can be followed across frames.
 */
using UnityEngine;
using Xunit;

public class StageTests {
	[Fact]
	public void AStageShowsItsTutorialCardFirstThenTheMapObjectsPlayerAndHud(){
		Play.Start();
		Play.ToStageMap();
		Play.Tap("win126");
		Host.Wait(100);
		Assert.Equal("window/tutorial1_0",Play.On("win30").Sprite);
		Host.Click(400,300);
		Host.Wait(60);
		Assert.Equal(GameGlobals.FALSE,GameGlobals.WindowFlag);
		Assert.Equal(new Host.Shown("player","char/unityall_"+GameGlobals.Players[0].animp,128,362),Play.On("player"));
		Assert.Equal("stage/stagepng/mapchip22_0",Play.On("mono0").Sprite);
		Assert.Equal("window/heart_0",Play.On("bg1").Sprite);
		Assert.True(Play.Shows("stage/object/coina_0"));
		Assert.True(Play.Shows("char/zako/zakoall_0"));
		Assert.True(Play.Shows("stage/object/goal_0"));
		Assert.Equal("window/font_0",Play.On("win5").Sprite);
		Assert.Equal("window/button_4",Play.On("win92").Sprite);
		Assert.Equal(6,GameGlobals.stagescore.maxcoina);
		Assert.Equal(2,GameGlobals.stagescore.maxcoinb);
		Assert.Equal(2,GameGlobals.stagescore.maxapple);
	}

	[Fact]
	public void AClearedStageStartsWithoutTheTutorial(){
		Play.Start(("c0",1));
		Play.ToStageMap();
		Play.Tap("win126");
		Assert.Equal(GameGlobals.WSTAGEIN,GameGlobals.WindowFlag2);
		Host.Wait(60);
		Assert.Equal(GameGlobals.FALSE,GameGlobals.WindowFlag);
		Assert.True(Play.Shows("char/unityall_"+GameGlobals.Players[0].animp));
	}

	[Fact]
	public void TheHeroWalksJumpsAndDoubleJumpsWhileWallsFloorAndCameraFollow(){
		Play.Start(("c0",1));
		Play.ToStage();
		Host.Hold("right",200);
		// The step at 640 stops the hero's box (10 px right of px); the floor holds it.
		Assert.Equal(629,Play.Hero.px);
		Assert.Equal(362,Play.Hero.py);
		// The camera leaves the hero at screen x 427: MapX is 629-427 = 202, and the player sprite
		// is drawn at 427.
		Assert.Equal(629-427,GameGlobals.MapX);
		Assert.Equal(427,Play.On("player").X);
		Play.Jump();
		// A single jump from the floor at 362 tops out between 200 and 230. A second press 25
		// frames into a jump reaches 30 to 80, and DoubleJumpFlag is 0 again after landing.
		Assert.InRange(Play.Top(80),200,230);
		Play.Jump();
		Host.Wait(25);
		Play.Jump();
		Assert.InRange(Play.Top(100),30,80);
		Assert.Equal(362,Play.Hero.py);
		Assert.Equal(0,GameGlobals.DoubleJumpFlag);
		Host.Hold("left",300);
		// Walking left stops at 43, with MapX back at 0.
		Assert.Equal(43,Play.Hero.px);
		Assert.Equal(0,GameGlobals.MapX);
	}

	/// <summary>
	/// Linear scan of the first MapObjectCount entries of mono; returns the lowest-index object of
	/// that type, or null if there is none.
	/// </summary>
	static Monos First(int type){
		for(int i=0;i<GameGlobals.MapObjectCount;i++){
			if(GameGlobals.mono[i].type==type)return GameGlobals.mono[i];
		}
		return null;
	}

	[Fact]
	public void TheSpringThrowsTheHeroUpAndTheLiftCarriesIt(){
		Play.Start(("c0",1));
		Play.ToStage();
		Play.RunTo(2280,Play.Course);
		// Within 60 frames of reaching 2280, the spring lifts the hero to between 0 and 100.
		Assert.InRange(Play.Top(60),0,100);
		Play.RunTo(2660);
		Host.Wait(40);
		Monos lift=First(GameGlobals.BLOCK);
		Play.Jump();
		Host.Wait(60);
		// After the jump the hero's blocknum points at the lift. The height check is repeated
		// after the lift has moved 30 in 30 frames, and the hero's offset from the lift is
		// unchanged, so the hero rides along.
		Assert.Equal(lift,GameGlobals.mono[Play.Hero.blocknum]);
		Assert.Equal(lift.c1.py1-Play.Hero.d1.py2-1,Play.Hero.py);
		float gap=Play.Hero.px-lift.px,liftx=lift.px;
		Host.Wait(30);
		Assert.Equal(30,System.Math.Abs(lift.px-liftx));
		Assert.Equal(gap,Play.Hero.px-lift.px);
		Assert.Equal(lift.c1.py1-Play.Hero.d1.py2-1,Play.Hero.py);
	}

	[Fact]
	public void CoinsAndApplesRaiseTheHudScore(){
		Play.Start(("c0",1));
		Play.ToStage();
		Play.RunTo(470);
		Assert.Equal(6,GameGlobals.stagescore.coina);
		Assert.False(Play.Shows("stage/object/coina_0"));
		// The five HUD digits from win6 read 6000 after the six A coins.
		Assert.Equal(6000,Play.Number(6,5));
		Play.RunTo(905,590,870);
		Assert.Equal(1,GameGlobals.stagescore.coinb);
		Play.RunTo(1110);
		// The jump's arc also meets the second B coin, at 1000.
		Assert.Equal(2,GameGlobals.stagescore.coinb);
		Assert.Equal(1,GameGlobals.stagescore.apple);
		Host.Wait(40);
		// After two B coins and one apple, the HUD reads 9000.
		Assert.Equal(6000+2000+1000,Play.Number(6,5));
	}

	[Fact]
	public void MedalsTheKeyTheLifeUpAndTheStageItemRaiseTheirCounts(){
		Play.Start(("c0",1));
		Play.ToStage();
		Assert.True(Play.Shows("stage/object/mediaall_0"));
		Assert.True(Play.Shows("stage/object/mediaall_2"));
		Play.RunTo(1180,590);
		// The life-up hangs where only a double jump reaches.
		Play.Jump();
		Host.Wait(25);
		Play.Jump();
		Host.Wait(60);
		Assert.Equal(1,GameGlobals.items.lifeup);
		Assert.Equal(110,Play.Hero.maxhp);
		// The hero is already past 590, so the jumps start at 1250. By the end of the run the
		// medals, mega, key and stage item are counted.
		Play.RunTo(4000,1250,2070);
		Assert.Equal(new[]{1,1,0,0,0,0,0,0},GameGlobals.items.media);
		Assert.Equal(1+122,GameGlobals.items.mega);
		Assert.Equal(1,GameGlobals.items.ukann);
		Assert.Equal(1,GameGlobals.items.stageitem[0]);
		Assert.False(Play.Shows("stage/object/mediaall_0"));
		Host.Wait(500);
		Play.Tap("win76");
		// stageitem0 reaches PlayerPrefs only after the clear window's win76 tap.
		Assert.Equal(1,PlayerPrefs.GetInt("stageitem0"));
	}

	[Fact]
	public void FallingBackIntoTheWaterSplashes(){
		Play.Start(("c12",1),("c20",1));
		Play.ToWorldSelect();
		Play.Tap("win38");
		Host.Wait(120);
		Play.Tap("win126");
		Host.Wait(60);
		Play.Tap("win126");
		Host.Wait(60);
		Assert.Equal(20,GameGlobals.presentstage);
		Assert.Equal(0,GameGlobals.sprashmeter);
		Play.Jump();
		for(int i=0;i<100&&GameGlobals.sprashmeter==0;i++)Host.Frame();
		Assert.True(Play.Playing(GameGlobals.WWATER));
		// The splash is drawn at the hero's screen x, px minus MapX, and at y 320, and it is gone
		// after 15 more frames.
		Assert.Equal(new Host.Shown("win15","stage/object/sprash_1",(int)(Play.Hero.px-GameGlobals.MapX),320),Play.On("win15"));
		Host.Wait(15);
		Assert.Null(Play.On("win15"));
	}

	[Fact]
	public void TheEnemyHurtsFromTheSideOnceAndIsBeatenByAStomp(){
		Play.Start(("c0",1));
		Play.ToStage();
		Play.RunTo(1460,Play.Course);
		int score=Play.Number(6,5);
		Monos enemy=First(GameGlobals.TEKI);
		for(int i=0;i<2000&&Play.Hero.hp==100;i++)Host.Frame();
		// One side hit takes 20 hp and 500 from the HUD score. Hp is still 80 sixty frames later,
		// so the contact hit only once.
		Assert.Equal(80,Play.Hero.hp);
		Assert.Equal(1,GameGlobals.stagescore.damagenum);
		Assert.True(Play.Playing(GameGlobals.WDAMAGE));
		Host.Wait(60);
		Assert.Equal(80,Play.Hero.hp);
		Assert.Equal(score-500,Play.Number(6,5));
		// Back from the pit's edge, the enemy comes again: a jump lands on it.
		for(int i=0;i<3000&&!(enemy.muki==GameGlobals.RIGHT&&enemy.px<Play.Hero.px&&enemy.px>=Play.Hero.px-48);i++)Host.Frame();
		Play.Jump();
		Host.Wait(60);
		Assert.Equal(GameGlobals.FALSE,enemy.OnFlag);
		Assert.True(Play.Playing(GameGlobals.WFUMI));
		Assert.Equal(80,Play.Hero.hp);
		Assert.False(Play.Shows("char/zako/zakoall_0"));
	}

	[Fact]
	public void TheItemWindowResumesHealsWithAKeyAndGivesUp(){
		Play.Start(("c0",1),("ukann",2));
		Play.ToStage();
		Play.Tap("win92");
		Assert.Equal(GameGlobals.WindowBuki,GameGlobals.WindowFlag);
		Host.Wait(40);
		// Full hp: no key is spent.
		Play.Tap("win136");
		Assert.True(Play.Playing(GameGlobals.WCANCEL));
		Assert.Equal(2,GameGlobals.items.ukann);
		Play.Tap("win135");
		Host.Wait(16);
		Assert.Equal(GameGlobals.FALSE,GameGlobals.WindowFlag);
		Play.RunTo(1460,Play.Course);
		for(int i=0;i<2000&&Play.Hero.hp==100;i++)Host.Frame();
		// Touching 806,48 opens the same item window as the win92 button.
		Host.Touch(806,48,1);
		Assert.Equal(GameGlobals.WindowBuki,GameGlobals.WindowFlag);
		Host.Wait(40);
		Play.Tap("win136");
		Host.Wait(10);
		// With hp down, the key heals the hero to 100 and ukann drops from 2 to 1.
		Assert.Equal(100,Play.Hero.hp);
		Assert.Equal(1,GameGlobals.items.ukann);
		Play.Tap("win137");
		Assert.Equal(GameGlobals.WDEAD,GameGlobals.WindowFlag2);
		Host.Wait(40);
		Assert.True(Play.Shows("window/failed_"+GameGlobals.wgfont));
	}

	[Fact]
	public void LosingAllHpEndsInGameOverWhereTheHeroStands(){
		Play.Start(("c0",1));
		Play.ToStage();
		Play.RunTo(1460,Play.Course);
		for(int i=0;i<20000&&Play.Hero.OnFlag==GameGlobals.TRUE;i++)Host.Frame();
		// Five hits of 20 take 100 hp to zero.
		Assert.Equal(5,GameGlobals.stagescore.damagenum);
		Assert.Equal((char)GameGlobals.DEAD,Play.Hero.OnFlag);
		Assert.Equal(GameGlobals.WDEAD,GameGlobals.WindowFlag2);
		// The fall point is 11000 plus the truncated px over 10: px 1465.7 becomes 1465, then 146,
		// so 11146.
		Assert.Equal(11000+(int)Play.Hero.px/10,GameGlobals.yourdownpoint);
	}

	[Fact]
	public void FallingIntoThePitEndsInGameOver(){
		Play.Start(("c0",1));
		Play.ToStage();
		Play.RunTo(1400,590);
		Assert.Equal((char)GameGlobals.DEAD,Play.Hero.OnFlag);
		Assert.Equal(GameGlobals.FADEOUT,GameGlobals.WindowFlag);
		Assert.Equal(GameGlobals.WDEAD,GameGlobals.WindowFlag2);
		Assert.Equal(11000+(int)Play.Hero.px/10,GameGlobals.yourdownpoint);
		// The hero dies inside the pit's span, 1280 to 1408.
		Assert.InRange(Play.Hero.px,1280,1408);
		Host.Wait(40);
		Assert.True(Play.Shows("window/failed_"+GameGlobals.wgfont));
	}
}
