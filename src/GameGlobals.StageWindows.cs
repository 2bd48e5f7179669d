/*
 * Builds the stage's on-screen overlay each time drawWin is called. It first refreshes the
 * player's hp and sp limits, then places the down-point markers, the meter, the score, the splash
 * and sea, the touch buttons, the player and boss effects and the darkness in fixed win slots,
 * with x measured from MapX, and draws each through DrawSprited using the colour of the matching
 * rendererwin entry. drawWin clears magma, BossFlag and DarkFlag near its end, so whatever sets
 * them must set them again before each call. setdownpoint is filled when stagetime equals 3 and is
 * read by the markers once stagetime passes 4. LoadWorld swaps the world-map sprite set by
 * WindowFlag and presentstage, and UpTime stores the date whenever timemeterall is a multiple of
 * 60 and raises the daily and weekly flags.
 */
using UnityEngine;
using System;

	public static partial class GameGlobals{

	/// <summary>
	/// Order matters: hp, sp and the meter and score offsets are computed before the sprites that
	/// read them, and the per-call flags are cleared only after their effects have been drawn.
	/// </summary>
	public static void drawWin(){
		int i=0;
		// Every call re-tags all MAX_WIN slots with their own index and the WIN type, so a slot
		// reused by other code is set back here.
		for(;i < MAX_WIN;i++){
			win[i].thisnum = i;
			win[i].type =GameGlobals.WIN;			
		}
		
		// Each lifeup level adds 10 to a base of 100, so 3 levels give 130.
		Players[0].maxhp = 100 + items.lifeup * 10;
		// The weapon's base sp plus 20 per level of the two shop entries kept for this weapon at
		// BUKISHOPSP + bukitype*2 and the slot after it; for bukitype 1 with levels 2 and 1 that
		// adds 60.
		Players[0].maxsp = bukisp[bukitype] + 
						items.shopitem[BUKISHOPSP + bukitype*2] * 20 +
						items.shopitem[BUKISHOPSP + bukitype*2+ 1] * 20;
		// A nonzero kirameter counts up by one per call and wraps to 0 on reaching 16, which stops
		// the sparkle; it is increased before the sparkle is drawn below, so the frames shown run
		// from 1 to 14.
		if(kirameter > 0){
			kirameter ++;
			if(kirameter >= 16){
				kirameter =0;
			}
		}
		
		// sp is clamped into 0..maxsp after maxsp is recomputed, so a lower maxsp, for example
		// after a weapon change, trims sp on the same call.
		if(Players[0].sp > Players[0].maxsp){
			Players[0].sp = Players[0].maxsp;
		}
		if(Players[0].sp < 0){
			Players[0].sp = 0;
		}
		
	
		int meteroffy;
		float playerscreenx = Players[0].px - MapX;
		meteroffy = 0;
		
		// When the player is near the top (py < 90) and within 260 px of the left edge, the meter
		// rises by 90 - py; from 260 to 300 px the lift fades linearly, and beyond that it is
		// zero. For py 50 at screen x 280: -(40)*(20)/40 = -20.
		if(Players[0].py < 90){
			if(playerscreenx <= 260){
				meteroffy = (int)(-(90 - Players[0].py));
			}else if(playerscreenx <= 260+40){
				meteroffy = (int)(-(90 - Players[0].py) * (300 - playerscreenx )/40);
			}
		}
		
		// Runs once, on the call where stagetime equals 3: picks at most three downpoint entries
		// on this stage; slots that find no match stay -1 and are skipped later.
		if(stagetime ==3){
			int i2 =0;
			setdownpoint[0] = -1;
			setdownpoint[1] = -1;
			setdownpoint[2] = -1;
			for(i=0;i<MAX_DOWNPOINT ;i++){
				// A downpoint is decoded as (ten-thousands digit - 1) * 10 + (thousands digit - 1)
				// for the stage, and its low three digits times 10 for x; 23045 gives stage 12 at
				// x 450.
				if(presentstage == ((downpoint[i]/10000%10-1) * 10 + (downpoint[i]/1000%10-1))){
					setdownpoint[i2] = i;
					DownPointTexts[i2].text = dpname[i];
					i2++;
					if(i2>= 3){
						break;
					}
				}
			}
		}

		// Slots 168 to 170 hold the three down-point markers in the order setdownpoint found them.
		int j = 168;
		if(stagetime > 4){
			for(int i2=0; i2<3; i2++){
				
				if(setdownpoint[i2] != -1){
					win[j+i2].px = ((downpoint[setdownpoint[i2]]%1000) * 10) - MapX;
					float am=0;
					// Alpha follows a 120-tick cycle: it rises from 0 to 1 over the first 40,
					// falls over the next 40 and stays 0 for the last 40; at timemeterall 130, 130
					// % 120 = 10 gives 0.25.
					if(timemeterall % 120 <40){
						am = (timemeterall % 40)/40f;
					}else if(timemeterall %120 <80){
						am = 1 - (timemeterall %40)/40f;
					}
					// The gotxt label is shown and moved even when its marker is off-screen; only
					// the icon is held to a 64 px margin around the screen.
					gotxt[i2].SetActive(true);
					gotxt[i2].transform.localPosition = new Vector3(retextpx(win[j+i2].px),retextpy(416),0);
					if(win[j+i2].px > -64 && win[j+i2].px < ScreenWidth+64){
						win[j+i2].OnFlag = '\u0001';	
						win[j+i2].gr = GameGlobals.GDOWNICON;
						win[j+i2].animp = 1;
						win[j+i2].px = (((downpoint[setdownpoint[i2]]%1000) * 10) - MapX);
						win[j+i2].py = 448;
							
						rendererwin[j+i2].color = new Color(1f,1f,1f,am);
						win[j+i2].DrawSprited();
					}
				}
			}
		}
		
		j = 167;
		if(stagetime > 4){
			// The player's own down point uses the same encoding in slot 167 with frame 0, and its
			// alpha cycle is 80 ticks long, so it rises and falls with no pause at 0.
			if(presentstage == ((yourdownpoint/10000%10-1) * 10 + (yourdownpoint/1000%10-1))){
				win[j].px = ((yourdownpoint%1000) * 10) - MapX;	
				if(win[j].px > -64 && win[j].px < ScreenWidth+64){

					float am=0;
					win[j].OnFlag = '\u0001';	
					win[j].gr = GameGlobals.GDOWNICON;
					win[j].animp = 0;
					win[j].px = ((yourdownpoint%1000) * 10) - MapX;
					win[j].py = 448;
					if(timemeterall % 80 <40){
						am = (timemeterall % 40)/40f;
					}else if(timemeterall %80 <80){
						am = 1 - (timemeterall %40)/40f;
					}
					rendererwin[j].color = new Color(1f,1f,1f,am);
					win[j].DrawSprited();
				}
			}
		}
			
		j=120;
		if(stagetime > 2){
			win[j].OnFlag = '\u0001';	
			win[j].gr = GameGlobals.GMETER;
			win[j].animp = 0;
			win[j].px = 8;
			// Both meter layers follow meteroffy so they move together.
			win[j].py = 17 + meteroffy;
			rendererwin[j].color = new Color(1f,1f,1f,1f);
			win[j].DrawSprited();
		}
		j=122;
		if(stagetime > 2){
			win[j].OnFlag = '\u0001';	
			win[j].gr = GameGlobals.GMETER;
			win[j].animp = 1;
			win[j].px = 8;
			win[j].py = 17 + meteroffy;
			rendererwin[j].color = new Color(1f,1f,1f,1f);
			win[j].DrawSprited();
		}

		//スコアはココにかく

		int scorex,scoregapx,scoreb;
		// scoreb lifts the score when the player is above y 70 and under it. The full lift of 70 -
		// py applies from ScreenWidth/2 - 140 to ScreenWidth/2 + 120 and tapers over 50 px on each
		// side. With ScreenWidth 800, py 40 and x 230, that gives 16 - 30*20/50 = 4.
		float scorecx = Players[0].px - MapX;
		scoreb = 16;
		const int FW=48;
		if(Players[0].py < 70){
			if(scorecx >= ScreenWidth / 2 - 140 && scorecx <= ScreenWidth / 2 + FW*2.5){
				scoreb = (int)(16 - (70 - Players[0].py));
			}else if(scorecx >= ScreenWidth / 2 - 190 && scorecx <= ScreenWidth / 2 - 140){
				scoreb = (int)(16 - (70 - Players[0].py) * (scorecx - (ScreenWidth /2 - 190))/50);
			}else if(scorecx <= ScreenWidth / 2 + 170 && scorecx >= ScreenWidth / 2 + FW*2.5){
				scoreb = (int)(16 - (70 - Players[0].py) * (ScreenWidth / 2 +170 - scorecx )/50);
			}
		}
		
		int scorehasi;
		// Screens narrower than 850 px move the score 96 px to the right.
		if(ScreenWidth >= 850){
			scorehasi = 0;
		}else{
			scorehasi = 96;
		}

		scorex = ScreenWidth /2 + scorehasi;
		scoregapx = 19;
		
		// Slot 5 holds the score label, frame 0 of GFONT, at the same point that scorex is based
		// on.
		win[5].OnFlag = TRUE;	
		win[5].gr = GameGlobals.GFONT;
		win[5].animp = 0;
		win[5].px = ScreenWidth /2 + scorehasi;
		win[5].py = scoreb;
		rendererwin[j].color = new Color(1f,1f,1f,1f);
		win[5].DrawSprited();

		// The score is a weighted share of pickups, with a maximum of 6000 + 2000 + 2000 = 10000.
		// It is recomputed every frame; a kind with a maximum of zero adds nothing, which avoids
		// division by zero.
		stagescore.score = (int)((stagescore.maxcoina > 0 ? 6000f*stagescore.coina/stagescore.maxcoina : 0) +
		(stagescore.maxcoinb > 0 ? 2000f*stagescore.coinb/ stagescore.maxcoinb : 0) + (stagescore.maxapple > 0 ? 2000f*stagescore.apple/stagescore.maxapple : 0)) ;

		// Each hit counts 5 damage, capped at 70, and each damage point removes 100 score, so at
		// most 7000 is lost; 3 hits remove 1500. The result is floored at 0.
		stagescore.damage = stagescore.damagenum *5;
		if(stagescore.damage > 70){
			stagescore.damage = 70;
		}
		stagescore.score -=  stagescore.damage * 100;
		if(stagescore.score < 0){
			stagescore.score = 0;
		}
		// The digits begin four gaps of 19 px, or 76 px, right of the label, at the same lifted y.
		drawNumber(stagescore.score,scorex+(scoregapx*4),scoreb,6,5);

		j=15;
		// sprashmeter is decremented before use, so the frame is 15 - sprashmeter: 15 gives frame
		// 0 and 0 gives frame 15. magma adds 16 to use the second set of 16 frames. The splash
		// sits at the player's x on the surface line seameter.
		if(sprashmeter >0){
			sprashmeter --;
			win[j].OnFlag = GameGlobals.TRUE;	
			win[j].gr = GameGlobals.GSPRASH;
			if(magma){
				win[j].animp = 15 - sprashmeter + 16;	
			}else{
				win[j].animp = 15 - sprashmeter;
			}
			win[j].px = Players[0].px - MapX;
			win[j].py = seameter;
			rendererwin[j].color = new Color(1f,1f,1f,1f);
			win[j].DrawSprited();
		}else{
			win[j].OnFlag = GameGlobals.FALSE;
		}
		// The sea sprite is centred on the world and hangs 192 px below seameter; frame 1 is used
		// when magma is set.
		if(SeaFlag > 0){
			SeaActor.OnFlag = TRUE;
			SeaActor.gr = GSEA;
			if(magma){
				SeaActor.animp = 1;
			}else{
			SeaActor.animp =0;
			}
			SeaActor.px = WorldWidth/2;
			// On magma stages 70 to 74, seameter moves along a sine of stagetime, for example from
			// 153 to 473 on stage 72. Other stages keep whatever seameter already holds.
			if(magma){
				if (presentstage == 70){
					seameter = (int)((384 + 32 * Mathf.Sin(stagetime*0.02f)));
				}				
				if (presentstage == 71){
					seameter = (int)((384 + 96 * Mathf.Sin(stagetime*0.015f)));
				}
				if (presentstage == 72){
					seameter = (int)((313 + 160 * Mathf.Sin(stagetime*0.01f)));
				}
				if (presentstage == 73){
					seameter = (int)((387 + 32 * Mathf.Sin(stagetime*0.02f)));
				}
				if (presentstage == 74){
					seameter = (int)((448 + 28 * Mathf.Sin(stagetime*0.02f)));
				}
				SeaActor.py = seameter + 192;
			}else{
			SeaActor.py = seameter + 192;
			}
			rendererwin[j].color = new Color(1f,1f,1f,1f);
			SeaActor.DrawSprited();
		}else{
			SeaActor.OnFlag = FALSE;
		}
		// magma must be set again before the next call for the magma frames and levels to apply.
		magma = false;
		
		//スマホ用ボタン
		j = 92;
		// Slot 92 is drawn 48 px in from the top-right corner at 0.7 alpha once stagetime passes
		// 2, whether or not the other buttons are shown.
		if(stagetime > 2){
			win[j].OnFlag = TRUE;	
			win[j].gr = GameGlobals.GBUTTON;
			win[j].animp = 4;
			win[j].px = ScreenWidth - 48;
			win[j].py = 48;
			rendererwin[j].color = new Color(1f,1f,1f,0.7f);
			win[j].DrawSprited();
		}
		j=93;
		int bx = 0;
		// bx is the button size for pbutton 0, 1 or 2; any other value leaves bx at 0, which
		// stacks the buttons in the corners.
		if(pbutton ==0){
			bx = 128;
		}else if(pbutton == 1){
			bx = 112;
		}else if(pbutton == 2){
			bx = 96;
		}
		// The touch buttons are shown only while ButtonFlag is set, the player is not DEAD and no
		// goal is reached. Left sits at bx/2, right at 1.5*bx, and the action button at the right
		// edge; for pbutton 1, the centres are 56 and 168.
		if(ButtonFlag && Players[0].OnFlag != GameGlobals.DEAD && GoalFlag == 0){
			j =100;
			if(stagetime > 2){
				win[j].OnFlag = TRUE;	
				win[j].gr = GameGlobals.GBUTTON + pbutton;
				// Pressed buttons swap to frames 5, 6 and 8, and idle ones show 0, 1 and 3, based
				// on InputX and Inputs[0].
				if(InputX < 0){
					win[j].animp = 5;
				}else{
					win[j].animp = 0;
				}
				win[j].px = bx/2;
				win[j].py = SCREEN_HEIGHT - bx/2;
				rendererwin[j].color = new Color(1f,1f,1f,0.7f);
				win[j].DrawSprited();
			}
			j =101;
			if(stagetime > 2){
				win[j].OnFlag = TRUE;	
				win[j].gr = GameGlobals.GBUTTON + pbutton;
				if(InputX > 0){
					win[j].animp = 6;
				}else{
					win[j].animp = 1;
				}
				win[j].px = bx + (bx/2);
				win[j].py = SCREEN_HEIGHT - (bx/2);
				rendererwin[j].color = new Color(1f,1f,1f,0.7f);
				win[j].DrawSprited();
			}
			j =103;
			if(stagetime > 2){
				win[j].OnFlag = TRUE;	
				win[j].gr = GameGlobals.GBUTTON + pbutton;
				if(Inputs[0] == 1){
					win[j].animp = 8;
				}else{
					win[j].animp = 3;
				}
				win[j].px = ScreenWidth - (bx/2);
				win[j].py = SCREEN_HEIGHT - (bx/2);
				rendererwin[j].color = new Color(1f,1f,1f,0.7f);
				win[j].DrawSprited();
			}
		}
	

		//魔法の煌き
		j = 104;
		if(kirameter > 0){
			float fx1 = 0;
			win[j].OnFlag = TRUE;	
			win[j].gr = GameGlobals.SparkleGfx;
			win[j].animp = kirameter-1;
			// The sparkle shifts 4 px left when facing RIGHT and 1 px right otherwise.
			if(Players[0].muki == GameGlobals.RIGHT){
				fx1 = -4;
			}else{
				fx1 = 1;
			}
			win[j].px = Players[0].px + fx1 -MapX;
			win[j].py = Players[0].py - 1;
			rendererwin[j].color = new Color(1f,1f,1f,1f);
			win[j].DrawSprited();
		}
		
		//魔弾の煌き
		j= 105;
		// shotmmeter steps the frame as 10 - shotmmeter and pulls the glow 2 px toward the player
		// per step from 33 px out; shotmmeter 7 gives frame 3, placed 27 px ahead.
		if(Players[0].shotmmeter > 0 && Players[0].OnFlag != GameGlobals.DEAD){
			float fx2 = 0;		
			win[j].OnFlag = GameGlobals.TRUE;	
			win[j].gr = GameGlobals.ShotMeterGfx;
			win[j].animp = 10 - Players[0].shotmmeter;
			if(Players[0].muki == GameGlobals.RIGHT){
				fx2 = 33 - ((10 - Players[0].shotmmeter) * 2);
			}else{
				fx2 = -33 + ((10 - Players[0].shotmmeter) * 2);
			}
			win[j].px = Players[0].px - MapX + fx2;
			win[j].py = Players[0].py - 1;
			rendererwin[j].color = new Color(1f,1f,1f,1f);
			win[j].DrawSprited();
		}

		//スターの煌き
		j= 106;
		if(Players[0].starmeter > 0 && Players[0].OnFlag != GameGlobals.DEAD){
			float fx3 = 0;		
			win[j].OnFlag = GameGlobals.TRUE;	
			win[j].gr = GameGlobals.GKIRAKIRA;
			// (10000 - starmeter) % 16 cycles 16 frames as starmeter counts. Above 836 the slot
			// gets materialadd, and this code sets no other material on the slot.
			win[j].animp = (10000 - Players[0].starmeter ) % 16;
			if(Players[0].muki == GameGlobals.RIGHT){
				fx3 =-5;
			}else{
				fx3 = 5;
			}
			win[j].px = Players[0].px + fx3  - MapX;
			win[j].py = Players[0].py + 2;
			if(Players[0].starmeter>836){
				rendererwin[j].material = materialadd;
			}
			win[j].DrawSprited();
		}
		
		//プログラミング魔王の顔
		j = 111;
		// Slot 111 shows the face effect for GCOCOSALL in five btimemeter windows that do not
		// overlap, so at most one block draws per call. In the first 20 ticks of each window,
		// alpha rises by 0.05 per tick to 1; at 1600 it is 0.5.
		if(BossFlag && mono[bossnum].OnFlag == 1){
			if(mono[bossnum].gr == GameGlobals.GCOCOSALL && (btimemeter) >= 1590 && btimemeter <= 1640){
				float c = 0;				
				win[j].OnFlag = TRUE;	
				win[j].gr = GameGlobals.GTAMAF;
				// Frames 4 to 7 cycle, each held for 3 ticks of btimemeter.
				win[j].animp = 4 + ((btimemeter)/3) % 4;
				win[j].px = mono[bossnum].px - GameGlobals.MapX + c;
				win[j].py = mono[bossnum].py - 50;
				rendererwin[j].color = new UnityEngine.Color(1f,1f,1f,1f);
				if(mono[bossnum].gr == GameGlobals.GCOCOSALL){
					if(1610 > btimemeter){
						rendererwin[j].color = new UnityEngine.Color(1f,1f,1f,((btimemeter)-1590)*0.05f);
					}
				}
				win[j].DrawSprited();
						}
		}
		j = 111;
		if(BossFlag && mono[bossnum].OnFlag == 1){
			if(mono[bossnum].gr == GameGlobals.GCOCOSALL  && (btimemeter) >= 1670 && btimemeter <= 1700){
				float c = 0;				
				win[j].OnFlag = TRUE;	
				win[j].gr = GameGlobals.GTAMAF;
				win[j].animp = 4 + ((btimemeter)/3) % 4;
				win[j].px = mono[bossnum].px - GameGlobals.MapX + c;
				win[j].py = mono[bossnum].py - 50;
				rendererwin[j].color = new UnityEngine.Color(1f,1f,1f,1f);
				if(mono[bossnum].gr == GameGlobals.GCOCOSALL){
					if(1690 > btimemeter){
						rendererwin[j].color = new UnityEngine.Color(1f,1f,1f,((btimemeter)-1670)*0.05f);
					}
				}
				win[j].DrawSprited();
						}
		}
		j = 111;
		if(BossFlag && mono[bossnum].OnFlag == 1){
			if(mono[bossnum].gr == GameGlobals.GCOCOSALL  && (btimemeter) >= 1730 && btimemeter <= 1760){
				float c = 0;				
				win[j].OnFlag = TRUE;	
				win[j].gr = GameGlobals.GTAMAF;
				win[j].animp = 4 + ((btimemeter)/3) % 4;
				win[j].px = mono[bossnum].px - GameGlobals.MapX + c;
				win[j].py = mono[bossnum].py - 50;
				rendererwin[j].color = new UnityEngine.Color(1f,1f,1f,1f);
				if(mono[bossnum].gr == GameGlobals.GCOCOSALL){
					if(1750 > btimemeter){
						rendererwin[j].color = new UnityEngine.Color(1f,1f,1f,((btimemeter)-1730)*0.05f);
					}
				}
				win[j].DrawSprited();
						}
		}
		j = 111;
		if(BossFlag && mono[bossnum].OnFlag == 1){
			if(mono[bossnum].gr == GameGlobals.GCOCOSALL  && (btimemeter) >= 1790 && btimemeter <= 1830){
				float c = 0;				
				win[j].OnFlag = TRUE;	
				win[j].gr = GameGlobals.GTAMAF;
				win[j].animp = 4 + ((btimemeter)/3) % 4;
				win[j].px = mono[bossnum].px - GameGlobals.MapX + c;
				win[j].py = mono[bossnum].py - 50;
				rendererwin[j].color = new UnityEngine.Color(1f,1f,1f,1f);
				if(mono[bossnum].gr == GameGlobals.GCOCOSALL){
					if(1810 > btimemeter){
						rendererwin[j].color = new UnityEngine.Color(1f,1f,1f,((btimemeter)-1790)*0.05f);
					}
				}
				win[j].DrawSprited();
						}
		}

		j = 111;
		if(BossFlag && mono[bossnum].OnFlag == 1){
			if(mono[bossnum].gr == GameGlobals.GCOCOSALL  && btimemeter >= 3340 && btimemeter <= 3380){
				float c = 0;				
				win[j].OnFlag = TRUE;	
				win[j].gr = GameGlobals.GTAMAF;
				win[j].animp = 4 + ((btimemeter)/3) % 4;
				win[j].px = mono[bossnum].px - GameGlobals.MapX + c;
				win[j].py = mono[bossnum].py - 50;
				rendererwin[j].color = new UnityEngine.Color(1f,1f,1f,1f);
				if(mono[bossnum].gr == GameGlobals.GCOCOSALL){
					if(3360 > btimemeter){
						rendererwin[j].color = new UnityEngine.Color(1f,1f,1f,((btimemeter)-3340)*0.05f);
					}
				}
				win[j].DrawSprited();
			}
		}

		//炎のフラッシュ
		j= 109;
		// Slot 109 is shared by the flash and sparkle blocks for each boss graphic, and their
		// btimemeter windows decide which one draws. Here the flash fades in at 0.03 per tick over
		// 20 ticks up to 0.6; at btimemeter 110 the alpha is 0.3.
		if(BossFlag && mono[bossnum].OnFlag == 1){
			if(mono[bossnum].gr == GameGlobals.GCOCOSALL && btimemeter >= 100 && btimemeter <= 140){
				float c = 0;				
				win[j].OnFlag = TRUE;	
				win[j].gr = GameGlobals.GFIRELOOP;
				win[j].animp = (btimemeter) % 32;
				win[j].px = mono[bossnum].px - GameGlobals.MapX + c;
				win[j].py = mono[bossnum].py - 20;
				rendererwin[j].color = new UnityEngine.Color(1f,0.4f,0f,0.6f*1f);
				if(mono[bossnum].gr == GameGlobals.GCOCOSALL){
					if(120 > btimemeter){
						rendererwin[j].color = new UnityEngine.Color(1f,0.4f,0f,((btimemeter)-100)*0.06f/2f);
					}
				}
				win[j].DrawSprited();
			}
		}
		//炎のフラッシュ
		j= 109;
		if(BossFlag && mono[bossnum].OnFlag == 1){
			if(mono[bossnum].gr == GameGlobals.GCOCOSALL && btimemeter >= 315 && btimemeter <= 355){
				float c = 0;				
				win[j].OnFlag = TRUE;	
				win[j].gr = GameGlobals.GFIRELOOP;
				win[j].animp = (btimemeter) % 32;
				win[j].px = mono[bossnum].px - GameGlobals.MapX + c;
				win[j].py = mono[bossnum].py - 20;
				rendererwin[j].color = new UnityEngine.Color(1f,0.4f,0f,0.6f*1f);
				if(mono[bossnum].gr == GameGlobals.GCOCOSALL){
					if(335 > btimemeter){
						rendererwin[j].color = new UnityEngine.Color(1f,0.4f,0f,((btimemeter)-315)*0.06f/2f);
					}
				}
				win[j].DrawSprited();
			}
		}

		//炎のフラッシュ
		j= 109;
		if(BossFlag && mono[bossnum].OnFlag == 1){
			// This longer window fades in at 0.04 per tick over 20 ticks up to 0.8.
			if(mono[bossnum].gr == GameGlobals.GCOCOSALL && btimemeter >= 2620 && btimemeter <= 3210){
				float c = 0;				
				win[j].OnFlag = TRUE;	
				win[j].gr = GameGlobals.GFIRELOOP;
				win[j].animp = (btimemeter) % 32;
				win[j].px = mono[bossnum].px - GameGlobals.MapX + c;
				win[j].py = mono[bossnum].py - 20;
				rendererwin[j].color = new UnityEngine.Color(1f,0.4f,0f,0.8f*1f);
				if(mono[bossnum].gr == GameGlobals.GCOCOSALL){
					if(2640 > btimemeter){
						rendererwin[j].color = new UnityEngine.Color(1f,0.4f,0f,((btimemeter)-2620)*0.08f/2f);
					}
				}
				win[j].DrawSprited();
			}
		}
		//炎のフラッシュ
		j= 109;
		if(BossFlag && mono[bossnum].OnFlag == 1){
			// GBASICALL fades in more slowly, at 0.015 per tick over 40 ticks, up to 0.6.
			if(mono[bossnum].gr == GameGlobals.GBASICALL && btimemeter >= 530 && btimemeter <= 670){
				float c = 0;				
				win[j].OnFlag = TRUE;	
				win[j].gr = GameGlobals.GFIRELOOP;
				win[j].animp = (btimemeter) % 32;
				win[j].px = mono[bossnum].px - GameGlobals.MapX + c;
				win[j].py = mono[bossnum].py - 20;
				rendererwin[j].color = new UnityEngine.Color(1f,0.4f,0f,0.6f*1f);
				if(mono[bossnum].gr == GameGlobals.GBASICALL){
					if(570 > btimemeter){
						rendererwin[j].color = new UnityEngine.Color(1f,0.4f,0f,((btimemeter)-530)*0.06f/4f);
					}
				}
				win[j].DrawSprited();
			}
		}
		//炎のフラッシュ
		j= 109;
		if(BossFlag && mono[bossnum].OnFlag == 1){
			// The GCSHARPALL flash uses a green tint with the same 40-tick fade-in up to 0.6.
			if(mono[bossnum].gr == GameGlobals.GCSHARPALL && btimemeter >= 1140 && btimemeter <= 1340){
				float c = 0;				
				win[j].OnFlag = TRUE;	
				win[j].gr = GameGlobals.GFIRELOOP;
				win[j].animp = (btimemeter )% 32;
				win[j].px = mono[bossnum].px - GameGlobals.MapX + c;
				win[j].py = mono[bossnum].py - 20;
				rendererwin[j].color = new UnityEngine.Color(0.2f,1f,0.4f,0.6f*1f);
				if(mono[bossnum].gr == GameGlobals.GCSHARPALL){
					if(1180 > btimemeter){
						rendererwin[j].color = new UnityEngine.Color(0.2f,1f,0.4f,((btimemeter)-1140)*0.06f/4f);
					}
				}
				win[j].DrawSprited();
			}
		}

		//xcode
		//炎のフラッシュ
		j= 109;
		if(BossFlag && mono[bossnum].OnFlag == 1){
			// GXCODEALL has two flash windows, blue and then orange, each with a 40-tick fade-in
			// up to 0.6.
			if(mono[bossnum].gr == GameGlobals.GXCODEALL && btimemeter >= 470 && btimemeter <= 610){
				float c = 0;				
				win[j].OnFlag = TRUE;	
				win[j].gr = GameGlobals.GFIRELOOP;
				win[j].animp = (btimemeter )% 32;
				win[j].px = mono[bossnum].px - GameGlobals.MapX + c;
				win[j].py = mono[bossnum].py - 20;
				rendererwin[j].color = new UnityEngine.Color(0f,0.3f,1f,0.6f*1f);
				if(mono[bossnum].gr == GameGlobals.GXCODEALL){
					if(510 > btimemeter){
						rendererwin[j].color = new UnityEngine.Color(0f,0.3f,1f,((btimemeter)-470)*0.06f/4f);
					}
				}
				win[j].DrawSprited();
			}
		}
		//炎のフラッシュ
		j= 109;
		if(BossFlag && mono[bossnum].OnFlag == 1){
			if(mono[bossnum].gr == GameGlobals.GXCODEALL && btimemeter >= 1170 && btimemeter <= 1310){
				float c = 0;				
				win[j].OnFlag = TRUE;	
				win[j].gr = GameGlobals.GFIRELOOP;
				win[j].animp = (btimemeter )% 32;
				win[j].px = mono[bossnum].px - GameGlobals.MapX + c;
				win[j].py = mono[bossnum].py - 20;
				rendererwin[j].color = new UnityEngine.Color(1f,0.3f,0f,0.6f*1f);
				if(mono[bossnum].gr == GameGlobals.GXCODEALL){
					if(1210 > btimemeter){
						rendererwin[j].color = new UnityEngine.Color(1f,0.3f,0f,((btimemeter)-1170)*0.06f/4f);
					}
				}
				win[j].DrawSprited();
			}
		}
		//js
		j= 109;
		if(BossFlag && mono[bossnum].OnFlag == 1){
			// (300000 - btimemeter) % 16 runs the sparkle frames backward as btimemeter grows. The
			// sparkle sits 30 px toward the side the boss faces, and alpha rises by 1/40 per tick
			// until 655.
			if(mono[bossnum].gr == GameGlobals.GJSALL && btimemeter >= 615 && btimemeter <= 750){
				float c = 0;				
				win[j].OnFlag = TRUE;	
				win[j].gr = GameGlobals.SparkleGfx;
				win[j].animp = (300000-btimemeter) % 16;
				if(mono[bossnum].muki == GameGlobals.LEFT){
					win[j].px = mono[bossnum].px - GameGlobals.MapX + c - 30;
				}else{
					win[j].px = mono[bossnum].px - GameGlobals.MapX + c + 30;
				}
				win[j].py = mono[bossnum].py + 2;
				rendererwin[j].color = new UnityEngine.Color(1f,0.6f,1f,1f*1f);
				if(mono[bossnum].gr == GameGlobals.GJSALL){
					if(655 > btimemeter){
						rendererwin[j].color = new UnityEngine.Color(1f,0.6f,1f,((btimemeter)-615)*1f/40);
					}
				}
				win[j].DrawSprited();
			}
		}

		//eclipse
		//輝きのフラッシュ
		j= 109;
		if(BossFlag && mono[bossnum].OnFlag == 1){
			// For GECLIPSEALL, the same backward sparkle sits 10 px lower than the js one,
			// untinted, fading in until 650.
			if(mono[bossnum].gr == GameGlobals.GECLIPSEALL && btimemeter >= 610 && btimemeter <= 710){
				float c = 0;				
				win[j].OnFlag = TRUE;	
				win[j].gr = GameGlobals.SparkleGfx;
				win[j].animp = (300000-btimemeter) % 16;
				if(mono[bossnum].muki == GameGlobals.LEFT){
					win[j].px = mono[bossnum].px - GameGlobals.MapX + c - 30;
				}else{
					win[j].px = mono[bossnum].px - GameGlobals.MapX + c + 30;
				}
				win[j].py = mono[bossnum].py + 12;
				rendererwin[j].color = new UnityEngine.Color(1f,1f,1f,1f*1f);
				if(mono[bossnum].gr == GameGlobals.GECLIPSEALL){
					if(650 > btimemeter){
						rendererwin[j].color = new UnityEngine.Color(1f,1f,1f,((btimemeter)-610)*1f/40);
					}
				}
				win[j].DrawSprited();
			}
		}

		//プログラミングマオウのエフェクト
		j = 110;
		// Slot 110 holds the dash effect, 13 px toward the boss's facing side, cycling four frames
		// every 3 ticks during each boss graphic's btimemeter windows.
		if(BossFlag && mono[bossnum].gr == GCOCOSALL){
		if((btimemeter >= 140 && btimemeter <= 213) ||(btimemeter >= 355 && btimemeter <= 448)){
			float c = 0;				
			win[j].OnFlag = TRUE;	
			win[j].gr = GameGlobals.GDASHEF;
			win[j].animp = ((btimemeter)/3)%4;
			if(mono[bossnum].muki == GameGlobals.RIGHT){
				c = 13;
			}else{
				c = -13;
			}
			win[j].px = mono[bossnum].px - GameGlobals.MapX + c;
			win[j].py = mono[bossnum].py - 1;
			rendererwin[j].color = new UnityEngine.Color(1f,1f,1f,1f);
			win[j].DrawSprited();
		}
		}
		//basic
		j = 110;
		if(BossFlag && mono[bossnum].gr == GBASICALL && btimemeter >= 670 && btimemeter <= 767){
			float c = 0;				
			win[j].OnFlag = TRUE;	
			win[j].gr = GameGlobals.GDASHEF;
			if(mono[bossnum].muki == GameGlobals.RIGHT){
				c = 13;
			}else{
				c = -13;
			}
			win[j].px = mono[bossnum].px - GameGlobals.MapX + c;
			win[j].py = mono[bossnum].py - 1;
			win[j].animp = ((btimemeter)/3)%4;
			rendererwin[j].color = new UnityEngine.Color(1f,1f,1f,1f);
			win[j].DrawSprited();
		}
		//html
		j = 110;
		if(BossFlag && mono[bossnum].gr == GHTMLFIVEALL && btimemeter >= 640 && btimemeter <= 750){
			float c = 0;				
			win[j].OnFlag = TRUE;	
			win[j].gr = GameGlobals.GDASHEF;
			if(mono[bossnum].muki == GameGlobals.RIGHT){
				c = 13;
			}else{
				c = -13;
			}
			win[j].px = mono[bossnum].px - GameGlobals.MapX + c;
			win[j].py = mono[bossnum].py - 1;
			win[j].animp = ((btimemeter)/3)%4;
			rendererwin[j].color = new UnityEngine.Color(1f,1f,1f,1f);
			win[j].DrawSprited();
		}
		// BossFlag must be set again before the next call for any boss effect to draw.
		BossFlag = false;
		//暗闇
		j = 149;
			// Stages 30 to 39 draw a dark overlay centred near the player unless WindowFlag is
			// WORLD; otherwise the slot is switched off and its GameObject deactivated.
			if((presentstage >= 30 && presentstage < 40) && WindowFlag != GameGlobals.WORLD){
				win[j].OnFlag = GameGlobals.TRUE;	
				win[j].gr = GameGlobals.GDARK;
				win[j].animp = 0;
				win[j].px = Players[0].px - GameGlobals.MapX - 17;
				win[j].py = Players[0].py - 5;
				rendererwin[j].color = new Color(1f,1f,1f,1f);
				win[j].DrawSprited();
			}else{
				win[j].OnFlag = GameGlobals.FALSE;
            sprwin[j].SetActive(false);
			}
			// While DarkFlag is set, darkmeter is capped at 120 and then lowered by 10 each call,
			// floored at 0; 125 becomes 110. DarkFlag is then cleared, so it must be set again
			// before the next call.
			if(DarkFlag == 1){
				if(darkmeter > 120){
					darkmeter = 120;
				}
				darkmeter -= 10;
				if(darkmeter < 0){
					darkmeter = 0;
				}
			}
			DarkFlag = 0;
			}

		
	
	/// <summary>
	/// The shop window loads its own sheet; otherwise the world number is presentstage / 10 + 1, so
	/// stage 23 loads world3.
	/// </summary>
	public static void LoadWorld(){
		string filename;
		if(WindowFlag == WSHOP){
			filename = "window/shop";
		}else{
		filename = "stage/world/world"+(System.Convert.ToString(presentstage/10+1));
		}

			// Dropping both references before Resources.UnloadUnusedAssets lets the old sprite
			// sheet be freed before LoadAll brings in the new one.
			sprite[GraphicWorldMap][0] = null;
			sprite[GraphicWorldMap] = null;
			UnityEngine.Resources.UnloadUnusedAssets();
			sprite[GraphicWorldMap] = UnityEngine.Resources.LoadAll<Sprite>(filename);
		}

    public static void UpTime()
    {
	    // Runs only when timemeterall is a multiple of 60.
	    if(timemeterall %60 == 0){
		    thisDay = System.DateTime.Now;
		    nowday = thisDay.Day;
		    nowmon = thisDay.Month;
		    nowyear = thisDay.Year;
		    backday = items.nowday;
		    // Packing the date as year*10000 + month*100 + day makes a later date compare larger
		    // as a plain integer.
		    items.nowday= nowyear*10000 + nowmon*100+nowday;
		    // items.dayly is raised whenever the packed date grows, which includes the first run,
		    // when backday is 0.
		    if(items.nowday > backday){
			    items.dayly = 1;
		    }
		    // A new week starts on Sunday: the bonus comes when the last date seen lies before this
		    // week's Sunday.
		    if(backday == 0 || new DateTime(backday/10000, backday/100%100, backday%100) < thisDay.Date.AddDays(-(int)thisDay.DayOfWeek)){
			    // Testing backday == 0 first keeps a zero date from reaching the DateTime
			    // constructor, which would throw on month or day 0.
			    items.weekly = 1;
		    }
	        }
    }
}
