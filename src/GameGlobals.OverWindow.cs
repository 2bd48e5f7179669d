/*
 * Runs two overlay windows on each call, advancing the shared windowmeter counter and redrawing
 * sprites from the win slot array. When WindowFlag is WindowBuki, it fades a dark overlay in,
 * slides three buttons in, and then does one of three things: closes after a 16-count fade back,
 * lets the second button spend items.ukann to refill Players[0].hp, or switches to FADEOUT with
 * WindowFlag2 set to WDEAD. The FADEOUT state fades a full-screen overlay to opaque and back,
 * applies the transition chosen by WindowFlag2 and WindowFlag3 at the opaque point, and in between
 * draws the tutorial, the stage-clear results or the failure screen. Because the second check is a
 * separate if, a switch to FADEOUT made in the first block is handled in the same call.
 */
using UnityEngine;
using System;

public static partial class GameGlobals{
 public static void OverWindow(){
  // windowmeter counts calls since the window opened. The value 600000000 marks the closing phase:
  // values below it mean the window is open, and values from it count the 16-step close.
  if(WindowFlag==WindowBuki){
   windowmeter++;
   int kanb;
   // kanb is the overlay alpha out of 255. While opening it rises 8 per call (windowmeter 10 gives
   // 80) and is capped at 128 below. While closing, 600000005 gives 128-40=88 and 600000016 gives
   // 0, at which point the overlay is skipped.
   if(windowmeter<600000000)kanb=(windowmeter)*8;
   else kanb=128-(windowmeter-600000000)*8;
   if(kanb>128)kanb=128;
   int k;
   
      // Every slot's index and type are reset before any slot is drawn in this call.
      for(int i=0;i<MAX_WIN;i++){
         win[i].thisnum =i;
         win[i].type=WIN;
      }
    int win_n=120;
    // Slots 120 and 122 are drawn at the same spot with GMETER frames 0 and 1. The FADEOUT results
    // screen reuses these same slots for its sliding meter.
    win[win_n].OnFlag=(char)1; win[win_n].gr=GMETER; win[win_n].animp=0; win[win_n].px=8; win[win_n].py=17;win[win_n].DrawSprited();
    win_n=122;
    win[win_n].OnFlag=(char)1; win[win_n].gr=GMETER; win[win_n].animp=1; win[win_n].px=8; win[win_n].py=17;win[win_n].DrawSprited();

   k=135;
   win[k].OnFlag=TRUE;
   win[k].gr=GBUKI;
   win[k].animp=0;
   int bukin=32;
   // Slide-in: while windowmeter is below bukin, the sprite sits right of its target by the cube
   // of the remaining count over 60. For example, windowmeter 2 with bukin 32 gives 30^3/60 = 450
   // pixels. From bukin on the offset is 0, so larger bukin values make a button arrive later.
   win[k].px=ScreenWidth/2-192+(windowmeter-bukin>0?0:Mathf.Pow(-(windowmeter-bukin),3)/60);
   win[k].py=250;
   // During the close, py drops by 20 per call for every button except the one matching bukitype,
   // which stays put.
   if(bukitype!=0)win[k].py=250+(windowmeter<600000000?0:-(windowmeter-600000000)*20);
   win[k].DrawSprited();
   // Taps count only after the button has finished sliding (windowmeter >= bukin), before the
   // close has started, and while no refill is running.
   if(ReadTouchInput(win[k],128,128)>0){
      if(windowmeter-bukin>=0){
      if(windowmeter<600000000){
       if(UkanFlag==false){
         // Jumping to 600000000 starts the close. Recording bukitype 0 keeps this button in place
         // while the others move off.
         windowmeter=600000000;
         PlaySE(WKETTEI);bukitype=0;
      }
     }
      }
     }

   k=136;
   win[k].OnFlag=TRUE;
   win[k].gr=GBUKI;
   win[k].animp=0+1;
   bukin=36;
   win[k].px=ScreenWidth/2+(windowmeter-bukin>0?0:Mathf.Pow(-(windowmeter-bukin),3)/60);
   win[k].py=250;
   if(bukitype!=1)win[k].py=250+(windowmeter<600000000?0:-(windowmeter-600000000)*20);
   win[k].DrawSprited();
   // The second button starts a refill instead of closing. It needs at least one items.ukann and
   // hp below maxhp; otherwise only the cancel sound plays. The item is spent at tap time, and
   // UkanFlag then blocks all three buttons until the refill ends.
   if(ReadTouchInput(win[k],128,128)>0){
      if(windowmeter-bukin>=0){
      if(windowmeter<600000000){
      if(UkanFlag==false){
       if(items.ukann>0&&Players[0].hp<Players[0].maxhp){
        UkanFlag=true;
      items.ukann--;
      PlaySE(WRINNGO);
      }
      else PlaySE(WCANCEL);
      }
           }
     }
      }

   k=146;
   win[k].OnFlag=TRUE;
   win[k].gr=GNUMBER;
   // Slots 146 to 148 show a GNUMBER frame followed by the ukann count in two digits. During the
   // close their py grows by 20 per call, the opposite way to the buttons.
   win[k].animp=10+3;
   bukin=40;
   win[k].px=ScreenWidth/2+8+(windowmeter-bukin>0?0:Mathf.Pow(-(windowmeter-bukin),3)/60);
   win[k].py=250+(windowmeter<600000000?0:(windowmeter-600000000)*20);
   win[k].DrawSprited();
    k=147;
   win[k].OnFlag=TRUE;
   win[k].gr=GNUMBER;
   // This is the ones digit. The tens digit goes in slot 148, 18 pixels to the left, so ukann 23
   // reads 2 then 3, and counts of 100 or more show only their last two digits.
   win[k].animp=(items.ukann)%10;
   bukin=40;
   win[k].px=ScreenWidth/2+39+9+(windowmeter-bukin>0?0:Mathf.Pow(-(windowmeter-bukin),3)/60);
   win[k].py=250-2+(windowmeter<600000000?0:(windowmeter-600000000)*20);
   win[k].DrawSprited();
    k=148;
   win[k].OnFlag=TRUE;
   win[k].gr=GNUMBER;
   win[k].animp=(items.ukann/10)%10;
   bukin=40;
   win[k].px=ScreenWidth/2+39-9+(windowmeter-bukin>0?0:Mathf.Pow(-(windowmeter-bukin),3)/60);
   win[k].py=250-2+(windowmeter<600000000?0:(windowmeter-600000000)*20);
   win[k].DrawSprited();

   k=137;
   win[k].OnFlag=TRUE;
   win[k].gr=GBUKI;
   win[k].animp=0+2;
   bukin=40;
   win[k].px=ScreenWidth/2+192+(windowmeter-bukin>0?0:Mathf.Pow(-(windowmeter-bukin),3)/60);
   win[k].py=250;
   if(bukitype!=2)win[k].py=250+(windowmeter<600000000?0:-(windowmeter-600000000)*20);
   win[k].DrawSprited();
   if(ReadTouchInput(win[k],128,128)>0){
      if(windowmeter-bukin>=0){
      if(windowmeter<600000000){
      // The third button leaves for the failure screen. WindowFlag becomes FADEOUT with
      // WindowFlag2 WDEAD and windowmeter 0. The FADEOUT block below picks this up in the same
      // call, and the close check further down no longer matches.
      if(UkanFlag==false){
         windowmeter=600000000;
         PlaySE(WKETTEI);
         WindowFlag=FADEOUT;
         WindowFlag2=WDEAD;
         windowmeter=0;
         LoadGameoverVoicet();
         BGMsource.Stop();
         StopSE(WSTAR);
         PlaySE(WGAMEOVER);
      }
           }
     }
      }
      // The refill adds 3 hp per call until capped at maxhp. For example, hp 10 of 20 goes 13, 16,
      // 19, then 22 clamped to 20; the clamp also clears UkanFlag and frees the buttons.
      if(UkanFlag){
       Players[0].hp+=3;
       if(Players[0].hp>=Players[0].maxhp){
        Players[0].hp=Players[0].maxhp;
        UkanFlag=false;
       }
      }


   k=110;
   win[k].OnFlag=TRUE;
   win[k].gr=GBLACK;
   win[k].animp=0;
   win[k].px=ScreenWidth/2;
   win[k].py=240;
   // Overlay alpha is kanb/255, at most about 0.5 since kanb is capped at 128.
   rendererwin[k].color=new Color(1,1,1,kanb/255f);
   if(kanb>0)win[k].DrawSprited();

   // Sixteen calls after the close started, the window shuts: all three window flags and
   // windowmeter go back to 0, and both shot meters of Players[0] are cleared.
   if(windowmeter>=600000000+16){
    WindowFlag=(char)0;
    windowmeter=0;
    WindowFlag2=(char)0;
    WindowFlag3=(char)0;
    Players[0].shotsmeter=0;
    Players[0].shotmmeter=0;
   }

  }


  if(WindowFlag==FADEOUT){

      for(int i=0;i<MAX_WIN;i++){
         win[i].thisnum =i;
         win[i].type=WIN;
      }
   
   int win_n;
   int kan,kan2;
    // windowmeter counts up across the whole FADEOUT. kan2 is its value modulo ENDMETER, so the
    // overlay fade runs once starting at 0 and again starting at ENDMETER, and any jump to
    // ENDMETER starts the closing fade.
    windowmeter++;
    // Stage entry and tutorial entry skip the first fade by starting at ENDMETER, so only the
    // darken, act and clear pass runs for them.
    if(WindowFlag2==WSTAGEIN||WindowFlag2==WTUTIN)
    if(windowmeter<ENDMETER)windowmeter=ENDMETER;
    kan2=(windowmeter)%(ENDMETER);
    // Once 32 counts past ENDMETER, the overlay has cleared and the window ends according to
    // WindowFlag2. WTUTIN restarts FADEOUT as WTUT. WWORLDIN opens the WORLD window, clears the
    // perfect and goal flags, and starts the boss or world music.
    if(windowmeter>=ENDMETER+32){
      if(WindowFlag2==WDEAD){
         WindowFlag=(char)0;windowmeter=0;WindowFlag2=(char)0;
      }
      if(WindowFlag2==WTUT){
         WindowFlag=(char)0;windowmeter=0;WindowFlag2=(char)0;WindowFlag3=(char)0;
      }
      if(WindowFlag2==WTUTIN){
         WindowFlag=FADEOUT;windowmeter=0;WindowFlag2=WTUT;WindowFlag3=(char)0;
      }
      if(WindowFlag2==WCLEAR){
         WindowFlag=(char)0;windowmeter=0;WindowFlag2=(char)0;WindowFlag3=(char)0;
      }
      if(WindowFlag2==WSTAGEIN){
         WindowFlag=(char)0;windowmeter=0;WindowFlag2=(char)0;WindowFlag3=(char)0;
      }
      if(WindowFlag2==WWORLDIN){
         WindowFlag=WORLD;windowmeter=0;WindowFlag2=(char)0;WindowFlag3=(char)0;
         PerfectFlag=0;
         PerfectWhiteFlag=0;
         GoalFlag=(char)0;
            if(BossSelectFlag>0)
            PlayBGM("bgm/bossworld",true);
            else
            SetWorldBGM();
      }
    }
    // At ENDMETER+16 the overlay is fully opaque, so state changes happen while the screen is
    // hidden. The chain is checked in order: a clear not bound for the world, stage entry and
    // tutorial exit each call DeathPena2, with DelMono first for all but stage entry. Otherwise, a
    // WindowFlag3 of WWORLDIN calls WorldSet and retargets WindowFlag2 so the +32 check opens
    // WORLD.
    if(windowmeter==ENDMETER+16){

      if(WindowFlag2==WCLEAR&&WindowFlag3!=WWORLDIN){
       DelMono();
       Players[0].DeathPena2();
      }
      else
      if(WindowFlag2==WSTAGEIN){
       Players[0].DeathPena2();
      }
      else
      if(WindowFlag2==WTUT){
       DelMono();
       Players[0].DeathPena2();
      }
      else
      if(WindowFlag3==WWORLDIN){
       DelMono();
       WindowFlag2=WWORLDIN;
       WorldSet();//ワールド情報を生成

         // With a boss selected, the jump points sit 53 pixels left of that group's worldboss
         // entry (wjmpx another 53 further left). presentstage is rounded down to its group of
         // ten, so 27 becomes 20 and uses worldboss[2].
         if(BossSelectFlag>0){
         WorldJumpX=worldboss[presentstage/10].px-53;
         WorldJumpY=worldboss[presentstage/10].py;
         wmpx=worldboss[presentstage/10].px-53;
         wmpy=worldboss[presentstage/10].py;
         wjmpx=wmpx-53;
         wjmpy =wmpy;
         presentstage=(presentstage/10)*10;
         win[125].px=WorldJumpX;
         win[125].py=WorldJumpY;
         }
      }
      else
      if(WindowFlag2==WTUTIN){
       DelMono();
         WindowFlag=FADEOUT;windowmeter=16;WindowFlag2=WTUT;WindowFlag3=(char)0;
      }
   }
   // kan is the overlay alpha. For kan2 0 to 15 it rises 16 per step (5 gives 80), and 16 gives
   // 255. It then falls 16 per step to 15 at kan2 31 and clamps to 0 from 32 on, so between 32 and
   // ENDMETER the overlay is not drawn.
   if(kan2*16<256)kan=kan2*16;
   else kan=255-(kan2-16)*16;
   if(kan>255)kan=255;
   if(kan<0)kan=0;

   win_n=159;
   win[win_n].OnFlag=TRUE;
   // A perfect clear fades through white instead of black.
   if(PerfectFlag>0)win[win_n].gr=GWHITE;
   else win[win_n].gr=GBLACK;
   win[win_n].animp=0;
   win[win_n].px=427;
   win[win_n].py=240;
   rendererwin[win_n].color=new Color(1,1,1,kan/255f);
   if(kan>0)win[win_n].DrawSprited();

   // Screen contents are drawn from the first opaque point (windowmeter 16) until the second one
   // at ENDMETER+16, so they only appear and vanish behind a full overlay.
   if(windowmeter*16>=256&&windowmeter<ENDMETER+16){
     // winc, read below as the clock for every slide-in and count-up, is set once here. It starts
     // at 30 for a clear, so clear timings are offset by 30, and at 0 otherwise.
     if(windowmeter==16){
     if(WindowFlag2==WCLEAR){
      winc=30;
      if(PerfectFlag>0)PerfectWhiteFlag=1;
     }
     else{
     winc=0;
     }
     }
     if(WindowFlag2!=WCLEAR){
     PerfectFlag=0;
     PerfectWhiteFlag=0;
     }
    // Tutorial page: GTUT1 is set only when presentstage is below 5. Input counts after
    // windowmeter passes 64 and before ENDMETER, and jumps to ENDMETER. That leads to DelMono and
    // DeathPena2 at +16 and the WTUT close at +32.
    if(WindowFlag2==WTUT){
     win_n=30;
     win[win_n].OnFlag=TRUE;
     if(presentstage<5)win[win_n].gr=GTUT1;
     win[win_n].animp = 0;
          win[win_n].px=ScreenWidth/2;
          win[win_n].py=240;

          win[win_n].DrawSprited();
          if(windowmeter>64)
          if(EdgeInput[0]>0||EIAll){
          if(windowmeter<ENDMETER){
           PlaySE(WKETTEI);
           windowmeter=ENDMETER;
           WindowFlag3=(char)0;
          }
          }
     }

    if(WindowFlag2==WCLEAR){
    // For a perfect clear, the white overlay is drawn again at kan alpha while 300-(winc-30)*4
    // stays positive, i.e. through winc 104. At winc 105 PerfectWhiteFlag is cleared.
    if(PerfectWhiteFlag>0){
     win_n=159;
     win[win_n].OnFlag=TRUE;
     if(PerfectFlag>0)win[win_n].gr=GWHITE;
     else win[win_n].gr=GBLACK;
     win[win_n].animp=0;
     win[win_n].px=427;
     win[win_n].py=240;
     rendererwin[win_n].color=new Color(1,1,1,kan/255f);
     if(300-(winc-30)*4>0)
     win[win_n].DrawSprited();
     else PerfectWhiteFlag=0;
    }

     
   // Normal score: coin A share up to 60, coin B and apples up to 20 each, minus 5 per damage
   // capped at 70, floored at 0. For example, coina 30 of 40 gives 45, coinb 2 of 4 gives 10,
   // apple 1 of 2 gives 10 and damagenum 3 gives 15, so tenn is 50. The totals are recomputed on
   // every call.
   if(PerfectFlag==0){
   stagescore.coinatenn=(int)(60.0f*(float)stagescore.coina/(float)stagescore.maxcoina);
   stagescore.coinbtenn=(int)(20.0f*(float)stagescore.coinb/(float)stagescore.maxcoinb);
   stagescore.appletenn=(int)(20.0f*(float)stagescore.apple/(float)stagescore.maxapple);
   stagescore.damage=stagescore.damagenum*5;
   if(stagescore.damage>70)stagescore.damage=70;
   stagescore.tenn=stagescore.coinatenn+stagescore.coinbtenn+stagescore.appletenn-stagescore.damage;
   if(stagescore.tenn<0)stagescore.tenn=0;
    }
    else{
     // A perfect clear scores a flat 100 in the coin A field, minus the same capped damage.
     stagescore.coinatenn=100;
     stagescore.coinbtenn=0;
     stagescore.appletenn=0;
     stagescore.damage=stagescore.damagenum*5;
     if(stagescore.damage>70)stagescore.damage=70;
     stagescore.tenn=stagescore.coinatenn+stagescore.coinbtenn+stagescore.appletenn-stagescore.damage;
     if(stagescore.tenn<0)stagescore.tenn=0;
    }

     win_n=0;
     win[win_n].OnFlag=TRUE;
     win[win_n].gr= GDCBACK;
    win[win_n].animp=ClearBackFrame;
     win[win_n].px=ScreenWidth/2;
     win[win_n].py=240;
     win[win_n].DrawSprited();

     int win_n2;
     // Ten stars drift and wrap. Each has a fixed start derived from i and moves by t, whose speed
     // factor i*77%100/50+2 lies between 2 and 3.98 (i 1 gives 3.54). px wraps modulo 740 and is
     // then scaled by SCW*FxScale/fx43; py moves the opposite way and wraps modulo 580; both are
     // shifted by -50.
     for(int i=0;i<10;i++){
     //星
     win_n2=20+i;
     float t=winc*(i*77%100/50.0f+2)*SCW*FxScale/fx43;
     win[win_n2].OnFlag=TRUE;
     win[win_n2].gr=GSTAR;
     win[win_n2].animp=0;
     win[win_n2].px=-50+(int)(1168830f+t+(i+3)*177+30)%740*SCW*FxScale/fx43;
     win[win_n2].py=-50+(int)(579950-t+(i+3)*(i+5)*177)%580;
     rendererwin[win_n2].color=new Color(1,1,1,1);
     win[win_n2].DrawSprited();
     }

     int xkan=70;
     {

     // The character graphic is chosen by VoiceTier 0 to 3, and any other tier keeps the slot's
     // previous graphic. With gnaki 60-70 = -10, px becomes 190*1.334*FxScale.
     win_n=31;
     win[win_n].OnFlag=TRUE;
     int gnaki=0;int yoffset=0;


        if(VoiceTier==0){
        win[win_n].gr= GUNILOOSE1;gnaki=60;yoffset=-140;
        }
        else
        if(VoiceTier==1){
        win[win_n].gr= GUNIWIN1;gnaki=60;yoffset=-140;
        }
        else
        if(VoiceTier==2){
        win[win_n].gr= GUNIWIN2;gnaki=60;yoffset=-140;
        }
        else
        if(VoiceTier==3){
        win[win_n].gr= GUNIWIN3;gnaki=60;yoffset=-140;
        }
        gnaki-=xkan;

     win[win_n].animp=0;
     win[win_n].px=(int)((200+gnaki)*1.334f*FxScale);
     // Drop-in bounce: py is 140 plus |58-winc|^1.9. At winc 30 it sits about 560 lower, at winc
     // 58 it reaches 140, and from winc 68 on py is no longer set, so it keeps its winc 67 value
     // of about 205.
     if(winc<68)win[win_n].py=280+yoffset+Mathf.Pow(Math.Abs(28-winc+30),1.9f);
     win[win_n].DrawSprited();
     }

     // gap2 is 80% of the width beyond fx43 and shifts the result rows right on wider screens.
     int gap2=(int)((ScreenWidth-fx43)*0.8f);
     int moveletn=-50;
     int rowgap=42;
     int moveg=25;
     int rankdelay=30;
     int basey,basex,mt,yki,num;
  // Each result row slides in from the right by 17 per winc step and is clamped at its resting x,
  // using px = start-(winc-60-mt)*17+basex. For this first row mt is -30, so the coin icon starts
  // at 680+basex at winc 30 and reaches 350+basex at winc 50. Later rows add moveg 25 to mt,
  // arriving 25 steps apart, and use yki to pick their own block of slots.
  if(PerfectFlag==0){
       basex=gap2;
       basey=-20+moveletn;
       mt=-30;
       yki=0;

     win_n=32+yki;
    win[win_n].OnFlag=TRUE;
    win[win_n].gr= GCOINA;
    win[win_n].animp= winc/2%10;
    win[win_n].px=680-(winc-60-mt)*17+basex;
    win[win_n].py=100+basey;
     if(win[win_n].px<350+basex)win[win_n].px=350+basex;
    win[win_n].DrawSprited();
    win_n=33+yki;
    win[win_n].OnFlag=TRUE;
    win[win_n].gr= GNUMBER;
    win[win_n].animp= 23-10;
    win[win_n].px=770-(winc-60-mt)*17+basex;
    win[win_n].py=100+basey;
     if(win[win_n].px<385+basex)win[win_n].px=385+basex;
    win[win_n].DrawSprited();
    win_n=34+yki;
    win[win_n].px=840-(winc-60-mt)*17+basex;
    win[win_n].py=98+basey;
     if(win[win_n].px<430+basex)win[win_n].px=430+basex;
     // Count-up: the shown value is value*(winc-100-mt)/20 clamped to 0..value. For this row it
     // climbs from 0 at winc 70 to full at winc 90; coina 10 shows 5 at winc 80.
     num=Mathf.Clamp(stagescore.coina*(winc-100-mt)/20,0,stagescore.coina);
     drawNumber(num,(int)win[win_n].px,(int)win[win_n].py,win_n,2);
    win_n=36+yki;
    win[win_n].OnFlag=TRUE;
    win[win_n].gr= GNUMBER;
    win[win_n].animp= 10;
    win[win_n].px=900-(winc-60-mt)*17+basex;
    win[win_n].py=100+basey;
     if(win[win_n].px<448+basex)win[win_n].px=448+basex;
    win[win_n].DrawSprited();
    win_n=37+yki;
    win[win_n].px=980-(winc-60-mt)*17+basex;
    win[win_n].py=98+basey;
     if(win[win_n].px<486+basex)win[win_n].px=486+basex;
     drawNumber(stagescore.maxcoina,(int)win[win_n].px,(int)win[win_n].py,win_n,2);
    win_n=39+yki;
    win[win_n].px=1050-(winc-60-mt)*17+basex;
    win[win_n].py=98+basey;
     if(win[win_n].px<560+basex)win[win_n].px=560+basex;
     num=Mathf.Clamp(stagescore.coinatenn*(winc-100-mt)/20,0,stagescore.coinatenn);
     // The extra argument 1 is passed once the share reaches its maximum of 60. The other rows do
     // the same at 20, and the perfect row at 100.
     if(num>=60)drawNumber(num,(int)win[win_n].px,(int)win[win_n].py,win_n,2,1);
     else drawNumber(num,(int)win[win_n].px,(int)win[win_n].py,win_n,2);
    win_n=41+yki;
    win[win_n].OnFlag=TRUE;
    win[win_n].gr= GNUMBER;
    win[win_n].animp= 14;
    win[win_n].px=1090-(winc-60-mt)*17+basex;
    win[win_n].py=100+basey;
     if(win[win_n].px<583+basex)win[win_n].px=583+basex;
    win[win_n].DrawSprited();
  }
  else{
       basex=gap2;
       basey=-20+moveletn;
       mt=-30;
       yki=0;

     // A perfect clear replaces the three collection rows with one GFONT label and a three-digit
     // value in the first row's position.
     win_n=32+yki;
    win[win_n].OnFlag=TRUE;
    win[win_n].gr= GFONT;
    win[win_n].animp= 9;
    win[win_n].px=680-(winc-60-mt)*17+basex;
    win[win_n].py=160+basey;
     if(win[win_n].px<405+basex)win[win_n].px=405+basex;
    win[win_n].DrawSprited();
    win_n=38+yki;
    win[win_n].px=1050-(winc-60-mt)*17+basex;
    win[win_n].py=158+basey;
     if(win[win_n].px<560+basex)win[win_n].px=560+basex;
     num=Mathf.Clamp(stagescore.coinatenn*(winc-100-mt)/20,0,stagescore.coinatenn);
     if(num>=100)drawNumber(num,(int)win[win_n].px,(int)win[win_n].py,win_n,3,1);
     else drawNumber(num,(int)win[win_n].px,(int)win[win_n].py,win_n,3);
    win_n=41+yki;
    win[win_n].OnFlag=TRUE;
    win[win_n].gr= GNUMBER;
    win[win_n].animp= 14;
    win[win_n].px=1090-(winc-60-mt)*17+basex;
    win[win_n].py=160+basey;
     if(win[win_n].px<583+basex)win[win_n].px=583+basex;
    win[win_n].DrawSprited();
  }

  if(PerfectFlag==0){
       basex=gap2;
       basey=-20+rowgap*1+moveletn;
       mt=-30+moveg*1;
       yki=10;

     win_n=32+yki;
    win[win_n].OnFlag=TRUE;
    win[win_n].gr= GCOINB;
    win[win_n].animp= winc/2%10;
    win[win_n].px=680-(winc-60-mt)*17+basex;
    win[win_n].py=100+basey;
     if(win[win_n].px<350+basex)win[win_n].px=350+basex;
    win[win_n].DrawSprited();
    win_n=33+yki;
    win[win_n].OnFlag=TRUE;
    win[win_n].gr= GNUMBER;
    win[win_n].animp= 23-10;
    win[win_n].px=770-(winc-60-mt)*17+basex;
    win[win_n].py=100+basey;
     if(win[win_n].px<385+basex)win[win_n].px=385+basex;
    win[win_n].DrawSprited();
    win_n=34+yki;
    win[win_n].px=840-(winc-60-mt)*17+basex;
    win[win_n].py=98+basey;
     if(win[win_n].px<430+basex)win[win_n].px=430+basex;
     num=Mathf.Clamp(stagescore.coinb*(winc-100-mt)/20,0,stagescore.coinb);
     drawNumber(num,(int)win[win_n].px,(int)win[win_n].py,win_n,2);
    win_n=36+yki;
    win[win_n].OnFlag=TRUE;
    win[win_n].gr= GNUMBER;
    win[win_n].animp= 10;
    win[win_n].px=900-(winc-60-mt)*17+basex;
    win[win_n].py=100+basey;
     if(win[win_n].px<448+basex)win[win_n].px=448+basex;
    win[win_n].DrawSprited();
    win_n=37+yki;
    win[win_n].px=980-(winc-60-mt)*17+basex;
    win[win_n].py=98+basey;
     if(win[win_n].px<486+basex)win[win_n].px=486+basex;
     drawNumber(stagescore.maxcoinb,(int)win[win_n].px,(int)win[win_n].py,win_n,2);
    win_n=39+yki;
    win[win_n].px=1050-(winc-60-mt)*17+basex;
    win[win_n].py=98+basey;
     if(win[win_n].px<560+basex)win[win_n].px=560+basex;
     num=Mathf.Clamp(stagescore.coinbtenn*(winc-100-mt)/20,0,stagescore.coinbtenn);
     if(num>=20)drawNumber(num,(int)win[win_n].px,(int)win[win_n].py,win_n,2,1);
     else drawNumber(num,(int)win[win_n].px,(int)win[win_n].py,win_n,2);
    win_n=41+yki;
    win[win_n].OnFlag=TRUE;
    win[win_n].gr= GNUMBER;
    win[win_n].animp= 14;
    win[win_n].px=1090-(winc-60-mt)*17+basex;
    win[win_n].py=100+basey;
     if(win[win_n].px<583+basex)win[win_n].px=583+basex;
    win[win_n].DrawSprited();
  }

  if(PerfectFlag==0){
       basex=gap2;
       basey=-20+rowgap*2+moveletn;
       mt=-30+moveg*2;
       yki=20;

     win_n=32+yki;
    win[win_n].OnFlag=TRUE;
    win[win_n].gr= GAPPLEA;
    // The apple icon toggles on a 30-step cycle: frame 0 when winc%30 is 5..9 or 15..29, frame 1
    // when it is 0..4 or 10..14.
    win[win_n].animp= winc%30>=5&&(winc%30<10||winc%30>=15)?0:1;
    win[win_n].px=680-(winc-60-mt)*17+basex;
    win[win_n].py=100+basey;
     if(win[win_n].px<348+basex)win[win_n].px=348+basex;
    win[win_n].DrawSprited();
    win_n=33+yki;
    win[win_n].OnFlag=TRUE;
    win[win_n].gr= GNUMBER;
    win[win_n].animp= 23-10;
    win[win_n].px=770-(winc-60-mt)*17+basex;
    win[win_n].py=100+basey;
     if(win[win_n].px<385+basex)win[win_n].px=385+basex;
    win[win_n].DrawSprited();
    win_n=34+yki;
    win[win_n].px=840-(winc-60-mt)*17+basex;
    win[win_n].py=98+basey;
     if(win[win_n].px<430+basex)win[win_n].px=430+basex;
     num=Mathf.Clamp(stagescore.apple*(winc-100-mt)/20,0,stagescore.apple);
     drawNumber(num,(int)win[win_n].px,(int)win[win_n].py,win_n,2);
    win_n=36+yki;
    win[win_n].OnFlag=TRUE;
    win[win_n].gr= GNUMBER;
    win[win_n].animp= 10;
    win[win_n].px=900-(winc-60-mt)*17+basex;
    win[win_n].py=100+basey;
     if(win[win_n].px<448+basex)win[win_n].px=448+basex;
    win[win_n].DrawSprited();
    win_n=37+yki;
    win[win_n].px=980-(winc-60-mt)*17+basex;
    win[win_n].py=98+basey;
     if(win[win_n].px<486+basex)win[win_n].px=486+basex;
     drawNumber(stagescore.maxapple,(int)win[win_n].px,(int)win[win_n].py,win_n,2);
    win_n=39+yki;
    win[win_n].px=1050-(winc-60-mt)*17+basex;
    win[win_n].py=98+basey;
     if(win[win_n].px<560+basex)win[win_n].px=560+basex;
     num=Mathf.Clamp(stagescore.appletenn*(winc-100-mt)/20,0,stagescore.appletenn);
     if(num>=20)drawNumber(num,(int)win[win_n].px,(int)win[win_n].py,win_n,2,1);
     else drawNumber(num,(int)win[win_n].px,(int)win[win_n].py,win_n,2);
    win_n=41+yki;
    win[win_n].OnFlag=TRUE;
    win[win_n].gr= GNUMBER;
    win[win_n].animp= 14;
    win[win_n].px=1090-(winc-60-mt)*17+basex;
    win[win_n].py=100+basey;
     if(win[win_n].px<583+basex)win[win_n].px=583+basex;
    win[win_n].DrawSprited();
  }

       // Damage row: yki 80 gives it slots 113, 114, 129 and 131, and mt 45 makes it arrive 75
       // steps after the first row.
       basex=gap2;
       basey=-20+rowgap*3+moveletn;
       mt=-30+moveg*3;
       yki=80;

     win_n=33+yki;
    win[win_n].OnFlag=TRUE;
    win[win_n].gr= GFONT;
    win[win_n].animp= 11-4;
    win[win_n].px=770-(winc-60-mt)*17+basex;
    win[win_n].py=100+basey;
     if(win[win_n].px<405+basex)win[win_n].px=405+basex;
    win[win_n].DrawSprited();

    win_n=34+yki;
    win[win_n].OnFlag=TRUE;
    win[win_n].gr= GNUMBER;
    win[win_n].animp= 23+8;
    win[win_n].px=900-(winc-60-mt)*17+basex;
    win[win_n].py=100+basey;
     if(win[win_n].px<522+basex)win[win_n].px=522+basex;
     rendererwin[win_n].color=new Color(1,1,1,1);
    win[win_n].DrawSprited();
    win_n=39+yki+10;
    win[win_n].px=1050-(winc-60-mt)*17+basex;
    win[win_n].py=98+basey;
     if(win[win_n].px<560+basex)win[win_n].px=560+basex;
     num=Mathf.Clamp(stagescore.damage*(winc-100-mt)/20,0,stagescore.damage);
     rendererwin[win_n].color=new Color(1,1,1,1);
     rendererwin[win_n+1].color=new Color(1,1,1,1);
     // Both digit slots are made opaque first. Zero damage is drawn with argument 1, and any
     // penalty with 11.
     if(num<=0){drawNumber(num,(int)win[win_n].px,(int)win[win_n].py,win_n,2,1);}
     else {drawNumber(num,(int)win[win_n].px,(int)win[win_n].py,win_n,2,11);}
    win_n=41+yki+10;
    win[win_n].OnFlag=TRUE;
    win[win_n].gr= GNUMBER;
    win[win_n].animp= 23+11;
    win[win_n].px=1090-(winc-60-mt)*17+basex;
    win[win_n].py=100+basey;
     if(win[win_n].px<583+basex)win[win_n].px=583+basex;
    win[win_n].DrawSprited();

       // Total row: mt 70 and a divisor of 50 make the total count up from winc 170 to 220, more
       // slowly than the rows above.
       basex=5+gap2;
       basey=-20+rowgap*4+moveletn;
       mt=-30+moveg*4;
       yki=30;

     win_n=32+yki;
    win[win_n].OnFlag=TRUE;
    win[win_n].gr= GFONT;
    win[win_n].animp= 11-8;
    win[win_n].px=680-(winc-60-mt)*17+basex;
    win[win_n].py=100+basey;
     if(win[win_n].px<430+basex)win[win_n].px=430+basex;
    win[win_n].DrawSprited();

    win_n=33+yki;
    win[win_n].px=1050-(winc-60-mt)*17+basex;
    win[win_n].py=98+basey;
     if(win[win_n].px<530+basex)win[win_n].px=530+basex;
     num=Mathf.Clamp(stagescore.tenn*(winc-100-mt)/50,0,stagescore.tenn);
     if(num>=100)drawNumber(num,(int)win[win_n].px,(int)win[win_n].py,win_n,3,1);
     else drawNumber(num,(int)win[win_n].px,(int)win[win_n].py,win_n,3);
    win_n=36+yki;
    win[win_n].OnFlag=TRUE;
    win[win_n].gr= GNUMBER;
    win[win_n].animp= 23-9;
    win[win_n].px=1090-(winc-60-mt)*17+basex;
    win[win_n].py=100+basey;
     if(win[win_n].px<553+basex)win[win_n].px=553+basex;
    win[win_n].DrawSprited();
     // A total above the stored score for presentstage shows a label that switches between frames
     // 4 and 5 every 8 steps. Its mt of 464 (439 for a perfect clear) keeps it off screen until
     // winc 534 or so, long after the meter has left.
     if(
       worldstage[presentstage].score<stagescore.tenn)
    {
      int gap=320;
     basex=25+gap2-100;
     basey=166+moveletn+105;
     if(PerfectFlag==0)mt=144+gap;else mt=119+gap;

     win_n=0+67;
    win[win_n].OnFlag=TRUE;
    win[win_n].gr= GFONT;
    if(winc/8%2==0)win[win_n].animp=4;else win[win_n].animp=5;
    win[win_n].px=680-(winc-60-mt)*17+basex;
    win[win_n].py=100+basey;
     if(win[win_n].px<510+basex)win[win_n].px=510+basex;
    win[win_n].DrawSprited();
   }

     float addscore=0f;
     int scoredelay=90;
     basex=5+gap2;
     basey=166+moveletn+105;
     mt=144+scoredelay;
     int meterin=135+scoredelay;
     int meterfill=70;
     int meterout=30;
     // Once, at winc 90, upw is cleared, Setscoreall is called, and scoresa stores how far tenn
     // exceeds the stored score, or 0 when it does not.
     if(winc==0+scoredelay){
     upw=0;
     Setscoreall();
     if(worldstage[presentstage].score<stagescore.tenn)scoresa=stagescore.tenn-worldstage[presentstage].score;
     else scoresa=0;
     }

    win_n=120;
    win[win_n].OnFlag=(char)1;
    win[win_n].gr= GMETER;
    win[win_n].animp=0;
    // The meter slots slide in from the right and rest at ScreenWidth/2-100. From winc 325
    // (meterin 225 plus fill 70 plus hold 30) they leave to the right at 21 per step.
    win[win_n].px=-1050-(winc-60-mt)*17+basex;
     if(win[win_n].px<ScreenWidth/2-100)win[win_n].px=ScreenWidth/2-100;
     if(winc>=meterin+meterfill+meterout)win[win_n].px=ScreenWidth/2-100+(winc-(meterin+meterfill+meterout))*21;
    win[win_n].py=50+basey;
    win[win_n].DrawSprited();
    win_n=122;
    win[win_n].OnFlag=(char)1;
    win[win_n].gr= GMETER;
    // While a positive gain is being added, the fill frame blinks between 1 and 2 every 3 steps.
    if(scoresa>0&&winc>=meterin&&winc<meterin+meterfill)win[win_n].animp=1+winc/3%2;
    else win[win_n].animp=1;
    win[win_n].px=-1050-(winc-60-mt)*17+basex;
     if(win[win_n].px<ScreenWidth/2-100)win[win_n].px=ScreenWidth/2-100;
     if(winc>=meterin+meterfill+meterout)win[win_n].px=ScreenWidth/2-100+(winc-(meterin+meterfill+meterout))*21;
    win[win_n].py=50+basey;
    win[win_n].DrawSprited();

    // dnmeter is progress through the band dnh[dann]..dnh[dann+1], scaled to 300. From winc 225
    // the gain is added linearly over 70 steps (scoresa 35 gives 17.5 at winc 260). Crossing the
    // next threshold plays the rank-up sound and restarts the sparkle, once per screen (upw) and
    // only before winc 455. It also rescales progress into the next band: with bands at 100, 200
    // and 400, scoreall 150 plus 60 gives (210-200)*300/200 = 15.
    if(winc>=meterin){
     dnmeter=(int)((scoreall-dnh[dann])*300f/(dnh[dann+1]-dnh[dann]));
     if(winc<meterin+meterfill)addscore=(float)scoresa*(winc-meterin)/meterfill;
     else addscore=scoresa;
     dnmeter+=(int)(addscore*300f/(dnh[dann+1]-dnh[dann]));
     if(scoreall+addscore>=dnh[dann+1]){
      if(upw==0&&winc<455){
       PlaySE(WDANNUP);
       win[126].px=ScreenWidth/2-170;
       win[126].timemeter=0;
       upw=1;
      }
      dnmeter=(int)((scoreall+addscore-dnh[dann+1])*300f/(dnh[dann+2]-dnh[dann+1]));
     }
    }
    else dnmeter=(int)((scoreall-dnh[dann])*300f/(dnh[dann+1]-dnh[dann]));

    win_n=125;
    win[win_n].OnFlag=(char)1;
    win[win_n].gr= GDANNI;
    // The rank icon shows dann+1 once the gain crosses the next threshold.
    if(scoreall+addscore>=dnh[dann+1])win[win_n].animp=dann+1;
    else win[win_n].animp=dann;
    win[win_n].px=-1180-(winc-60-mt)*17+basex;
     if(win[win_n].px<ScreenWidth/2-170)win[win_n].px=ScreenWidth/2-170;
     if(winc>=meterin+meterfill+meterout)win[win_n].px=ScreenWidth/2-170+(winc-(meterin+meterfill+meterout))*21;
    win[win_n].py=50+basey;
    win[win_n].DrawSprited();

    win_n=126;
    win[win_n].OnFlag=(char)1;
    win[win_n].gr= SparkleGfx;
    // The sparkle plays frames 0 to 15 from timemeter, which the rank-up resets. It is parked at x
    // 10000 until winc passes 90, and again once timemeter exceeds 15.
    win[win_n].animp=win[win_n].timemeter%16;
    win[win_n].timemeter++;
    if(winc<=0+scoredelay)win[win_n].px=10000;
    win[win_n].py=50+basey;
    if(win[win_n].timemeter>15)win[win_n].px=10000;
    win[win_n].DrawSprited();

     basex=5+gap2+23;
     basey=210+moveletn;
     mt=165;
    win_n=68;
    win[win_n].OnFlag=TRUE;
    win[win_n].gr= GRANK;
    win[win_n].animp=0;
    win[win_n].px=2700-(winc-60-mt-rankdelay)*17+basex-340;
    win[win_n].py=100+basey;
     if(win[win_n].px<420+basex+27)win[win_n].px=420+basex+27;
    win[win_n].DrawSprited();
    win_n=69;
    win[win_n].OnFlag=TRUE;
    win[win_n].gr= GSABCD;
    // Rank letter from tenn: below 40 gives frame 4, below 60 frame 3, below 80 frame 2, below 100
    // frame 1, and 100 frame 0. For example, tenn 50 gives frame 3. rankdelay holds both sprites
    // back a further 30 steps.
    if(stagescore.tenn<40)win[win_n].animp=4;
    else if(stagescore.tenn<60)win[win_n].animp=3;
    else if(stagescore.tenn<80)win[win_n].animp=2;
    else if(stagescore.tenn<100)win[win_n].animp=1;
    else win[win_n].animp=0;
    win[win_n].px=3077-(winc-60-mt-rankdelay)*17+basex-128;
    win[win_n].py=100+basey;
     if(win[win_n].px<558+basex)win[win_n].px=558+basex;
    win[win_n].DrawSprited();

     // The four buttons rise from below at 12 per step and stop at y 310, each starting 150 lower
     // than the last, so they settle about 12 steps apart. Taps count only from btnstart (480, or
     // 455 for a perfect clear), once a button has settled, and before ENDMETER.
     mt=327;
     int qsta=310;
     int qxp=55;
     int qgap=97;
     int qrgap=150;
     int qshift=-5;
     int btnstart;
     if(PerfectFlag==0)btnstart=480;else btnstart=455;

     // First button: calls SaveStageClear now and jumps to ENDMETER with WindowFlag3 0, so at
     // ENDMETER+16 the clear branch runs DelMono and DeathPena2.
     win_n=75;
     win[win_n].OnFlag=TRUE;
     win[win_n].gr= GCICO;
     win[win_n].animp=4;
     win[win_n].px=(int)(qxp*WideFxScale);
     win[win_n].py=520-(winc-70-mt-rankdelay+qshift)*12;
     if(win[win_n].py<qsta)win[win_n].py=qsta;
     win[win_n].DrawSprited();
    if(winc>=btnstart&&win[win_n].py==qsta)if(ReadTouchInput(win[win_n],96,96)>0)
    if(windowmeter<ENDMETER){
     DelK();
     wkmeter=0;
     PlaySE(WKETTEI);
     windowmeter=ENDMETER;
     WindowFlag3=(char)0;
     SaveStageClear();
     StopVoice();
    }

     // Second button: same as the first, but WindowFlag3 WWORLDIN routes the opaque point to
     // WorldSet and then to the WORLD window.
     win_n=76;
     win[win_n].OnFlag=TRUE;
     win[win_n].gr= GCICO;
     win[win_n].animp=5;
     win[win_n].px=(int)((qxp+qgap)*WideFxScale);
     win[win_n].py=520+qrgap-(winc-70-mt-rankdelay+qshift)*12;
     if(win[win_n].py<qsta)win[win_n].py=qsta;
    if(winc>=btnstart&&win[win_n].py==qsta)if(ReadTouchInput(win[win_n],96,96)>0)
    if(windowmeter<ENDMETER){
     DelK();
     wkmeter=0;
     PlaySE(WKETTEI);
     windowmeter=ENDMETER;
     WindowFlag3=WWORLDIN;
     SaveStageClear();
     StopVoice();
    }
     win[win_n].DrawSprited();

     // Third button calls ShowWall and stays on this screen.
     win_n=77;
     win[win_n].OnFlag=TRUE;
     win[win_n].gr= GCICO;
     win[win_n].animp=2;
     win[win_n].px=(int)((qxp+qgap*2)*WideFxScale);
     win[win_n].py=520+qrgap*2-(winc-70-mt-rankdelay+qshift)*12;
     if(win[win_n].py<qsta)win[win_n].py=qsta;
    if(winc>=btnstart&&win[win_n].py==qsta)if(ReadTouchInput(win[win_n],96,96)>0)
    if(windowmeter<ENDMETER){
    PlaySE(WKETTEI);
    ShowWall();
    }
     win[win_n].DrawSprited();

     win_n=78;
     win[win_n].OnFlag=TRUE;
     win[win_n].gr= GCICO;
     win[win_n].animp=6;
     win[win_n].px=(int)((qxp+qgap*3)*WideFxScale);
     win[win_n].py=520+qrgap*3-(winc-70-mt-rankdelay+qshift)*12;
     if(win[win_n].py<qsta)win[win_n].py=qsta;
     // tweetmeter counts up on every call. Both the fourth button and the keyboard path call Tweet
     // only when it has reached 30, then reset it.
     tweetmeter++;
    if(winc>=btnstart&&win[win_n].py==qsta)if(ReadTouchInput(win[win_n],96,96)>0)
    if(windowmeter<ENDMETER&&tweetmeter>=30){
    PlaySE(WKETTEI);
    Tweet();
    tweetmeter=0;
    }
     win[win_n].DrawSprited();

     // When ReviewFlag is set, a wide banner opens a URL on tap. It has no winc or settle gate,
     // only the ENDMETER check.
     if(ReviewFlag){
     win_n=166;
     win[win_n].OnFlag=TRUE;
     win[win_n].gr= GREVIEW;
     win[win_n].animp=0;
     win[win_n].px=ScreenWidth/2;
     win[win_n].py=424;
    if(ReadTouchInput(win[win_n],856,112)>0)
    if(windowmeter<ENDMETER){
    PlaySE(WKETTEI);
    Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
    }
     win[win_n].DrawSprited();
     }

     // Directional input moves pmeter through 0..3 with wrap-around, matching the four buttons,
     // and EIAll confirms the current choice. GoalFlag is cleared on every call in this range.
     if(winc>=btnstart&&windowmeter<ENDMETER)
     {
     GoalFlag=(char)0;
      {
      if(edger)
      {
      PlaySE(WPOINTER);
      if(pmeter>=3)pmeter=0;else pmeter++;
      }
      if(edgel)
      {
      PlaySE(WPOINTER);
      if(pmeter<=0)pmeter=3;else pmeter--;
      }
      }

      {
      if(EIAll)
    {
      if(pmeter==0)
      {
      PlaySE(WKETTEI);
      windowmeter=ENDMETER;
       WindowFlag3=(char)0;
       SaveStageClear();
      }else
      if(pmeter==1)
      {
      PlaySE(WKETTEI);
        windowmeter=ENDMETER;
       // Confirming the world option rewrites pmeter from the stage number: presentstage%10, plus
       // 2 when that is 3 or more. So stage 14 gives 6 and stage 12 gives 2.
       WindowFlag3=WWORLDIN;
       pmeter=(presentstage)%10;
        if(pmeter>=3)pmeter=pmeter+2;
       SaveStageClear();
      }else
      if(pmeter==2){
      // On this path option 2 plays only the cancel sound, whereas its button calls ShowWall.
      PlaySE(WCANCEL);
      }else
      if(pmeter==3&&tweetmeter>=30){
      PlaySE(WKETTEI);
      Tweet();
      tweetmeter=0;
      }
    }
      }
      }

   }else 
    if(WindowFlag2==WDEAD){
     // Failure screen; here winc starts at 0.
     win_n=30;
     win[win_n].OnFlag=TRUE;
     win[win_n].gr= GDCBACK;

     win[win_n].animp=0;
     win[win_n].px=ScreenWidth/2;
     win[win_n].py=240;
     win[win_n].DrawSprited();

     int win_n2;
     // Ten drops sit at fixed x values derived from i (20 plus ((i+3)*177+30)%600, then scaled).
     // They fall as winc grows, at speed i*77%100/100+2 (between 2 and 2.99), wrapping modulo 580.
     for(int i=0;i<10;i++){
     //雫
     win_n2=31+i;
     win[win_n2].OnFlag=TRUE;
     win[win_n2].gr=GSIZUKU;
     win[win_n2].animp=0;
     win[win_n2].px=(int)((20+((i+3)*177+30)%(640-40))*SCW*FxScale/fx43);
     win[win_n2].py=-50+(int)((i+3)*(i+5)*177+winc*(i*77%100/100.0f+2))%580;
     win[win_n2].DrawSprited();
     }

       {
     win_n=51;
     int fii=170;
      win[win_n].OnFlag=TRUE;
      win[win_n].gr=GFAILED;
      win[win_n].animp=wgfont;
      win[win_n].px=(int)(200*FxScale);
      // The failed banner falls 10 per step from -280 and lands at 170 at winc 45. It then shakes
      // every 3 steps by 4.5 until winc 90, by 3 until 110 and by 1.5 until 130, and then rests at
      // 170.
      win[win_n].py=-280+winc*10;if(win[win_n].py>=fii){if(winc<90)if((winc/3)%2==0)win[win_n].py=(fii);else win[win_n].py=(fii+4.5f);else if(winc<90+20)if((winc/3)%2==0)win[win_n].py=(fii);else win[win_n].py=(fii+3);else if(winc<90+20*2)if((winc/3)%2==0)win[win_n].py=(fii);else win[win_n].py=(fii+1.5f);else win[win_n].py=(fii);}
      rendererwin[win_n].color=new Color(1,1,1,1);
      win[win_n].DrawSprited();
     }

      win_n=50;
    win[win_n].OnFlag=TRUE;
    // The graphic is GUNILOOSE1 offset by VoiceTier-1. If the result is one of the three GUNILOOSE
    // graphics it sits 10 higher than any other result.
    win[win_n].gr=(GUNILOOSE1)+VoiceTier-1;
    int gnaki=-120;if(win[win_n].gr==GUNILOOSE1)gnaki=-130;
    if(win[win_n].gr==GUNILOOSE2)gnaki=-130;
    if(win[win_n].gr==GUNILOOSE3)gnaki=-130;
     win[win_n].animp=0;
     win[win_n].px=(600)*FxScale;
     // Same bounce as on the clear screen but centred on winc 28: about 565 lower at winc 0,
     // gnaki+280 at 28, and frozen at its winc 37 value from 38 on.
     if(winc<38)win[win_n].py=gnaki+280+Mathf.Pow(Math.Abs(28-winc),1.9f);
     win[win_n].DrawSprited();


     // Three buttons rise 12 per step from 520, 700 and 880, settling at 310 from about winc 88,
     // 103 and 118. They have no btnstart gate, but each must have settled before it takes a tap.
     int qsta=310;
     int qxp=-0+55;
     int qgap=103;

     {

     win_n=90-35;
     win[win_n].OnFlag=TRUE;
     win[win_n].gr= GCICO;
     win[win_n].animp=4;
     win[win_n].px=(qxp)*WideFxScale;
     win[win_n].py=520-(winc-70)*12;
     if(win[win_n].py<qsta)win[win_n].py=qsta;
     win[win_n].DrawSprited();
    // Retry calls DeathPena2 and SaveStage at tap time. With WindowFlag3 0, nothing runs at
    // ENDMETER+16 for WDEAD, and the window closes at +32.
    if(win[win_n].py==qsta)if(ReadTouchInput(win[win_n],96,96)>0)
    if(windowmeter<ENDMETER){
     DelK();
     wkmeter=0;
     PlaySE(WKETTEI);StopSE(WGAMEOVER);
     windowmeter=ENDMETER;
     Players[0].DeathPena2();
     WindowFlag3=(char)0;
     SaveStage();
     StopVoice();
    }
    
     win_n=90-35+1;
     win[win_n].OnFlag=TRUE;
     win[win_n].gr= GCICO;
     win[win_n].animp=5;
     win[win_n].px=(qxp+qgap)*WideFxScale;
     win[win_n].py=700-(winc-70)*12;
     if(win[win_n].py<qsta)win[win_n].py=qsta;
    // World: WindowFlag3 WWORLDIN sends the opaque point to the world branch.
    if(win[win_n].py==qsta)if(ReadTouchInput(win[win_n],96,96)>0)
    if(windowmeter<ENDMETER){
     DelK();
     wkmeter=0;
     PlaySE(WKETTEI);StopSE(WGAMEOVER);
     windowmeter=ENDMETER;
     WindowFlag3=WWORLDIN;
     SaveStage();
     StopVoice();
    }
     win[win_n].DrawSprited();

     win_n=90-35+2;
     win[win_n].OnFlag=TRUE;
     win[win_n].gr= GCICO;
     win[win_n].animp=2;
     win[win_n].px=(qxp+qgap*2)*WideFxScale;
     win[win_n].py=880-(winc-70)*12;
     if(win[win_n].py<qsta)win[win_n].py=qsta;
    if(win[win_n].py==qsta)if(ReadTouchInput(win[win_n],96,96)>0)
    if(windowmeter<ENDMETER){
    PlaySE(WKETTEI);
    ShowWall();
    }
     win[win_n].DrawSprited();

     // From winc 110 the cursor cycles through 0..2 for the three buttons, and EIAll confirms.
     // Options 0 and 1 repeat the retry and world taps, and option 2 plays only the cancel sound.
     if(winc>=110&&windowmeter<ENDMETER)
     {
     GoalFlag=(char)0;
      {
      if(edger)
      {
      PlaySE(WPOINTER);
      if(pmeter>=2)pmeter=0;else pmeter++;
      }
      if(edgel)
      {
      PlaySE(WPOINTER);
      if(pmeter<=0)pmeter=2;else pmeter--;
      }
      }

      {
      if(EIAll)
    {
      if(pmeter==0)
      {
      PlaySE(WKETTEI);StopSE(WGAMEOVER);
      windowmeter=ENDMETER;
        Players[0].DeathPena2();
       WindowFlag3=(char)0;
       SaveStage();
      }else
      if(pmeter==1)
      {
      PlaySE(WKETTEI);StopSE(WGAMEOVER);
        windowmeter=ENDMETER;
       WindowFlag3=WWORLDIN;
       // As on the clear screen, pmeter is rewritten from presentstage: stage 14 gives 6.
       pmeter=(presentstage)%10;
        if(pmeter>=3)pmeter=pmeter+2;
       SaveStage();
      }else
      if(pmeter==2){
      PlaySE(WCANCEL);
      }
    }
      }
      }
    }
  }
   }
  }
 }
}
