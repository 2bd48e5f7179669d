/*
 * Plays stage 1-1 to its end, either the goal and its clear window or game over, and checks the
 * tally, rank, dan meter, voices, music, saves and calls to the ranking service. Points recomputes
 * the expected tally from stagescore. Each test waits Tally frames after the goal so that the
 * clear window's buttons answer taps. Voice matches any playing voice source by clip-name prefix,
 * so a test need not know which source plays.
 */
using Kayac.Lobi.SDK;
using UnityEngine;
using Xunit;

public class StageEndTests {
	// The clear window's buttons take taps from winc 480.
	const int Tally=500;

	/// <summary>
	/// Multiplication comes before each integer division: six of six A coins give 60, five give
	/// 300/6 = 50. With two B coins, two apples and no damage the total is 60+20+20 = 100, and each
	/// damage takes off 5.
	/// </summary>
	static int Points(){
		StageScore s=GameGlobals.stagescore;
		return 60*s.coina/6+20*s.coinb/2+20*s.apple/2-5*s.damagenum;
	}

	static bool Voice(string clip){
		foreach(AudioSource v in GameGlobals.VoiceSources){
			if(v.isPlaying&&v.clip!=null&&v.clip.name.StartsWith(clip))return true;
		}
		return false;
	}

	static void ToGoal(){
		Play.RunTo(4000,Play.Course);
	}

	[Fact]
	public void TheGoalLeadsToTheClearWindowItsTallyRankVoiceAndDanMeter(){
		Play.Start(("c0",1));
		Play.ToStage();
		ToGoal();
		Assert.Equal(GameGlobals.WCLEAR,GameGlobals.WindowFlag2);
		Assert.Null(Play.Music());
		int points=Points();
		Assert.Equal(points,GameGlobals.stagescore.tenn);
		Host.Wait(120);
		// At 120 frames the meter has not moved; by Tally it holds three times the points, e.g.
		// 240 for 80.
		Assert.Equal(0,GameGlobals.dnmeter);
		Host.Wait(Tally-120);
		Assert.True(Voice("voice/unity/clear/clear"));
		Assert.Equal(points,Play.Number(63,3));
		// Under 60 points the rank sprite is sabcd_3, otherwise sabcd_2.
		Assert.Equal("window/sabcd_"+(points<60?3:2),Play.On("win69").Sprite);
		Assert.True(Play.Playing(GameGlobals.WMETERUP));
		Assert.Equal(points*3,GameGlobals.dnmeter);
	}

	[Fact]
	public void RetryStoresTheClearKeepsABetterOldScoreAndReplaysTheStageClean(){
		Play.Start(("c0",1),("0",99));
		Play.ToStage();
		ToGoal();
		Host.Wait(Tally);
		Play.Tap("win75");
		// The saved 99 remains in both the stage table and PlayerPrefs after win75, so this run's
		// tally did not replace it.
		Assert.Equal(99,GameGlobals.worldstage[0].score);
		Assert.Equal(99,PlayerPrefs.GetInt("0"));
		Host.Wait(40);
		Assert.Equal(GameGlobals.FALSE,GameGlobals.WindowFlag);
		// The retry puts the hero back at 128 with 100 hp and no coins, with the stage's coins and
		// enemy drawn again.
		Assert.Equal(128,Play.Hero.px);
		Assert.Equal(0,GameGlobals.stagescore.coina);
		Assert.Equal(100,Play.Hero.hp);
		Assert.True(Play.Shows("stage/object/coina_0"));
		Assert.True(Play.Shows("char/zako/zakoall_0"));
		Assert.Equal("bgm/world1",Play.Music());
	}

	[Fact]
	public void MapStoresABetterScoreThatItsFlagShowsAndTweetAndWallCallOut(){
		Play.Start(("c0",1),("0",10));
		Play.ToStage();
		ToGoal();
		int points=Points();
		Host.Wait(Tally);
		Play.Tap("win78");
		Assert.True(Play.Printed("OpenURL http://twitter.com/intent/tweet?text="));
		Assert.True(Play.Printed(WWW.EscapeURL("ステージ1-1を"+points+"点でクリア")));
		Play.Tap("win77");
		Assert.True(Play.Printed("i-mobile: show YOUR_WALL_SPOT_ID")||Play.Printed("GameFeatAppController.Call show"));
		Play.Tap("win76");
		// The old 10 is replaced by this run's points, stored under key 0 by the win76 tap, and
		// the map flag then shows them.
		Assert.Equal(points,PlayerPrefs.GetInt("0"));
		Host.Wait(40);
		Assert.Equal(GameGlobals.WORLD,GameGlobals.WindowFlag);
		Assert.Equal(0,GameGlobals.BossSelectFlag);
		Assert.Equal("stage/world/msabcd_"+(points<60?3:2),Play.On("win35").Sprite);
		Assert.Equal(points,Play.Number(36,3));
		Assert.Equal("bgm/world1",Play.Music());
	}

	[Fact]
	public void TheClearSendsScoresToTheRankingAndOtherPlayersFallPointsShowInTheStage(){
		Play.Start(("c0",1));
		LobiCoreBridge.UserName="Alice";
		// This entry's value has 11050 as its low five digits, the number downpoint[0] is expected
		// to hold once the clear reads the ranking back.
		LobiRankingAPIBridge.SendRanking("ll","SendRankingCallback","rakka",26121400000000L+11050);
		// A name with 地点 is dropped with its point, here as the last entry of the reply.
		LobiCoreBridge.UserName="Bob地点";
		LobiRankingAPIBridge.SendRanking("ll","SendRankingCallback","rakka",11070);
		LobiCoreBridge.UserName="Player";
		Play.ToStage();
		Play.RunTo(1400,590);
		// The first death, in the pit, records the fall point; win55 retries, and the clear then
		// sends it.
		int fall=GameGlobals.yourdownpoint;
		Host.Wait(130);
		Play.Tap("win55");
		Host.Wait(40);
		ToGoal();
		Host.Wait(Tally);
		Play.Tap("win76");
		Assert.True(Play.Printed("Lobi: SendRanking totalscore "+GameGlobals.scoreall));
		// The long value sent carries the recorded fall point in its low five digits.
		Assert.Equal(fall,(int)(GameGlobals.yourdownpointl%100000));
		Assert.True(Play.Printed("Lobi: SendRanking rakka "+GameGlobals.yourdownpointl));
		Assert.Equal(11050,GameGlobals.downpoint[0]);
		Assert.Equal("Alice",GameGlobals.dpname[0]);
		Assert.Equal(0,GameGlobals.downpoint[1]);
		Host.Wait(40);
		Play.Tap("win126");
		Host.Wait(60);
		Assert.Equal("Alice",GameGlobals.DownPointTexts[0].text);
		Assert.True(GameGlobals.gotxt[0].activeSelf);
		Assert.Equal(new Host.Shown("win168","window/downicon_1",500,448),Play.On("win168"));
	}

	[Fact]
	public void GameOverCountsTheDeathAndRetryOrMapLeavesIt(){
		Play.Start(("c0",1));
		Play.ToStage();
		Play.RunTo(1400,590);
		Host.Wait(130);
		Assert.Equal(1,GameGlobals.systemdata.dead);
		Play.Tap("win55");
		// The death count is 1 in systemdata as soon as game over shows, but it reaches
		// PlayerPrefs only with the win55 tap; the later win56 tap stores 2.
		Assert.Equal(1,PlayerPrefs.GetInt("dead"));
		Host.Wait(40);
		Assert.Equal(GameGlobals.FALSE,GameGlobals.WindowFlag);
		Assert.Equal(GameGlobals.TRUE,Play.Hero.OnFlag);
		Play.RunTo(1400,590);
		Host.Wait(130);
		Play.Tap("win56");
		Assert.Equal(2,PlayerPrefs.GetInt("dead"));
		Host.Wait(40);
		Assert.Equal(GameGlobals.WORLD,GameGlobals.WindowFlag);
		Assert.Equal(0,GameGlobals.BossSelectFlag);
	}

	[Fact]
	public void TheEndsStopAndStartTheMusicAndTheStageStartsAgainClean(){
		Play.Start(("c0",1));
		Play.ToStage();
		Assert.Equal("bgm/world1",Play.Music());
		Play.RunTo(1460,Play.Course);
		// Frames pass until the enemy's first hit lowers hp; then win92 and win137 give up, which
		// stops the stage music and starts the game-over sound.
		for(int i=0;i<2000&&Play.Hero.hp==100;i++)Host.Frame();
		Play.Tap("win92");
		Host.Wait(40);
		Play.Tap("win137");
		Assert.Null(Play.Music());
		Assert.True(Play.Playing(GameGlobals.WGAMEOVER));
		Host.Wait(130);
		Assert.True(Voice("voice/unity/gameover/gameover"));
		Play.Tap("win55");
		Assert.False(Play.Playing(GameGlobals.WGAMEOVER));
		Host.Wait(40);
		Assert.Equal("bgm/world1",Play.Music());
		Assert.Equal(100,Play.Hero.hp);
		Assert.Equal(0,GameGlobals.stagescore.coina+GameGlobals.stagescore.coinb+GameGlobals.stagescore.apple+GameGlobals.stagescore.damagenum);
		Assert.Equal(6,Host.Sprites().FindAll(s=>s.Sprite=="stage/object/coina_0").Count);
		Assert.True(Play.Shows("char/zako/zakoall_0"));
	}
}
