public static partial class GameGlobals {

	/// <summary>
	/// Runs one frame. The counters always advance, but objects are moved and drawn only when no
	/// window is open, or on the one frame forced by FirstMoveFlag. FixOverWindow and EveryTime run
	/// on every call, so the reward banner keeps animating behind an open window.
	/// </summary>
	public static void fixedmain() {
		int itemIndex;
		int enemyIndex;
		int playerShotIndex;
		int enemyShotIndex;
		int effectIndex;
		int hiddenIndex;
		int blockIndex;
		int mapDrawIndex;
		int blockDrawIndex;
		int enemyDrawIndex;
		int itemDrawIndex;
		int playerShotDrawIndex;
		int effectDrawIndex;
		int enemyShotDrawIndex;
		// timemeterall drives the 30-call cadence in EveryTime. The next five counters change with
		// no bound, so the three cooldowns keep falling below zero. electtime, firetime and
		// blocktime stop at zero instead.
		timemeter = timemeter + 1;
		timemeterall = timemeterall + 1;
		VoiceCooldown = VoiceCooldown - 1;
		BossDelayTimer = BossDelayTimer - 1;
		MouTimer = MouTimer - 1;
		ShopCommand = ShopCommand + 1;
		darkmeter = darkmeter + 1;
		// SpriteReset comes before every move and draw call of this frame.
		SpriteReset();
		if (electtime > 0) {
			electtime = electtime - 1;
		}
		if (firetime > 0) {
			firetime = firetime - 1;
		}
		if (blocktime > 0) {
			blocktime = blocktime - 1;
		}
		// FirstMoveFlag forces one simulated and drawn frame even while WindowFlag is set.
		if (WindowFlag == FALSE || FirstMoveFlag > '\0') {
			// On that forced frame the first three Inputs, EdgeInput and EdgeOutput slots are
			// cleared, so a button held when the window closed has no effect on the first move.
			if (FirstMoveFlag > '\0') {
				GameGlobals.Inputs[1 - 1] = 0;
				GameGlobals.Inputs[2 - 1] = 0;
				GameGlobals.Inputs[3 - 1] = 0;
				GameGlobals.EdgeInput[1 - 1] = 0;
				GameGlobals.EdgeInput[2 - 1] = 0;
				GameGlobals.EdgeInput[3 - 1] = 0;
				GameGlobals.EdgeOutput[1 - 1] = 0;
				GameGlobals.EdgeOutput[2 - 1] = 0;
				GameGlobals.EdgeOutput[3 - 1] = 0;
			}
			// FirstMoveFlag is cleared here, so the forcing lasts a single frame.
			FirstMoveFlag = '\0';
			StageStartVoice();
			DrawOnOff();
			// Each move pass scans all MAX_MONO slots and filters by OnFlag and type. The update
			// order is ITEM, TEKI, JTAMA, TTAMA, then EFFECT, FONT and MOJI, then the player. An
			// object moved in an earlier pass has already changed position when a later pass reads
			// it.
			for (itemIndex = 0; itemIndex < MAX_MONO; itemIndex++) {
				if (mono[itemIndex].OnFlag != 0 && mono[itemIndex].type == ITEM) {
					mono[itemIndex].MoveAll();
				}
			}
			for (enemyIndex = 0; enemyIndex < MAX_MONO; enemyIndex++) {
				if (mono[enemyIndex].OnFlag != 0 && mono[enemyIndex].type == TEKI) {
					mono[enemyIndex].MoveAll();
				}
			}
			for (playerShotIndex = 0; playerShotIndex < MAX_MONO; playerShotIndex++) {
				if (mono[playerShotIndex].OnFlag != 0 && mono[playerShotIndex].type == JTAMA) {
					mono[playerShotIndex].MoveAll();
				}
			}
			for (enemyShotIndex = 0; enemyShotIndex < MAX_MONO; enemyShotIndex++) {
				if (mono[enemyShotIndex].OnFlag != 0 && mono[enemyShotIndex].type == TTAMA) {
					mono[enemyShotIndex].MoveAll();
				}
			}
			for (effectIndex = 0; effectIndex < MAX_MONO; effectIndex++) {
				if (mono[effectIndex].OnFlag != 0) {
					if (mono[effectIndex].type == EFFECT || mono[effectIndex].type == FONT || mono[effectIndex].type == MOJI) {
						mono[effectIndex].MoveAll();
					}
				}
			}
			// The player moves after the objects above. SetMapX runs between the player's move and
			// the TOUMEI and BLOCK passes.
			Players[1 - 1].MoveAll();
			SetMapX();
			for (hiddenIndex = 0; hiddenIndex < MAX_MONO; hiddenIndex++) {
				if (mono[hiddenIndex].OnFlag != 0 && mono[hiddenIndex].type == TOUMEI) {
					mono[hiddenIndex].MoveAll();
				}
			}
			// BLOCK objects move after the player. When CharMovek runs for the player, it
			// therefore reads each block's c1 from before this frame's block pass, plus the
			// displacement GetBlock reports.
			for (blockIndex = 0; blockIndex < MAX_MONO; blockIndex++) {
				if (mono[blockIndex].OnFlag != 0 && mono[blockIndex].type == BLOCK) {
					mono[blockIndex].MoveAll();
				}
			}
			// The draw passes run in this order: drawHaik, MAP, BLOCK, TEKI, player, ITEM, JTAMA,
			// EFFECT, TTAMA. FONT, MOJI and TOUMEI objects are moved above but are not drawn by
			// any pass here.
			drawHaik();
			for (mapDrawIndex = 0; mapDrawIndex < MAX_MONO; mapDrawIndex++) {
				if (mono[mapDrawIndex].OnFlag != 0 && mono[mapDrawIndex].type == MAP) {
					mono[mapDrawIndex].DrawMain();
				}
			}
			for (blockDrawIndex = 0; blockDrawIndex < MAX_MONO; blockDrawIndex++) {
				if (mono[blockDrawIndex].OnFlag != 0 && mono[blockDrawIndex].type == BLOCK) {
					mono[blockDrawIndex].DrawMain();
				}
			}
			for (enemyDrawIndex = 0; enemyDrawIndex < MAX_MONO; enemyDrawIndex++) {
				if (mono[enemyDrawIndex].OnFlag != 0 && mono[enemyDrawIndex].type == TEKI) {
					mono[enemyDrawIndex].DrawMain();
				}
			}
			Players[1 - 1].DrawMain();
			for (itemDrawIndex = 0; itemDrawIndex < MAX_MONO; itemDrawIndex++) {
				if (mono[itemDrawIndex].OnFlag != 0 && mono[itemDrawIndex].type == ITEM) {
					mono[itemDrawIndex].DrawMain();
				}
			}
			for (playerShotDrawIndex = 0; playerShotDrawIndex < MAX_MONO; playerShotDrawIndex++) {
				if (mono[playerShotDrawIndex].OnFlag != 0 && mono[playerShotDrawIndex].type == JTAMA) {
					mono[playerShotDrawIndex].DrawMain();
				}
			}
			for (effectDrawIndex = 0; effectDrawIndex < MAX_MONO; effectDrawIndex++) {
				if (mono[effectDrawIndex].OnFlag != 0 && mono[effectDrawIndex].type == EFFECT) {
					mono[effectDrawIndex].DrawMain();
				}
			}
			for (enemyShotDrawIndex = 0; enemyShotDrawIndex < MAX_MONO; enemyShotDrawIndex++) {
				if (mono[enemyShotDrawIndex].OnFlag != 0 && mono[enemyShotDrawIndex].type == TTAMA) {
					mono[enemyShotDrawIndex].DrawMain();
				}
			}
			// DrawMapCol runs only when ColFlag is set, after all objects. drawWin is drawn last
			// of all.
			if (ColFlag) {
				DrawMapCol();
			}
			drawWin();
		}
		// These two calls sit outside the WindowFlag test, so they run on every frame.
		FixOverWindow();
		EveryTime();
	}

	/// <summary>
	/// Clears OnFlag on every mono slot, on the first two BackgroundObjects and on the player, then
	/// resets SeaFlag. All other fields keep their values.
	/// </summary>
	public static void DelMono() {
		int index;
		for (index = 0; index < MAX_MONO; index++) {
			mono[index].OnFlag = '\0';
		}
		BackgroundObjects[1 - 1].OnFlag = '\0';
		BackgroundObjects[2 - 1].OnFlag = '\0';
		Players[1 - 1].OnFlag = '\0';
		SeaFlag = 0;
	}

	/// <summary>
	/// Moves a character from (X, Y) by (MoveX, MoveY), colliding against BLOCK objects first and
	/// then map tiles. d1 gives the box edges as offsets from X and Y. The steps run in a fixed
	/// order: blocks adjust both moves, then vertical tile probes run and Y is applied, then wall
	/// probes run and X is applied, and finally a ground test sets JumpFlag. blocknum holds the
	/// index of the block being stood on, or -1 for none, and must persist between calls. The
	/// method always returns 0.
	/// </summary>
	public static int CharMovek(ref float X, ref float Y, ref float DownSP, float MoveX, float MoveY, ref Col d1, ref char JumpFlag, ref char BlockFlag, ref int blocknum, int type, int thisnum) {
		// landed is set when the character stands on a block this call. It makes the final ground
		// test succeed even with no solid tile under the feet.
		char landed = FALSE;
		// zeroMove is passed for the axis that is not being resolved. Both helpers write an axis
		// only when it is nonzero, so zeroMove stays 0 for every call.
		float zeroMove = 0.0F;
		int index;
		float blockLeft, blockRight, blockTop, blockBottom, blockMoveX, blockMoveY;
		bool isLift;
		int beltApplied = 0;
		bool inactive;
		float left = d1.px1;
		float right = d1.px2;
		float top = d1.py1;
		float bottom = d1.py2;
		if (type == JIKI) {
			// BeltFlag is reset on each call for JIKI, and set again only while standing on a
			// conveyor block.
			Players[1 - 1].BeltFlag = FALSE;
		}
		for (index = 0; index < MAX_MONO; index++) {
			// A block is skipped in two cases. The first is a MAP20 block with animp 13, 14 or at
			// least 18 and liftmeter over 40. The second is a cycling block (both CycleExtra
			// fields zero, CycleOnTime and CyclePeriod nonzero) whose phase is past
			// CycleOnTime+14. Since && binds tighter than ||, these are two separate cases.
			// Example: CyclePeriod 120, CycleOnTime 60, timemeter+ttime2 = 80 gives 80 > 74, so
			// the block is skipped. At 70 it is still solid.
			inactive = mono[index].gr == MAP20 && ((mono[index].animp >= 18 || mono[index].animp == 13 || mono[index].animp == 14) && mono[index].liftmeter > 40) || mono[index].CycleExtraA == 0 && mono[index].CycleExtraB == 0 && mono[index].CycleOnTime != 0 && mono[index].CyclePeriod != 0 && (mono[index].timemeter + mono[index].ttime2) % mono[index].CyclePeriod > mono[index].CycleOnTime + 14;
			if (mono[index].OnFlag != 0 && mono[index].type == BLOCK && !inactive) {
				blockLeft = mono[index].c1.px1;
				blockRight = mono[index].c1.px2;
				// blockTop sits one pixel above c1.py1, so a character resting on the block ends
				// one pixel above its edge.
				blockTop = mono[index].c1.py1 - 1;
				blockBottom = mono[index].c1.py2;
				// These four gr values act as lifts: they only catch a character from above. Every
				// other block pushes out on all sides.
				isLift = mono[index].gr == MAP80 || mono[index].gr == MAP40 || mono[index].gr == MAP20 || mono[index].gr == MAP10;
				blockMoveX = 0;
				blockMoveY = 0;
				// GetBlock fills in the block's displacement. Later tests add it to the block's
				// bounds to compare against where the block will be after it moves.
				mono[index].GetBlock(ref blockMoveX, ref blockMoveY);
				// While standing on this block and not jumping, the character is carried by the
				// block's motion.
				if (blocknum == index && JumpFlag == 0) {
					MoveX = MoveX + blockMoveX;
					MoveY = MoveY + blockMoveY;
				}
				// OnOffFlag is true when X lies strictly inside the block's span with a 3-pixel
				// margin on each side. The side push below is skipped while this holds.
				mono[index].OnOffFlag = X > blockLeft + 3 && X < blockRight - 3;
				// Vertical overlap check: the box overlaps the block horizontally with a 1-pixel
				// inset, and after this move it would overlap the block's next vertical span.
				if (X + right > blockLeft + 1 && X + left < blockRight - 1) {
					if (Y + bottom + MoveY > blockTop + blockMoveY && Y + top + MoveY < blockBottom + blockMoveY) {
						if (isLift) {
							// A lift catches the character only when the feet plus 2 fall within
							// the top 20 pixels of the lift. The character must also already be on
							// a block, or not be rising faster than 0.5 relative to the lift. A
							// jump upward therefore passes through.
							if (Y + bottom + MoveY + 2 > blockTop + blockMoveY && Y + bottom + MoveY + 2 < blockTop + blockMoveY + 20) {
								if (blocknum != -1 || MoveY - blockMoveY >= -0.5F) {
									// MoveY is chosen so the feet end exactly on the lift top.
									// Example: Y=100, bottom=30, blockTop=139, blockMoveY=2 gives
									// MoveY = -100 + 141 - 30 = 11, so the feet land at 141.
									MoveY = -Y + (blockTop + blockMoveY - bottom);
									DownSP = 0;
									blocknum = index;
									mono[index].LiftFlag = TRUE;
									mono[index].LiftingFlag = TRUE;
								}
							}
						} else {
							// For a solid block, Y compared with the block's py decides the push.
							// Above it, the character goes onto the top; otherwise it goes below
							// the bottom, with 10 extra pixels.
							if (Y < mono[index].py) {
								MoveY = -Y + (blockTop + blockMoveY - bottom);
								DownSP = -0;
							} else {
								MoveY = -Y + (blockBottom + blockMoveY - top) + 10;
								DownSP = -0;
							}
						}
					}
				}
				// The side push applies only when the box overlaps the block vertically with
				// 5-pixel insets, the block is not a lift, and OnOffFlag is false.
				if (Y + bottom > blockTop + 5 && Y + top < blockBottom - 5 && !isLift && !mono[index].OnOffFlag) {
					if (X + right > blockLeft + 1 && X + left < blockRight - 1) {
						// When the box already overlaps the block horizontally, any vertical move
						// beyond ±20 is cancelled.
						if (MoveY < -20 || MoveY > 20) {
							MoveY = 0;
						}
					}
					// A move into the block's next span is clamped on the side given by X against
					// px. From the left, the character stops 1 pixel short of blockLeft; from the
					// right, it stops flush with blockRight.
					if (X + right + MoveX >= blockLeft + blockMoveX - 1 && X + left + MoveX <= blockRight + blockMoveX) {
						if (X < mono[index].px) {
							MoveX = -X + (blockLeft + blockMoveX - 1 - right);
						} else {
							MoveX = -X + (blockRight + blockMoveX - left);
						}
					}
				}
				// The standing band is feet+2 above the top and feet+1 below top+7. A block with
				// nonzero ttime2 and no cycle acts as a conveyor and adds ttime2/10 to MoveX; for
				// example, ttime2 of -15 gives -1.5 pixels. beltApplied limits this to one belt
				// per call.
				if (X + right > blockLeft + 1 && X + left < blockRight + -1 && Y + bottom + MoveY + 2 > blockTop + blockMoveY && Y + bottom + MoveY + 1 < blockTop + blockMoveY + 7) {
					if (blocknum != -1 || MoveY - blockMoveY >= -0.5F) {
						if (mono[index].ttime2 != 0 && mono[index].CycleOnTime == 0 && mono[index].CyclePeriod == 0) {
							if (beltApplied == 0) {
								MoveX = MoveX + mono[index].ttime2 / 10.0F;
								beltApplied = beltApplied + 1;
							}
							if (type == JIKI) {
								Players[1 - 1].BeltFlag = TRUE;
							}
							// The standing test is repeated with the belt's push applied. If that
							// push would carry the character off the recorded block, blocknum is
							// released, and for negative ttime2 MoveY gains 6.
							bool stillOnBelt = X + right + MoveX > blockLeft + 1 && X + left + MoveX < blockRight + -1 && Y + bottom + MoveY + 2 > blockTop + blockMoveY && Y + bottom + MoveY + 1 < blockTop + blockMoveY + 7 && (blocknum != -1 || MoveY - blockMoveY >= -0.5F);
							if (!stillOnBelt && blocknum == index) {
								blocknum = -1;
								mono[index].LiftingFlag = FALSE;
								if (mono[index].ttime2 < 0) {
									MoveY = MoveY + 6;
								}
							}
						}
					}
				}
				// SyagamiFlag is cleared on every active block on each call, and nothing in this
				// method sets it again.
				mono[index].SyagamiFlag = FALSE;
				// This is the same standing band as the conveyor test. The block's motion is added
				// only when landing on a new block, because the current block's motion was already
				// added above. The continue skips the release step below.
				if (X + right > blockLeft + 1 && X + left < blockRight + -1 && Y + bottom + MoveY + 2 > blockTop + blockMoveY && Y + bottom + MoveY + 1 < blockTop + blockMoveY + 7) {
					if (blocknum != -1 || MoveY - blockMoveY >= -0.5F) {
						if (blocknum != index) {
							MoveX = MoveX + blockMoveX;
						}
						if (type == JIKI) {
							DoubleJumpFlag = 0;
						}
						landed = TRUE;
						blocknum = index;
						mono[index].LiftFlag = TRUE;
						mono[index].LiftingFlag = TRUE;
						continue;
					}
				}
				// Reaching this point means the character is not standing on this block, so a
				// stale blocknum is released.
				if (blocknum == index) {
					blocknum = -1;
					mono[index].LiftingFlag = FALSE;
				}
			}
		}
		// Five probes along the bottom edge: left, left/2, centre, right/2 and right. Because
		// MoveY is passed by ref, each probe sees the value already clipped by earlier probes. A
		// return of 3 means the character landed on a floor tile (including a type 2 platform), so
		// DownSP is zeroed.
		if (MapHitCheck(X + left, Y + bottom, ref zeroMove, ref MoveY, FALSE) == 3) {
			DownSP = 0;
		}
		if (MapHitCheck(X + left / 2, Y + bottom, ref zeroMove, ref MoveY, FALSE) == 3) {
			DownSP = 0;
		}
		if (MapHitCheck(X, Y + bottom, ref zeroMove, ref MoveY, FALSE) == 3) {
			DownSP = 0;
		}
		if (MapHitCheck(X + right, Y + bottom, ref zeroMove, ref MoveY, FALSE) == 3) {
			DownSP = 0;
		}
		if (MapHitCheck(X + right / 2, Y + bottom, ref zeroMove, ref MoveY, FALSE) == 3) {
			DownSP = 0;
		}
		// The ceiling probes use MapHitChecku, which ignores type 2 tiles, so characters can rise
		// through them. A return of 4 zeroes DownSP, since it is multiplied by -0.
		if (MapHitChecku(X + left, Y + top, ref zeroMove, ref MoveY, TRUE) == 4) {
			DownSP = DownSP * -0;
		}
		if (MapHitChecku(X + left / 2, Y + top, ref zeroMove, ref MoveY, TRUE) == 4) {
			DownSP = DownSP * -0;
		}
		if (MapHitChecku(X, Y + top, ref zeroMove, ref MoveY, TRUE) == 4) {
			DownSP = DownSP * -0;
		}
		if (MapHitChecku(X + right, Y + top, ref zeroMove, ref MoveY, TRUE) == 4) {
			DownSP = DownSP * -0;
		}
		if (MapHitChecku(X + right / 2, Y + top, ref zeroMove, ref MoveY, TRUE) == 4) {
			DownSP = DownSP * -0;
		}
		// Y is committed before the wall probes, so they test the box at its new height.
		Y = Y + MoveY;
		// Only indices 0, 1, 8, 9, 16, 17, 24, 25, 28 and 29 are written; the rest stay 0. The
		// probes sit on both side edges at 0, 4/14, 8/14, 12/14 and 14/14 of the box height. For a
		// height of 28 that gives offsets 0, 8, 16, 24 and 28. Each probe clips MoveX in turn.
		int[] wallHits = new int[30];
		wallHits[0] = MapHitChecku(X + left, Y + top + (bottom - top) * 0 / 14, ref MoveX, ref zeroMove, FALSE);
		wallHits[1] = MapHitChecku(X + right, Y + top + (bottom - top) * 0 / 14, ref MoveX, ref zeroMove, FALSE);
		wallHits[8] = MapHitChecku(X + left, Y + top + (bottom - top) * 4 / 14, ref MoveX, ref zeroMove, FALSE);
		wallHits[9] = MapHitChecku(X + right, Y + top + (bottom - top) * 4 / 14, ref MoveX, ref zeroMove, FALSE);
		wallHits[16] = MapHitChecku(X + left, Y + top + (bottom - top) * 8 / 14, ref MoveX, ref zeroMove, FALSE);
		wallHits[17] = MapHitChecku(X + right, Y + top + (bottom - top) * 8 / 14, ref MoveX, ref zeroMove, FALSE);
		wallHits[24] = MapHitChecku(X + left, Y + top + (bottom - top) * 12 / 14, ref MoveX, ref zeroMove, FALSE);
		wallHits[25] = MapHitChecku(X + right, Y + top + (bottom - top) * 12 / 14, ref MoveX, ref zeroMove, FALSE);
		wallHits[28] = MapHitChecku(X + left, Y + top + (bottom - top) * 14 / 14, ref MoveX, ref zeroMove, FALSE);
		wallHits[29] = MapHitChecku(X + right, Y + top + (bottom - top) * 14 / 14, ref MoveX, ref zeroMove, FALSE);
		// Bit 0 of ReverseFlag turns a TEKI around whenever any side probe returned 1 or 2.
		if (type == TEKI && mono[thisnum].ReverseFlag % 2 == 1) {
			if (wallHits[0] == 1 || wallHits[0] == 2 || wallHits[1] == 1 || wallHits[1] == 2 || wallHits[8] == 1 || wallHits[8] == 2 || wallHits[9] == 1 || wallHits[9] == 2 || wallHits[16] == 1 || wallHits[16] == 2 || wallHits[17] == 1 || wallHits[17] == 2 || wallHits[24] == 1 || wallHits[24] == 2 || wallHits[25] == 1 || wallHits[25] == 2 || wallHits[28] == 1 || wallHits[28] == 2 || wallHits[29] == 1 || wallHits[29] == 2) {
				if (mono[thisnum].muki == RIGHT) {
					mono[thisnum].muki = LEFT;
				} else {
					mono[thisnum].muki = RIGHT;
				}
			}
		}
		// Bit 1 of ReverseFlag adds a ledge turn. It fires when there is a tile 3 pixels below the
		// feet at X, none at X+MoveX, and the TEKI is not jumping. The TEKI flips and is nudged 5
		// pixels back. A ReverseFlag of 3 enables both turns.
		if (type == TEKI && mono[thisnum].ReverseFlag / 2 % 2 == 1 && GetChipParam(X, Y + bottom + MoveY + 3) != 0 && GetChipParam(X + MoveX, Y + bottom + MoveY + 3) == 0 && JumpFlag == 0) {
			if (mono[thisnum].muki == RIGHT) {
				mono[thisnum].muki = LEFT;
				X = X - 5;
			} else {
				mono[thisnum].muki = RIGHT;
				X = X + 5;
			}
		}
		// StandFlag is set when the player's final MoveX is zero. It is never cleared in this
		// method.
		if (MoveX == 0 && type == JIKI) {
			StandFlag = 1;
		}
		X = X + MoveX;
		// The character is grounded when any of the five foot points one pixel below the box is
		// tile 1, 4, 9, 10 or 3 and MoveY > -2. It is also grounded when it landed on a block,
		// regardless of MoveY.
		if ((GetChipParam(X + left, Y + bottom + 1) == 1 || GetChipParam(X + left / 2, Y + bottom + 1) == 1 || GetChipParam(X + right / 2, Y + bottom + 1) == 1 || GetChipParam(X, Y + bottom + 1) == 1 || GetChipParam(X + right, Y + bottom + 1) == 1 || GetChipParam(X + left, Y + bottom + 1) == 4 || GetChipParam(X + left / 2, Y + bottom + 1) == 4 || GetChipParam(X + right / 2, Y + bottom + 1) == 4 || GetChipParam(X, Y + bottom + 1) == 4 || GetChipParam(X + right, Y + bottom + 1) == 4 || GetChipParam(X + left, Y + bottom + 1) == 9 || GetChipParam(X + left / 2, Y + bottom + 1) == 9 || GetChipParam(X + right / 2, Y + bottom + 1) == 9 || GetChipParam(X, Y + bottom + 1) == 9 || GetChipParam(X + right, Y + bottom + 1) == 9 || GetChipParam(X + left, Y + bottom + 1) == 10 || GetChipParam(X + left / 2, Y + bottom + 1) == 10 || GetChipParam(X + right / 2, Y + bottom + 1) == 10 || GetChipParam(X, Y + bottom + 1) == 10 || GetChipParam(X + right, Y + bottom + 1) == 10 || GetChipParam(X + left, Y + bottom + 1) == 3 || GetChipParam(X + left / 2, Y + bottom + 1) == 3 || GetChipParam(X + right / 2, Y + bottom + 1) == 3 || GetChipParam(X, Y + bottom + 1) == 3 || GetChipParam(X + right, Y + bottom + 1) == 3) && MoveY > -2 || landed > '\0') {
			JumpFlag = FALSE;
			if (type == JIKI) {
				DoubleJumpFlag = 0;
			}
		} else {
			// A type 2 tile counts as ground only when the point 2 pixels higher is not type 2,
			// meaning the feet are at the top of that layer, and only when the character is not
			// rising.
			if (GetChipParam(X + left, Y + bottom + 1) == 2 && GetChipParam(X + left, Y + bottom + 1 - 2) != 2 || GetChipParam(X, Y + bottom + 1) == 2 && GetChipParam(X, Y + bottom + 1 - 2) != 2 || GetChipParam(X + right, Y + bottom + 1) == 2 && GetChipParam(X + right, Y + bottom + 1 - 2) != 2) {
				if (MoveY >= 0) {
					JumpFlag = FALSE;
					if (type == JIKI) {
						DoubleJumpFlag = 0;
					}
				}
			} else {
				JumpFlag = TRUE;
			}
		}
		// Y is truncated to a whole pixel but X is not, so fractional belt pushes build up
		// horizontally.
		Y = (int) Y;
		return 0;
	}

	/// <summary>
	/// Tests the point (X+MoveX, Y+MoveY) against tile values 1, 4, 9, 10 and 3. On a hit it clips
	/// one move so the point ends just outside the tile, checking axes in this priority: down, up,
	/// right, left. Return values: 3 floor, 4 ceiling, 1 right wall, 2 left wall, 4 also when both
	/// moves are zero inside a solid tile, and 0 for no hit.
	/// </summary>
	public static int MapHitChecku(float X, float Y, ref float MoveX, ref float MoveY, char HitFlag) {
		float targetX = X + MoveX;
		float targetY = Y + MoveY;
		float chipLeft;
		float chipTop;
		float chipRight;
		float chipBottom;
		if (GetChipParam(targetX, targetY) == 1 || GetChipParam(targetX, targetY) == 4 || GetChipParam(targetX, targetY) == 9 || GetChipParam(targetX, targetY) == 10 || GetChipParam(targetX, targetY) == 3) {
			// The tile bounds come from integer division. Example with CHIP_SIZE 32: targetY 70
			// gives row 2, chipTop 64, chipBottom 96. A fall then sets MoveY = 64 - Y - 1, so the
			// point stops at 63.
			chipLeft = (int) targetX / CHIP_SIZE * CHIP_SIZE;
			chipRight = ((int) targetX / CHIP_SIZE + 1) * CHIP_SIZE;
			chipTop = (int) targetY / CHIP_SIZE * CHIP_SIZE;
			chipBottom = ((int) targetY / CHIP_SIZE + 1) * CHIP_SIZE;
			if (MoveY > 0) {
				MoveY = chipTop - Y - 1;
				return 3;
			} else if (MoveY < 0) {
				MoveY = chipBottom - Y + 1;
				return 4;
			} else if (MoveX > 0) {
				MoveX = chipLeft - X - 1;
				return 1;
			} else if (MoveX < 0) {
				MoveX = chipRight - X + 1;
				return 2;
			}
			return 4;
		}
		return 0;
	}

	/// <summary>
	/// Behaves like MapHitChecku, but additionally treats tile 2 as a one-way platform when HitFlag
	/// is FALSE and MoveY is not negative.
	/// </summary>
	public static int MapHitCheck(float X, float Y, ref float MoveX, ref float MoveY, char HitFlag) {
		float targetX = X + MoveX;
		float targetY = Y + MoveY;
		float chipLeft;
		float chipTop;
		float chipRight;
		float chipBottom;
		float platformTop;
		if (GetChipParam(targetX, targetY) == 1 || GetChipParam(targetX, targetY) == 4 || GetChipParam(targetX, targetY) == 9 || GetChipParam(targetX, targetY) == 10 || GetChipParam(targetX, targetY) == 3) {
			chipLeft = (int) targetX / CHIP_SIZE * CHIP_SIZE;
			chipRight = ((int) targetX / CHIP_SIZE + 1) * CHIP_SIZE;
			chipTop = (int) targetY / CHIP_SIZE * CHIP_SIZE;
			chipBottom = ((int) targetY / CHIP_SIZE + 1) * CHIP_SIZE;
			if (MoveY > 0) {
				MoveY = chipTop - Y - 1;
				return 3;
			} else if (MoveY < 0) {
				MoveY = chipBottom - Y + 1;
				return 4;
			} else if (MoveX > 0) {
				MoveX = chipLeft - X - 1;
				return 1;
			} else if (MoveX < 0) {
				MoveX = chipRight - X + 1;
				return 2;
			}
			return 4;
		}
		// The platform catches the point only when the tile one pixel above the current Y is not
		// type 2, that is, when the point starts above the platform's layer.
		if (GetChipParam(targetX, targetY) == 2 && HitFlag == FALSE && MoveY >= 0) {
			platformTop = (int) targetY / CHIP_SIZE * CHIP_SIZE;
			if (GetChipParam(targetX, Y - 1) != 2) {
				MoveY = platformTop - Y - 1;
				return 3;
			}
		}
		return 0;
	}

	/// <summary>
	/// Converts pixel coordinates to a column and row, then returns MapData[row, column].
	/// Out-of-range columns and rows at or beyond MAP_HEIGHT give 0. Rows above the map are clamped
	/// to row 0.
	/// </summary>
	public static int GetChipParam(float X, float Y) {
		int column = (int) X / CHIP_SIZE;
		int row = (int) Y / CHIP_SIZE;
		if (row < 0) {
			row = 0;
		}
		if (row > MAP_WIDTH - 1) {
			row = MAP_WIDTH - 1;
		}
		if (column >= MAP_WIDTH || row >= MAP_HEIGHT || column < 0 || row < 0) {
			return 0;
		} else {
			return MapData[row, column];
		}
	}

	/// <summary>
	/// Checks the achievement conditions periodically, starts a banner for the first one that is
	/// met but not yet claimed, animates that banner over 260 calls, and then grants its media.
	/// </summary>
	public static void EveryTime() {
		int index;
		int slot;
		// The check runs when timemeterall is at least 300 and leaves remainder 29 mod 30, so
		// first at 329, then 359, and so on.
		if (timemeterall >= 300 && timemeterall % 30 == 29) {
			JsonEveryTime();
			// toroj records which conditions are currently met: dann thresholds, the number of
			// nonzero stageitem entries, and per-slot media counts.
			systemdata.toroj[1 - 1] = dann >= 5;
			systemdata.toroj[2 - 1] = dann >= 10;
			systemdata.toroj[3 - 1] = dann >= 17;
			systemdata.toroj[4 - 1] = dann >= 20;
			int clearedStages;
			clearedStages = 0;
			for (index = 0; index < MAX_STAGE; index++) {
				if (items.stageitem[index] != 0) {
					clearedStages = clearedStages + 1;
				}
			}
			systemdata.toroj[5 - 1] = clearedStages >= 5;
			systemdata.toroj[6 - 1] = clearedStages >= 11;
			systemdata.toroj[7 - 1] = items.media[1 - 1] >= 20;
			systemdata.toroj[8 - 1] = items.media[2 - 1] >= 20;
			systemdata.toroj[9 - 1] = items.media[3 - 1] >= 20;
			systemdata.toroj[10 - 1] = items.media[4 - 1] >= 20;
			systemdata.toroj[11 - 1] = items.media[5 - 1] >= 20;
			systemdata.toroj[12 - 1] = items.media[6 - 1] >= 15;
			systemdata.toroj[13 - 1] = items.media[7 - 1] >= 7;
			systemdata.toroj[14 - 1] = items.media[8 - 1] >= 5;
			// ToroOnFlag is set at the first match, so only the lowest unclaimed index starts a
			// banner. Other met conditions wait for a later check after this one is marked in
			// toro.
			for (index = 0; index < MAX_TORO; index++) {
				if (systemdata.toro[index] == 0 && systemdata.toroj[index] && ToroOnFlag == 0) {
					ToroOnFlag = 1;
					toroonnum = index;
					toroonmeter = 0;
				}
			}
		}
		// toroonmeter counts the calls. The sound plays at 2. The banner slides in at 12 pixels
		// per call, stops at baseX, slides back out from 210, and finishes at 260.
		if (ToroOnFlag == 1) {
			toroonmeter = toroonmeter + 1;
			if (toroonmeter == 2) {
				PlaySE(WTORO);
			}
			int baseX;
			baseX = ScreenWidth - 255;
			int baseY;
			baseY = 32;
			int nameOffsetX;
			nameOffsetX = 97;
			int slideOutStart;
			slideOutStart = 210;
			int finishTime;
			finishTime = 260;
			int slideSpeed;
			int rowOffsetY;
			rowOffsetY = 35;
			int rewardOffsetX;
			rewardOffsetX = 64;
			int firstMediaOffsetX;
			firstMediaOffsetX = 77;
			int mediaSpacing;
			mediaSpacing = 39;
			slideSpeed = 12;
			// On finishing, three media are granted according to torotype: slots 2–4 for type 1,
			// 4–6 for type 2, and 5–7 otherwise. Each grant also adds that slot's mediamega to
			// mega. Marking toro stops the same condition from starting again. SaveStage is called
			// only when WindowFlag is set.
			if (toroonmeter >= finishTime) {
				PlaySE(WMEDIA);
				if (systemdata.torotype[toroonnum] == 1) {
					items.media[2 - 1] = items.media[2 - 1] + 1;
					items.mega = items.mega + items.mediamega[2 - 1];
					items.media[3 - 1] = items.media[3 - 1] + 1;
					items.mega = items.mega + items.mediamega[3 - 1];
					items.media[4 - 1] = items.media[4 - 1] + 1;
					items.mega = items.mega + items.mediamega[4 - 1];
				} else if (systemdata.torotype[toroonnum] == 2) {
					items.media[4 - 1] = items.media[4 - 1] + 1;
					items.mega = items.mega + items.mediamega[4 - 1];
					items.media[5 - 1] = items.media[5 - 1] + 1;
					items.mega = items.mega + items.mediamega[5 - 1];
					items.media[6 - 1] = items.media[6 - 1] + 1;
					items.mega = items.mega + items.mediamega[6 - 1];
				} else {
					items.media[5 - 1] = items.media[5 - 1] + 1;
					items.mega = items.mega + items.mediamega[5 - 1];
					items.media[6 - 1] = items.media[6 - 1] + 1;
					items.mega = items.mega + items.mediamega[6 - 1];
					items.media[7 - 1] = items.media[7 - 1] + 1;
					items.mega = items.mega + items.mediamega[7 - 1];
				}
				systemdata.toro[toroonnum] = 1;
				ToroOnFlag = 0;
				toroonmeter = 0;
				if (WindowFlag != FALSE) {
					SaveStage();
				}
			}
			// win slots 160–165 are fixed, and each uses the same slide formula plus its own
			// offset. Example with ScreenWidth 640: baseX is 385. At toroonmeter 20, px = 810 -
			// 240 = 570. The clamp to 385 applies from 36, and at 230 px = 385 + 240 = 625. On the
			// finishing call toroonmeter has already been reset to 0, so the sprites are drawn
			// from ScreenWidth+170.
			slot = 160;
			win[slot].OnFlag = TRUE;
			win[slot].gr = GTOROALL;
			win[slot].animp = systemdata.torotype[toroonnum];
			win[slot].px = ScreenWidth + 170 - toroonmeter * slideSpeed;
			if (win[slot].px < baseX) {
				win[slot].px = baseX;
			}
			if (toroonmeter >= slideOutStart) {
				win[slot].px = baseX + (toroonmeter - slideOutStart) * slideSpeed;
			}
			win[slot].py = baseY;
			win[slot].DrawSprited();
			slot = 161;
			win[slot].OnFlag = TRUE;
			win[slot].gr = GTOROFONT;
			win[slot].animp = toroonnum;
			win[slot].px = ScreenWidth + 170 - toroonmeter * slideSpeed + nameOffsetX;
			if (win[slot].px < baseX + nameOffsetX) {
				win[slot].px = baseX + nameOffsetX;
			}
			if (toroonmeter >= slideOutStart) {
				win[slot].px = baseX + nameOffsetX + (toroonmeter - slideOutStart) * slideSpeed;
			}
			win[slot].py = baseY;
			win[slot].DrawSprited();
			slot = 162;
			win[slot].OnFlag = TRUE;
			win[slot].gr = GFONT;
			win[slot].animp = 15;
			win[slot].px = ScreenWidth + 170 - toroonmeter * slideSpeed + rewardOffsetX;
			if (win[slot].px < baseX + rewardOffsetX) {
				win[slot].px = baseX + rewardOffsetX;
			}
			if (toroonmeter >= slideOutStart) {
				win[slot].px = baseX + rewardOffsetX + (toroonmeter - slideOutStart) * slideSpeed;
			}
			win[slot].py = baseY + rowOffsetY;
			win[slot].DrawSprited();
			slot = 163;
			win[slot].OnFlag = TRUE;
			win[slot].gr = GMEDIA;
			// Each media icon's animp is chosen by torotype, matching the three media granted
			// above.
			if (systemdata.torotype[toroonnum] == 1) {
				win[slot].animp = 2;
			} else if (systemdata.torotype[toroonnum] == 2) {
				win[slot].animp = 6;
			} else {
				win[slot].animp = 8;
			}
			win[slot].px = ScreenWidth + 170 - toroonmeter * slideSpeed + rewardOffsetX + firstMediaOffsetX;
			if (win[slot].px < baseX + rewardOffsetX + firstMediaOffsetX) {
				win[slot].px = baseX + rewardOffsetX + firstMediaOffsetX;
			}
			if (toroonmeter >= slideOutStart) {
				win[slot].px = baseX + rewardOffsetX + firstMediaOffsetX + (toroonmeter - slideOutStart) * slideSpeed;
			}
			win[slot].py = baseY + rowOffsetY;
			win[slot].DrawSprited();
			slot = 164;
			win[slot].OnFlag = TRUE;
			win[slot].gr = GMEDIA;
			if (systemdata.torotype[toroonnum] == 1) {
				win[slot].animp = 4;
			} else if (systemdata.torotype[toroonnum] == 2) {
				win[slot].animp = 8;
			} else {
				win[slot].animp = 10;
			}
			win[slot].px = ScreenWidth + 170 - toroonmeter * slideSpeed + rewardOffsetX + firstMediaOffsetX + mediaSpacing;
			if (win[slot].px < baseX + rewardOffsetX + firstMediaOffsetX + mediaSpacing) {
				win[slot].px = baseX + rewardOffsetX + firstMediaOffsetX + mediaSpacing;
			}
			if (toroonmeter >= slideOutStart) {
				win[slot].px = baseX + rewardOffsetX + firstMediaOffsetX + mediaSpacing + (toroonmeter - slideOutStart) * slideSpeed;
			}
			win[slot].py = baseY + rowOffsetY;
			win[slot].DrawSprited();
			slot = 165;
			win[slot].OnFlag = TRUE;
			win[slot].gr = GMEDIA;
			if (systemdata.torotype[toroonnum] == 1) {
				win[slot].animp = 6;
			} else if (systemdata.torotype[toroonnum] == 2) {
				win[slot].animp = 10;
			} else {
				win[slot].animp = 12;
			}
			win[slot].px = ScreenWidth + 170 - toroonmeter * slideSpeed + rewardOffsetX + firstMediaOffsetX + mediaSpacing * 2;
			if (win[slot].px < baseX + rewardOffsetX + firstMediaOffsetX + mediaSpacing * 2) {
				win[slot].px = baseX + rewardOffsetX + firstMediaOffsetX + mediaSpacing * 2;
			}
			if (toroonmeter >= slideOutStart) {
				win[slot].px = baseX + rewardOffsetX + firstMediaOffsetX + mediaSpacing * 2 + (toroonmeter - slideOutStart) * slideSpeed;
			}
			win[slot].py = baseY + rowOffsetY;
			win[slot].DrawSprited();
		}
	}

}
