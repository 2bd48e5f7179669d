/*
 * Runs three frame-driven screens over shared global state: the boot logo, the world shop, and a
 * helper that sets the world-map jump position. Each call to DrawLogo or DrawShop first increments
 * windowmeter and then uses that count to time fades, slide-ins and sounds. Both screens hand
 * control on by changing WindowFlag and resetting the counters. DrawShopRefresh rebuilds the
 * shopjk unlock table from score and purchases, and DrawShop calls it when the shop opens and
 * after every purchase.
 */
using UnityEngine;

public static partial class GameGlobals
{
	public static void WorldSet()
	{
		int idx=125;
		// The jump target and window 125 both take the current stage's position shifted by (-39,
		// -25).
		WorldJumpX=worldstage[presentstage].px-39;
		WorldJumpY=worldstage[presentstage].py-25;//area
		win[idx].px=worldstage[presentstage].px-39;
		win[idx].py=worldstage[presentstage].py-25;//area
	}
	public static void DrawLogo()
	{
		int i,logoFadeOutStart=100;
		if(WindowFlag==WLOGO){
			// windowmeter advances once per call, so every threshold below counts calls.
			windowmeter++;
			// This fires at 97, after the jump below has already taken the counter from 17 to 94,
			// and three calls before the fade-out starts.
			if(windowmeter==logoFadeOutStart-3){
				LoadBigData();
			}
			// Jumps the counter from 17 to logoFadeOutStart-6 (94), so the logo stays fully lit for one frame
			// before the fade back to black starts at logoFadeOutStart (100).
			if(windowmeter>=17 && windowmeter<logoFadeOutStart-6) windowmeter=logoFadeOutStart-6;
			float darkn;
			// Alpha of the black cover: 256-16*meter fades in over the first 16 frames, stays 0
			// until logoFadeOutStart, then (meter-logoFadeOutStart)*16 darkens; at 256 the title screen opens and the counters
			// reset.
			if(256-windowmeter*16>0) darkn=256-windowmeter*16;
			else if(windowmeter<logoFadeOutStart) darkn=0;
			else if((windowmeter-logoFadeOutStart)*16<256) darkn=(windowmeter-logoFadeOutStart)*16;
			else{
				// Reached at meter 116, because (116-100)*16 = 256 fails the < 256 test above.
				darkn=256;
				WindowFlag=WTITLE;
				windowmeter=0;
				WindowFlag2=(char)0;
				WindowFlag3=(char)0;
			}
			// Every window's index and type are reset on each call before the logo windows are
			// placed.
			for(i=0;i<MAX_WIN;i++){
				win[i].thisnum=i;
				win[i].type=WIN;
			}
			int idx=15;
			win[idx].OnFlag=TRUE;win[idx].gr=GBLACK;win[idx].animp=0;
			// darkn is a float, so darkn/255 is a fractional alpha: 240/255 at meter 1 and 0 once
			// the fade-in ends.
			win[idx].px=ScreenWidth/2;win[idx].py=240;rendererwin[idx].color=new Color(1,1,1,darkn/255);
			win[idx].DrawSprited();
			idx=9;win[idx].OnFlag=TRUE;win[idx].gr=GWHITE;win[idx].animp=0;
			win[idx].px=ScreenWidth/2;win[idx].py=240;win[idx].DrawSprited();
			idx=10;win[idx].OnFlag=TRUE;win[idx].gr=GLOGO;win[idx].animp=0;
			win[idx].px=ScreenWidth/2;win[idx].py=230;win[idx].DrawSprited();
			idx=11;win[idx].OnFlag=TRUE;win[idx].gr=GFONT;win[idx].animp=12;
			win[idx].px=ScreenWidth/2+180;win[idx].py=440;win[idx].DrawSprited();
		}
	}
	//Graphics WORLDshop定義
	public static void DrawShopRefresh(){
		// Slots 0, 1 and 3 are always available; every other entry depends on score or on
		// purchases.
		shopjk[0]=true;
		shopjk[1]=true;
		shopjk[2]=scoreall>=2500;//super
		shopjk[3]=true;//next
		// Slots 4 to 7 form a chain: each one opens only after the item in the slot before it is
		// bought (shopitem == 1).
		shopjk[4]=items.shopitem[3]==1;//heal
		shopjk[5]=items.shopitem[4]==1;//huedoor
		shopjk[6]=items.shopitem[5]==1;//herodoor
		shopjk[7]=items.shopitem[6]==1;//rockoff
		shopjk[8]=scoreall>=1900;//fullroom
		// Slots 9 to 11 stay locked, so DrawShop shows them with the locked icon 12.
		shopjk[9]=false;//nextr
		shopjk[10]=false;
		shopjk[11]=false;//nextr
		shopjk[12]=false;
		shopjk[13]=false;//nextr
		shopjk[14]=false;
		shopjk[15]=false;//nextr
		shopjk[16]=false;
		shopjk[17]=false;//nextr
		shopjk[18]=false;
		shopjk[19]=false;//nextr
		shopjk[20]=false;
		shopjk[21]=false;//nextr
		shopjk[22]=false;
		shopjk[23]=false;//nextr
		// The two branches differ only in slot 31, which is true only when TrialFlag is set.
		if(TrialFlag){
			shopjk[24]=false;
			shopjk[25]=false;//nextr
			shopjk[26]=false;
			shopjk[27]=false;//nextr
			shopjk[28]=false;
			shopjk[29]=false;//nextr
			shopjk[30]=false;
			shopjk[31]=true;
		}else{
			shopjk[24]=false;
			shopjk[25]=false;//nextr
			shopjk[26]=false;
			shopjk[27]=false;//nextr
			shopjk[28]=false;
			shopjk[29]=false;//nextr
			shopjk[30]=false;
			shopjk[31]=false;
		}
	}
	public static void DrawShop(){
		if(WindowFlag==WSHOP){
			//---------
			int i,idx;
			// met is taken before the increment and lags windowmeter by 10. It starts at -10, so
			// the slide-in curves below begin far off screen.
			int met=windowmeter-10;//player
			if(windowmeter==0){
				LoadWorld();
				// Any shoppointer of 6 or more means no slot is selected, which hides the cursor
				// and the buy button.
				shoppointer=10;//NULL
				shoppage=0;
				ShopCommand=50050;//message shop
			}
			if(windowmeter==50){ShowK();}//k.show
			if(windowmeter==50){PlayVoice(VASSETSHOP,1);}//k.show
			windowmeter++;
			//cancel
			if(windowmeter<7){
				// Clears any stray exit fade while the shop is still opening.
				enddark=0;
			}
			// After the exit button sets enddark to 1, it grows by one each call and drives the
			// fade to black.
			if(enddark>0) enddark++;
			// Prices are indexed by icon number 0-11; slot 2 costs 250000.
			if(windowmeter==7){
				PlayBGM("bgm/shop",true);
				DrawShopRefresh();
				shopmb[0]=0;
				shopmb[1]=0;//SHOP SET
				shopmb[2]=50000*5;
				shopmb[3]=1000;
				shopmb[4]=50000;
				shopmb[5]=800000;
				shopmb[6]=8000000;
				shopmb[7]=50000000;
				shopmb[8]=50000;
				shopmb[9]=500000;
				shopmb[10]=1000000;
				shopmb[11]=7000000;
			}
			// Fade-in: windark goes 240, 224, … 16 over meters 1-15 and reaches 0 at meter 16.
			if(256-16*windowmeter>0){
				windark=256-16*windowmeter;
			}
			else if(enddark>0){
				windark=enddark*16;
				// enddark reaches 16 fifteen calls after the tap (16*16 = 256). DrawShop then
				// removes the K display, saves, and switches to the fade-out into the world.
				if(enddark*16>=255){
					DelK();
					SaveStage();
					WindowFlag=FADEOUT;
					windowmeter=ENDMETER+14;
					WindowFlag3=WWORLDIN;
					WindowFlag2=WWORLDIN;
				}
			}
			else{
				windark=0;
			}//word shop init
			for(i=0;i<MAX_WIN;i++){
				win[i].thisnum=i;
				win[i].type=WIN;
			}
			//OBJ SET
			idx=151;win[idx].OnFlag=TRUE;win[idx].gr=GBLACK;win[idx].animp=0;
			// Window 151 is the black cover, drawn only while some darkness remains.
			win[idx].px=427;win[idx].py=240;rendererwin[idx].color=new Color(1,1,1,windark/255.0f);
			if(windark>0)win[idx].DrawSprited();
			//----------------------------
			idx=0;win[idx].OnFlag=TRUE;win[idx].gr=GraphicWorldMap;win[idx].animp=0;
			win[idx].px=ScreenWidth/2;win[idx].py=240;win[idx].DrawSprited();
			//swipe-----------------------------------------
			float vx=0;
			float vh=0;
			//okirimove
			float cx,nx,nnx;
			int ndis=121;
			// Each panel eases in quadratically. At met = 0, vh = -(100^2)*0.11 = -1100, and it
			// reaches 0 at met 100. The right-hand panels settle at met 130 (nx) and met 150
			// (nnx).
			if(met<100){vh=-Mathf.Pow(100-met, 2)*0.11f;}
			else vh=0;
			if(met<130){nx=Mathf.Pow(130-met, 2)*0.11f;}
			else nx=0;
			if(met<150){nnx=Mathf.Pow(150-met, 2)*0.11f;}
			else nnx=0;
			// Fires every 60 calls, at met 0, 60, 120 and so on.
			if(met%60==0)UpTime();//tyodo 1wo
			idx=16;win[idx].OnFlag=TRUE;win[idx].gr=GSHOPWIN;win[idx].animp=0;
			win[idx].px=248+vx;win[idx].py=175+vh;win[idx].DrawSprited();
			//------------------------------------------------ picture definmatin
			for(i=0;i<6;i++){
				// Each page shows six of the twelve icons: page 0 shows 0-5 and page 1 shows 6-11.
				idx=17+i;win[idx].OnFlag=TRUE;win[idx].gr=GSHOPICONS;win[idx].animp=(i+shoppage*6)%12;
				// A locked slot shows icon 12. The index check keeps the locked icon from being
				// tested again.
				if(!shopjk[win[idx].animp] && i+shoppage*6<12)win[idx].animp=12;
				win[idx].px=121+i%3*ndis+vx;win[idx].py=74+i/3*ndis+vh;
				// Taps count only once the panel has settled (met ≥ 100) and no exit fade is
				// running. On page 5, only icons 10 and 11 respond, and the others are not drawn.
				if(met>=100 &&  enddark==0 &&ReadTouchInput(win[idx],110,110)>0){if(shoppage!=5 || win[idx].animp>=10){PlaySE(WKETTEI);shoppointer=i;ShopUSelectVoice();}}
				if(shoppage==5 && win[idx].animp<10){}
				else{
					// Icons 0 and 1 are lit while their dayly or weekly flag is 1. Other icons are
					// dimmed to 0.38 once bought.
					if(win[idx].animp<2){//SHOP 0 1
						if(win[idx].animp==0){
							if(items.dayly==1) rendererwin[idx].color=new Color(1,1,1,1);
							else rendererwin[idx].color=new Color(0.38f,0.38f,0.38f,1);
						}
						else if(items.weekly==1) rendererwin[idx].color=new Color(1,1,1,1);
						else rendererwin[idx].color=new Color(0.38f,0.38f,0.38f,1);
					}
					else if(items.shopitem[win[idx].animp]==1) rendererwin[idx].color=new Color(0.38f,0.38f,0.38f,1);
					else rendererwin[idx].color=new Color(1,1,1,1);
					win[idx].DrawSprited();
				}
				//cursor defenition
				if(shoppointer<6){
					idx=43;win[idx].OnFlag=TRUE;win[idx].gr=GSHOPICONS;win[idx].animp=13;
					win[idx].px=121+shoppointer%3*ndis+vx;win[idx].py=74+shoppointer/3*ndis+vh;
					//FLOAT
					float ax;
					// Triangle wave over 30 calls: 0 rising to 15 and back to 1. Dividing by 17
					// gives a peak alpha of 15/17.
					ax=(windowmeter%30>=15)?30-windowmeter%30:windowmeter%30;
					ax/=17;
					rendererwin[idx].color=new Color(1,1,1,ax);
					win[idx].DrawSprited();
				}
			}
			//button704x142の画像
			idx=23;win[idx].OnFlag=TRUE;win[idx].gr=GraphicBuy;win[idx].animp=0;
			win[idx].px=130+vx;win[idx].py=292+vh;
			// The exit button needs met ≥ 150, after the last panel has settled. It only starts
			// the enddark fade; the leave happens in the windark branch above.
			if(met>=150 &&  enddark==0 && ReadTouchInput(win[idx],220,60)>0){PlaySE(WKETTEI);ShopCommand=10;PlayVoice(VASSETSHOP,2);enddark++;}//cancel
			win[idx].DrawSprited();
			//b.202x134
			if(shoppointer<6){
				idx=24;win[idx].OnFlag=TRUE;win[idx].gr=GraphicBuy;
				// Button frames: 1 means buyable, 2 already owned, 3 too expensive, and 4
				// unavailable (locked, or the daily/weekly claim already used).
				if(win[17+shoppointer].animp<2){//shop
					if(win[17+shoppointer].animp==0){
						if(items.dayly==1) win[idx].animp=1;
						else win[idx].animp=4;
					}
					else if(items.weekly==1) win[idx].animp=1;
					else win[idx].animp=4;
				}
				else if(win[17+shoppointer].animp==12) win[idx].animp=4;
				else if(items.shopitem[win[17+shoppointer].animp]==0){//not removekj
					if(shopmb[win[17+shoppointer].animp]<=items.mega) win[idx].animp=1;
					else win[idx].animp=3;
				}
				else win[idx].animp=2;
				win[idx].px=357+vx;win[idx].py=292+vh;
				if(met>=100 &&  enddark==0 && ReadTouchInput(win[idx],220,60)>0){
					if(win[17+shoppointer].animp==12) {ShopCommand=10;PlayVoice(VASSETSHOP,15);PlaySE(WCANCEL);}
					else if(win[17+shoppointer].animp<2){//shp
						// A daily claim adds 1 ukann and clears dayly; a weekly claim adds 3 and
						// clears weekly. Until the flag becomes 1 again, further taps get the
						// refusal voice.
						if(win[17+shoppointer].animp==0){if(items.dayly==1){BuyVoice();PlaySE(WREGI);items.ukann+=1;items.dayly=0;}else{ShopCommand=10;PlayVoice(VASSETSHOP,15);PlaySE(WCANCEL);}}//daily : key1
						else if(items.weekly==1){BuyVoice();PlaySE(WREGI);items.ukann+=3;items.weekly=0;}else{ShopCommand=10;PlayVoice(VASSETSHOP,15);PlaySE(WCANCEL);}//weekly:key3
					}
					else if(items.shopitem[win[17+shoppointer].animp]==0){//not removekj
						if(shopmb[win[17+shoppointer].animp]<=items.mega){
							// With ukann at 99, slot 2's price is added back first so the
							// subtraction below nets zero. For example, 300000 + 250000 - 250000 =
							// 300000; the +1 ukann is then clamped back to 99.
							if(win[17+shoppointer].animp==2 && items.ukann>=99){
								PlaySE(WCANCEL);
								items.mega+=shopmb[win[17+shoppointer].animp];
							}else{
								BuyVoice();PlaySE(WREGI);
							}
							//item lose
							if(win[17+shoppointer].animp==2){
							}
							else{
								// Slot 2 is never marked owned, so it can be bought repeatedly;
								// every other slot is marked owned and dims afterwards.
								items.shopitem[win[17+shoppointer].animp]=1;
							}
							items.mega-=shopmb[win[17+shoppointer].animp];
							if(win[17+shoppointer].animp==0){items.ukann+=1;}
							if(win[17+shoppointer].animp==1){items.ukann+=3;}
							if(win[17+shoppointer].animp==2){items.ukann+=1;}
							// Slots 3 to 7 each add one lifeup. Slots 8 to 11 are only marked
							// owned.
							if(win[17+shoppointer].animp==3){items.lifeup+=1;}//sH
							if(win[17+shoppointer].animp==4){items.lifeup+=1;}//sH
							if(win[17+shoppointer].animp==5){items.lifeup+=1;}//sH
							if(win[17+shoppointer].animp==6){items.lifeup+=1;}//sH
							if(win[17+shoppointer].animp==7){items.lifeup+=1;}//sH
							// Re-evaluates the unlock table so that buying a chain item opens the
							// next slot on the same frame.
							DrawShopRefresh();
						}
						else {ShopCommand=10;PlayVoice(VASSETSHOP,14);PlaySE(WCANCEL);}
					}
					else {ShopCommand=10;PlayVoice(VASSETSHOP,13);PlaySE(WCANCEL);}
				}//button704x142の画像
				win[idx].DrawSprited();
			}
			// Caps ukann at 99 so that the two-digit counter (windows 27 and 28) can show it.
			if(items.ukann>99)items.ukann=99;
			if(ShopCommand==-1) ShopASelectVoice(win[17+shoppointer].animp);
			cx=0;
			//b.202x134
			idx=25;win[idx].OnFlag=TRUE;win[idx].gr=GSHOPWINM;win[idx].animp=0;
			win[idx].px=670+nx;win[idx].py=38+cx;win[idx].DrawSprited();
			//button704x142
			idx=26;win[idx].OnFlag=TRUE;win[idx].gr=GSHOPWINM;win[idx].animp=1;
			win[idx].px=670+nnx;win[idx].py=86+cx;win[idx].DrawSprited();
			idx=27;win[idx].OnFlag=TRUE;win[idx].gr=GBOSSNUMBER;win[idx].animp=items.ukann/10;//数字
			win[idx].px=578+nnx;win[idx].py=83+cx;win[idx].DrawSprited();
			idx=28;win[idx].OnFlag=TRUE;win[idx].gr=GBOSSNUMBER;win[idx].animp=items.ukann%10;//数字
			win[idx].px=596+nnx;win[idx].py=83+cx;win[idx].DrawSprited();
			idx=29;win[idx].OnFlag=TRUE;win[idx].gr=GBOSSNUMBER;win[idx].animp=items.lifeup/10;//数字
			win[idx].px=740+nnx;win[idx].py=83+cx;win[idx].DrawSprited();
			idx=30;win[idx].OnFlag=TRUE;win[idx].gr=GBOSSNUMBER;win[idx].animp=items.lifeup%10;//数字
			win[idx].px=758+nnx;win[idx].py=83+cx;win[idx].DrawSprited();
			//-メガ文字
			int digitCount;digitCount=9;
			int drawDigits=0;
			for(i=0;i<digitCount;i++){
				idx=31+i;testnum=1270;
				win[idx].OnFlag=TRUE;win[idx].gr=GBOSSNUMBER;
				// Digit i is mega/10^(8-i) % 10, so only the low nine digits can be shown.
				win[idx].animp=items.mega/(int)Mathf.Pow(10,(digitCount-(i+1)))%10;//数字
				win[idx].px=632+18*i+nx;win[idx].py=32+cx;
				// Leading zeros are skipped. For mega = 1270 the digits are 0,0,0,0,0,1,2,7,0, and
				// drawing starts at i = 5. The last digit is always drawn, so 0 shows as "0".
				if(win[idx].animp>0 || i==digitCount-1) drawDigits=1;
				if(drawDigits==1) win[idx].DrawSprited();
			}
			//====================================
			idx=41;win[idx].OnFlag=TRUE;win[idx].gr=GraphicArrow;win[idx].animp=0;
			win[idx].px=32+vx;win[idx].py=135+vh+2*Mathf.Cos(windowmeter*0.11f);
			// Pages wrap within 0-1. Either arrow clears the selection and sets ShopCommand to
			// 100000.
			if(met>=100 &&  enddark==0 && ReadTouchInput(win[idx],58,96)>0){PlaySE(WPAGE);shoppage--;ShopCommand=100000;if(shoppage<0)shoppage=1;shoppointer=10;}//anime
			win[idx].DrawSprited();
			//==================右
			idx=42;win[idx].OnFlag=TRUE;win[idx].gr=GraphicArrow;win[idx].animp=1;
			win[idx].px=453+vx;win[idx].py=135+vh+2*Mathf.Cos(windowmeter*0.11f);
			if(met>=100 &&  enddark==0 && ReadTouchInput(win[idx],58,96)>0){PlaySE(WPAGE);shoppage++;ShopCommand=100000;if(shoppage>=2)shoppage=0;shoppointer=10;}//anime
			win[idx].DrawSprited();
			//=============================
			idx=11;win[idx].OnFlag=TRUE;win[idx].gr=GWSHADOW;win[idx].animp=0;
			win[idx].px=778;win[idx].py=345;
			win[idx].DrawSprited();
			//---------conversation
			idx=12;win[idx].OnFlag=TRUE;win[idx].gr=GASSETALL;
			// During ShopCommand 50100-50259 or 0-79, the frame alternates every 10 command units:
			// 10 gives frame 8, 20 gives frame 13. Otherwise short 11-12-11 frame runs play every
			// 100 calls, plus another run every 200.
			if(ShopCommand>=50100 && ShopCommand<50260){if(ShopCommand/10%2==0)win[idx].animp=13;else win[idx].animp=8;}//kyp
			else if(ShopCommand>=0 && ShopCommand<80){ if(ShopCommand/10%2==0)win[idx].animp=13;else win[idx].animp=8;}
			else if(windowmeter/2%100==18)win[idx].animp=12;//turn
			else if(windowmeter/2%100==17 || windowmeter/2%100==19)win[idx].animp=11;//turn
			else if(windowmeter/2%50==10)win[idx].animp=12;//turn
			else if(windowmeter/2%50==9 || windowmeter/2%50==11)win[idx].animp=11;//turn
			else win[idx].animp=8;//wato
			win[idx].px=774;win[idx].py=291;
			win[idx].DrawTurnSprited();
			//cloud
			float px;
			px=686;
			idx=14;win[idx].OnFlag=TRUE;win[idx].gr=GWSHADOW;win[idx].animp=0;
			// The shadow follows 4 px behind the player and stops at 682.
			win[idx].px=px-300+met*4-4;
			if(win[idx].px>px-4)win[idx].px=px-4;
			win[idx].py=345;
			win[idx].DrawSprited();
			//playerspace
			idx=15;win[idx].OnFlag=TRUE;win[idx].gr=GPLAYER;
			// Tests the player's position from the previous call, before the update below. The run
			// frames and step sound last until x reaches 686.
			if(win[idx].px<px){if(timemeter%39==0 || timemeter%39==19)PlaySE(WRUN);win[idx].animp=12+windowmeter/3%13;}//moving
			else win[idx].animp=windowmeter/8%6;//warking
			// x = 386 + 4*met, clamped to 686, so the walk-in ends at met 75.
			win[idx].px=px-300+met*4;if(win[idx].px>px)win[idx].px=px;
			win[idx].py=291;
			win[idx].DrawSprited();
		}
	}
}
