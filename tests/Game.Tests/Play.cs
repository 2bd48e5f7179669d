using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Kayac.Lobi.SDK;
using UnityEngine;
using Xunit;

// All game state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the host as a player would, and reads what it shows and plays.
/// </summary>
static class Play {
	public static StringWriter Log;

	// GameGlobals' statics as the process first has them, taken before any test plays.
	static readonly (FieldInfo,object)[] Fresh=typeof(GameGlobals).GetFields(BindingFlags.Static|BindingFlags.Public)
		.Select(f=>(f,Copy(f.GetValue(null)))).ToArray();

	static object Copy(object value){
		return value is Array a?a.Clone():value;
	}

	/// <summary>
	/// A new run of the program: GameGlobals' statics as a fresh process has them, what a saved
	/// game holds in the preferences, an empty ranking service, then the scene and its start.
	/// </summary>
	public static void Start(params (string key,int value)[] saved){
		foreach(var (f,value) in Fresh)f.SetValue(null,Copy(value));
		PlayerPrefs.DeleteAll();
		foreach(var s in saved)PlayerPrefs.SetInt(s.key,s.value);
		LobiRankingAPIBridge.Clear();
		LobiCoreBridge.UserName="Player";
		UnityEngine.Random.InitState(7);
		Restart();
	}

	/// <summary>
	/// Quits and starts again, keeping what was saved.
	/// </summary>
	public static void Restart(){
		Log=new StringWriter();
		Console.SetOut(Log);
		Host.Build();
	}

	public static Host.Shown On(string obj){
		return Host.Sprites().FirstOrDefault(s=>s.Object==obj);
	}

	public static bool Shows(string sprite){
		return Host.Sprites().Any(s=>s.Sprite==sprite);
	}

	public static void Tap(string obj){
		Host.Shown s=On(obj);
		Assert.NotNull(s);
		Host.Click(s.X,s.Y);
	}

	public static bool Printed(string line){
		return Log.ToString().Contains(line);
	}

	public static bool Playing(int se){
		return GameGlobals.SEsources[se].isPlaying;
	}

	/// <summary>
	/// The music playing, or null.
	/// </summary>
	public static string Music(){
		return GameGlobals.BGMsource.isPlaying?GameGlobals.BGMsource.clip.name:null;
	}

	/// <summary>
	/// The number drawNumber shows in win[slot] (ones) up to win[slot+digits-1], read from the sprites.
	/// </summary>
	public static int Number(int slot,int digits){
		int n=0;
		for(int i=digits-1;i>=0;i--){
			Host.Shown s=On("win"+(slot+i));
			if(s!=null&&s.Sprite.StartsWith("window/number_"))n=n*10+int.Parse(s.Sprite.Substring(14))%10;
		}
		return n;
	}

	public static void ToTitle(){
		Host.Wait(360);
	}

	public static void ToWorldSelect(){
		ToTitle();
		Tap("win12");
		Host.Wait(60);
	}

	/// <summary>
	/// From world select into world 1's stage map, with the hero at stage 1-1.
	/// </summary>
	public static void ToStageMap(){
		ToWorldSelect();
		Tap("win126");
		Host.Wait(60);
	}

	/// <summary>
	/// Into stage 1-1, past its tutorial card while the stage is not cleared.
	/// </summary>
	public static void ToStage(){
		ToStageMap();
		Tap("win126");
		if(GameGlobals.worldstage[0].ClearFlag==0){
			Host.Wait(100);
			Host.Click(400,300);
		}
		Host.Wait(60);
	}

	public static Player Hero{
		get{return GameGlobals.Players[0];}
	}

	// Where the stages' course wants a jump: the step at 640, the pit at 1280, the block at 2112.
	public static readonly float[] Course={590,1250,2070};

	/// <summary>
	/// Holds right until the hero reaches x (or the stage ends), pressing Jump for one frame
	/// once past each of the places given.
	/// </summary>
	public static void RunTo(float x,params float[] jumps){
		int next=0;
		Input.SetKey("right",true);
		for(int i=0;i<3000&&Hero.px<x&&Hero.OnFlag==GameGlobals.TRUE&&GameGlobals.WindowFlag==GameGlobals.FALSE;i++){
			bool jump=next<jumps.Length&&Hero.px>=jumps[next];
			if(jump)next++;
			Input.SetKey("Jump",jump);
			Host.Frame();
		}
		Input.SetKey("right",false);
		Input.SetKey("Jump",false);
		Host.Frame();
	}

	public static void Jump(){
		Host.Hold("Jump",1);
	}

	/// <summary>
	/// The highest point (least y) the hero reaches in the frames given.
	/// </summary>
	public static float Top(int frames){
		float top=Hero.py;
		for(int i=0;i<frames;i++){
			Host.Frame();
			top=Math.Min(top,Hero.py);
		}
		return top;
	}
}
