public static partial class GameGlobals{

	/// <summary>
	/// Advances the end-of-stage window by one step per call, using the winc frame counter to fire
	/// sounds, voices and flags at fixed frame numbers for either a cleared or a failed stage.
	/// </summary>
	public static void FixOverWindow(){
		// While a tally row is counting, the coin sound repeats every 4th frame.
		int wf = 4;

		if (GameGlobals.WindowFlag == GameGlobals.FADEOUT) {
			// Runs on every fade-out call, so each window slot is re-tagged with its own index and
			// the WIN type before any timing logic.
			for (int i = 0; i < MAX_WIN; i++) {
				GameGlobals.win [i].thisnum = i;
				GameGlobals.win [i].type = WIN;
			}
			// windowmeter * 16 >= 256 means windowmeter is at least 16, so the result steps run
			// only while windowmeter is in [16, ENDMETER + 16).
			if (GameGlobals.windowmeter * 16 >= 256 && GameGlobals.windowmeter < ENDMETER + 16) {
				// The first frame seeds winc at 30 on a clear and at 0 otherwise. Later frames add
				// one, so the clear path reaches 31 and the dead path reaches 1 on the next call.
				if (GameGlobals.windowmeter == 16) {
					if (GameGlobals.WindowFlag2 == GameGlobals.WCLEAR) {
						GameGlobals.winc = 30;
						if (PerfectFlag > 0) {
							GameGlobals.PerfectWhiteFlag = 1;
						}
					} else {
						winc = 0;
					}
				} else {
					GameGlobals.winc++;
				}
				// Any result other than a clear drops both perfect flags, so neither carries into
				// a failed stage.
				if (GameGlobals.WindowFlag2 != GameGlobals.WCLEAR) {
					GameGlobals.PerfectFlag = 0;
					GameGlobals.PerfectWhiteFlag = 0;
				}
				if (GameGlobals.WindowFlag2 == GameGlobals.WCLEAR) {
					if (GameGlobals.winc == 31) {
						GameGlobals.DelMono ();
					}
					bool reviewStage = false;
					// Only stages 4, 34 and 54 that have not been cleared before count as review
					// stages. They set ReviewFlag at frame 140 and skip the ShowK call at frame
					// 70.
					if(worldstage[presentstage].ClearFlag==0){if (GameGlobals.presentstage == 4 || GameGlobals.presentstage == 34 || GameGlobals.presentstage == 54) {
							reviewStage = true;
							if (GameGlobals.winc == 140) {
								GameGlobals.ReviewFlag = true;
							}
					}}
					if (!reviewStage && GameGlobals.winc == 70) {
						GameGlobals.ShowK ();
					}
					if (GameGlobals.winc == 73) {
						GameGlobals.GoalFlag = FALSE;
						GameGlobals.ClearVoice ();
					}
					int x = (int)((GameGlobals.ScreenWidth - fx43) * 0.8f);
					int y = -50;
					int yd = 42;
					int yo = 25;
					int ya = 30;
					if (GameGlobals.PerfectFlag == 0) {
						int x1 = x;
						int y1 = -20 + y;
						int o = -30;
						int u = 0;
						int ano = GameGlobals.stagescore.coina;
					
						// Each row counts up as total * (winc - 100 - o) / 20, clamped to [0,
						// total]. For this row o is -30, so counting starts at frame 130 and
						// finishes at 150. For example, 10 coins at frame 140 gives 10 * 10 / 20 =
						// 5.
						int ano2 = GameGlobals.stagescore.coina * (GameGlobals.winc - 100 - o) / 20;
						if (ano2 < 0)
							ano2 = 0;
						else if (ano2 > GameGlobals.stagescore.coina)
							ano2 = GameGlobals.stagescore.coina;
					
						ano = GameGlobals.stagescore.coinatenn;
						ano2 = GameGlobals.stagescore.coinatenn * (GameGlobals.winc - 100 - o) / 20;
						if (ano2 < 0)
							ano2 = 0;
						else if (ano2 > GameGlobals.stagescore.coinatenn)
							ano2 = GameGlobals.stagescore.coinatenn;
						// The sound plays only while the shown count is strictly between 0 and the
						// row total, so it stops once the row is full.
						if (ano2 > 0 && ano2 < GameGlobals.stagescore.coinatenn && GameGlobals.winc % wf == 0) {
							PlaySE (WCOIN1);
						}
					}
					// The coin and apple rows run only when PerfectFlag is 0. The damage and total
					// rows below always run.
					if (GameGlobals.PerfectFlag == 0) {
						int x1 = x;
						int y1 = -20 + yd * 1 + y;
						// Each row's start is offset by yo (25) per row, so the rows start at
						// frames 155, 180, 205 and 230 in turn.
						int o = -30 + yo * 1;
						int u = 10;
						int ano = GameGlobals.stagescore.coinb;
				
						int ano2 = GameGlobals.stagescore.coinb * (GameGlobals.winc - 100 - o) / 20;
						if (ano2 < 0)
							ano2 = 0;
						else if (ano2 > GameGlobals.stagescore.coinb)
							ano2 = GameGlobals.stagescore.coinb;
					
						ano = GameGlobals.stagescore.coinbtenn;
						ano2 = GameGlobals.stagescore.coinbtenn * (GameGlobals.winc - 100 - o) / 20;
						if (ano2 < 0)
							ano2 = 0;
						else if (ano2 > GameGlobals.stagescore.coinbtenn)
							ano2 = GameGlobals.stagescore.coinbtenn;
						if (ano2 > 0 && ano2 < GameGlobals.stagescore.coinbtenn && GameGlobals.winc % wf == 0) {
							PlaySE (WCOIN1);
						}
					}
					if (GameGlobals.PerfectFlag == 0) {
						int x1 = x;
						int y1 = -20 + yd * 2 + y;
						int o = -30 + yo * 2;
						int u = 20;
						int ano = GameGlobals.stagescore.apple;
					
						int ano2 = GameGlobals.stagescore.apple * (GameGlobals.winc - 100 - o) / 20;
						if (ano2 < 0)
							ano2 = 0;
						else if (ano2 > GameGlobals.stagescore.apple)
							ano2 = GameGlobals.stagescore.apple;
					
						ano = GameGlobals.stagescore.appletenn;
						ano2 = GameGlobals.stagescore.appletenn * (GameGlobals.winc - 100 - o) / 20;
						if (ano2 < 0)
							ano2 = 0;
						else if (ano2 > GameGlobals.stagescore.appletenn)
							ano2 = GameGlobals.stagescore.appletenn;
						if (ano2 > 0 && ano2 < GameGlobals.stagescore.appletenn && GameGlobals.winc % wf == 0) {
							PlaySE (WCOIN1);
						}
					}
					{
						int x1 = x;
						int y1 = -20 + yd * 3 + y;
						int o = -30 + yo * 3;
						int u = 80;
						int ano = GameGlobals.stagescore.damage;
					
						int ano2 = GameGlobals.stagescore.damage * (GameGlobals.winc - 100 - o) / 20;
						if (ano2 < 0)
							ano2 = 0;
						else if (ano2 > GameGlobals.stagescore.damage)
							ano2 = GameGlobals.stagescore.damage;
					
						// The damage sound fires once, on the frame this row starts (frame 205),
						// and only if some damage was taken.
						if (GameGlobals.winc - 100 - o == 0 && GameGlobals.stagescore.damage > 0) {
							PlaySE (WDAMAGE);
						}
					}
					{
						int x1 = 5 + x;
						int y1 = -20 + yd * 4 + y;
						int o = -30 + yo * 4;
						int u = 30;
						int ano = GameGlobals.stagescore.tenn;
					
						// The total divides by 50 instead of 20, so it counts over 50 frames, from
						// frame 230 to 280.
						int ano2 = GameGlobals.stagescore.tenn * (GameGlobals.winc - 100 - o) / 50;
						if (ano2 < 0)
							ano2 = 0;
						else if (ano2 > GameGlobals.stagescore.tenn)
							ano2 = GameGlobals.stagescore.tenn;
						if (ano2 > 0 && ano2 < GameGlobals.stagescore.tenn && GameGlobals.winc % wf == 0) {
							PlaySE (WCOIN1);
						}
						// When this run beats the stored stage score and the result is not
						// perfect, a second coin sound marks it at frame 524.
						if (worldstage [presentstage].score < stagescore.tenn) {
							if (GameGlobals.PerfectFlag == 0) {
								if (GameGlobals.winc == 204 + 320) {
									PlaySE (WCOIN2);

								}
							}
						}

					}
					var dd = 0.0f;
					int ot = 90;

					{
						int x1 = 5 + x;
						int y1 = 166 + y + 105;
						int o = 144 + ot;
						int u = 67;
						int opp = 70;
						int ou = 30;
					
						// ot shifts this check to frame 225, and the meter sound needs scoresa
						// above 0.
						if (GameGlobals.winc == 135 + ot && scoresa > 0) {
							PlaySE (WMETERUP);
						}
					}
				}
				// This is a local that resets to 0 on every call, so it only holds a rolled value
				// during the frame-1 call.
				int rolledGrade = 0;
				if (GameGlobals.WindowFlag2 == GameGlobals.WDEAD) {
					if (GameGlobals.winc == 1) {
						GameGlobals.DelMono ();
					}
					if (GameGlobals.winc == 1) {
						// The if-chain maps rolls 0 to 7 onto the grades 0, 1, 2, 3, 0, 1, 2, 3.
						// Any other roll leaves the grade at 0.
						GameGlobals.DeathRoll = rand (8);

						rolledGrade = 0;
						if (GameGlobals.DeathRoll == 0) {
							rolledGrade = 0;
						}
						if (GameGlobals.DeathRoll == 1) {
							rolledGrade = 1;
						}
						if (GameGlobals.DeathRoll == 2) {
							rolledGrade = 2;
						}
						if (GameGlobals.DeathRoll == 3) {
							rolledGrade = 3;
						}
						if (GameGlobals.DeathRoll == 4) {
							rolledGrade = 0;
						}
						if (GameGlobals.DeathRoll == 5) {
							rolledGrade = 1;
						}
						if (GameGlobals.DeathRoll == 6) {
							rolledGrade = 2;
						}
						if (GameGlobals.DeathRoll == 7) {
							rolledGrade = 3;
						}
					}
					if (GameGlobals.winc == 60) {
						GameGlobals.ShowK ();
					}
					if (GameGlobals.winc == 70) {
						GameGlobals.GameoverVoice ();
						// The dead counter rises once per death, because winc equals 70 on only
						// one frame.
						GameGlobals.systemdata.dead++;
						// This regrades at winc 70, after DeathGrade was set on frame 1, so it
						// writes the stored grade itself.
						if (GameGlobals.jikimeter == 0) {
							// With jikimeter at 0, rolls 0 and 2 force the grade to 0 and roll 1
							// forces it to 1. For example, roll 2 gives grade 2 on frame 1, then 0
							// here. Rolls 3 and up keep their frame-1 grade.
							if (GameGlobals.DeathRoll == 0) {
								GameGlobals.DeathGrade = 0;
							}
							if (GameGlobals.DeathRoll == 1) {
								GameGlobals.DeathGrade = 1;
							}
							if (GameGlobals.DeathRoll == 2) {
								GameGlobals.DeathGrade = 0;
							}

						}
					}
					// The stored grade must be written inside the frame-1 check. Outside it, the
					// reset local would write 0 on every later frame.
					if (GameGlobals.winc == 1) {
						GameGlobals.DeathGrade = rolledGrade;
					}
					int ad = 310;
					int ae = 55;
					int af = 103;
				}
			}
		}
	}
}
