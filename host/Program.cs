using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays Unity's part, and no more: builds the scene, starts it, runs frames (FixedUpdate, then
/// Update) and feeds the input typed on standard input, one command a line:
/// wait N | click X Y | touch X Y N | hold KEY N | screen | quit. X and Y are pixels of the
/// 854 by 480 game screen, y down.
/// </summary>
public static class Host {
	public static GameMain Game;

	public record Shown(string Object, string Sprite, int X, int Y);

	public static void Main(string[] args){
		Build();
		string line;
		while((line=Console.ReadLine())!=null&&Run(line,Console.Out)){
		}
		// As Unity does on quit.
		PlayerPrefs.Save();
	}

	public static void Build(){
		GameObject.ClearScene();
		Input.Reset();
		Game=new GameObject("ll").AddComponent<GameMain>();
		new GameObject("NendAdBanner1").AddComponent<NendAdBanner>();
		new GameObject("AppbankAdBanner1").AddComponent<NendAdBanner>();
		new GameObject("NendAdIcon1").AddComponent<NendAdIcon>();
		new GameObject("AppbankAdIcon1").AddComponent<NendAdIcon>();
		Game.Start();
	}

	public static void Frame(){
		Game.FixedUpdate();
		Game.Update();
		Input.EndFrame();
	}

	public static void Wait(int frames){
		for(int i=0;i<frames;i++)Frame();
	}

	public static void Click(float x,float y){
		Input.SetMouse(x,Screen.height-y,true);
		Frame();
		Input.SetMouse(x,Screen.height-y,false);
		Frame();
	}

	public static void Touch(float x,float y,int frames){
		Vector2 at=new Vector2(x,Screen.height-y);
		for(int i=0;i<frames;i++){
			Input.SetTouches(new Touch(at,i==0?TouchPhase.Began:TouchPhase.Stationary));
			Frame();
		}
		Input.SetTouches(new Touch(at,TouchPhase.Ended));
		Frame();
		Input.SetTouches();
	}

	public static void Hold(string key,int frames){
		Input.SetKey(key,true);
		Wait(frames);
		Input.SetKey(key,false);
	}

	/// <summary>
	/// Every sprite on an active object, in drawing order, at its centre in game pixels.
	/// </summary>
	public static List<Shown> Sprites(){
		return GameObject.All.Where(o=>o.activeSelf)
			.SelectMany(o=>o.Components.OfType<SpriteRenderer>().Where(r=>r.sprite!=null).Select(r=>(o,r)))
			.OrderBy(p=>p.r.sortingOrder)
			.Select(p=>new Shown(p.o.name,p.r.sprite.name,(int)Math.Round(p.o.transform.position.x*100+427),(int)Math.Round(240-p.o.transform.position.y*100)))
			.ToList();
	}

	public static bool Run(string line,TextWriter output){
		string[] w=line.Split(' ',StringSplitOptions.RemoveEmptyEntries);
		if(w.Length==0)return true;
		int N(int i)=>int.Parse(w[i],CultureInfo.InvariantCulture);
		switch(w[0]){
			case "wait":Wait(N(1));break;
			case "click":Click(N(1),N(2));break;
			case "touch":Touch(N(1),N(2),N(3));break;
			case "hold":Hold(w[1],N(2));break;
			case "screen":
				foreach(Shown s in Sprites())output.WriteLine($"{s.Object} {s.Sprite} {s.X} {s.Y}");
				foreach(GameObject o in GameObject.All.Where(o=>o.activeSelf)){
					foreach(GUIText t in o.Components.OfType<GUIText>()){
						Vector3 at=o.transform.localPosition;
						output.WriteLine($"{o.name} text \"{t.text}\" {(int)(at.x*854)} {(int)((1-at.y)*480)}");
					}
				}
				break;
			case "quit":return false;
			default:output.WriteLine("commands: wait N | click X Y | touch X Y N | hold KEY N | screen | quit");break;
		}
		return true;
	}
}
