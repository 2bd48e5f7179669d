// Stand-in for the ad SDKs (Nend, AdMob, i-mobile) and one cocos2d type: every call prints
// one line naming itself and shows nothing.
using System;
using UnityEngine;

public class NendAdBanner : MonoBehaviour{
	public void Show(){
		Console.WriteLine("Nend: " + gameObject?.name + " Show");
	}

	public void Hide(){
		Console.WriteLine("Nend: " + gameObject?.name + " Hide");
	}
}

public class NendAdIcon : MonoBehaviour{
	public void Show(){
		Console.WriteLine("Nend: " + gameObject?.name + " Show");
	}

	public void Hide(){
		Console.WriteLine("Nend: " + gameObject?.name + " Hide");
	}
}

public class AdMobManager{
	public static AdMobManager instance = new AdMobManager();

	public void show(){
		Console.WriteLine("AdMob: show");
	}

	public void hide(){
		Console.WriteLine("AdMob: hide");
	}
}

public class IMobileIconParams{
	public int iconNumber;
	public string iconTitleFontColor;
	public bool iconTitleShadowEnable;
}

public static class IMobileSdkAdsUnityPlugin{
	public enum AdType{ BANNER, ICON, FULLSCREEN }

	static int lastId;

	public static void registerFullScreen(string publisherId, string mediaId, string spotId){
		Console.WriteLine("i-mobile: registerFullScreen " + publisherId + " " + mediaId + " " + spotId);
	}

	public static void registerInline(string publisherId, string mediaId, string spotId){
		Console.WriteLine("i-mobile: registerInline " + publisherId + " " + mediaId + " " + spotId);
	}

	public static void start(string spotId){
		Console.WriteLine("i-mobile: start " + spotId);
	}

	public static int show(string spotId){
		Console.WriteLine("i-mobile: show " + spotId);
		return ++lastId;
	}

	public static int show(string spotId, AdType type, int left, int top){
		Console.WriteLine("i-mobile: show " + spotId + " " + type + " " + left + " " + top);
		return ++lastId;
	}

	/// <summary>
	/// The icon parameters are ignored here, so the icon count, title colour and shadow change
	/// nothing, while the i-mobile plugin uses them to lay out the icons.
	/// </summary>
	public static int show(string spotId, AdType type, int left, int top, IMobileIconParams p){
		Console.WriteLine("i-mobile: show " + spotId + " " + type + " " + left + " " + top);
		return ++lastId;
	}

	public static void setVisibility(int adViewId, bool visible){
		Console.WriteLine("i-mobile: setVisibility " + adViewId + " " + visible);
	}
}

/// <summary>The empty cocos2d colour type named in a method signature (DrawBox); it carries no data.</summary>
public struct ccColor4F{
}
