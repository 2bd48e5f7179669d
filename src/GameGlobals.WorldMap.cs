/*
 * Draws and runs the world map screen in DrawWorld, one step per call, through shared static state
 * of GameGlobals. Each call moves the walking player a fixed step toward the chosen stage or boss
 * point. It then draws the map, and one of three layers: the boss intro cutscene driven by
 * bossstartmeter, the boss selection board with its pmeter cursor and touch targets, or the stage
 * flags of the current world. After that come the score and rank header, the player and the
 * challenge button, and the ranking, title, shop and boss-mode buttons. Every sprite is a numbered
 * slot in win, with its tint in rendererwin at the same index, so slot numbers must not collide
 * between the parts drawn in one call.
 */
using System;
using UnityEngine;

public static partial class GameGlobals {
	public static void DrawWorld() {
		// Because && binds tighter than ||, the ENDMETER + 16 limit applies only to the stage and
		// tutorial entry cases. The map therefore stays drawn while a stage transition's
		// windowmeter is still below ENDMETER + 16, and it is drawn for the whole world fade-in.
		if (WindowFlag == WORLD || WindowFlag2 == WWORLDIN || (WindowFlag2 == WSTAGEIN || WindowFlag2 == WTUTIN) && windowmeter < ENDMETER + 16) {
			// Repeats the two transition cases from the guard, leaving out the plain WORLD window.
			// Every touch handler below checks !inTransition, so taps do nothing while the screen
			// is fading in or leaving for a stage.
			bool inTransition = WindowFlag2 == WWORLDIN || ((WindowFlag2 == WSTAGEIN || WindowFlag2 == WTUTIN) && windowmeter < ENDMETER + 16);
			int index;
			// Resets thisnum and type on all MAX_WIN slots at the start of every call, before any
			// slot is configured below.
			for (index = 0; index < MAX_WIN; index++) {
				win[index].thisnum = index;
				win[index].type = WIN;
			}
			// Stays 0 until it is set to 125 near the end of the method, so win[playerIndex] in
			// the COL block below reads slot 0, and only the later reads use slot 125.
			int playerIndex = 0;
			// After a flag has been drawn and hit-tested, flagLiftY is subtracted from that flag
			// slot's py.
			int flagLiftY = 35;
			// Touch box sizes in pixels, as passed to ReadTouchInput: 180 by 116 for stage flags,
			// and 150 by 90 for the challenge button.
			int stageTapWidth = 180;
			int stageTapHeight = 116;
			// Added to win[126].py just before each challenge-button hit test and subtracted right
			// after it. This moves the hit box 7 pixels without moving the drawn button, and it
			// must stay paired so the offset never builds up across tests.
			int challengeTapOffsetY = -7;
			int challengeTapWidth = 150;
			int challengeTapHeight = 90;
			// Pixels moved per call while walking. Half of this value, 2 pixels, is the tolerance
			// used to decide that the player has arrived.
			int walkSpeed = 4;
			// Stage slot i owns win indices 30 + 10*i up to 39 + 10*i, so five stages use 30 to
			// 79. Boss b owns 30 + 4*b to 33 + 4*b, so bosses 0 to 7 span 30 to 61.
			int stageSlotStride = 10;
			int bossSlotStride = 4;
			int bossLabelOffsetX = -67;
			int bossLabelOffsetY = 92;
			// Picks which special stage is offered today, a value from 0 to 5 taken from the date.
			// For example, nowday 12 and nowmon 3 give 15 % 6 = 3, and the special world then
			// shows stage 3*10 + 5 = 35.
			spstage = 0 + (nowday + nowmon) % 6;
			// The walk target is derived from presentstage on every call. In boss mode it is boss
			// presentstage / 10 (stage 34 gives boss 3), offset 53 pixels left. Otherwise it is
			// the stage itself, offset 39 left and 25 up.
			if (BossSelectFlag > 0) {
				wmpx = worldboss[presentstage / 10].px;
				wmpy = worldboss[presentstage / 10].py;
				wjmpx = wmpx - 53;
				wjmpy = wmpy;
			} else {
				wmpx = worldstage[presentstage].px;
				wmpy = worldstage[presentstage].py;
				wjmpx = wmpx - 39;
				wjmpy = wmpy - 25;
			}
			// Arrival test: the player counts as arrived when both coordinates are within 2 pixels
			// of the target. It then snaps exactly onto the target, stops the run animation, and
			// takes its facing from worldscroll, except in the special world.
			if (WorldJumpX <= wjmpx + (float) walkSpeed / 2 && WorldJumpX >= wjmpx - (float) walkSpeed / 2 && WorldJumpY <= wjmpy + (float) walkSpeed / 2 && WorldJumpY >= wjmpy - (float) walkSpeed / 2) {
				WorldJumpX = wjmpx;
				WorldJumpY = wjmpy;
				WRunFlag = FALSE;
				WRFlag = FALSE;
				if (SpWorldFlag <= 0) {
					if (worldscroll < 0) {
						WRFlag = TRUE;
					}
					if (worldscroll > 0) {
						WRFlag = FALSE;
					}
				}
			} else {
				// Moves one walkSpeed step along the straight line to the target. For example,
				// from (100,100) toward (200,100) the angle is 0 and the player moves to
				// (104,100). WRFlag first follows the horizontal direction, then a nonzero
				// worldscroll overrides it.
				float angle = Mathf.Atan2(wjmpy - WorldJumpY, wjmpx - WorldJumpX);
				WorldJumpX = WorldJumpX + walkSpeed * Mathf.Cos(angle);
				WorldJumpY = WorldJumpY + walkSpeed * Mathf.Sin(angle);
				WRunFlag = TRUE;
				if (WorldJumpX <= wjmpx) {
					WRFlag = FALSE;
				} else {
					WRFlag = TRUE;
				}
				if (worldscroll < 0) {
					WRFlag = TRUE;
				}
				if (worldscroll > 0) {
					WRFlag = FALSE;
				}
			}
			// Repeats the arrival test after the step, so a step that lands within 2 pixels snaps
			// and stops in this same call instead of on the next one.
			if (WorldJumpX <= wjmpx + (float) walkSpeed / 2 && WorldJumpX >= wjmpx - (float) walkSpeed / 2 && WorldJumpY <= wjmpy + (float) walkSpeed / 2 && WorldJumpY >= wjmpy - (float) walkSpeed / 2) {
				WorldJumpX = wjmpx;
				WorldJumpY = wjmpy;
				WRunFlag = FALSE;
				WRFlag = FALSE;
				if (SpWorldFlag <= 0) {
					if (worldscroll < 0) {
						WRFlag = TRUE;
					}
					if (worldscroll > 0) {
						WRFlag = FALSE;
					}
				}
			}
			index = 126;
			// When COL is set and the player is standing, slot 126 is placed relative to
			// win[playerIndex], which is still slot 0 here. The cosine of timemeterall/10 makes it
			// bob up and down by 3 pixels.
			if (COL && WRunFlag == 0) {
				win[index].px = win[playerIndex].px + 43;
				win[index].py = win[playerIndex].py - 56 + 3 * Mathf.Cos(timemeterall / 10f);
			}
			// Slot 10 is the full map background, taken from a separate graphic in boss mode. Its
			// x follows worldscroll so the map slides while scrolling, and it sits at the screen
			// centre when still.
			index = 10;
			win[index].OnFlag = TRUE;
			if (BossSelectFlag > 0) {
				win[index].gr = GWBACK;
			} else {
				win[index].gr = GraphicWorldMap;
			}
			win[index].animp = 0;
			if (worldscroll > 0 || worldscroll < 0) {
				win[index].px = ScreenWidth / 2 + worldscroll;
			} else {
				win[index].px = ScreenWidth / 2;
			}
			win[index].py = 240;
			win[index].DrawSprited();
			// The world title and number appear only in stage mode when the map is not scrolling.
			// The number shows frame presentworld + 1, so world 0 shows 1, while the special world
			// and world 7 both show frame 15.
			if (BossSelectFlag <= 0) {
				index = 12;
				if (worldscroll == 0) {
					win[index].OnFlag = TRUE;
					win[index].gr = GFONT;
					win[index].animp = 6;
					win[index].px = ScreenWidth / 2;
					win[index].py = 28;
					win[index].DrawSprited();
				}
				index = 13;
				if (worldscroll == 0) {
					win[index].OnFlag = TRUE;
					win[index].gr = GNUMBER;
					if (SpWorldFlag > 0 || presentworld == 7) {
						win[index].animp = 15;
					} else {
						win[index].animp = presentworld + 1;
					}
					win[index].px = ScreenWidth / 2 + 68;
					win[index].py = 26;
					win[index].DrawSprited();
				}
			}
			// UpTime runs once every 60 values of timemeterall.
			if (timemeterall % 60 == 0) {
				UpTime();
			}
			// bossstartmeter drives the boss intro and advances by one per call while
			// BossStartFlag is set. At 20 it switches BossSelectFlag to 2, which starts the
			// cutscene branch below.
			if (BossStartFlag) {
				bossstartmeter++;
				if (bossstartmeter == 20) {
					BossSelectFlag = 2;
				}
				index = 130;
				win[index].OnFlag = TRUE;
				win[index].gr = GBOSSWALL;
				win[index].animp = 0;
				win[index].px = ScreenWidth / 2;
				// Bottom wall: it starts at y 600 and rises 20 per call, clamped at 360 from meter
				// 12. From meter 32 it slides back down, capped at 440 from meter 36.
				win[index].py = 600 - bossstartmeter * 20;
				if (win[index].py <= 360) {
					win[index].py = 360;
				}
				if (bossstartmeter >= 32) {
					win[index].py = 360 + (bossstartmeter - 32) * 20;
					if (win[index].py > 440) {
						win[index].py = 440;
					}
				}
				rendererwin[index].color = new Color(1, 1, 1, 1);
				win[index].DrawSprited();
				index = 131;
				win[index].OnFlag = TRUE;
				win[index].gr = GBOSSWALL;
				win[index].animp = 0;
				win[index].px = ScreenWidth / 2;
				// Top wall, drawn mirrored, moves the opposite way: from -120 down to 120, which
				// it reaches at meter 12, then from meter 32 back up, stopping at 40.
				win[index].py = -120 + bossstartmeter * 20;
				if (win[index].py >= 120) {
					win[index].py = 120;
				}
				if (bossstartmeter >= 32) {
					win[index].py = 120 - (bossstartmeter - 32) * 20;
					if (win[index].py < 40) {
						win[index].py = 40;
					}
				}
				rendererwin[index].color = new Color(1, 1, 1, 1);
				win[index].DrawTurnSprited();
			}
			// BossSelectFlag 2 is the intro cutscene. bp has one row of four values per world, 0
			// to 9. The parameter panels further down print each value digit by digit.
			if (BossSelectFlag == 2) {
				bp[0, 0] = 158;
				bp[0, 1] = 48;
				bp[0, 2] = 27;
				bp[0, 3] = 40;
				bp[1, 0] = 137;
				bp[1, 1] = 32;
				bp[1, 2] = 35;
				bp[1, 3] = 29;
				bp[2, 0] = 156;
				bp[2, 1] = 49;
				bp[2, 2] = 51;
				bp[2, 3] = 38;
				bp[3, 0] = 169;
				bp[3, 1] = 56;
				bp[3, 2] = 47;
				bp[3, 3] = 45;
				bp[4, 0] = 165;
				bp[4, 1] = 47;
				bp[4, 2] = 60;
				bp[4, 3] = 62;
				bp[5, 0] = 164;
				bp[5, 1] = 52;
				bp[5, 2] = 66;
				bp[5, 3] = 78;
				bp[6, 0] = 175;
				bp[6, 1] = 60;
				bp[6, 2] = 80;
				bp[6, 3] = 67;
				bp[7, 0] = 162;
				bp[7, 1] = 51;
				bp[7, 2] = 77;
				bp[7, 3] = 71;
				bp[8, 0] = 154;
				bp[8, 1] = 46;
				bp[8, 2] = 79;
				bp[8, 3] = 66;
				bp[9, 0] = 160;
				bp[9, 1] = 50;
				bp[9, 2] = 64;
				bp[9, 3] = 56;
				// Every parameter panel's slide-in timing is measured from bossstartmeter minus
				// paramDelay, so the panels wait 40 steps before entering.
				int paramDelay = 40;
				// The cutscene branch is chosen by presentworld. Worlds 0 to 7 each have a
				// scripted sequence of their own, and any other value falls through to a plain
				// looping boss sprite.
				int bossWorld = presentworld;
				// Slot 30, a dark blue sprite centred on the screen, is drawn before the boss and
				// its effects.
				index = 30;
				win[index].OnFlag = TRUE;
				win[index].gr = GDARKBLUE;
				win[index].animp = 0;
				win[index].px = ScreenWidth / 2;
				win[index].py = 240;
				win[index].DrawSprited();
				// World 0 script. Slot 31 loops frames 0 to 7, advancing every 4 steps until meter
				// 100; for example, meter 37 gives 37/4 = 9 and 9 % 8 = 1. After that, fixed poses
				// hold for set meter ranges. The last range runs to 2220, well past the 450 where
				// the intro ends.
				if (bossWorld == 0) {
					index = 31;
					win[index].OnFlag = TRUE;
					win[index].gr = GBASICALL + bossWorld;
					win[index].px = ScreenWidth / 2;
					win[index].py = 240;
					if (bossstartmeter < 100) {
						win[index].animp = bossstartmeter / 4 % 8;
					} else if (bossstartmeter < 140) {
						win[index].animp = 8;
					} else if (bossstartmeter < 180) {
						win[index].animp = 9;
					} else if (bossstartmeter < 183) {
						win[index].animp = 11;
					} else if (bossstartmeter < 197) {
						win[index].animp = 9;
					} else if (bossstartmeter < 200) {
						win[index].animp = 11;
					} else if (bossstartmeter < 230) {
						win[index].animp = 9;
					} else if (bossstartmeter < 260) {
						win[index].animp = 15;
					} else if (bossstartmeter < 300) {
						win[index].animp = 14;
					} else if (bossstartmeter < 2220) {
						win[index].animp = 13;
					}
					win[index].DrawTurnSprited();
					index = 32;
					// Two projectiles start 40 pixels left of centre, at meters 180 and 197, and
					// move left 6 pixels per step. At meter 200 the first one is 40 + 20*6 = 160
					// pixels left of centre.
					if (bossstartmeter >= 180) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMABS;
						win[index].animp = 0;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 180) * 6;
						win[index].py = 243;
						win[index].DrawTurnSprited();
					}
					index = 33;
					if (bossstartmeter >= 197) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMABS;
						win[index].animp = 0;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 197) * 6;
						win[index].py = 227;
						win[index].DrawTurnSprited();
					}
					index = 34;
					// From meter 300 an effect plays at the boss, its frame cycling 0 to 3 with
					// one change every 3 steps.
					if (bossstartmeter >= 300) {
						win[index].OnFlag = TRUE;
						win[index].gr = GDASHEF;
						win[index].animp = bossstartmeter / 3 % 4;
						win[index].px = ScreenWidth / 2 - 11;
						win[index].py = 242;
						win[index].DrawTurnSprited();
					}
				} else if (bossWorld == 1) {
					index = 31;
					win[index].OnFlag = TRUE;
					win[index].gr = GBASICALL + bossWorld;
					win[index].px = ScreenWidth / 2;
					win[index].py = 240;
					if (bossstartmeter < 70) {
						win[index].animp = bossstartmeter / 4 % 8;
					} else if (bossstartmeter < 100) {
						win[index].animp = 8;
					} else if (bossstartmeter < 130) {
						win[index].animp = 9;
					} else if (bossstartmeter < 133) {
						win[index].animp = 11;
					} else if (bossstartmeter < 147) {
						win[index].animp = 9;
					} else if (bossstartmeter < 150) {
						win[index].animp = 11;
					} else if (bossstartmeter < 170) {
						win[index].animp = 9;
					} else if (bossstartmeter < 260) {
						win[index].animp = 13;
					} else if (bossstartmeter < 270) {
						win[index].animp = 13;
					} else if (bossstartmeter < 310) {
						win[index].animp = 9;
					} else if (bossstartmeter < 2220) {
						win[index].animp = 13;
					}
					win[index].DrawTurnSprited();
					index = 32;
					// Projectiles fly in a falling arc: x drops 9 per step, and y drops by t
					// squared over 20, where t counts from the launch meter. For example, at t =
					// 20 slot 32 is at y 248 - 400/20 = 228.
					if (bossstartmeter >= 130) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAJC;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 130) * 9;
						win[index].py = 248 - (float) Math.Pow(bossstartmeter - 130, 2) / 20;
						win[index].DrawTurnSprited();
					}
					index = 33;
					if (bossstartmeter >= 147) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAJC;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 147) * 9;
						win[index].py = 237 - (float) Math.Pow(bossstartmeter - 147, 2) / 14;
						win[index].DrawTurnSprited();
					}
					// From meter 260 slots 32 and 33 are written a second time in the same call,
					// so win[32] and win[33] end the call holding these spread-shot values. A
					// third shot in slot 35 joins them, and all three fan out to the left.
					index = 32;
					if (bossstartmeter >= 260) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAJC;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 260) * 2 - (float) Math.Pow(bossstartmeter - 260, 2) / 6;
						win[index].py = 243 - (bossstartmeter - 260) * 2;
						win[index].DrawTurnSprited();
					}
					index = 33;
					if (bossstartmeter >= 260) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAJC;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 260) * 2 - (float) Math.Pow(bossstartmeter - 260, 2) / 6;
						win[index].py = 243 + (bossstartmeter - 260) * 2;
						win[index].DrawTurnSprited();
					}
					index = 35;
					if (bossstartmeter >= 260) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAJC;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 260) * 5 - (float) Math.Pow(bossstartmeter - 260, 2) / 12;
						win[index].py = 243;
						win[index].DrawTurnSprited();
					}
					index = 34;
					// The sparkle shows for meters 170 to 260 and again from 310. (100000 - meter)
					// % 16 steps its frames backwards: meter 170 gives 6, and meter 171 gives 5.
					if (bossstartmeter >= 170 && bossstartmeter <= 260 || bossstartmeter >= 310) {
						win[index].OnFlag = TRUE;
						win[index].gr = SparkleGfx;
						win[index].animp = (100000 - bossstartmeter) % 16;
						win[index].px = ScreenWidth / 2 - 11 - 11;
						win[index].py = 242;
						win[index].DrawSprited();
					}
				} else if (bossWorld == 2) {
					index = 31;
					win[index].OnFlag = TRUE;
					win[index].gr = GBASICALL + bossWorld;
					win[index].px = ScreenWidth / 2;
					win[index].py = 240;
					if (bossstartmeter < 100) {
						win[index].animp = bossstartmeter / 4 % 8;
					} else if (bossstartmeter < 140) {
						win[index].animp = 8;
					} else if (bossstartmeter < 180) {
						win[index].animp = 8;
					} else if (bossstartmeter < 183) {
						win[index].animp = 10;
					} else if (bossstartmeter < 197) {
						win[index].animp = 8;
					} else if (bossstartmeter < 210) {
						win[index].animp = 10;
					} else if (bossstartmeter < 230) {
						win[index].animp = 8;
					} else if (bossstartmeter < 235) {
						win[index].animp = 13;
					} else if (bossstartmeter < 239) {
						win[index].animp = 14;
					} else if (bossstartmeter < 243) {
						win[index].animp = 15;
					} else if (bossstartmeter < 250) {
						win[index].animp = 13;
					} else if (bossstartmeter < 254) {
						win[index].animp = 14;
					} else if (bossstartmeter < 258) {
						win[index].animp = 15;
					} else if (bossstartmeter < 265) {
						win[index].animp = 13;
					} else if (bossstartmeter < 269) {
						win[index].animp = 14;
					} else if (bossstartmeter < 273) {
						win[index].animp = 15;
					} else if (bossstartmeter < 280) {
						win[index].animp = 13;
					} else if (bossstartmeter < 284) {
						win[index].animp = 14;
					} else if (bossstartmeter < 288) {
						win[index].animp = 15;
					} else if (bossstartmeter < 295) {
						win[index].animp = 13;
					} else if (bossstartmeter < 299) {
						win[index].animp = 14;
					} else if (bossstartmeter < 308) {
						win[index].animp = 15;
					} else if (bossstartmeter < 2220) {
						win[index].animp = 13;
					}
					win[index].DrawTurnSprited();
					index = 32;
					// Two shots start 70 pixels left of centre and move left 8 pixels per step,
					// launched at meters 180 and 197.
					if (bossstartmeter >= 180) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAHD;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 - 70 - (bossstartmeter - 180) * 8;
						win[index].py = 243;
						win[index].DrawTurnSprited();
					}
					index = 33;
					if (bossstartmeter >= 197) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAHD;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 - 70 - (bossstartmeter - 197) * 8;
						win[index].py = 243;
						win[index].DrawTurnSprited();
					}
					index = 34;
					// A fire effect is drawn from meter 100 to 210 in an orange tint. Its alpha
					// rises as (meter-100)/100, reaching 0.69 at 169, holds at 0.7 up to 200, then
					// falls by 1/15 per step to about 0.03 at 210.
					if (bossstartmeter >= 100 && bossstartmeter <= 210) {
						win[index].OnFlag = TRUE;
						win[index].gr = GFIRELOOP;
						win[index].animp = bossstartmeter % 32;
						win[index].px = ScreenWidth / 2;
						win[index].py = 226;
						if (bossstartmeter < 170) {
							rendererwin[index].color = new Color(1, 0.4f, 0, (bossstartmeter - 100) / 100f);
						} else if (bossstartmeter <= 200) {
							rendererwin[index].color = new Color(1, 0.4f, 0, 0.7f);
						} else {
							rendererwin[index].color = new Color(1, 0.4f, 0, 0.7f - (bossstartmeter - 200) / 15f);
						}
						win[index].DrawSprited();
					}
				} else if (bossWorld == 3) {
					index = 31;
					win[index].OnFlag = TRUE;
					win[index].gr = GBASICALL + bossWorld;
					win[index].px = ScreenWidth / 2;
					win[index].py = 240;
					if (bossstartmeter < 100) {
						win[index].animp = bossstartmeter / 4 % 8;
					} else if (bossstartmeter < 130) {
						win[index].animp = 8;
					} else if (bossstartmeter < 160) {
						win[index].animp = 9;
					} else if (bossstartmeter < 165) {
						win[index].animp = 11;
					} else if (bossstartmeter < 190) {
						win[index].animp = 9;
					} else if (bossstartmeter < 220) {
						win[index].animp = 13;
					} else if (bossstartmeter < 225) {
						win[index].animp = 14;
					} else if (bossstartmeter < 230) {
						win[index].animp = 13;
					} else if (bossstartmeter < 235) {
						win[index].animp = 14;
					} else if (bossstartmeter < 240) {
						win[index].animp = 13;
					} else if (bossstartmeter < 245) {
						win[index].animp = 14;
					} else if (bossstartmeter < 250) {
						win[index].animp = 13;
					} else if (bossstartmeter < 255) {
						win[index].animp = 14;
					} else if (bossstartmeter < 260) {
						win[index].animp = 13;
					} else if (bossstartmeter < 265) {
						win[index].animp = 14;
					} else if (bossstartmeter < 315) {
						win[index].animp = 13;
					} else if (bossstartmeter < 2220) {
						win[index].animp = 14;
					}
					win[index].DrawTurnSprited();
					index = 32;
					// Five boomerang shots start 10 steps apart. Each x term is -16.5t + t²/3,
					// which turns back around t ≈ 25 and is about 8 pixels right of its start
					// again at t = 50, the last step drawn. The y values swing by a sine term with
					// amplitude 80 or 40 and alternating sign.
					if (bossstartmeter >= 160 && bossstartmeter <= 210) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMACB;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 160) * 16.5f + (float) Math.Pow(bossstartmeter - 160, 2) / 3;
						win[index].py = 240;
						win[index].DrawSprited();
					}
					index = 33;
					if (bossstartmeter >= 220 && bossstartmeter <= 270) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMACB;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 220) * 16.5f + (float) Math.Pow(bossstartmeter - 220, 2) / 3;
						win[index].py = 240 + 80 * (float) Math.Sin(((bossstartmeter - 220) / 50f) * PAI);
						win[index].DrawSprited();
					}
					index = 34;
					if (bossstartmeter >= 230 && bossstartmeter <= 280) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMACB;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 230) * 16.5f + (float) Math.Pow(bossstartmeter - 230, 2) / 3;
						win[index].py = 240 - 80 * (float) Math.Sin(((bossstartmeter - 230) / 50f) * PAI);
						win[index].DrawSprited();
					}
					index = 35;
					if (bossstartmeter >= 240 && bossstartmeter <= 290) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMACB;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 240) * 16.5f + (float) Math.Pow(bossstartmeter - 240, 2) / 3;
						win[index].py = 240 + 40 * (float) Math.Sin(((bossstartmeter - 240) / 50f) * PAI);
						win[index].DrawSprited();
					}
					index = 36;
					if (bossstartmeter >= 250 && bossstartmeter <= 300) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMACB;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 250) * 16.5f + (float) Math.Pow(bossstartmeter - 250, 2) / 3;
						win[index].py = 240 - 40 * (float) Math.Sin(((bossstartmeter - 250) / 50f) * PAI);
						win[index].DrawSprited();
					}
					// Slot 32 is reused for a sixth throw from meter 260 to 310, flying straight
					// at y 240. Its first use ended at 210, so the two never overlap.
					index = 32;
					if (bossstartmeter >= 260 && bossstartmeter <= 310) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMACB;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 260) * 16.5f + (float) Math.Pow(bossstartmeter - 260, 2) / 3;
						win[index].py = 240;
						win[index].DrawSprited();
					}
				} else if (bossWorld == 4) {
					index = 31;
					win[index].OnFlag = TRUE;
					win[index].gr = GBASICALL + bossWorld;
					win[index].px = ScreenWidth / 2;
					win[index].py = 240;
					if (bossstartmeter < 100) {
						win[index].animp = bossstartmeter / 4 % 8;
					} else if (bossstartmeter < 130) {
						win[index].animp = 8;
					} else if (bossstartmeter < 160) {
						win[index].animp = 9;
					} else if (bossstartmeter < 276) {
						win[index].animp = 13;
					} else if (bossstartmeter < 295) {
						win[index].animp = 14;
					} else if (bossstartmeter < 315) {
						win[index].animp = 9;
					} else if (bossstartmeter < 2220) {
						win[index].animp = 14;
					}
					win[index].DrawTurnSprited();
					index = 32;
					// Two mirrored shots follow an ellipse around the centre, 110 pixels wide and
					// 50 tall, with the angle set by (t/40)*PAI. They fade in over their first 10
					// steps, 160 to 170. From 276 each flies straight out at 8 pixels per step,
					// one to the right and the other to the left.
					if (bossstartmeter >= 160 && bossstartmeter <= 276) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAEC;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 - 110 * Mathf.Cos(((bossstartmeter - 160) / 40f) * PAI);
						win[index].py = 240 + 50 * Mathf.Sin(((bossstartmeter - 160) / 40f) * PAI);
						if (bossstartmeter < 170) {
							rendererwin[index].color = new Color(1, 1, 1, (bossstartmeter - 160) / 10f);
						} else {
							rendererwin[index].color = new Color(1, 1, 1, 1);
						}
						win[index].DrawSprited();
					} else if (bossstartmeter >= 276) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAEC;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 + 110 + (bossstartmeter - 276) * 8;
						win[index].py = 240;
						win[index].DrawSprited();
					}
					index = 33;
					if (bossstartmeter >= 160 && bossstartmeter <= 276) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAEC;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 + 110 * Mathf.Cos(((bossstartmeter - 160) / 40f) * PAI);
						win[index].py = 240 - 50 * Mathf.Sin(((bossstartmeter - 160) / 40f) * PAI);
						if (bossstartmeter < 170) {
							rendererwin[index].color = new Color(1, 1, 1, (bossstartmeter - 160) / 10f);
						} else {
							rendererwin[index].color = new Color(1, 1, 1, 1);
						}
						win[index].DrawSprited();
					} else if (bossstartmeter >= 276) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAEC;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 - 110 - (bossstartmeter - 276) * 8;
						win[index].py = 240;
						win[index].DrawSprited();
					}
					index = 34;
					// From meter 315 a sparkle plays with its frames running backwards, in the
					// same way as the world 1 sparkle.
					if (bossstartmeter >= 315) {
						win[index].OnFlag = TRUE;
						win[index].gr = SparkleGfx;
						win[index].animp = (100000 - bossstartmeter) % 16;
						win[index].px = ScreenWidth / 2 - 11 - 11;
						win[index].py = 251;
						win[index].DrawSprited();
					}
				} else if (bossWorld == 5) {
					index = 31;
					win[index].OnFlag = TRUE;
					win[index].gr = GBASICALL + bossWorld;
					win[index].px = ScreenWidth / 2;
					win[index].py = 240;
					if (bossstartmeter < 100) {
						win[index].animp = bossstartmeter / 4 % 8;
					} else if (bossstartmeter < 110) {
						win[index].animp = 8;
					} else if (bossstartmeter < 120) {
						win[index].animp = 10;
					} else if (bossstartmeter < 140) {
						win[index].animp = 8;
					} else if (bossstartmeter < 180) {
						win[index].animp = 9;
					} else if (bossstartmeter < 190) {
						win[index].animp = 11;
					} else if (bossstartmeter < 210) {
						win[index].animp = 9;
					} else if (bossstartmeter < 220) {
						win[index].animp = 8;
					} else if (bossstartmeter < 315) {
						win[index].animp = 13;
					} else if (bossstartmeter < 2220) {
						win[index].animp = 11;
					}
					win[index].DrawTurnSprited();
					index = 32;
					// The first bomb flies left 10 pixels per step from meter 110. At 140 it
					// becomes an explosion drawn at 300 pixels past its start, which is where the
					// throw would reach at 140, and the explosion plays frames 0 to 13.
					if (bossstartmeter >= 110 && bossstartmeter < 140) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMABOMB;
						win[index].animp = bossstartmeter / 3 % 4;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 110) * 10;
						win[index].py = 240;
						win[index].DrawSprited();
					}
					if (bossstartmeter >= 140 && bossstartmeter < 154) {
						win[index].OnFlag = TRUE;
						win[index].gr = GEFBOMB;
						win[index].animp = (bossstartmeter - 140) % 16;
						win[index].px = ScreenWidth / 2 - 40 - 300;
						win[index].py = 240;
						win[index].DrawSprited();
					}
					index = 33;
					// Three bombs share one arc, since "- -" adds the square: y = 173 +
					// 0.3*(meter-195)². That gives 240.5 at meter 180, the peak of 173 at 195, and
					// 270.2 at 213. They move left 1, 3 and 5 pixels per step, freeze at stopMeter
					// 213, start animating at 250, and explode in place from 280 to 296.
					if (bossstartmeter >= 180 && bossstartmeter < 280) {
						int stopMeter = 213;
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMABOMB;
						if (bossstartmeter < 250) {
							win[index].animp = 0;
						} else {
							win[index].animp = bossstartmeter / 3 % 4;
						}
						if (bossstartmeter < stopMeter) {
							win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 180) * 1;
							win[index].py = 173 - -(bossstartmeter - 195) * (bossstartmeter - 195) * 0.3f;
						} else {
							win[index].px = ScreenWidth / 2 - 40 - (stopMeter - 180) * 1;
							win[index].py = 173 - -(stopMeter - 195) * (stopMeter - 195) * 0.3f;
						}
						win[index].DrawSprited();
					} else if (bossstartmeter >= 280 && bossstartmeter < 296) {
						int stopMeter = 213;
						win[index].OnFlag = TRUE;
						win[index].gr = GEFBOMB;
						win[index].animp = (bossstartmeter - 280) % 16;
						win[index].px = ScreenWidth / 2 - 40 - (stopMeter - 180) * 1;
						win[index].py = 173 - -(stopMeter - 195) * (stopMeter - 195) * 0.3f;
						win[index].DrawSprited();
					}
					index = 34;
					if (bossstartmeter >= 180 && bossstartmeter < 280) {
						int stopMeter = 213;
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMABOMB;
						if (bossstartmeter < 250) {
							win[index].animp = 0;
						} else {
							win[index].animp = bossstartmeter / 3 % 4;
						}
						if (bossstartmeter < stopMeter) {
							win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 180) * 3;
							win[index].py = 173 - -(bossstartmeter - 195) * (bossstartmeter - 195) * 0.3f;
						} else {
							win[index].px = ScreenWidth / 2 - 40 - (stopMeter - 180) * 3;
							win[index].py = 173 - -(stopMeter - 195) * (stopMeter - 195) * 0.3f;
						}
						win[index].DrawSprited();
					} else if (bossstartmeter >= 280 && bossstartmeter < 296) {
						int stopMeter = 213;
						win[index].OnFlag = TRUE;
						win[index].gr = GEFBOMB;
						win[index].animp = (bossstartmeter - 280) % 16;
						win[index].px = ScreenWidth / 2 - 40 - (stopMeter - 180) * 3;
						win[index].py = 173 - -(stopMeter - 195) * (stopMeter - 195) * 0.3f;
						win[index].DrawSprited();
					}
					index = 35;
					if (bossstartmeter >= 180 && bossstartmeter < 280) {
						int stopMeter = 213;
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMABOMB;
						if (bossstartmeter < 250) {
							win[index].animp = 0;
						} else {
							win[index].animp = bossstartmeter / 3 % 4;
						}
						if (bossstartmeter < stopMeter) {
							win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 180) * 5;
							win[index].py = 173 - -(bossstartmeter - 195) * (bossstartmeter - 195) * 0.3f;
						} else {
							win[index].px = ScreenWidth / 2 - 40 - (stopMeter - 180) * 5;
							win[index].py = 173 - -(stopMeter - 195) * (stopMeter - 195) * 0.3f;
						}
						win[index].DrawSprited();
					} else if (bossstartmeter >= 280 && bossstartmeter < 296) {
						int stopMeter = 213;
						win[index].OnFlag = TRUE;
						win[index].gr = GEFBOMB;
						win[index].animp = (bossstartmeter - 280) % 16;
						win[index].px = ScreenWidth / 2 - 40 - (stopMeter - 180) * 5;
						win[index].py = 173 - -(stopMeter - 195) * (stopMeter - 195) * 0.3f;
						win[index].DrawSprited();
					}
				} else if (bossWorld == 6) {
					index = 31;
					if (bossstartmeter < 220) {
						win[index].OnFlag = TRUE;
						win[index].gr = GBASICALL + bossWorld;
						win[index].px = ScreenWidth / 2;
						win[index].py = 240;
					} else if (bossstartmeter < 260) {
						win[index].OnFlag = TRUE;
						win[index].gr = GBASICALL + bossWorld;
						win[index].px = ScreenWidth / 2 - (bossstartmeter - 220) * (bossstartmeter - 220) * 0.3f;
						win[index].py = 240;
					} else if (bossstartmeter < 315) {
						win[index].OnFlag = TRUE;
						win[index].gr = GBASICALL + bossWorld;
						win[index].px = ScreenWidth / 2 + (315 - bossstartmeter) * (315 - bossstartmeter) * 0.3f;
						win[index].py = 240;
					} else {
						win[index].OnFlag = TRUE;
						win[index].gr = GBASICALL + bossWorld;
						win[index].px = ScreenWidth / 2;
						win[index].py = 240;
					}
					if (bossstartmeter < 100) {
						win[index].animp = bossstartmeter / 4 % 8;
					} else if (bossstartmeter < 120) {
						win[index].animp = 8;
					} else if (bossstartmeter < 140) {
						win[index].animp = 10;
					} else if (bossstartmeter < 145) {
						win[index].animp = 8;
					} else if (bossstartmeter < 165) {
						win[index].animp = 9;
					} else if (bossstartmeter < 185) {
						win[index].animp = 11;
					} else if (bossstartmeter < 220) {
						win[index].animp = 13;
					} else if (bossstartmeter < 315) {
						win[index].animp = 14;
					} else if (bossstartmeter < 2220) {
						win[index].animp = 11;
					}
					win[index].DrawTurnSprited();
					index = 32;
					// Seven shots leave one at a time, 3 steps apart from meter 120, at 11 pixels
					// per step along y 230.
					if (bossstartmeter >= 120) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAURV;
						win[index].animp = 0;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 120) * 11;
						win[index].py = 230;
						win[index].DrawTurnSprited();
					}
					index = 33;
					if (bossstartmeter >= 123) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAURV;
						win[index].animp = 0;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 123) * 11;
						win[index].py = 230;
						win[index].DrawTurnSprited();
					}
					index = 34;
					if (bossstartmeter >= 126) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAURV;
						win[index].animp = 0;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 126) * 11;
						win[index].py = 230;
						win[index].DrawTurnSprited();
					}
					index = 35;
					if (bossstartmeter >= 129) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAURV;
						win[index].animp = 0;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 129) * 11;
						win[index].py = 230;
						win[index].DrawTurnSprited();
					}
					index = 36;
					if (bossstartmeter >= 132) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAURV;
						win[index].animp = 0;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 132) * 11;
						win[index].py = 230;
						win[index].DrawTurnSprited();
					}
					index = 37;
					if (bossstartmeter >= 135) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAURV;
						win[index].animp = 0;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 135) * 11;
						win[index].py = 230;
						win[index].DrawTurnSprited();
					}
					index = 38;
					if (bossstartmeter >= 138) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAURV;
						win[index].animp = 0;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 138) * 11;
						win[index].py = 230;
						win[index].DrawTurnSprited();
					}
					// Slots 32 to 38 are reused for a second volley launched from 165, again 3
					// steps apart. Each shot gets a vertical slope from -3 to +3 per step, so the
					// volley fans out.
					index = 32;
					if (bossstartmeter >= 165) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAURV;
						win[index].animp = 0;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 165) * 11;
						win[index].py = 230 - (bossstartmeter - 165) * 3;
						win[index].DrawTurnSprited();
					}
					index = 33;
					if (bossstartmeter >= 168) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAURV;
						win[index].animp = 0;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 168) * 11;
						win[index].py = 230 - (bossstartmeter - 168) * 2;
						win[index].DrawTurnSprited();
					}
					index = 34;
					if (bossstartmeter >= 171) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAURV;
						win[index].animp = 0;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 171) * 11;
						win[index].py = 230 - (bossstartmeter - 171) * 1;
						win[index].DrawTurnSprited();
					}
					index = 35;
					if (bossstartmeter >= 174) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAURV;
						win[index].animp = 0;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 174) * 11;
						win[index].py = 230;
						win[index].DrawTurnSprited();
					}
					index = 36;
					if (bossstartmeter >= 177) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAURV;
						win[index].animp = 0;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 177) * 11;
						win[index].py = 230 + (bossstartmeter - 177) * 1;
						win[index].DrawTurnSprited();
					}
					index = 37;
					if (bossstartmeter >= 180) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAURV;
						win[index].animp = 0;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 180) * 11;
						win[index].py = 230 + (bossstartmeter - 180) * 2;
						win[index].DrawTurnSprited();
					}
					index = 38;
					if (bossstartmeter >= 183) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAURV;
						win[index].animp = 0;
						win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 183) * 11;
						win[index].py = 230 + (bossstartmeter - 183) * 3;
						win[index].DrawTurnSprited();
					}
				} else if (bossWorld == 7) {
					index = 31;
					win[index].OnFlag = TRUE;
					win[index].gr = GBASICALL + bossWorld;
					win[index].px = ScreenWidth / 2;
					win[index].py = 240;
					if (bossstartmeter < 100) {
						win[index].animp = bossstartmeter / 4 % 8;
					} else if (bossstartmeter < 110) {
						win[index].animp = 8;
					} else if (bossstartmeter < 120) {
						win[index].animp = 10;
					} else if (bossstartmeter < 170) {
						win[index].animp = 8;
					} else if (bossstartmeter < 200) {
						win[index].animp = 13;
					} else if (bossstartmeter < 280) {
						win[index].animp = 14;
					} else if (bossstartmeter < 290) {
						win[index].animp = 10;
					} else if (bossstartmeter < 315) {
						win[index].animp = 8;
					} else if (bossstartmeter < 2220) {
						win[index].animp = 15;
					}
					win[index].DrawTurnSprited();
					index = 32;
					// The first hop follows y = 173 + 0.3*(meter-125)²: 240.5 at launch (110), the
					// peak of 173 at 125, and 270.2 at stopMeter 143, where x and y freeze. Shots
					// of a column are launched 10 steps apart, at 150, 160 and 170, and each
					// reuses the frozen x. Their flatter 0.2 arcs are centred 20 steps after their
					// start.
					if (bossstartmeter >= 110 && bossstartmeter < 170) {
						int stopMeter = 143;
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAE;
						win[index].animp = bossstartmeter % 16;
						if (bossstartmeter < stopMeter) {
							win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 110) * 2;
							win[index].py = 173 - -(bossstartmeter - 125) * (bossstartmeter - 125) * 0.3f;
						} else {
							win[index].px = ScreenWidth / 2 - 40 - (stopMeter - 110) * 2;
							win[index].py = 173 - -(stopMeter - 125) * (stopMeter - 125) * 0.3f;
						}
						win[index].DrawSprited();
					}
					index = 33;
					if (bossstartmeter >= 150 && bossstartmeter < 200) {
						int stopMeter = 143;
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAE;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 - 40 - (stopMeter - 110) * 2;
						win[index].py = 173 - -(bossstartmeter - 170) * (bossstartmeter - 170) * 0.2f;
						win[index].DrawSprited();
					}
					index = 34;
					if (bossstartmeter >= 160 && bossstartmeter < 210) {
						int stopMeter = 143;
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAE;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 - 40 - (stopMeter - 110) * 2;
						win[index].py = 173 - -(bossstartmeter - 180) * (bossstartmeter - 180) * 0.2f;
						win[index].DrawSprited();
					}
					index = 32;
					if (bossstartmeter >= 170 && bossstartmeter < 220) {
						int stopMeter = 143;
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAE;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 - 40 - (stopMeter - 110) * 2;
						win[index].py = 173 - -(bossstartmeter - 190) * (bossstartmeter - 190) * 0.2f;
						win[index].DrawSprited();
					}
					index = 35;
					if (bossstartmeter >= 110 && bossstartmeter < 170) {
						int stopMeter = 143;
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAE;
						win[index].animp = bossstartmeter % 16;
						if (bossstartmeter < stopMeter) {
							win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 110) * 5;
							win[index].py = 173 - -(bossstartmeter - 125) * (bossstartmeter - 125) * 0.3f;
						} else {
							win[index].px = ScreenWidth / 2 - 40 - (stopMeter - 110) * 5;
							win[index].py = 173 - -(stopMeter - 125) * (stopMeter - 125) * 0.3f;
						}
						win[index].DrawSprited();
					}
					index = 36;
					if (bossstartmeter >= 150 && bossstartmeter < 200) {
						int stopMeter = 143;
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAE;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 - 40 - (stopMeter - 110) * 5;
						win[index].py = 173 - -(bossstartmeter - 170) * (bossstartmeter - 170) * 0.2f;
						win[index].DrawSprited();
					}
					index = 37;
					if (bossstartmeter >= 160 && bossstartmeter < 210) {
						int stopMeter = 143;
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAE;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 - 40 - (stopMeter - 110) * 5;
						win[index].py = 173 - -(bossstartmeter - 180) * (bossstartmeter - 180) * 0.2f;
						win[index].DrawSprited();
					}
					index = 35;
					if (bossstartmeter >= 170 && bossstartmeter < 220) {
						int stopMeter = 143;
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAE;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 - 40 - (stopMeter - 110) * 5;
						win[index].py = 173 - -(bossstartmeter - 190) * (bossstartmeter - 190) * 0.2f;
						win[index].DrawSprited();
					}
					index = 38;
					if (bossstartmeter >= 110 && bossstartmeter < 170) {
						int stopMeter = 143;
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAE;
						win[index].animp = bossstartmeter % 16;
						if (bossstartmeter < stopMeter) {
							win[index].px = ScreenWidth / 2 - 40 - (bossstartmeter - 110) * 8;
							win[index].py = 173 - -(bossstartmeter - 125) * (bossstartmeter - 125) * 0.3f;
						} else {
							win[index].px = ScreenWidth / 2 - 40 - (stopMeter - 110) * 8;
							win[index].py = 173 - -(stopMeter - 125) * (stopMeter - 125) * 0.3f;
						}
						win[index].DrawSprited();
					}
					index = 39;
					if (bossstartmeter >= 150 && bossstartmeter < 200) {
						int stopMeter = 143;
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAE;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 - 40 - (stopMeter - 110) * 8;
						win[index].py = 173 - -(bossstartmeter - 170) * (bossstartmeter - 170) * 0.2f;
						win[index].DrawSprited();
					}
					index = 40;
					if (bossstartmeter >= 160 && bossstartmeter < 210) {
						int stopMeter = 143;
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAE;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 - 40 - (stopMeter - 110) * 8;
						win[index].py = 173 - -(bossstartmeter - 180) * (bossstartmeter - 180) * 0.2f;
						win[index].DrawSprited();
					}
					index = 38;
					if (bossstartmeter >= 170 && bossstartmeter < 220) {
						int stopMeter = 143;
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAE;
						win[index].animp = bossstartmeter % 16;
						win[index].px = ScreenWidth / 2 - 40 - (stopMeter - 110) * 8;
						win[index].py = 173 - -(bossstartmeter - 190) * (bossstartmeter - 190) * 0.2f;
						win[index].DrawSprited();
					}
					index = 41;
					// A ring of four shots: the angle grows by 8*3.1416/180, about 0.14 radians
					// per step, which is one turn in about 45 steps. The 11.25-step offsets
					// between shots equal a quarter turn, so the four shots sit 90 degrees apart.
					// The radius holds at 50 until meter 280, then grows 8 per step.
					if (bossstartmeter >= 200 && bossstartmeter < 500) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAE;
						win[index].animp = bossstartmeter % 16;
						if (bossstartmeter < 280) {
							win[index].px = ScreenWidth / 2 - 50 * Mathf.Cos(((bossstartmeter - 200) / 180f) * 3.1416f * 8);
							win[index].py = 240 - 50 * Mathf.Sin(((bossstartmeter - 200) / 180f) * 3.1416f * 8);
						} else {
							win[index].px = ScreenWidth / 2 - ((bossstartmeter - 280) * 8 + 50) * Mathf.Cos(((bossstartmeter - 200) / 180f) * 3.1416f * 8);
							win[index].py = 240 - ((bossstartmeter - 280) * 8 + 50) * Mathf.Sin(((bossstartmeter - 200) / 180f) * 3.1416f * 8);
						}
						win[index].DrawSprited();
					}
					index = 42;
					if (bossstartmeter >= 200 && bossstartmeter < 500) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAE;
						win[index].animp = bossstartmeter % 16;
						if (bossstartmeter < 280) {
							win[index].px = ScreenWidth / 2 - 50 * Mathf.Cos(((bossstartmeter - 200 + 11.25f) / 180f) * 3.1416f * 8);
							win[index].py = 240 - 50 * Mathf.Sin(((bossstartmeter - 200 + 11.25f) / 180f) * 3.1416f * 8);
						} else {
							win[index].px = ScreenWidth / 2 - ((bossstartmeter - 280) * 8 + 50) * Mathf.Cos(((bossstartmeter - 200 + 11.25f) / 180f) * 3.1416f * 8);
							win[index].py = 240 - ((bossstartmeter - 280) * 8 + 50) * Mathf.Sin(((bossstartmeter - 200 + 11.25f) / 180f) * 3.1416f * 8);
						}
						win[index].DrawSprited();
					}
					index = 43;
					if (bossstartmeter >= 200 && bossstartmeter < 500) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAE;
						win[index].animp = bossstartmeter % 16;
						if (bossstartmeter < 280) {
							win[index].px = ScreenWidth / 2 - 50 * Mathf.Cos(((bossstartmeter - 200 + 22.5f) / 180f) * 3.1416f * 8);
							win[index].py = 240 - 50 * Mathf.Sin(((bossstartmeter - 200 + 22.5f) / 180f) * 3.1416f * 8);
						} else {
							win[index].px = ScreenWidth / 2 - ((bossstartmeter - 280) * 8 + 50) * Mathf.Cos(((bossstartmeter - 200 + 22.5f) / 180f) * 3.1416f * 8);
							win[index].py = 240 - ((bossstartmeter - 280) * 8 + 50) * Mathf.Sin(((bossstartmeter - 200 + 22.5f) / 180f) * 3.1416f * 8);
						}
						win[index].DrawSprited();
					}
					index = 44;
					if (bossstartmeter >= 200 && bossstartmeter < 500) {
						win[index].OnFlag = TRUE;
						win[index].gr = GTAMAE;
						win[index].animp = bossstartmeter % 16;
						if (bossstartmeter < 280) {
							win[index].px = ScreenWidth / 2 - 50 * Mathf.Cos(((bossstartmeter - 200 + 33.75f) / 180f) * 3.1416f * 8);
							win[index].py = 240 - 50 * Mathf.Sin(((bossstartmeter - 200 + 33.75f) / 180f) * 3.1416f * 8);
						} else {
							win[index].px = ScreenWidth / 2 - ((bossstartmeter - 280) * 8 + 50) * Mathf.Cos(((bossstartmeter - 200 + 33.75f) / 180f) * 3.1416f * 8);
							win[index].py = 240 - ((bossstartmeter - 280) * 8 + 50) * Mathf.Sin(((bossstartmeter - 200 + 33.75f) / 180f) * 3.1416f * 8);
						}
						win[index].DrawSprited();
					}
				} else {
					index = 31;
					win[index].OnFlag = TRUE;
					win[index].gr = GBASICALL + bossWorld;
					win[index].px = ScreenWidth / 2;
					win[index].py = 240;
					if (bossstartmeter < 100) {
						win[index].animp = bossstartmeter / 4 % 8;
					} else {
						win[index].animp = 8;
					}
					win[index].DrawTurnSprited();
				}
				// Parameter panel 1 slides in from x 1000 at 40 pixels per step, starting at meter
				// 40 (x = 600 by meter 50), and stops 160 pixels left of centre. Slots 137 to 140
				// follow its x. The first digit uses a fixed frame 1, then comes the tens and
				// units of bp[world,0]; 158 prints as 1, 5, 8.
				index = 132;
				win[index].OnFlag = TRUE;
				win[index].gr = GBOSSPARAWIN;
				win[index].animp = 0;
				win[index].px = 1000 - (bossstartmeter - paramDelay) * 40;
				if (win[index].px < ScreenWidth / 2 - 128 - 32) {
					win[index].px = ScreenWidth / 2 - 128 - 32;
				}
				win[index].py = 30;
				win[index].DrawSprited();
				index = 137;
				win[index].OnFlag = TRUE;
				win[index].gr = GBOSSPARA;
				win[index].animp = 0;
				win[index].px = win[132].px - 33;
				win[index].py = win[132].py + 1;
				win[index].DrawSprited();
				index = 138;
				win[index].OnFlag = TRUE;
				win[index].gr = GBOSSNUMBER;
				win[index].animp = 1;
				win[index].px = win[132].px + 37;
				win[index].py = win[132].py;
				win[index].DrawSprited();
				index = 139;
				win[index].OnFlag = TRUE;
				win[index].gr = GBOSSNUMBER;
				win[index].animp = bp[bossWorld, 0] / 10 % 10;
				win[index].px = win[132].px + 56;
				win[index].py = win[132].py;
				win[index].DrawSprited();
				index = 140;
				win[index].OnFlag = TRUE;
				win[index].gr = GBOSSNUMBER;
				win[index].animp = bp[bossWorld, 0] % 10;
				win[index].px = win[132].px + 76;
				win[index].py = win[132].py;
				win[index].DrawSprited();
				// Panels 2 to 4 enter 20, 40 and 60 steps after panel 1, alternating between the
				// right and left columns on two rows. Each one prints the tens and units of its bp
				// value, so 48 shows 4 then 8.
				index = 133;
				win[index].OnFlag = TRUE;
				win[index].gr = GBOSSPARAWIN;
				win[index].animp = 0;
				win[index].px = 1000 - (bossstartmeter - paramDelay - 20) * 40;
				if (win[index].px < ScreenWidth / 2 + 128 + 32) {
					win[index].px = ScreenWidth / 2 + 128 + 32;
				}
				win[index].py = 30;
				win[index].DrawSprited();
				index = 141;
				win[index].OnFlag = TRUE;
				win[index].gr = GBOSSPARA;
				win[index].animp = 1;
				win[index].px = win[133].px - 26;
				win[index].py = win[133].py + 1;
				win[index].DrawSprited();
				index = 142;
				win[index].OnFlag = TRUE;
				win[index].gr = GBOSSNUMBER;
				win[index].animp = bp[bossWorld, 1] / 10;
				win[index].px = win[133].px + 43;
				win[index].py = win[133].py;
				win[index].DrawSprited();
				index = 143;
				win[index].OnFlag = TRUE;
				win[index].gr = GBOSSNUMBER;
				win[index].animp = bp[bossWorld, 1] % 10;
				win[index].px = win[133].px + 63;
				win[index].py = win[133].py;
				win[index].DrawSprited();
				index = 134;
				win[index].OnFlag = TRUE;
				win[index].gr = GBOSSPARAWIN;
				win[index].animp = 0;
				win[index].px = 1000 - (bossstartmeter - paramDelay - 40) * 40;
				if (win[index].px < ScreenWidth / 2 - 128 - 32) {
					win[index].px = ScreenWidth / 2 - 128 - 32;
				}
				win[index].py = 90;
				win[index].DrawSprited();
				index = 144;
				win[index].OnFlag = TRUE;
				win[index].gr = GBOSSPARA;
				win[index].animp = 2;
				win[index].px = win[134].px - 26;
				win[index].py = win[134].py + 1;
				win[index].DrawSprited();
				index = 145;
				win[index].OnFlag = TRUE;
				win[index].gr = GBOSSNUMBER;
				win[index].animp = bp[bossWorld, 2] / 10;
				win[index].px = win[134].px + 43;
				win[index].py = win[134].py;
				win[index].DrawSprited();
				index = 146;
				win[index].OnFlag = TRUE;
				win[index].gr = GBOSSNUMBER;
				win[index].animp = bp[bossWorld, 2] % 10;
				win[index].px = win[134].px + 63;
				win[index].py = win[134].py;
				win[index].DrawSprited();
				index = 135;
				win[index].OnFlag = TRUE;
				win[index].gr = GBOSSPARAWIN;
				win[index].animp = 0;
				win[index].px = 1000 - (bossstartmeter - paramDelay - 60) * 40;
				if (win[index].px < ScreenWidth / 2 + 128 + 32) {
					win[index].px = ScreenWidth / 2 + 128 + 32;
				}
				win[index].py = 90;
				win[index].DrawSprited();
				index = 147;
				win[index].OnFlag = TRUE;
				win[index].gr = GBOSSPARA;
				win[index].animp = 3;
				win[index].px = win[135].px - 26;
				win[index].py = win[135].py + 1;
				win[index].DrawSprited();
				index = 148;
				win[index].OnFlag = TRUE;
				win[index].gr = GBOSSNUMBER;
				win[index].animp = bp[bossWorld, 3] / 10;
				win[index].px = win[135].px + 43;
				win[index].py = win[135].py;
				win[index].DrawSprited();
				index = 149;
				win[index].OnFlag = TRUE;
				win[index].gr = GBOSSNUMBER;
				win[index].animp = bp[bossWorld, 3] % 10;
				win[index].px = win[135].px + 63;
				win[index].py = win[135].py;
				win[index].DrawSprited();
				// The boss name panel enters last, reaching x 1000 at meter 310, and stops at the
				// screen centre. Its frame is 1 + world.
				index = 136;
				win[index].OnFlag = TRUE;
				win[index].gr = GBOSSPARAWIN;
				win[index].animp = 0;
				win[index].px = 1000 - (bossstartmeter - paramDelay - 270) * 40;
				if (win[index].px < ScreenWidth / 2) {
					win[index].px = ScreenWidth / 2;
				}
				win[index].py = 398;
				win[index].DrawSprited();
				index = 150;
				win[index].OnFlag = TRUE;
				win[index].gr = GBOSSNAME;
				win[index].animp = 1 + bossWorld;
				win[index].px = win[136].px;
				win[index].py = win[136].py + 2;
				win[index].DrawSprited();
				// The name voice plays once, when the meter is exactly 380.
				if (bossstartmeter == 380) {
					PlayVoice(VNAME, presentstage / 10 + 1);
				}
				// At meter 450 the intro ends: all boss flags and the meter are cleared, the world
				// is reloaded, and a fade back into the world map starts with the player kept at
				// its current spot.
				if (bossstartmeter >= 450) {
					BossSelectFlag = 0;
					bossstartmeter = 0;
					BossStartFlag = false;
					LoadWorld();
					WindowFlag = FADEOUT;
					windowmeter = ENDMETER + 14;
					WindowFlag3 = WWORLDIN;
					WindowFlag2 = WWORLDIN;
					win[playerIndex].px = WorldJumpX;
					win[playerIndex].py = WorldJumpY;
				}
			} else if (BossSelectFlag > 0) {
				if (pmeter < 8) {
					if (edger) {
						PlaySE(WPOINTER);
						if (pmeter % 4 == 3) {
							pmeter = pmeter - 3;
						} else {
							pmeter++;
						}
					}
					if (edgel) {
						PlaySE(WPOINTER);
						if (pmeter % 4 == 0) {
							pmeter = pmeter + 3;
						} else {
							pmeter--;
						}
					}
				} else {
					if (edger) {
						PlaySE(WPOINTER);
						if ((pmeter - 8) % 3 == 2) {
							pmeter = pmeter - 2;
						} else {
							pmeter++;
						}
					}
					if (edgel) {
						PlaySE(WPOINTER);
						if ((pmeter - 8) % 3 == 0) {
							pmeter = pmeter + 2;
						} else {
							pmeter--;
						}
					}
				}
				// Down moves row 0 to row 1 in the same column, moves all of row 1 to 8, and moves
				// row 2 to 0. For example, 6 goes to 8 and 9 goes to 0.
				if (edged) {
					PlaySE(WPOINTER);
					if (pmeter / 4 == 0) {
						pmeter = pmeter + 4;
					} else if (pmeter / 4 == 1) {
						pmeter = 8;
					} else {
						pmeter = 0;
					}
				}
				// Up reverses this: row 1 → row 0 in the same column, row 0 → 8, and row 2 → 4.
				// For example, 9 goes to 4.
				if (EdgeUp) {
					PlaySE(WPOINTER);
					if (pmeter / 4 == 1) {
						pmeter = pmeter - 4;
					} else if (pmeter / 4 == 0) {
						pmeter = 8;
					} else {
						pmeter = 4;
					}
				}
				// Draws every boss marker except boss 6, which is skipped. Each boss uses four
				// slots from 30 + 4*boss: the flag, the difficulty label, and, at +3, a blinking
				// danger icon.
				for (int boss = 0; boss < 8; boss++) {
					if (boss != 6) {
						int bossX;
						int bossY;
						int bossNum = boss;
						bossX = worldboss[bossNum].px;
						bossY = worldboss[bossNum].py;
						index = 30 + boss * bossSlotStride;
						win[index].OnFlag = TRUE;
						win[index].gr = GWORLDS;
						win[index].animp = boss;
						win[index].px = bossX - 10;
						win[index].py = bossY + 10;
						rendererwin[index].color = new Color(1, 1, 1, 1);
						win[index].DrawSprited();
						win[126].py = win[126].py + challengeTapOffsetY;
						int bossTapWidth = 192;
						int bossTapHeight = 128;
						int bossTapOffsetX = 10;
						win[index].px = win[index].px + bossTapOffsetX;
						// The empty branch gives a tap on the challenge button priority. If it
						// hits while the player stands still, the boss flag under it is not
						// selected.
						if (ReadTouchInput(win[126], challengeTapWidth, challengeTapHeight) > 0 && WRunFlag == 0) {
						} else if (ReadTouchInput(win[index], bossTapWidth, bossTapHeight) > 0 && !inTransition && !BossStartFlag) {
							presentstage = bossNum * 10;
							presentworld = bossNum;
							PlaySE(WKETTEI);
							WorldMoveVoice();
							rnd = rand(13);
							wmpx = worldboss[bossNum].px;
							wjmpx = wmpx - 39;
						}
						win[126].py = win[126].py - challengeTapOffsetY;
						win[index].py = win[index].py - flagLiftY;
						index = 30 + boss * bossSlotStride + 1;
						win[index].OnFlag = TRUE;
						win[index].gr = GSTAGEDIF;
						win[index].px = bossX + 59 + bossLabelOffsetX;
						win[index].py = bossY - 26 + bossLabelOffsetY;
						win[index].animp = worldboss[bossNum].level - 1;
						rendererwin[index].color = new Color(1, 1, 1, 1);
						win[index].DrawSprited();
						// Lock rules for bosses 1 to 6: each stays locked until worldstage 4, 12,
						// 22, 32, 42 or 52 respectively is cleared. Boss 7 stays locked until
						// shopitem[8] is nonzero, and boss 0 is never locked. The same table
						// guards the challenge tap further down.
						index = 91 + boss;
						if (boss >= 1) {
							bool locked;
							if (boss == 1 && worldstage[4].ClearFlag == 0) {
								locked = true;
							} else if (boss == 2 && worldstage[12].ClearFlag == 0) {
								locked = true;
							} else if (boss == 3 && worldstage[22].ClearFlag == 0) {
								locked = true;
							} else if (boss == 4 && worldstage[32].ClearFlag == 0) {
								locked = true;
							} else if (boss == 5 && worldstage[42].ClearFlag == 0) {
								locked = true;
							} else if (boss == 6 && worldstage[52].ClearFlag == 0) {
								locked = true;
							} else if (boss == 7 && items.shopitem[8] == 0) {
								locked = true;
							} else {
								locked = false;
							}
							if (locked) {
								win[index].OnFlag = TRUE;
								win[index].gr = GKEY;
								win[index].px = bossX + 59 + bossLabelOffsetX;
								win[index].py = bossY - 26 + bossLabelOffsetY - 50;
								win[index].animp = 0;
								float alpha;
								// The key icon's alpha is a triangle wave with a period of 80
								// steps. It ramps up over 40 and down over 40; at timemeterall 50
								// the alpha is 1 - 10/40 = 0.75.
								if (timemeterall % 80 < 40) {
									alpha = (timemeterall % 40) / 40f;
								} else {
									alpha = 1 - (timemeterall % 40) / 40f;
								}
								rendererwin[index].color = new Color(1, 1, 1, alpha);
								win[index].DrawSprited();
							}
						}
						index = 30 + boss * bossSlotStride + 3;
						// The danger icon is shown during the first 35 of every 70 steps, and only
						// when Skikennb returns a frame below 3.
						if (timemeterall % 70 < 35) {
							win[index].OnFlag = TRUE;
							win[index].gr = GKIKENN;
							win[index].px = bossX + 59 + 37 + bossLabelOffsetX;
							win[index].py = bossY - 26 + 10 + bossLabelOffsetY;
							win[index].animp = Skikennb(bossNum);
							rendererwin[index].color = new Color(1, 1, 1, 1);
							if (win[index].animp < 3) {
								win[index].DrawSprited();
							}
						}
					}
				}
			} else {
				// wkmeter counts calls in stage mode, and ShowK runs once when it hits 30. Other
				// paths reset it to 0.
				wkmeter++;
				if (wkmeter == 30) {
					ShowK();
				}
				for (int slot = 0; slot < 5; slot++) {
					int stageX;
					int stageY;
					int stageNum;
					// The special world shows only slot 0, which holds stage spstage*10 + 5.
					// thisspstage keeps that number so starting from a boss index (70 or more) can
					// fall back to it.
					if (presentworld == 7) {
						if (slot == 0) {
							stageNum = spstage * 10 + 5 + slot;
							thisspstage = stageNum;
							stageX = worldstage[stageNum].px;
							stageY = worldstage[stageNum].py;
							index = 30 + slot * stageSlotStride;
							win[index].OnFlag = TRUE;
							win[index].gr = GHATA;
							win[index].animp = presentworld % 10;
							win[index].px = stageX + 47;
							win[index].py = stageY - 21;
							rendererwin[index].color = new Color(1, 1, 1, 1);
							win[index].DrawSprited();
							// This follows the same pattern as the boss flags: the challenge hit
							// box is shifted, a tap on it takes priority, and the shift is undone
							// straight after.
							win[126].py = win[126].py + challengeTapOffsetY;
							if (ReadTouchInput(win[126], challengeTapWidth, challengeTapHeight) > 0 && WRunFlag == 0) {
							} else if (ReadTouchInput(win[index], stageTapWidth, stageTapHeight) > 0 && !inTransition && !BossStartFlag) {
								presentstage = stageNum;
								PlaySE(WKETTEI);
								WorldMoveVoice();
								rnd = rand(13);
								wmpx = worldstage[presentstage].px;
								wjmpx = wmpx - 39;
							}
							win[126].py = win[126].py - challengeTapOffsetY;
							win[index].py = win[index].py - flagLiftY;
							// Slots +1 to +3 form the stage label: spstage + 1, a GNUMBER frame
							// 11, then 6. A normal world prints world + 1 and slot + 1 instead.
							index = 30 + slot * stageSlotStride + 1;
							int labelX = stageX + 87;
							int labelY = stageY - 92;
							rendererwin[index].color = new Color(1, 1, 1, 1);
							rendererwin[index + 1].color = new Color(1, 1, 1, 1);
							rendererwin[index + 2].color = new Color(1, 1, 1, 1);
							drawNumber(spstage + 1, labelX - 24, labelY + 32, index, 1, 0);
							win[index + 1].OnFlag = TRUE;
							win[index + 1].gr = GNUMBER;
							win[index + 1].px = labelX - 2;
							win[index + 1].py = labelY + 32;
							win[index + 1].animp = 11;
							win[index + 1].DrawSprited();
							drawNumber(5 + slot + 1, labelX + 24, labelY + 32, index + 2, 1, 0);
							// Slot +4 holds the difficulty frame, level - 1; slot 95 + slot holds
							// the blinking danger icon, drawn only when Skikenn returns a frame
							// below 3.
							index = 30 + slot * stageSlotStride + 4;
							win[index].OnFlag = TRUE;
							win[index].gr = GSTAGEDIF;
							win[index].px = stageX + 59;
							win[index].py = stageY - 26;
							win[index].animp = worldstage[stageNum].level - 1;
							rendererwin[index].color = new Color(1, 1, 1, 1);
							win[index].DrawSprited();
							index = 95 + slot;
							if (timemeterall % 70 < 35) {
								win[index].OnFlag = TRUE;
								win[index].gr = GKIKENN;
								win[index].px = stageX + 59 + 37;
								win[index].py = stageY - 26 + 10;
								win[index].animp = Skikenn(stageNum);
								if (win[index].animp < 3) {
									rendererwin[index].color = new Color(1, 1, 1, 1);
									win[index].DrawSprited();
								}
							}
							// For a cleared stage, slot +5 shows a rank frame from the score:
							// below 40 → 4, below 60 → 3, below 80 → 2, below 100 → 1, and 100 or
							// more → 0. A score of 75 gives frame 2. Frame 0 sits 3 pixels further
							// left.
							index = 30 + slot * stageSlotStride + 5;
							int rankOffsetX = 55;
							int rankOffsetY = -76;
							if (worldstage[stageNum].ClearFlag > 0) {
								win[index].OnFlag = TRUE;
								win[index].gr = GWMSABCD;
								win[index].py = stageY + 85 + rankOffsetY;
								if (worldstage[stageNum].score < 40) {
									win[index].animp = 4;
								} else if (worldstage[stageNum].score < 60) {
									win[index].animp = 3;
								} else if (worldstage[stageNum].score < 80) {
									win[index].animp = 2;
								} else if (worldstage[stageNum].score < 100) {
									win[index].animp = 1;
								} else {
									win[index].animp = 0;
								}
								if (win[index].animp == 0) {
									win[index].px = stageX - 46 + rankOffsetX;
								} else {
									win[index].px = stageX - 43 + rankOffsetX;
								}
								rendererwin[index].color = new Color(1, 1, 1, 1);
								win[index].DrawSprited();
							}
							// Slot +6 holds the score drawn as three digits, and slot +9 a
							// trailing GNUMBER frame 14. Both appear only for cleared stages.
							index = 30 + slot * stageSlotStride + 6;
							if (worldstage[stageNum].ClearFlag > 0) {
								rendererwin[index].color = new Color(1, 1, 1, 1);
								drawNumber(worldstage[stageNum].score, stageX + 21 + rankOffsetX, stageY + 85 + rankOffsetY, index, 3, 0);
							}
							index = 30 + slot * stageSlotStride + 9;
							if (worldstage[stageNum].ClearFlag > 0) {
								win[index].OnFlag = TRUE;
								win[index].gr = GNUMBER;
								win[index].px = stageX + 43 + rankOffsetX;
								win[index].py = stageY + 85 + rankOffsetY;
								win[index].animp = 14;
								rendererwin[index].color = new Color(1, 1, 1, 1);
								win[index].DrawSprited();
							}
						}
					} else {
						// Stages unlock in order: slot 0 always shows, and slot n shows once stage
						// n-1 of the same world is cleared. For example, stage 23 needs stage 22.
						// Nothing is drawn while the map scrolls.
						if (slot == 0 || (slot != 0 && worldstage[presentworld * 10 + slot - 1].ClearFlag > 0)) {
							if (worldscroll == 0) {
								stageNum = presentworld * 10 + slot;
								stageX = worldstage[stageNum].px;
								stageY = worldstage[stageNum].py;
								index = 30 + slot * stageSlotStride;
								win[index].OnFlag = TRUE;
								win[index].gr = GHATA;
								win[index].animp = presentworld % 10;
								win[index].px = stageX + 47;
								win[index].py = stageY - 21;
								rendererwin[index].color = new Color(1, 1, 1, 1);
								win[index].DrawSprited();
								win[126].py = win[126].py + challengeTapOffsetY;
								if (ReadTouchInput(win[126], challengeTapWidth, challengeTapHeight) > 0 && WRunFlag == 0) {
								} else if (ReadTouchInput(win[index], stageTapWidth, stageTapHeight) > 0 && !inTransition && !BossStartFlag) {
									presentstage = stageNum;
									PlaySE(WKETTEI);
									WorldMoveVoice();
									rnd = rand(13);
									wmpx = worldstage[presentstage].px;
									wjmpx = wmpx - 39;
								}
								win[126].py = win[126].py - challengeTapOffsetY;
								win[index].py = win[index].py - flagLiftY;
								index = 30 + slot * stageSlotStride + 1;
								int labelX = stageX + 87;
								int labelY = stageY - 92;
								rendererwin[index].color = new Color(1, 1, 1, 1);
								rendererwin[index + 1].color = new Color(1, 1, 1, 1);
								rendererwin[index + 2].color = new Color(1, 1, 1, 1);
								drawNumber(presentworld + 1, labelX - 24, labelY + 32, index, 1, 0);
								win[index + 1].OnFlag = TRUE;
								win[index + 1].gr = GNUMBER;
								win[index + 1].px = labelX - 2;
								win[index + 1].py = labelY + 32;
								win[index + 1].animp = 11;
								win[index + 1].DrawSprited();
								drawNumber(slot + 1, labelX + 24, labelY + 32, index + 2, 1, 0);
								index = 30 + slot * stageSlotStride + 4;
								win[index].OnFlag = TRUE;
								win[index].gr = GSTAGEDIF;
								win[index].px = stageX + 59;
								win[index].py = stageY - 26;
								win[index].animp = worldstage[stageNum].level - 1;
								rendererwin[index].color = new Color(1, 1, 1, 1);
								win[index].DrawSprited();
								index = 95 + slot;
								if (timemeterall % 70 < 35) {
									win[index].OnFlag = TRUE;
									win[index].gr = GKIKENN;
									win[index].px = stageX + 59 + 37;
									win[index].py = stageY - 26 + 10;
									win[index].animp = Skikenn(stageNum);
									if (win[index].animp < 3) {
										rendererwin[index].color = new Color(1, 1, 1, 1);
										win[index].DrawSprited();
									}
								}
								index = 30 + slot * stageSlotStride + 5;
								int rankOffsetX = 55;
								int rankOffsetY = -76;
								if (worldstage[stageNum].ClearFlag > 0) {
									win[index].OnFlag = TRUE;
									win[index].gr = GWMSABCD;
									win[index].py = stageY + 85 + rankOffsetY;
									if (worldstage[stageNum].score < 40) {
										win[index].animp = 4;
									} else if (worldstage[stageNum].score < 60) {
										win[index].animp = 3;
									} else if (worldstage[stageNum].score < 80) {
										win[index].animp = 2;
									} else if (worldstage[stageNum].score < 100) {
										win[index].animp = 1;
									} else {
										win[index].animp = 0;
									}
									if (win[index].animp == 0) {
										win[index].px = stageX - 46 + rankOffsetX;
									} else {
										win[index].px = stageX - 43 + rankOffsetX;
									}
									rendererwin[index].color = new Color(1, 1, 1, 1);
									win[index].DrawSprited();
								}
								index = 30 + slot * stageSlotStride + 6;
								if (worldstage[stageNum].ClearFlag > 0) {
									rendererwin[index].color = new Color(1, 1, 1, 1);
									drawNumber(worldstage[stageNum].score, stageX + 21 + rankOffsetX, stageY + 85 + rankOffsetY, index, 3, 0);
								}
								index = 30 + slot * stageSlotStride + 9;
								if (worldstage[stageNum].ClearFlag > 0) {
									win[index].OnFlag = TRUE;
									win[index].gr = GNUMBER;
									win[index].px = stageX + 43 + rankOffsetX;
									win[index].py = stageY + 85 + rankOffsetY;
									win[index].animp = 14;
									rendererwin[index].color = new Color(1, 1, 1, 1);
									win[index].DrawSprited();
								}
							}
						}
					}
				}
			}
			// When the map is still, wcmeter is reset and wcgr picks a new value from rand(4).
			// While scrolling, the meter counts up and rerolls rnd once at 30, but not in the
			// special world.
			if (worldscroll == 0) {
				wcmeter = 0;
				wcgr = rand(4);
			} else {
				wcmeter++;
				if (wcmeter == 30 && SpWorldFlag == 0) {
					rnd = rand(5);
				}
			}
			// The score header draws a label, a suffix, and scoreall in four digits at slot 88.
			// Setscoreall runs just before so the total is current.
			if (!BossStartFlag) {
				int scoreX = 46;
				int scoreY = 24;
				index = 137;
				win[index].OnFlag = TRUE;
				win[index].gr = GFONT;
				win[index].px = scoreX;
				win[index].py = scoreY;
				win[index].animp = 13;
				rendererwin[index].color = new Color(1, 1, 1, 1);
				win[index].DrawSprited();
				index = 138;
				win[index].OnFlag = TRUE;
				win[index].gr = GNUMBER;
				win[index].px = scoreX + 160;
				win[index].py = scoreY;
				win[index].animp = 14;
				rendererwin[index].color = new Color(1, 1, 1, 1);
				win[index].DrawSprited();
				Setscoreall();
				drawNumber(scoreall, scoreX + 120, scoreY, 88, 4);
			}
			if (!BossStartFlag) {
				int rankX = ScreenWidth - 45;
				int rankY = 28;
				index = 142;
				win[index].OnFlag = TRUE;
				win[index].gr = GDANNI;
				win[index].px = rankX;
				win[index].py = rankY;
				// Finds the first danIndex where scoreall is below dnh[danIndex + 1], reading
				// dnh[1] to dnh[20]. If no threshold is above the score, dann is left at 20. A
				// score at or above dnh[1] but below dnh[2] gives dann 1.
				for (int danIndex = 0; danIndex < 20; danIndex++) {
					dann = 20;
					if (scoreall < dnh[danIndex + 1]) {
						dann = danIndex;
						break;
					}
				}
				win[index].animp = dann;
				rendererwin[index].color = new Color(1, 1, 1, 1);
				win[index].DrawSprited();
			}
			// The player sprite is slot 125, hidden while scrolling and during the boss intro.
			// Running cycles frames 12 to 24, one every 3 steps. Its 39-step cycle triggers the
			// footstep sound at 0 and 19, and standing cycles frames 0 to 5 every 8 steps.
			playerIndex = 125;
			index = playerIndex;
			if (worldscroll == 0 && BossSelectFlag != 2) {
				win[index].OnFlag = TRUE;
				win[index].gr = GPLAYER;
				if (WRunFlag > 0 || worldscroll != 0) {
					win[index].animp = 12 + timemeterall / 3 % 13;
					if (timemeterall % 39 == 0 || timemeterall % 39 == 19) {
						PlaySE(WRUN);
					}
				} else {
					win[index].animp = timemeterall / 8 % 6;
				}
				win[index].px = WorldJumpX;
				win[index].py = WorldJumpY - 8;
				// The player is drawn mirrored when the target lies to its left.
				if (wjmpx < win[index].px) {
					win[index].DrawTurnSprited();
				} else {
					win[index].DrawSprited();
				}
			}
			// Slot 100 is the shadow, 53 pixels below the player.
			index = 100;
			if (worldscroll == 0 && !BossStartFlag) {
				win[index].OnFlag = TRUE;
				win[index].gr = GWSHADOW;
				win[index].animp = 0;
				win[index].px = win[playerIndex].px;
				win[index].py = win[playerIndex].py + 45 + 8;
				rendererwin[index].color = new Color(1, 1, 1, 1);
				win[index].DrawSprited();
			}
			win[126].py = win[126].py + challengeTapOffsetY;
			// The challenge button only responds when the player is standing, the map is still,
			// and no transition or intro is running.
			if (ReadTouchInput(win[126], challengeTapWidth, challengeTapHeight) > 0 && WRunFlag == 0 && worldscroll == 0 && !inTransition && !BossStartFlag) {
				// In boss mode the lock rules are checked against presentworld; a locked boss
				// plays the cancel sound. If it is unlocked, presentworld is taken from
				// presentstage, where a units digit of 5 or more means the special world 7. The
				// boss flags are then cleared, and the world reloads and fades in.
				if (BossSelectFlag > 0) {
					bool locked;
					if (presentworld == 1 && worldstage[4].ClearFlag == 0) {
						locked = true;
					} else if (presentworld == 2 && worldstage[12].ClearFlag == 0) {
						locked = true;
					} else if (presentworld == 3 && worldstage[22].ClearFlag == 0) {
						locked = true;
					} else if (presentworld == 4 && worldstage[32].ClearFlag == 0) {
						locked = true;
					} else if (presentworld == 5 && worldstage[42].ClearFlag == 0) {
						locked = true;
					} else if (presentworld == 6 && worldstage[52].ClearFlag == 0) {
						locked = true;
					} else if (presentworld == 7 && items.shopitem[8] == 0) {
						locked = true;
					} else {
						locked = false;
					}
					if (locked) {
						PlaySE(WCANCEL);
					} else {
						PlaySE(WWORLDCHANGE);
						wkmeter = 0;
						DelK();
						WorldStartVoice();
						StopBGM();
						stageselecttime = 1;
						if (presentstage % 10 >= 5) {
							presentworld = 7;
						} else {
							presentworld = presentstage / 10;
						}
						bossstartmeter = 0;
						pmeter = 0;
						BossSelectFlag = 0;
						bossstartmeter = 0;
						BossStartFlag = false;
						LoadWorld();
						WindowFlag = FADEOUT;
						windowmeter = ENDMETER + 14;
						WindowFlag3 = WWORLDIN;
						WindowFlag2 = WWORLDIN;
						win[playerIndex].px = WorldJumpX;
						win[playerIndex].py = WorldJumpY;
					}
				} else {
					// A presentstage of 70 or more comes from boss mode for world 7. It is
					// replaced by today's special stage before the stage starts.
					if (presentstage >= 70) {
						presentstage = thisspstage;
					}
					PlaySE(WWORLDCHANGE);
					WorldStartVoice();
					DelK();
					stageselecttime = 1;
					rnd = rand(5);
					WindowFlag = FADEOUT;
					// Stages 0 to 4 that are not yet cleared open a tutorial first. The old
					// sheet's references are dropped before UnloadUnusedAssets so Unity can
					// release it, then the sheet for that stage is loaded.
					if (presentstage < 5 && worldstage[presentstage].ClearFlag == 0) {
						WindowFlag2 = WTUTIN;
						if (sprite[GTUT1][0] != null) {
							sprite[GTUT1][0] = null;
						}
						if (sprite[GTUT1] != null) {
							sprite[GTUT1] = null;
						}
						Resources.UnloadUnusedAssets();
						if (presentstage == 0) {
							sprite[GTUT1] = Resources.LoadAll<Sprite>("window/tutorial1");
						}
						if (presentstage == 1) {
							sprite[GTUT1] = Resources.LoadAll<Sprite>("window/tutorial2");
						}
						if (presentstage == 2) {
							sprite[GTUT1] = Resources.LoadAll<Sprite>("window/tutorial3");
						}
						if (presentstage == 3) {
							sprite[GTUT1] = Resources.LoadAll<Sprite>("window/tutorial4");
						}
						if (presentstage == 4) {
							sprite[GTUT1] = Resources.LoadAll<Sprite>("window/tutorial5");
						}
					} else {
						WindowFlag2 = WSTAGEIN;
					}
					// Clearing windowmeter starts the stage transition. The guard at the top keeps
					// the map drawn until the meter reaches ENDMETER + 16.
					WindowFlag3 = '\0';
					FirstMoveFlag = '\0';
					windowmeter = 0;
				}
			}
			win[126].py = win[126].py - challengeTapOffsetY;
			index = 126;
			// The challenge button floats 36 pixels right of and 53 above the player. It is hidden
			// while walking, scrolling or during the intro.
			if (WRunFlag == 0 && worldscroll == 0 && !BossStartFlag) {
				win[index].OnFlag = TRUE;
				win[index].gr = GWCHALLENGE;
				win[index].animp = 0;
				win[index].px = win[playerIndex].px + 36;
				win[index].py = win[playerIndex].py - 53 + 3 * Mathf.Cos(timemeterall / 10f);
				win[index].DrawSprited();
			}
			// The ranking button sits at y 425 in boss mode and 300 otherwise, and it opens
			// ShowRanking when tapped.
			index = 123;
			if (worldscroll == 0 && !BossStartFlag) {
				win[index].OnFlag = TRUE;
				win[index].gr = GCICO;
				win[index].animp = 1;
				win[index].px = 170;
				if (BossSelectFlag > 0) {
					win[index].py = 425;
				} else {
					win[index].py = 300;
				}
				win[index].DrawSprited();
				if (ReadTouchInput(win[index], 96, 96) > 0 && worldscroll == 0 && !inTransition && !BossStartFlag) {
					PlaySE(WKETTEI);
					ShowRanking();
				}
			}
			// Boss mode shows a title button, which leaves to WTITLE, and a shop button, which
			// also resets wkmeter. Both clear WindowFlag2 and WindowFlag3.
			if (BossSelectFlag > 0 && !BossStartFlag) {
				index = 122;
				if (worldscroll == 0) {
					win[index].OnFlag = TRUE;
					win[index].gr = GCICO;
					win[index].animp = 3;
					win[index].px = 54;
					if (BossSelectFlag > 0) {
						win[index].py = 425;
					} else {
						win[index].py = 300;
					}
					win[index].DrawSprited();
					if (ReadTouchInput(win[index], 96, 96) > 0 && worldscroll == 0 && !inTransition && !BossStartFlag) {
						PlaySE(WKETTEI);
						DelK();
						WindowFlag = WTITLE;
						windowmeter = 0;
						WindowFlag2 = '\0';
						WindowFlag3 = '\0';
					}
				}
				index = 129;
				if (worldscroll == 0 && !BossStartFlag) {
					win[index].OnFlag = TRUE;
					win[index].gr = GCICO;
					win[index].animp = 7;
					win[index].px = 286;
					if (BossSelectFlag > 0) {
						win[index].py = 425;
					} else {
						win[index].py = 300;
					}
					win[index].DrawSprited();
					if (ReadTouchInput(win[index], 96, 96) > 0 && worldscroll == 0 && !inTransition && !BossStartFlag) {
						PlaySE(WKETTEI);
						DelK();
						wkmeter = 0;
						WindowFlag = WSHOP;
						windowmeter = 0;
						WindowFlag2 = '\0';
						WindowFlag3 = '\0';
					}
				}
			} else {
				// Stage mode shows the button that enters boss mode. It switches BossSelectFlag to
				// 1, starts the world fade-in, and places the player directly on the boss point,
				// with no walk.
				index = 122;
				if (worldscroll == 0 && !BossStartFlag) {
					win[index].OnFlag = TRUE;
					win[index].gr = GCICO;
					win[index].animp = 8;
					win[index].px = 54;
					if (BossSelectFlag > 0) {
						win[index].py = 425;
					} else {
						win[index].py = 300;
					}
					win[index].DrawSprited();
					if (ReadTouchInput(win[index], 96, 96) > 0 && worldscroll == 0 && !inTransition && !BossStartFlag) {
						PlaySE(WKETTEI);
						DelK();
						BossSelectFlag = 1;
						WindowFlag = FADEOUT;
						windowmeter = ENDMETER + 14;
						WindowFlag3 = WWORLDIN;
						WindowFlag2 = WWORLDIN;
						// The special world enters boss mode at boss 7 with presentstage 70. Other
						// worlds use boss presentstage / 10, and the target sits 53 pixels left of
						// the boss, matching the target formula at the top.
						if (presentworld == 7) {
							presentstage = 70;
							WorldJumpX = worldboss[7].px;
							WorldJumpY = worldboss[7].py;
							wmpx = worldboss[7].px;
							wmpy = worldboss[7].py;
						} else {
							WorldJumpX = worldboss[presentstage / 10].px;
							WorldJumpY = worldboss[presentstage / 10].py;
							wmpx = worldboss[presentstage / 10].px;
							wmpy = worldboss[presentstage / 10].py;
						}
						wjmpx = wmpx - 53;
						wjmpy = wmpy;
						win[playerIndex].px = WorldJumpX;
						win[playerIndex].py = WorldJumpY;
					}
				}
			}
		}
	}
}
