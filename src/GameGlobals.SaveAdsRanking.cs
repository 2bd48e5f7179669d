/*
 * Starts new games, reads taps inside sprite boxes, saves progress to PlayerPrefs, draws the
 * scrolling background and digit sprites, shows ads and exchanges ranking data, all through static
 * fields of the shared partial class. Clearing a stage runs SaveStageClear, which records the
 * clear and best score, recomputes the total and rank with Setscoreall, writes the other saved
 * values with SaveStage, then sends scores with SetLobiRanking. ParseRankingReply reads a ranking
 * reply into the downpoint and dpname ring that SaveStage persists. Entering a stage runs InitMap,
 * which resets per-stage state, copies the records Setmd appended into mono[] through SetMap,
 * places the player by EndStage and centres the camera with SetMapXInit.
 */
using UnityEngine;
using System;
using Kayac.Lobi.SDK;

public static partial class GameGlobals
{
  /// <summary>
  /// Sets up a new game. Max hp is 100 plus 10 per life-up item, so lifeup 3 gives 130. The player
  /// starts facing right at EndX, EndY, which is one map width plus four chips across and three
  /// chips down. EndStage is set to SUKIMA2 so the next InitMap places the player on a save object.
  /// </summary>
  public static void Init(){
    int i;
    for(i=0;i<MAX_STAGE;i++){
      StageOnFlag[i] = (char)0;
    }
    Players[0].maxhp = 100+items.lifeup*10;
    Players[0].hp = Players[0].maxhp;
    Players[0].maxsp = 100;
    Players[0].sp = 0;
    Players[0].downsp = 0;
    Players[0].JumpFlag=(char)0;
    Endmuki = RIGHT;
    Players[0].muki = RIGHT;
    Players[0].OnFlag=(char)1;
    savestage=0;
    presentstage=0;
    backstage=0;
    EndX = (float)MAP_SIZE * 1+CHIP_SIZE*4;
    EndY = CHIP_SIZE*3;
    Players[0].px = EndX;
    Players[0].py = EndY;
    Players[0].JumpFlag=(char)0;
    EndStage=SUKIMA2;
    Enddoor=0;
    savestart=3;

    // SetMapXInit reads Players[0].px, py and the map bounds, so it has to run after the position
    // is set above.
    SetMapXInit();
    savestage=presentstage;
    EndStage=SUKIMA2;
  }

  public static void InitLoad(){
  }

  /// <summary>
  /// Returns 1 only on the frame the primary button goes down, only while PointerFlag is false, and
  /// only if mousepx, mousepy lie in the sx by sy box centred on mono. The half sizes use integer
  /// division, so mono.px 100 with sx 41 accepts x from 80 to 120 inclusive.
  /// </summary>
  public static char ReadTouchInput(Monos mono,int sx,int sy){
    if(PointerFlag==false&&Input.GetMouseButtonDown(0)
      &&mono.px-sx/2<=mousepx&&mono.px+sx/2>=mousepx
      &&mono.py-sy/2<=mousepy&&mono.py+sy/2>=mousepy
      ){
        return (char)1;
    }else{
        return (char)0;
    }
  }

  /// <summary>
  /// Uses the same box test as ReadTouchInput but with GetMouseButton, so it returns 1 on every
  /// frame the button is held, not just the first.
  /// </summary>
  public static char TapInput(Monos mono,int sx,int sy){
    if(PointerFlag==false&&Input.GetMouseButton(0)
      &&mono.px-sx/2<=mousepx&&mono.px+sx/2>=mousepx
      &&mono.py-sy/2<=mousepy&&mono.py+sy/2>=mousepy
      ){
        return (char)1;
    }else{
        return (char)0;
    }
  }

  /// <summary>
  /// Tests only whether touchpx, touchpy lie in the box centred on mono. It checks neither a button
  /// nor PointerFlag.
  /// </summary>
  public static char Tapm(Monos mono,int sx,int sy){
    if(mono.px-sx/2<=touchpx&&mono.px+sx/2>=touchpx
      &&mono.py-sy/2<=touchpy&&mono.py+sy/2>=touchpy){
      return (char)1;
    }else{
      return (char)0;
    }
  }


  /// <summary>
  /// Sums the scores of cleared stages only, caps the sum at MAX_SCOREALL, then sets dann to the
  /// first i whose next threshold dnh[i+1] is above scoreall. If no threshold is above it, dann
  /// stays 20. For example, a total below dnh[1] gives dann 0. dnh therefore needs at least 21
  /// entries, and dann ranges over 0 to 20.
  /// </summary>
  public static void Setscoreall(){
int num;
num = 0;
for(int i=0;i<MAX_STAGE;i++){
if(worldstage[i].ClearFlag>0){
num = num+worldstage[i].score;
}
}
scoreall=num;
if(scoreall > MAX_SCOREALL){
scoreall = MAX_SCOREALL;
}
for(int i=0;i<20;i++){
dann=20;
if(scoreall<dnh[i+1]){
dann = i;
break;
}
}

  }
  /// <summary>
  /// Clears the mega, life-up and ukann items and gives weapon 1. It then writes each stage's
  /// in-memory clear flag, score and stage item under the keys "c"+i, i and "stageitem"+i. The
  /// worldstage values are written as they are, not zeroed. Last, it recomputes the total and saves
  /// the rest.
  /// </summary>
  public static void ResetSaveData(){
    items.mega=0;
    items.lifeup=0;
    items.ukann=0;
    items.buki[1]=true;
    string key;
    for(int i=0;i<MAX_STAGE;i++){
      key = "c"+i;
      PlayerPrefs.SetInt( key , worldstage[i].ClearFlag );
      key = ""+i;
      PlayerPrefs.SetInt( key , worldstage[i].score );
key = "stageitem"+i;
      PlayerPrefs.SetInt( key , items.stageitem[i] );
    }
    Setscoreall();
    SaveStage();

  }

  /// <summary>
  /// Saves the clear first so that scoreall and dann include this stage before the text is built.
  /// The stage label is 1+presentstage/10 and 1+presentstage%10, so presentstage 23 reads 3-4. The
  /// text is URL-escaped and opened as a tweet intent through Application.OpenURL.
  /// </summary>
  public static void Tweet(){
    string tweetText;
    // Indexed by dann, which Setscoreall keeps in 0 to 20, so the array needs all 21 titles.
    string[] masj = {"十級","九級","八級","七級","六級","五級","四級","三級","ニ級","一級","初段","ニ段","三段","四段","五段","六段","七段","八段","九段","十段","皆伝"};//20
    SaveStageClear();
    tweetText = "【ダブルJUMP!リンゴさんっ!】ステージ"+(1+presentstage/10)+"-"+(1+presentstage%10)+"を"+stagescore.tenn+"点でクリアしてTOTAL"+scoreall+"点の"+masj[dann]+"になったよ！\n"
          +"https://play.google.com/store/apps/details?id=jp.example.app&hl=ja";

    Application.OpenURL( "http://twitter.com/intent/tweet?" + "text=" + WWW.EscapeURL( tweetText ) );

  }


  /// <summary>
  /// Writes medals, the current stage's stage item, shop items, weapons (stored as 1 or 0), toro
  /// counters, the fall-point ring with its names and pointer, the player's own point, the death
  /// count, item counts and day counters. Stage clear flags and scores are not written here;
  /// SaveStageClear and ResetSaveData write those.
  /// </summary>
  public static void SaveStage(){
    String key;
    for(int i=0;i<8;i++){
      key = "media"+i;
      PlayerPrefs.SetInt( key , items.media[i] );
    }
key = "stageitem"+presentstage;
      PlayerPrefs.SetInt( key , items.stageitem[presentstage] );

    for(int i=0;i<MAX_SHOP_ITEM;i++){
      key = "shopitem"+i;
      PlayerPrefs.SetInt( key , items.shopitem[i] );
    }
    // The weapon count is fixed at 9 here, so items.buki must hold at least 9 entries.
    for(int i=0;i<9;i++){
      key = "buki"+i;
      PlayerPrefs.SetInt( key , items.buki[i] ? 1 : 0 );
    }
    for(int i=0;i<MAX_TORO;i++){
      key = "toro"+i;
      PlayerPrefs.SetInt( key , systemdata.toro[i] );
    }
    for(int i=0;i<MAX_DOWNPOINT;i++){
      key = "downpoint"+i;
      PlayerPrefs.SetInt( key , downpoint[i] );
      key = "dpname"+i;
      PlayerPrefs.SetString( key , dpname[i] );
    }
    key = "yourdownpoint";
    PlayerPrefs.SetInt( key , yourdownpoint );
    key = "dppointer";
    PlayerPrefs.SetInt( key , dppointer );
    key = "dead";
    PlayerPrefs.SetInt( key , systemdata.dead );
    key = "ukann";
    PlayerPrefs.SetInt( key , items.ukann );
    key = "lifeup";
    PlayerPrefs.SetInt( key , items.lifeup );
    key = "mega";
    PlayerPrefs.SetInt( key , items.mega );

    key = "nowday";
    PlayerPrefs.SetInt( key , items.nowday );
    key = "dayly";
    PlayerPrefs.SetInt( key , items.dayly );
    key = "weekly";
    PlayerPrefs.SetInt( key , items.weekly );

    // Flushes every value set above to storage in one step.
    PlayerPrefs.Save();
  }

  public static void SaveStageClear(){
    // The clear flag is written every time. The score is written only when this run beats the
    // stored best, so an equal score leaves the saved best untouched.
    worldstage[presentstage].ClearFlag = 1;
    string key;
    key = "c"+presentstage;
    PlayerPrefs.SetInt( key , worldstage[presentstage].ClearFlag );
    if(worldstage[presentstage].score<stagescore.tenn){
      worldstage[presentstage].score = stagescore.tenn;
    key = ""+presentstage;
      PlayerPrefs.SetInt( key , worldstage[presentstage].score );
    }
    // Setscoreall must see the new best score before SaveStage and SetLobiRanking run, because
    // SetLobiRanking sends scoreall.
    Setscoreall();
    SaveStage();
    SetLobiRanking();
  }

  /// <summary>
  /// Subtracts WorldWidth until big is below it. For example, with WorldWidth 856, big 2000 becomes
  /// 288. A negative big is returned unchanged, and the loop ends only if WorldWidth is positive.
  /// </summary>
  public static float WrapWorldWidth(float big,float small){
    while(big>=WorldWidth){
      big=big-WorldWidth;
    }
    return big;
  }

  public static float fabs(float number){
    if(number>=0){
      return number;
    }else{
      return -number;
    }
  }

  /// <summary>
  /// Outside the WORLD and WTITLE screens, draws two 856-wide copies of one background side by
  /// side, scrolled at a third of MapX for parallax. On those two screens it only turns both copies
  /// off.
  /// </summary>
  public static void drawHaik(){
int w;
w=856;
if(WindowFlag!=WORLD&&WindowFlag!=WTITLE){
for(int i=0;i<MAX_BG;i++){
BackgroundObjects[i].thisnum=i;
}
BackgroundObjects[0].OnFlag=(char)1;
BackgroundObjects[1].OnFlag=(char)1;
BackgroundObjects[0].gr=BackgroundGraphic;
BackgroundObjects[1].gr=BackgroundGraphic;
BackgroundObjects[0].animp = 0;
BackgroundObjects[1].animp = 0;
// The w*100 term keeps the argument positive for MapX below 256800, which matters because
// WrapWorldWidth only subtracts. The two copies sit at the wrapped offset minus and plus half a
// width, so their seam falls at that offset.
BackgroundObjects[0].px = WrapWorldWidth(w*100-MapX/3f,w)-w/2;
BackgroundObjects[1].px = WrapWorldWidth(w*100-MapX/3f,w)+w/2;
BackgroundObjects[0].py = SCREEN_HEIGHT / 2;
BackgroundObjects[1].py = SCREEN_HEIGHT / 2;
BackgroundObjects[0].DrawSprited();
BackgroundObjects[1].DrawSprited();
}else{
BackgroundObjects[0].OnFlag=(char)0;
BackgroundObjects[1].OnFlag=(char)0;
}
}



  /// <summary>
  /// Draws number right-aligned, with the units at px and each higher digit 19 pixels further left
  /// in win[winnum+1], win[winnum+2] and so on. keta is the most digits shown. A digit is skipped
  /// when the number has no value at that place, so leading zeros are hidden. For example, 405 with
  /// keta 3 draws 5 at px, 0 at px-19 and 4 at px-38. With keta below 2, this overload draws
  /// nothing.
  /// </summary>
  public static void drawNumber(int number,int px, int py,int winnum,int keta){
int wx;
wx = 19;
if(keta>=2){
  win[winnum].OnFlag=(char)1;
  win[winnum].gr=GNUMBER;
  win[winnum].px=px;
  win[winnum].py=py;
  win[winnum].animp=number%10;
  win[winnum].DrawSprited();
  if(number/10>0){
    win[winnum+1].OnFlag=(char)1;
  win[winnum+1].gr=GNUMBER;
  win[winnum+1].px=px-wx*1;
  win[winnum+1].py=py;
  win[winnum+1].animp=number/10%10;
  win[winnum+1].DrawSprited();
  }
}
if(keta>=3){
  win[winnum].OnFlag=(char)1;
  win[winnum].gr=GNUMBER;
  win[winnum].px=px;
  win[winnum].py=py;
  win[winnum].animp=number%10;
  win[winnum].DrawSprited();
  if(number/10>0){
    win[winnum+1].OnFlag=(char)1;
  win[winnum+1].gr=GNUMBER;
  win[winnum+1].px=px-wx*1;
  win[winnum+1].py=py;
  win[winnum+1].animp=number/10%10;
  win[winnum+1].DrawSprited();
  }
  if(number/100>0){
    win[winnum+2].OnFlag=(char)1;
  win[winnum+2].gr=GNUMBER;
  win[winnum+2].px=px-wx*2;
  win[winnum+2].py=py;
  win[winnum+2].animp=number/100%10;
  win[winnum+2].DrawSprited();
  }
}
if(keta>=4){
if(number/1000>0){
    win[winnum+3].OnFlag=(char)1;
  win[winnum+3].gr=GNUMBER;
  win[winnum+3].px=px-wx*3;
  win[winnum+3].py=py;
  win[winnum+3].animp=number/1000%10;
  win[winnum+3].DrawSprited();
}
}
if(keta>=5){
if(number/10000>0){
    win[winnum+4].OnFlag=(char)1;
  win[winnum+4].gr=GNUMBER;
  win[winnum+4].px=px-wx*4;
  win[winnum+4].py=py;
  win[winnum+4].animp=number/10000%10;
  win[winnum+4].DrawSprited();
}
}
}
  /// <summary>
  /// Works like the other overload, but here keta 1 draws the units, and animpF adds 20 to each
  /// frame index to pick the second digit set. flash above 10 keeps that set on. flash from 1 to 10
  /// switches every 8 frames of timemeterall: frames 0 to 7 give the second set, 8 to 15 the normal
  /// set. flash 0 gives the normal set.
  /// </summary>
  public static void drawNumber(int number,int px, int py,int winnum,int keta,int flash){
int wx;
wx = 19;
int animpF;
if(flash>10){
animpF=20;
}else{
if(flash>0&&timemeterall/8%2==0){
animpF=20;
}else{
animpF=0;
}
}

if(keta>=1){
  win[winnum].OnFlag=(char)1;
  win[winnum].gr=GNUMBER;
  win[winnum].px=px;
  win[winnum].py=py;
  win[winnum].animp=number%10+animpF;
  win[winnum].DrawSprited();
}
if(keta>=2){
 if(number/10>0){
    win[winnum+1].OnFlag=(char)1;
  win[winnum+1].gr=GNUMBER;
  win[winnum+1].px=px-wx*1;
  win[winnum+1].py=py;
  win[winnum+1].animp=number/10%10+animpF;
  win[winnum+1].DrawSprited();
}
}
if(keta>=3){
 if(number/100>0){
    win[winnum+2].OnFlag=(char)1;
  win[winnum+2].gr=GNUMBER;
  win[winnum+2].px=px-wx*2;
  win[winnum+2].py=py;
  win[winnum+2].animp=number/100%10+animpF;
  win[winnum+2].DrawSprited();
  }
}
if(keta>=4){
if(number/1000>0){
    win[winnum+3].OnFlag=(char)1;
  win[winnum+3].gr=GNUMBER;
  win[winnum+3].px=px-wx*3;
  win[winnum+3].py=py;
  win[winnum+3].animp=number/1000%10+animpF;
  win[winnum+3].DrawSprited();
  }
}
if(keta>=5){
if(number/10000>0){
    win[winnum+4].OnFlag=(char)1;
  win[winnum+4].gr=GNUMBER;
  win[winnum+4].px=px-wx*4;
  win[winnum+4].py=py;
  win[winnum+4].animp=number/10000%10+animpF;
  win[winnum+4].DrawSprited();
  }
}
}
  /// <summary>
  /// Hides every object sprite, every background sprite, the sea sprite and the player sprite.
  /// </summary>
  public static void DelSprite(){
    for(int j=0;j<MAX_MONO;j++){
      MonoSprites[j].SetActive(false);
    }
    for(int j=0;j<MAX_BG;j++){
      BackgroundSprites[j].SetActive(false);
    }
    sprsea.SetActive(false);
    PlayerSprite.SetActive(false);
  }
  /// <summary>
  /// ReviewFlag is cleared every time, but the ad views are hidden only when ads are enabled. The
  /// views must already be created by InitKoukoku.
  /// </summary>
  public static void DelK(){
  ReviewFlag=false;
    if(KoukokuFlag==true){
      nendbanner1.Hide();
      nendicon1.Hide();
      appbankbanner1.Hide();
      appbankicon1.Hide();
      IMobileSdkAdsUnityPlugin.setVisibility(adViewId1,false);
      IMobileSdkAdsUnityPlugin.setVisibility(adViewId2,false);
      plugin.CallStatic ("invisibleIconAd", activity);
      AdMobManager.instance.hide();
    }
  }
  /// <summary>
  /// Opens the ranking screen only when KoukokuFlag is set.
  /// </summary>
  public static void ShowRanking(){
    if(KoukokuFlag==true){
      LobiRankingBridge.PresentRanking();
    }
  }
  /// <summary>
  /// Opens one of two offer walls, chosen by whether rand(10) is below 5.
  /// </summary>
  public static void ShowWall(){
    if(KoukokuFlag==true){
      if(rand(10)<5){
      IMobileSdkAdsUnityPlugin.show("YOUR_WALL_SPOT_ID");
      }else{
      pluginoffer.Call("show",activity);
      }
    }
  }

  public static void ShowAd(){
    if(KoukokuFlag==true){
      AdMobManager.instance.show();
    }
  }
  /// <summary>
  /// Rotates among ad sets by koukokumeter%5. Remainders 1 and 4 show the same icon and AdMob pair.
  /// For example, koukokumeter 7 gives remainder 2 and shows the third banner-and-icon pair. The
  /// counter advances even when ads are off.
  /// </summary>
  public static void ShowK(){
    if(KoukokuFlag==true){
    if(koukokumeter%5==0){
      nendbanner1.Show();
      nendicon1.Show();
    }else if(koukokumeter%5==1){
      plugin.CallStatic ("visibleIconAd", activity);
      AdMobManager.instance.show();
    }else if(koukokumeter%5==2){
      appbankbanner1.Show();
      appbankicon1.Show();
    }else if(koukokumeter%5==3){
      IMobileSdkAdsUnityPlugin.setVisibility(adViewId1,true);
      IMobileSdkAdsUnityPlugin.setVisibility(adViewId2,true);
    }else if(koukokumeter%5==4){
      plugin.CallStatic ("visibleIconAd", activity);
      AdMobManager.instance.show();
    }
    }
    koukokumeter++;
  }
  /// <summary>
  /// Does nothing unless the ranking core reports ready. Otherwise it sends the total score every
  /// time, sends the packed fall point, then asks for part of the fall-point ranking.
  /// </summary>
  public static void SetLobiRanking(){
    if(LobiCoreBridge.IsReady()) {
        bool noRakkaPoint;
        // A yourdownpoint of 0 means the player has no fall point to send.
        if(yourdownpoint==0){
        noRakkaPoint=true;
        }else{
        noRakkaPoint=false;
        }
        // Packs the value into one long: the low five digits hold yourdownpoint, the digits above
        // hold yymmdd*100 plus a random 0..99. For example, year%100=7, month 3, day 5, rand 42,
        // point 1234 gives 70305421234*... i.e. (070305*100+42)*100000+1234. ParseRankingReply recovers the
        // point with %100000, so it must stay below 100000.
        yourdownpointl = yourdownpoint+((nowday+nowmon*100+(nowyear%100)*10000)*100+rand(100))*100000L;


        LobiRankingAPIBridge.SendRanking("ll", "SendRankingCallback", "totalscore", scoreall);
        // A player with no point sends 0, which ParseRankingReply ignores. Such a player reads the top 6.
        // Others read 3 around themselves 80% of the time and the top 6 otherwise.
        if(noRakkaPoint==true){
        LobiRankingAPIBridge.SendRanking("ll", "SendRankingCallback", "rakka", 0L);
        }else{
        LobiRankingAPIBridge.SendRanking("ll", "SendRankingCallback", "rakka", yourdownpointl);
        }
        if(noRakkaPoint==true){
        LobiRankingAPIBridge.GetRanking("ll", "GetRankingCallback", "rakka", LobiRankingAPIBridge.RankingRange.All, LobiRankingAPIBridge.RankingCursorOrigin.Top, 1, 6);
      }else{
      if(rand(10)<8){
        LobiRankingAPIBridge.GetRanking("ll", "GetRankingCallback", "rakka", LobiRankingAPIBridge.RankingRange.All, LobiRankingAPIBridge.RankingCursorOrigin.Self, 1, 3);
      }else{
        LobiRankingAPIBridge.GetRanking("ll", "GetRankingCallback", "rakka", LobiRankingAPIBridge.RankingRange.All, LobiRankingAPIBridge.RankingCursorOrigin.Top, 1, 6);
        }
      }
    }
  }

  public static void ShowKoukoku(){
    if(KoukokuFlag==true){
    }
  }



  public static void JsonEveryTime(){
  }
  /// <summary>
  /// Splits the reply on ':' and ignores every token up to and including the first one that holds
  /// "orders". Each following token is first read as a value if the previous token held a "name" or
  /// "score" key, and is then tested for a key. Splitting on ':' leaves a value and the next key
  /// together, as in "Ringo","score", so one token can fill a name and also mark the next token as
  /// a score.
  /// </summary>
  public static void ParseRankingReply(string message){
    rankdata = message.Split(new char[] {':'});
    namenum = 0;
    numnum = 0;
    int nameflag = 0;
    int numberflag = 0;
    int namei = 0;
    int numi = 0;
    int nameEnd;
    int scoreEnd;
    int orderend = 0;
    for(int j=0;j<rankdata.Length;j++){
      // Runs only until orderend is set, and leaves j on the token right after the one that holds
      // "orders".
      while(orderend==0&&j<rankdata.Length){
        if(rankdata[j].IndexOf("\"orders\"")!=-1){
          orderend = 1;
        }
        j++;
      }
      if(j>=rankdata.Length){
        break;
      }
      if(nameflag==1){
        // Drops the first character and cuts at the next quote, so "Ringo","score" yields Ringo.
        // namei grows with each name, so rankname must hold every name in the reply.
        rankname[namei] = string.Copy(rankdata[j]);
        rankname[namei] = rankname[namei].Remove(0,1);
        nameEnd = rankname[namei].IndexOf("\"");
		// A name value with no closing quote is replaced by the fixed name "Android0".
		if(nameEnd==-1){
		rankname[namei] = "Android0";
		}else{
        rankname[namei] = rankname[namei].Remove(nameEnd,rankname[namei].Length-nameEnd);
		}
		// Names containing 地点 are dropped and not counted, so namenum counts kept names only.
		// Their slot stays, as null, so each name keeps the index of its score.
		if(rankname[namei].IndexOf("地点")!=-1){
		rankname[namei]=null;
		namenum = namenum-1;
		}
		namei++;
      }
      if(numberflag==1){
        // Trimmed like a name, but with no check for a missing quote, so every score value must
        // contain a quote after its first character.
        ranknum[numi] = string.Copy(rankdata[j]);
        ranknum[numi] = ranknum[numi].Remove(0,1);
        scoreEnd = ranknum[numi].IndexOf("\"");
        ranknum[numi] = ranknum[numi].Remove(scoreEnd,ranknum[numi].Length-scoreEnd);
        numi++;
      }
      nameflag=0;
      if(rankdata[j].IndexOf("\"name\"")!=-1){
        namenum++;
        nameflag=1;
      }
      numberflag=0;
      if(rankdata[j].IndexOf("\"score\"")!=-1){
        numnum++;
        numberflag=1;
      }
    }

int m;
int cuscontinue;
int l;
long lows;
    // Each score's low five digits are the fall point packed in SetLobiRanking. A point is skipped
    // if it is 0, equals the player's own point, is already stored, or its name was dropped.
    for(int k=0;k<numnum;k++){
lows = Convert.ToInt64(ranknum[k]);
l = (int)(lows%100000);
cuscontinue=0;
		// Checks the point against every slot in the ring, so a point already stored is not added
		// again.
		for(m=0;m<MAX_DOWNPOINT;m++){
		if(downpoint[m]==l){
		cuscontinue=1;
		break;
		}
		}
		if(yourdownpoint==l){
		cuscontinue=1;
		}
if(l==0||rankname[k]==null){
cuscontinue=1;
}
if(cuscontinue==0){
// dppointer keeps counting, and the modulo maps it into the ring, so once all MAX_DOWNPOINT slots
// are full each new point overwrites the oldest. SaveStage stores dppointer, so the order is kept
// across restarts.
dpname[(dppointer%MAX_DOWNPOINT)] = string.Copy(rankname[k]);
downpoint[(dppointer%MAX_DOWNPOINT)] = l;
dppointer++;
}
}
  }

  /// <summary>
  /// Runs only with ads enabled. It finds the four ad objects in the scene by name and gets the
  /// current Android activity through JNI. It lays out four icon ads and registers the inline ads.
  /// It ends with DelK, so nothing shows until ShowK or ShowAd is called.
  /// </summary>
  public static void InitKoukoku()
  {
    if(KoukokuFlag==true){
      nendbanner1 = GameObject.Find("NendAdBanner1").GetComponent<NendAdBanner>();
      appbankbanner1 = GameObject.Find("AppbankAdBanner1").GetComponent<NendAdBanner>();
      nendicon1 = GameObject.Find("NendAdIcon1").GetComponent<NendAdIcon>();
      appbankicon1 = GameObject.Find("AppbankAdIcon1").GetComponent<NendAdIcon>();

      unityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
      activity = unityPlayer.GetStatic < AndroidJavaObject >("currentActivity");
      plugin = new AndroidJavaClass ("jp.basicinc.gamefeat.android.unity.GameFeatUnityPlugin");
      plugin.CallStatic ("activateGF", activity, true, true, true);

      plugin.CallStatic ("initIconAd", activity);
      int pxs,pxs2,pxk;
      // Icon size depends on device width. The four icons sit in a row at the bottom right, each
      // pxk apart. For example, devicex 1200 gives size 115 and step 135, so the x values are 660,
      // 795, 930 and 1065, and y is devicey minus 125.
      if(devicex>=1700){

      pxs = 210;
      pxs2 = 210+10;
      pxk = 210+20;
      plugin.CallStatic ("setIconAd", activity,
                        pxs, pxs, devicex-(pxk*4)+(pxk*0), devicey-(pxs2));

      plugin.CallStatic ("setIconAd", activity,
                        pxs, pxs, devicex-(pxk*4)+(pxk*1), devicey-(pxs2));

      plugin.CallStatic ("setIconAd", activity,
                        pxs, pxs, devicex-(pxk*4)+(pxk*2), devicey-(pxs2));

      plugin.CallStatic ("setIconAd", activity,
                        pxs, pxs, devicex-(pxk*4)+(pxk*3), devicey-(pxs2));
      }else if(devicex>=1100){

      pxs = 115;
      pxs2 = 115+10;
      pxk = 115+20;
      plugin.CallStatic ("setIconAd", activity,
                        pxs, pxs, devicex-(pxk*4)+(pxk*0), devicey-(pxs2));

      plugin.CallStatic ("setIconAd", activity,
                        pxs, pxs, devicex-(pxk*4)+(pxk*1), devicey-(pxs2));

      plugin.CallStatic ("setIconAd", activity,
                        pxs, pxs, devicex-(pxk*4)+(pxk*2), devicey-(pxs2));

      plugin.CallStatic ("setIconAd", activity,
                        pxs, pxs, devicex-(pxk*4)+(pxk*3), devicey-(pxs2));

      }else{

      pxs = 40;
      pxs2 = 40+10;
      pxk = 40+20;
 
      plugin.CallStatic ("setIconAd", activity,
                        pxs, pxs, devicex-(pxk*4)+(pxk*0), devicey-(pxs2));

      plugin.CallStatic ("setIconAd", activity,
                        pxs, pxs, devicex-(pxk*4)+(pxk*1), devicey-(pxs2));

      plugin.CallStatic ("setIconAd", activity,
                        pxs, pxs, devicex-(pxk*4)+(pxk*2), devicey-(pxs2));

      plugin.CallStatic ("setIconAd", activity,
                        pxs, pxs, devicex-(pxk*4)+(pxk*3), devicey-(pxs2));

      }
      plugin.CallStatic ("loadIconAd", activity);


      pluginoffer = new AndroidJavaObject ("jp.basicinc.gamefeat.android.sdk.controller.GameFeatAppController");

      IMobileSdkAdsUnityPlugin.registerFullScreen("YOUR_PUBLISHER_ID", "YOUR_MEDIA_ID", "YOUR_WALL_SPOT_ID");
      IMobileSdkAdsUnityPlugin.start("YOUR_WALL_SPOT_ID");

      IMobileSdkAdsUnityPlugin.registerInline("YOUR_PUBLISHER_ID", "YOUR_MEDIA_ID", "YOUR_ICON_SPOT_ID");
      IMobileSdkAdsUnityPlugin.start("YOUR_ICON_SPOT_ID");

      IMobileIconParams iconParam = new IMobileIconParams();
      // Matches the four icons that ShowK and DelK switch on and off through adViewId1.
      iconParam.iconNumber = 4;
      iconParam.iconTitleFontColor = "#FFFFFF";
      iconParam.iconTitleShadowEnable = true;

      // Only screens at least 1100 wide get the icon and banner views. For narrower devices,
      // adViewId1 and adViewId2 are not assigned here.
      if(devicex>=1700){
      adViewId1 = IMobileSdkAdsUnityPlugin.show("YOUR_ICON_SPOT_ID", IMobileSdkAdsUnityPlugin.AdType.ICON, -50, gamey ,iconParam);

      IMobileSdkAdsUnityPlugin.registerInline("YOUR_PUBLISHER_ID", "YOUR_MEDIA_ID", "YOUR_BANNER_SPOT_ID");
      IMobileSdkAdsUnityPlugin.start("YOUR_BANNER_SPOT_ID");

      adViewId2 = IMobileSdkAdsUnityPlugin.show("YOUR_BANNER_SPOT_ID", IMobileSdkAdsUnityPlugin.AdType.BANNER, gamex-215, gamey+20 );
      }else if(devicex>=1100){
      adViewId1 = IMobileSdkAdsUnityPlugin.show("YOUR_ICON_SPOT_ID", IMobileSdkAdsUnityPlugin.AdType.ICON, -20, 320-35 ,iconParam);

      IMobileSdkAdsUnityPlugin.registerInline("YOUR_PUBLISHER_ID", "YOUR_MEDIA_ID", "YOUR_BANNER_SPOT_ID");
      IMobileSdkAdsUnityPlugin.start("YOUR_BANNER_SPOT_ID");

      adViewId2 = IMobileSdkAdsUnityPlugin.show("YOUR_BANNER_SPOT_ID", IMobileSdkAdsUnityPlugin.AdType.BANNER, 340, 320-15);
      }

      DelK();

    }
  }
  public static void SetStage(){
    InitMap();
  }

  /// <summary>
  /// Clears DataFlag on the first MAX_MONO map records. SetMap sets it back to 1 for each record it
  /// copies.
  /// </summary>
  public static void mdreset(){
    int i;
    for(i=0;i<MAX_MONO;i++){
      MapObjects[i].DataFlag=0;
    }
  }

  /// <summary>
  /// Resets the per-stage timers, boss, goal, input and darkness state, sets the sea, rebuilds the
  /// objects, places the player and centres the camera. It finishes by recording the stage in
  /// backstage.
  /// </summary>
  public static void InitMap(){
    stagetime = 0;
    IcharFlag = 0;
    BossFlag = false;
    GoalFlag = (char)0;
    bossnum = -1;
    goalmeter=0;
    MouTimer = 0;
    InputX = 0;
    VoiceCooldown = 140;
    PreviousInputX = 0;
    BossClearFlag = false;
    GoalFlag = (char)0;
    deadbossmeter = 0;
    darkmeter=1000;
    DarkFlag=0;
    // Only the stages listed get water, each at a fixed seameter; presentstage 20 gives 320, for
    // example. Any other stage has no sea.
    if(presentstage==0){
    SeaFlag=0;
    seameter=0;
    }else if(presentstage==20){
          SeaFlag=TRUE;
      seameter=320;
    }else if(presentstage==21){
    SeaFlag=TRUE;
    seameter=256;
    }else if(presentstage==22){
    SeaFlag=TRUE;
    seameter=128;
    }else if(presentstage==23){
    SeaFlag=TRUE;
    seameter=352;
    }else if(presentstage==24){
    SeaFlag=TRUE;
    seameter=192;
    }else if(presentstage==25){
    SeaFlag=TRUE;
    seameter=192;
    }else if(presentstage==32){
    SeaFlag=TRUE;
    seameter=313;
    }else if(presentstage==34){
    SeaFlag=TRUE;
    seameter=294;
    }else if(presentstage==42){
    SeaFlag=TRUE;
    seameter=358;
    }else{
    SeaFlag=0;
    seameter=0;
    }

    // Each object is reset and its sprite hidden before SetMap refills mono[] from index 0.
    Players[0].InitMap();
    int i;
    for(i=0;i<MAX_MONO;i++){
      mono[i].InitMap();
      MonoSprites[i].SetActive(false);
    }
    mdreset();

  SetMap(presentstage);

    // Places the player from EndStage. LEFT enters at the right edge Mapr and RIGHT at the left
    // edge Mapl, both keeping EndY. UP enters at the bottom Mapd and DOWN at the top Mapu, both
    // keeping EndX and resetting the jump and fall speed.
    if(EndStage==LEFT){
      Players[0].px = Mapr;
EndX = Mapr;
      Players[0].py = EndY;
    }
    if(EndStage==RIGHT){
      Players[0].px = Mapl;
EndX = Mapl;
    Players[0].py = EndY;
    }
    if(EndStage==UP){
      Players[0].px = EndX;
      Players[0].py = Mapd;
EndY = Mapd;
      Players[0].JumpFlag=(char)0;
    Players[0].downsp = 0;
    }
    if(EndStage==DOWN){
      Players[0].px = EndX;
      Players[0].py = Mapu;
EndY = Mapu;
      Players[0].JumpFlag=(char)0;
    Players[0].downsp = 0;
    }
    if(EndStage==SUKIMA){

    }
    // Puts the player on the first active object drawn as GSAVE1 or GSAVE2. The check for the last
    // index runs only when that last object is not a save object, so a stage with no save object
    // places the player at 768, 96.
    if(EndStage==SUKIMA2){
    for(int i2=0;i2<MAX_MONO;i2++){
    if(mono[i2].OnFlag==TRUE){
    if(mono[i2].gr==GSAVE1||mono[i2].gr==GSAVE2){
      Players[0].px = mono[i2].px;
      Players[0].py = mono[i2].py;
        Players[0].KaidannFlag = (char)0;
        EndKaidannFlag = (char)0;
SetMapXInit();
break;
    }
}
if(i2==MAX_MONO-1){
      Players[0].px = 768;
      Players[0].py = 96;
    Players[0].KaidannFlag = (char)0;
    EndKaidannFlag = (char)0;
    SetMapXInit();
}
}
}
    // Restores the stair state from EndKaidannFlag, which the save-object path above zeroes.
    Players[0].KaidannFlag = EndKaidannFlag;
    SetMapXInit();
    SetMapX();
    backstage = presentstage;
  }

  /// <summary>
  /// Loads presentstage and places its object records in mono[], from mono[0] on. The stage's
  /// maxima count its coins A and B and its apples; the counts start at 0.
  /// </summary>
  public static void SetMap(int stage){
    Loadstage();
    stagescore.maxcoina = 0;
    stagescore.maxcoinb = 0;
    stagescore.maxapple = 0;
    stagescore.coina = 0;
    stagescore.coinb = 0;
    stagescore.apple = 0;
    // Copies the first MapObjectCount records. Only position, type, graphic, medal frame, facing,
    // speed, timers, start velocity and cycle fields reach mono; the other record fields stay in
    // MapObjects.
    for(int i=0;i<MapObjectCount;i++){
      mono[i].OnFlag = TRUE;
      mono[i].px = MapObjects[i].px;
      mono[i].py = MapObjects[i].py;
      mono[i].type = MapObjects[i].type;
      mono[i].gr = MapObjects[i].gr;
      // A medal shows its kind (mtype), as the trophy banner draws medals.
      if(mono[i].gr==GMEDIA)mono[i].animp = MapObjects[i].mtype*2;
      mono[i].ReverseFlag = MapObjects[i].ReverseFlag;
      mono[i].speed = MapObjects[i].speed;
      mono[i].ttime1 = MapObjects[i].ttime1;
      mono[i].ttime2 = MapObjects[i].ttime2;
      mono[i].vx = MapObjects[i].vx0;
      mono[i].vy = MapObjects[i].vy0;
      mono[i].CycleOnTime = MapObjects[i].CycleOnTime;
      mono[i].CyclePeriod = MapObjects[i].CyclePeriod;
      mono[i].CycleExtraA = MapObjects[i].CycleExtraA;
      mono[i].CycleExtraB = MapObjects[i].CycleExtraB;
      // The collision data comes from tcold1 indexed by graphic, so every gr must be a valid index
      // into tcold1.
      mono[i].d1 = tcold1[mono[i].gr];
      mono[i].c1 = mono[i].Box(mono[i].d1);
      MapObjects[i].DataFlag = 1;
      if(mono[i].gr==GCOINA)stagescore.maxcoina++;
      if(mono[i].gr==GCOINB)stagescore.maxcoinb++;
      if(mono[i].gr==GAPPLEA||mono[i].gr==GAPPLEB)stagescore.maxapple++;
    }
  }

  /// <summary>
  /// The camera: MapX and MapY put the player in the middle of the screen, held inside the map
  /// (Mapl..Mapr across, Mapu..Mapd down). Every map object is drawn at its position less MapX.
  /// </summary>
  public static void SetMapXInit(){
    // Clamps to the right and bottom first, then to the left and top, so a map narrower than the
    // screen ends at Mapl. For example, with ScreenWidth 480 and Mapl 0, a player at x 100 gives
    // -140, which is clamped to 0. With Mapr 1200, a player at x 1000 gives 760, which is clamped
    // to 720.
    MapX = Players[0].px - ScreenWidth/2;
    if(MapX > Mapr - ScreenWidth)MapX = Mapr - ScreenWidth;
    if(MapX < Mapl)MapX = Mapl;
    MapY = Players[0].py - SCREEN_HEIGHT/2;
    if(MapY > Mapd - SCREEN_HEIGHT)MapY = Mapd - SCREEN_HEIGHT;
    if(MapY < Mapu)MapY = Mapu;
  }

  public static void SetMapX(){
    SetMapXInit();
  }

/// <summary>
/// Appends one record at MapObjectCount and advances the count, so records stay in call order and
/// MapObjectCount must stay below the length of MapObjects. SetMap later copies them into mono[] in
/// that same order.
/// </summary>
public static void Setmd(float spx,float spy,int stype,int sgr,int sanimmax,
int sanimsp,int smtype,char SBHFlag,int SReverseFlag,char SBreakType,
float svx0,float svy0,float svxmax,float svymax,float sax0,float  say0,
float scx0,float  scy0,float sctv,float sct0,char scts,float sspeed,float sw,float sa,float sax,float sVerticalAccel,float svw,int stime2,int scolor,char SDType,int sshottype,int sshotnum,float sshotw,float sshotwh,int sr1,int sr2,int sRepeatCount,int sRiseMode,int sra1,float sCycleOnTime,float sCyclePeriod,float sCycleExtraA,float sCycleExtraB,float sshotvw,float sshotaw,int sttime1,int sttime2,
int shp,int satk,int sdef,int sdef2,int scri,int sMapFlag,int sDataFlag
){
MapObjects[MapObjectCount].px=spx;
MapObjects[MapObjectCount].py=spy;
MapObjects[MapObjectCount].type=stype;
MapObjects[MapObjectCount].gr=sgr;
MapObjects[MapObjectCount].animmax=sanimmax;
MapObjects[MapObjectCount].animsp=sanimsp;
MapObjects[MapObjectCount].mtype=smtype;
MapObjects[MapObjectCount].BHFlag=SBHFlag;
MapObjects[MapObjectCount].ReverseFlag=SReverseFlag;
MapObjects[MapObjectCount].BreakType=SBreakType;
MapObjects[MapObjectCount].vx0=svx0;
MapObjects[MapObjectCount].vy0=svy0;
MapObjects[MapObjectCount].vxmax=svxmax;
MapObjects[MapObjectCount].vymax=svymax;
MapObjects[MapObjectCount].ax0=sax0;
MapObjects[MapObjectCount].ay0=say0;
MapObjects[MapObjectCount].cx0=scx0;
MapObjects[MapObjectCount].cy0=scy0;
MapObjects[MapObjectCount].ctv=sctv;
MapObjects[MapObjectCount].ct0=sct0;
MapObjects[MapObjectCount].cts=scts;
MapObjects[MapObjectCount].speed=sspeed;
MapObjects[MapObjectCount].w=sw;
MapObjects[MapObjectCount].a=sa;
MapObjects[MapObjectCount].ax=sax;
MapObjects[MapObjectCount].VerticalAccel=sVerticalAccel;
MapObjects[MapObjectCount].vw=svw;
MapObjects[MapObjectCount].time2=stime2;
MapObjects[MapObjectCount].color=scolor;
MapObjects[MapObjectCount].DType=SDType;
MapObjects[MapObjectCount].shottype=sshottype;
MapObjects[MapObjectCount].shotnum=sshotnum;
MapObjects[MapObjectCount].shotw=sshotw;
MapObjects[MapObjectCount].shotwh=sshotwh;
MapObjects[MapObjectCount].r1=sr1;
MapObjects[MapObjectCount].r2=sr2;
MapObjects[MapObjectCount].RepeatCount=sRepeatCount;
MapObjects[MapObjectCount].RiseMode=sRiseMode;
MapObjects[MapObjectCount].ra1=sra1;
MapObjects[MapObjectCount].CycleOnTime=sCycleOnTime;
MapObjects[MapObjectCount].CyclePeriod=sCyclePeriod;
MapObjects[MapObjectCount].CycleExtraA=sCycleExtraA;
MapObjects[MapObjectCount].CycleExtraB=sCycleExtraB;
MapObjects[MapObjectCount].shotvw=sshotvw;
MapObjects[MapObjectCount].shotaw=sshotaw;
MapObjects[MapObjectCount].ttime1=sttime1;
MapObjects[MapObjectCount].ttime2=sttime2;
MapObjects[MapObjectCount].hp=shp;
MapObjects[MapObjectCount].atk=satk;
MapObjects[MapObjectCount].def=sdef;
MapObjects[MapObjectCount].def2=sdef2;
MapObjects[MapObjectCount].cri=scri;
MapObjects[MapObjectCount].MapFlag=sMapFlag;
MapObjects[MapObjectCount].DataFlag=sDataFlag;
MapObjectCount++;
}
}
