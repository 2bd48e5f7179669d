using UnityEngine;

public static partial class GameGlobals
{
	public static void WorldSet()
	{
		int gr=125;
		// The world view and window 125 are both offset from the current stage's map point by
		// (-39,-25).
		WorldJumpX=worldstage[presentstage].px-39;
		WorldJumpY=worldstage[presentstage].py-25;//area
		win[gr].px=worldstage[presentstage].px-39;
		win[gr].py=worldstage[presentstage].py-25;//area
	}
	public static void DrawLogo()
	{
		int i,jd=100;
		if(WindowFlag==WLOGO){
			windowmeter++;
			if(windowmeter==jd-3){
				// Loads the large data at meter 97, three frames before the fade-out starts, so it
				// loads while the screen is still lit.
				LoadBigData();
			}
			// Jumps the counter from 17 to jd-6 (94), so the logo stays fully lit for one frame
			// before the fade back to black starts at jd (100).
			if(windowmeter>=17 && windowmeter<jd-6) windowmeter=jd-6;
			float darkn;
			// Alpha of the black cover: 256-16*meter fades in over the first 16 frames, stays 0
			// until jd, then (meter-jd)*16 darkens; at 256 the title screen opens and the counters
			// reset.
			if(256-windowmeter*16>0) darkn=256-windowmeter*16;
			else if(windowmeter<jd) darkn=0;
			else if((windowmeter-jd)*16<256) darkn=(windowmeter-jd)*16;
			else{
				darkn=256;
				WindowFlag=WTITLE;
				windowmeter=0;
				WindowFlag2=(char)0;
				WindowFlag3=(char)0;
			}
			for(i=0;i<MAX_WIN;i++){
				win[i].thisnum=i;
				win[i].type=WIN;
			}
			int gr=15;
			win[gr].OnFlag=TRUE;win[gr].gr=GBLACK;win[gr].animp=0;
			win[gr].px=ScreenWidth/2;win[gr].py=240;rendererwin[gr].color=new Color(1,1,1,darkn/255);
			win[gr].DrawSprited();
			gr=9;win[gr].OnFlag=TRUE;win[gr].gr=GWHITE;win[gr].animp=0;
			win[gr].px=ScreenWidth/2;win[gr].py=240;win[gr].DrawSprited();
			gr=10;win[gr].OnFlag=TRUE;win[gr].gr=GLOGO;win[gr].animp=0;
			win[gr].px=ScreenWidth/2;win[gr].py=230;win[gr].DrawSprited();
			gr=11;win[gr].OnFlag=TRUE;win[gr].gr=GFONT;win[gr].animp=12;
			win[gr].px=ScreenWidth/2+180;win[gr].py=440;win[gr].DrawSprited();
		}
	}
	//Graphics WORLDshop定義
	public static void DrawShopRefresh(){
		shopjk[0]=true;
		shopjk[1]=true;
		shopjk[2]=scoreall>=2500;//super
		shopjk[3]=true;//next
		shopjk[4]=items.shopitem[3]==1;//heal
		shopjk[5]=items.shopitem[4]==1;//huedoor
		shopjk[6]=items.shopitem[5]==1;//herodoor
		shopjk[7]=items.shopitem[6]==1;//rockoff
		shopjk[8]=scoreall>=1900;//fullroom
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
	/// <summary>
	/// Shop screen, driven by windowmeter. The fade-in runs for the first 16 frames. Touches are
	/// read only once met&gt;=100 (150 for the leave button) and while enddark is 0. When
	/// enddark*16 reaches 255 the stage is saved and the world map is faded back in.
	/// </summary>
	public static void DrawShop(){
		if(WindowFlag==WSHOP){
			//---------
			int i,gr;
			int met=windowmeter-10;//player
			if(windowmeter==0){
				LoadWorld();
				shoppointer=10;//NULL
				shoppage=0;
				ShopCommand=50050;//message shop
			}
			if(windowmeter==50){ShowK();}//k.show
			if(windowmeter==50){PlayVoice(VASSETSHOP,1);}//k.show
			windowmeter++;
			//cancel
			if(windowmeter<7){
				// enddark is held at 0 for the first frames, so a leftover value can't start the
				// exit early.
				enddark=0;
			}
			if(enddark>0) enddark++;
			if(windowmeter==7){
				PlayBGM("bgm/shop",true);
				DrawShopRefresh();
				// Prices are indexed by icon number and checked against items.mega; indexes 0 and
				// 1 are free daily and weekly key offers.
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
			if(256-16*windowmeter>0){
				windark=256-16*windowmeter;
			}
			else if(enddark>0){
				windark=enddark*16;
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
			gr=151;win[gr].OnFlag=TRUE;win[gr].gr=GBLACK;win[gr].animp=0;
			win[gr].px=427;win[gr].py=240;rendererwin[gr].color=new Color(1,1,1,windark/255.0f);
			if(windark>0)win[gr].DrawSprited();
			//----------------------------
			gr=0;win[gr].OnFlag=TRUE;win[gr].gr=GraphicWorldMap;win[gr].animp=0;
			win[gr].px=ScreenWidth/2;win[gr].py=240;win[gr].DrawSprited();
			//swipe-----------------------------------------
			float vx=0;
			float vh=0;
			//okirimove
			float cx,nx,nnx;
			int ndis=121;
			// Slide-in offsets ease out quadratically and reach 0 at met 100, 130 and 150. At met
			// 0, vh is -(100^2)*0.11 = -1100.
			if(met<100){vh=-Mathf.Pow(100-met, 2)*0.11f;}
			else vh=0;
			if(met<130){nx=Mathf.Pow(130-met, 2)*0.11f;}
			else nx=0;
			if(met<150){nnx=Mathf.Pow(150-met, 2)*0.11f;}
			else nnx=0;
			if(met%60==0)UpTime();//tyodo 1wo
			gr=16;win[gr].OnFlag=TRUE;win[gr].gr=GSHOPWIN;win[gr].animp=0;
			win[gr].px=248+vx;win[gr].py=175+vh;win[gr].DrawSprited();
			//------------------------------------------------ picture definmatin
			for(i=0;i<6;i++){
				// Each page shows six icons, so icon = (slot + page*6) % 12; page 1 slot 2 gives
				// icon 8.
				gr=17+i;win[gr].OnFlag=TRUE;win[gr].gr=GSHOPICONS;win[gr].animp=(i+shoppage*6)%12;
				if(!shopjk[win[gr].animp] && i+shoppage*6<12)win[gr].animp=12;
				win[gr].px=121+i%3*ndis+vx;win[gr].py=74+i/3*ndis+vh;
				// Page 5 is never reached while shoppage wraps within 0..1, so the check that
				// leaves icons below 10 untappable on that page never fires here.
				if(met>=100 &&  enddark==0 &&ReadTouchInput(win[gr],110,110)>0){if(shoppage!=5 || win[gr].animp>=10){PlaySE(WKETTEI);shoppointer=i;ShopUSelectVoice();}}
				if(shoppage==5 && win[gr].animp<10){}
				else{
					if(win[gr].animp<2){//SHOP 0 1
						if(win[gr].animp==0){
							if(items.dayly==1) rendererwin[gr].color=new Color(1,1,1,1);
							else rendererwin[gr].color=new Color(0.38f,0.38f,0.38f,1);
						}
						else if(items.weekly==1) rendererwin[gr].color=new Color(1,1,1,1);
						else rendererwin[gr].color=new Color(0.38f,0.38f,0.38f,1);
					}
					else if(items.shopitem[win[gr].animp]==1) rendererwin[gr].color=new Color(0.38f,0.38f,0.38f,1);
					else rendererwin[gr].color=new Color(1,1,1,1);
					win[gr].DrawSprited();
				}
				//cursor defenition
				if(shoppointer<6){
					gr=43;win[gr].OnFlag=TRUE;win[gr].gr=GSHOPICONS;win[gr].animp=13;
					win[gr].px=121+shoppointer%3*ndis+vx;win[gr].py=74+shoppointer/3*ndis+vh;
					//FLOAT
					float ax;
					// A triangle wave with a 30-frame period; alpha rises 0→15/17 and back, so the
					// cursor never reaches fully opaque.
					ax=(windowmeter%30>=15)?30-windowmeter%30:windowmeter%30;
					ax/=17;
					rendererwin[gr].color=new Color(1,1,1,ax);
					win[gr].DrawSprited();
				}
			}
			//button704x142の画像
			gr=23;win[gr].OnFlag=TRUE;win[gr].gr=GraphicBuy;win[gr].animp=0;
			win[gr].px=130+vx;win[gr].py=292+vh;
			if(met>=150 &&  enddark==0 && ReadTouchInput(win[gr],220,60)>0){PlaySE(WKETTEI);ShopCommand=10;PlayVoice(VASSETSHOP,2);enddark++;}//cancel
			win[gr].DrawSprited();
			//b.202x134
			if(shoppointer<6){
				gr=24;win[gr].OnFlag=TRUE;win[gr].gr=GraphicBuy;
				// The button frame shows the state: 1 buyable, 2 already owned, 3 too expensive, 4
				// unavailable or used up.
				if(win[17+shoppointer].animp<2){//shop
					if(win[17+shoppointer].animp==0){
						if(items.dayly==1) win[gr].animp=1;
						else win[gr].animp=4;
					}
					else if(items.weekly==1) win[gr].animp=1;
					else win[gr].animp=4;
				}
				else if(win[17+shoppointer].animp==12) win[gr].animp=4;
				else if(items.shopitem[win[17+shoppointer].animp]==0){//not removekj
					if(shopmb[win[17+shoppointer].animp]<=items.mega) win[gr].animp=1;
					else win[gr].animp=3;
				}
				else win[gr].animp=2;
				win[gr].px=357+vx;win[gr].py=292+vh;
				if(met>=100 &&  enddark==0 && ReadTouchInput(win[gr],220,60)>0){
					if(win[17+shoppointer].animp==12) {ShopCommand=10;PlayVoice(VASSETSHOP,15);PlaySE(WCANCEL);}
					else if(win[17+shoppointer].animp<2){//shp
						if(win[17+shoppointer].animp==0){if(items.dayly==1){BuyVoice();PlaySE(WREGI);items.ukann+=1;items.dayly=0;}else{ShopCommand=10;PlayVoice(VASSETSHOP,15);PlaySE(WCANCEL);}}//daily : key1
						else if(items.weekly==1){BuyVoice();PlaySE(WREGI);items.ukann+=3;items.weekly=0;}else{ShopCommand=10;PlayVoice(VASSETSHOP,15);PlaySE(WCANCEL);}//weekly:key3
					}
					else if(items.shopitem[win[17+shoppointer].animp]==0){//not removekj
						if(shopmb[win[17+shoppointer].animp]<=items.mega){
							// When keys are already at 99, the price is added back first so the
							// subtraction below leaves mega unchanged; the key is still added but
							// then clamped to 99.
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
								items.shopitem[win[17+shoppointer].animp]=1;
							}
							items.mega-=shopmb[win[17+shoppointer].animp];
							if(win[17+shoppointer].animp==0){items.ukann+=1;}
							if(win[17+shoppointer].animp==1){items.ukann+=3;}
							if(win[17+shoppointer].animp==2){items.ukann+=1;}
							if(win[17+shoppointer].animp==3){items.lifeup+=1;}//sH
							if(win[17+shoppointer].animp==4){items.lifeup+=1;}//sH
							if(win[17+shoppointer].animp==5){items.lifeup+=1;}//sH
							if(win[17+shoppointer].animp==6){items.lifeup+=1;}//sH
							if(win[17+shoppointer].animp==7){items.lifeup+=1;}//sH
							// Recomputes the flags, so buying items 3 to 6 unlocks the icons that
							// depend on them.
							DrawShopRefresh();
						}
						else {ShopCommand=10;PlayVoice(VASSETSHOP,14);PlaySE(WCANCEL);}
					}
					else {ShopCommand=10;PlayVoice(VASSETSHOP,13);PlaySE(WCANCEL);}
				}//button704x142の画像
				win[gr].DrawSprited();
			}
			// Caps keys at 99, because only two digits are drawn.
			if(items.ukann>99)items.ukann=99;
			if(ShopCommand==-1) ShopASelectVoice(win[17+shoppointer].animp);
			cx=0;
			//b.202x134
			gr=25;win[gr].OnFlag=TRUE;win[gr].gr=GSHOPWINM;win[gr].animp=0;
			win[gr].px=670+nx;win[gr].py=38+cx;win[gr].DrawSprited();
			//button704x142
			gr=26;win[gr].OnFlag=TRUE;win[gr].gr=GSHOPWINM;win[gr].animp=1;
			win[gr].px=670+nnx;win[gr].py=86+cx;win[gr].DrawSprited();
			gr=27;win[gr].OnFlag=TRUE;win[gr].gr=GBOSSNUMBER;win[gr].animp=items.ukann/10;//数字
			win[gr].px=578+nnx;win[gr].py=83+cx;win[gr].DrawSprited();
			gr=28;win[gr].OnFlag=TRUE;win[gr].gr=GBOSSNUMBER;win[gr].animp=items.ukann%10;//数字
			win[gr].px=596+nnx;win[gr].py=83+cx;win[gr].DrawSprited();
			gr=29;win[gr].OnFlag=TRUE;win[gr].gr=GBOSSNUMBER;win[gr].animp=items.lifeup/10;//数字
			win[gr].px=740+nnx;win[gr].py=83+cx;win[gr].DrawSprited();
			gr=30;win[gr].OnFlag=TRUE;win[gr].gr=GBOSSNUMBER;win[gr].animp=items.lifeup%10;//数字
			win[gr].px=758+nnx;win[gr].py=83+cx;win[gr].DrawSprited();
			//-メガ文字
			int w;w=9;
			int a=0;
			for(i=0;i<w;i++){
				gr=31+i;testnum=1270;
				win[gr].OnFlag=TRUE;win[gr].gr=GBOSSNUMBER;
				// Shows mega as 9 digits with leading zeros hidden; the last digit is always
				// drawn, so 0 still shows "0".
				win[gr].animp=items.mega/(int)Mathf.Pow(10,(w-(i+1)))%10;//数字
				win[gr].px=632+18*i+nx;win[gr].py=32+cx;
				if(win[gr].animp>0 || i==w-1) a=1;
				if(a==1) win[gr].DrawSprited();
			}
			//====================================
			gr=41;win[gr].OnFlag=TRUE;win[gr].gr=GraphicArrow;win[gr].animp=0;
			win[gr].px=32+vx;win[gr].py=135+vh+2*Mathf.Cos(windowmeter*0.11f);
			// There are only two pages, so the arrows wrap 0↔1 and clear the cursor (10 means no
			// selection).
			if(met>=100 &&  enddark==0 && ReadTouchInput(win[gr],58,96)>0){PlaySE(WPAGE);shoppage--;ShopCommand=100000;if(shoppage<0)shoppage=1;shoppointer=10;}//anime
			win[gr].DrawSprited();
			//==================右
			gr=42;win[gr].OnFlag=TRUE;win[gr].gr=GraphicArrow;win[gr].animp=1;
			win[gr].px=453+vx;win[gr].py=135+vh+2*Mathf.Cos(windowmeter*0.11f);
			if(met>=100 &&  enddark==0 && ReadTouchInput(win[gr],58,96)>0){PlaySE(WPAGE);shoppage++;ShopCommand=100000;if(shoppage>=2)shoppage=0;shoppointer=10;}//anime
			win[gr].DrawSprited();
			//=============================
			gr=11;win[gr].OnFlag=TRUE;win[gr].gr=GWSHADOW;win[gr].animp=0;
			win[gr].px=778;win[gr].py=345;
			win[gr].DrawSprited();
			//---------conversation
			gr=12;win[gr].OnFlag=TRUE;win[gr].gr=GASSETALL;
			// The clerk's mouth alternates every 10 command ticks while a message in 50100..50259
			// or 0..79 plays; otherwise it blinks now and then.
			if(ShopCommand>=50100 && ShopCommand<50260){if(ShopCommand/10%2==0)win[gr].animp=13;else win[gr].animp=8;}//kyp
			else if(ShopCommand>=0 && ShopCommand<80){ if(ShopCommand/10%2==0)win[gr].animp=13;else win[gr].animp=8;}
			else if(windowmeter/2%100==18)win[gr].animp=12;//turn
			else if(windowmeter/2%100==17 || windowmeter/2%100==19)win[gr].animp=11;//turn
			else if(windowmeter/2%50==10)win[gr].animp=12;//turn
			else if(windowmeter/2%50==9 || windowmeter/2%50==11)win[gr].animp=11;//turn
			else win[gr].animp=8;//wato
			win[gr].px=774;win[gr].py=291;
			win[gr].DrawTurnSprited();
			//cloud
			float px;
			px=686;
			gr=14;win[gr].OnFlag=TRUE;win[gr].gr=GWSHADOW;win[gr].animp=0;
			// The shadow trails the player by 4 px and stops at px-4, so both stop together at px.
			win[gr].px=px-300+met*4-4;
			if(win[gr].px>px-4)win[gr].px=px-4;
			win[gr].py=345;
			win[gr].DrawSprited();
			//playerspace
			gr=15;win[gr].OnFlag=TRUE;win[gr].gr=GPLAYER;
			// While running in, the run sound plays twice every 39 ticks of timemeter.
			if(win[gr].px<px){if(timemeter%39==0 || timemeter%39==19)PlaySE(WRUN);win[gr].animp=12+windowmeter/3%13;}//moving
			else win[gr].animp=windowmeter/8%6;//warking
			win[gr].px=px-300+met*4;if(win[gr].px>px)win[gr].px=px;
			win[gr].py=291;
			win[gr].DrawSprited();
		}
	}
}
