using UnityEngine;

/// <summary>
/// The start script. It sits on the GameObject named "ll" (the name the ranking replies are sent
/// to) and hands Unity's calls to GameGlobals.
/// </summary>
public class GameMain : MonoBehaviour {

	public void Start(){
		// A 480-high virtual screen; its width follows the device between 4:3 and 16:9.
		GameGlobals.ScreenWidth=Mathf.Clamp(Screen.width*GameGlobals.SCREEN_HEIGHT/Screen.height,GameGlobals.fx43,GameGlobals.SCW);
		GameGlobals.Android=Application.platform==RuntimePlatform.Android;
		// The ads are placed in device pixels.
		GameGlobals.devicex=Screen.width;
		GameGlobals.devicey=Screen.height;
		// Sorting follows the draw order: backgrounds, objects, the player, the sea, then windows.
		for(int i=0;i<GameGlobals.MAX_BG;i++){
			GameGlobals.BackgroundSprites[i]=new GameObject("bg"+i);
			GameGlobals.rendererbg[i]=GameGlobals.BackgroundSprites[i].AddComponent<SpriteRenderer>();
			GameGlobals.rendererbg[i].sortingOrder=i;
			GameGlobals.BackgroundSprites[i].SetActive(false);
		}
		for(int i=0;i<GameGlobals.MAX_SPR;i++){
			GameGlobals.MonoSprites[i]=new GameObject("mono"+i);
			GameGlobals.renderer[i]=GameGlobals.MonoSprites[i].AddComponent<SpriteRenderer>();
			GameGlobals.renderer[i].sortingOrder=10+i;
			GameGlobals.MonoSprites[i].SetActive(false);
		}
		GameGlobals.PlayerSprite=new GameObject("player");
		GameGlobals.rendererj=GameGlobals.PlayerSprite.AddComponent<SpriteRenderer>();
		GameGlobals.rendererj.sortingOrder=300;
		GameGlobals.PlayerSprite.SetActive(false);
		GameGlobals.sprsea=new GameObject("sea");
		GameGlobals.renderersea=GameGlobals.sprsea.AddComponent<SpriteRenderer>();
		GameGlobals.renderersea.sortingOrder=301;
		GameGlobals.sprsea.SetActive(false);
		for(int i=0;i<GameGlobals.MAX_WIN;i++){
			GameGlobals.sprwin[i]=new GameObject("win"+i);
			GameGlobals.rendererwin[i]=GameGlobals.sprwin[i].AddComponent<SpriteRenderer>();
			GameGlobals.rendererwin[i].sortingOrder=400+i;
			GameGlobals.sprwin[i].SetActive(false);
		}
		for(int i=0;i<GameGlobals.gotxt.Length;i++){
			GameGlobals.gotxt[i]=new GameObject("downpoint"+i);
			GameGlobals.DownPointTexts[i]=GameGlobals.gotxt[i].AddComponent<GUIText>();
			GameGlobals.gotxt[i].SetActive(false);
		}
		GameGlobals.BGMsource=gameObject.AddComponent<AudioSource>();
		for(int i=0;i<GameGlobals.MAX_SE;i++){
			GameGlobals.SEsources[i]=gameObject.AddComponent<AudioSource>();
		}
		for(int i=0;i<GameGlobals.MAX_VOICE_SOURCES;i++){
			GameGlobals.VoiceSources[i]=gameObject.AddComponent<AudioSource>();
		}
		GameGlobals.Start();
	}

	// fixedmain comes first in a frame: its SpriteReset hides the windows that RunFrame then draws.
	public void FixedUpdate(){
		GameGlobals.fixedmain();
	}

	public void Update(){
		GameGlobals.RunFrame();
	}

	/// <summary>
	/// The ranking service's reply to GetRanking.
	/// </summary>
	public void GetRankingCallback(string message){
		GameGlobals.ParseRankingReply(message);
	}
}
