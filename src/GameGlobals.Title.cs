/*
 * Runs the title screen one step per call while WindowFlag is WTITLE, keeping its progress between
 * calls in the shared counters windowmeter, titlemeter and enddark and in TitleFlag. Each call
 * advances windowmeter and works out the black fade-in or the exit fade. When TitleFlag is set, it
 * draws a data or option panel over a dimmed layer, and when titlemeter holds its large marker
 * value it plays the panel close fade. Last it draws the background, the logos and five menu
 * icons, which drop into place as introMeter grows. Slots in win are picked by fixed index, so the
 * data and option panels reuse slots 133 to 147. Every tap needs enddark to be 0, so once the
 * start icon is tapped no other input is read until the exit fade hands over to FADEOUT.
 */
using UnityEngine;

public static partial class GameGlobals
{
	/// <summary>
	/// Returns nothing; its effects are the changes to the counters, the win slots and systemdata,
	/// plus the sounds and screens it starts. The intro, the panels and the exit fade each move on
	/// by one step per call, so the caller has to keep calling it.
	/// </summary>
	public static void DrawTitle()
	{
		// When another window flag is active the whole body is skipped, so windowmeter, titlemeter
		// and enddark stay frozen until the title flag is set again.
		if (WindowFlag == WTITLE)
		{
			// Read before the increment below, so introMeter is 10 less than windowmeter was on
			// entry. All logo and icon timings further down count from this value.
			int introMeter = windowmeter - 10;
			windowmeter++;
			// For the first six steps (windowmeter 1 to 6 after the increment), the exit counter
			// and the open panel are both cleared.
			if (windowmeter < 7)
			{
				enddark = 0;
				TitleFlag = 0;
			}
			// The start icon sets enddark to 1. From the next call on it grows by one here on
			// every call and drives the exit fade below.
			if (enddark > 0)
			{
				enddark++;
			}
			// Equality is checked, so the music starts on exactly one step unless windowmeter is
			// set back below 7 later.
			if (windowmeter == 7)
			{
				PlayBGM("bgm/bgm04", true);
			}
			// Intro fade-in: windowmeter 1 gives windark 240, and windowmeter 15 gives 16. From 16
			// on the product reaches 256, and one of the other two branches runs instead.
			if (256 - 16 * windowmeter > 0)
			{
				windark = 256 - 16 * windowmeter;
			}
			else if (enddark > 0)
			{
				// Example: enddark 2 gives windark 32. At enddark 16 the value reaches 256, which
				// passes the 255 test, so the title hands over to FADEOUT with WWORLDIN queued in
				// both WindowFlag2 and WindowFlag3.
				windark = enddark * 16;
				if (enddark * 16 >= 255)
				{
					WindowFlag = FADEOUT;
					windowmeter = ENDMETER + 14;
					WindowFlag3 = WWORLDIN;
					WindowFlag2 = WWORLDIN;
				}
			}
			else
			{
				windark = 0;
			}
			// On every call, thisnum and type are reset on every slot before any slot is set up,
			// so each slot used below starts out as the plain WIN type.
			for (int i = 0; i < MAX_WIN; i++)
			{
				win[i].thisnum = i;
				win[i].type = WIN;
			}
			// Slot 29 is the full-screen fade layer. Its alpha is always written, but it is drawn
			// only while windark is above 0.
			int idx = 29;
			win[idx].OnFlag = TRUE;
			win[idx].gr = GBLACK;
			win[idx].animp = 0;
			win[idx].px = 427f;
			win[idx].py = 240f;
			rendererwin[idx].color = new Color(1f, 1f, 1f, windark / 255f);
			if (windark > 0)
			{
				win[idx].DrawSprited();
			}
			// Panel layer: it runs only while TitleFlag holds a panel, and titlemeter counts the
			// panel's steps from the 0 that the opening icon writes.
			if (TitleFlag != 0)
			{
				titlemeter++;
				idx = 51;
				win[idx].OnFlag = TRUE;
				win[idx].gr = GBLACK;
				win[idx].animp = 0;
				win[idx].px = ScreenWidth / 2;
				win[idx].py = 240f;
				// The dimming layer fades in by 1/32 per step and stops at 0.7: titlemeter 22
				// gives 0.6875, and 23 would give 0.71875, which is capped to 0.7.
				if (titlemeter / 32f < 0.7f)
				{
					rendererwin[idx].color = new Color(1f, 1f, 1f, titlemeter / 32f);
				}
				else
				{
					rendererwin[idx].color = new Color(1f, 1f, 1f, 0.7f);
				}
				win[idx].DrawSprited();
				// Data panel: a header, a grid of 14 entries, and a column of totals on the left.
				if (TitleFlag == TITLEDATA)
				{
					// Every item in this panel uses the same slide: px starts at 1000 plus 100
					// times its stagger count, drops by 20 per titlemeter step, and is clamped at
					// its resting column. Items further down the list therefore start further
					// right and land later.
					int headerX = ScreenWidth / 2 + 215;
					int headerY = 20;
					int toroX = ScreenWidth / 2 + 52;
					int toroY = 77;
					int toroFontOffset = 98;
					int toroColumnOffset = 198;
					int toroRowHeight = 62;
					int slideSpeed = 20;
					int slideStagger = 100;
					idx = 133;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GFONT;
					win[idx].animp = 1;
					win[idx].px = 1000 - titlemeter * slideSpeed;
					if (win[idx].px < headerX)
					{
						win[idx].px = headerX;
					}
					win[idx].py = headerY;
					win[idx].DrawSprited();
					// Entry i of the grid uses slot 134+i for its image and slot 94+i for its
					// label. Even entries sit at toroX and odd entries 198 further right. Rows are
					// i/2, 62 apart, and the stagger count is i+1.
					idx = 134;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROALL;
					// When toro[i] is 0, the image uses frame 0 and the label uses frame 14.
					// Otherwise the image frame comes from torotype[i] and the label frame is i.
					if (systemdata.toro[0] == 0)
					{
						win[idx].animp = 0;
					}
					else
					{
						win[idx].animp = systemdata.torotype[0];
					}
					// Entry 0 starts 1100 and entry 1 starts 1398 (1000 + 200 + 198), so each
					// entry enters 100 px behind the one before.
					win[idx].px = 1000 + slideStagger * 1 - titlemeter * slideSpeed;
					if (win[idx].px < toroX)
					{
						win[idx].px = toroX;
					}
					win[idx].py = toroY;
					win[idx].DrawSprited();
					idx = 94;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROFONT;
					if (systemdata.toro[0] == 0)
					{
						win[idx].animp = 14;
					}
					else
					{
						win[idx].animp = 0;
					}
					// Labels are kept 98 to the right of their image, both while sliding and once
					// clamped.
					win[idx].px = 1000 + slideStagger * 1 - titlemeter * slideSpeed + toroFontOffset;
					if (win[idx].px < toroX + toroFontOffset)
					{
						win[idx].px = toroX + toroFontOffset;
					}
					win[idx].py = toroY;
					win[idx].DrawSprited();
					idx = 135;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROALL;
					if (systemdata.toro[1] == 0)
					{
						win[idx].animp = 0;
					}
					else
					{
						win[idx].animp = systemdata.torotype[1];
					}
					win[idx].px = 1000 + slideStagger * 2 + toroColumnOffset - titlemeter * slideSpeed;
					if (win[idx].px < toroX + toroColumnOffset)
					{
						win[idx].px = toroX + toroColumnOffset;
					}
					win[idx].py = toroY;
					win[idx].DrawSprited();
					idx = 95;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROFONT;
					if (systemdata.toro[1] == 0)
					{
						win[idx].animp = 14;
					}
					else
					{
						win[idx].animp = 1;
					}
					win[idx].px = 1000 + slideStagger * 2 + toroColumnOffset - titlemeter * slideSpeed + toroFontOffset;
					if (win[idx].px < toroX + toroColumnOffset + toroFontOffset)
					{
						win[idx].px = toroX + toroColumnOffset + toroFontOffset;
					}
					win[idx].py = toroY;
					win[idx].DrawSprited();
					// Entry 2 opens the second row: py adds one toroRowHeight (62), and px goes
					// back to the left column, starting 300 past the base.
					idx = 136;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROALL;
					if (systemdata.toro[2] == 0)
					{
						win[idx].animp = 0;
					}
					else
					{
						win[idx].animp = systemdata.torotype[2];
					}
					win[idx].px = 1000 + slideStagger * 3 - titlemeter * slideSpeed;
					if (win[idx].px < toroX)
					{
						win[idx].px = toroX;
					}
					win[idx].py = toroY + toroRowHeight;
					win[idx].DrawSprited();
					idx = 96;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROFONT;
					if (systemdata.toro[2] == 0)
					{
						win[idx].animp = 14;
					}
					else
					{
						win[idx].animp = 2;
					}
					win[idx].px = 1000 + slideStagger * 3 - titlemeter * slideSpeed + toroFontOffset;
					if (win[idx].px < toroX + toroFontOffset)
					{
						win[idx].px = toroX + toroFontOffset;
					}
					win[idx].py = toroY + toroRowHeight;
					win[idx].DrawSprited();
					idx = 137;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROALL;
					if (systemdata.toro[3] == 0)
					{
						win[idx].animp = 0;
					}
					else
					{
						win[idx].animp = systemdata.torotype[3];
					}
					win[idx].px = 1000 + slideStagger * 4 + toroColumnOffset - titlemeter * slideSpeed;
					if (win[idx].px < toroX + toroColumnOffset)
					{
						win[idx].px = toroX + toroColumnOffset;
					}
					win[idx].py = toroY + toroRowHeight;
					win[idx].DrawSprited();
					idx = 97;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROFONT;
					if (systemdata.toro[3] == 0)
					{
						win[idx].animp = 14;
					}
					else
					{
						win[idx].animp = 3;
					}
					win[idx].px = 1000 + slideStagger * 4 + toroColumnOffset - titlemeter * slideSpeed + toroFontOffset;
					if (win[idx].px < toroX + toroColumnOffset + toroFontOffset)
					{
						win[idx].px = toroX + toroColumnOffset + toroFontOffset;
					}
					win[idx].py = toroY + toroRowHeight;
					win[idx].DrawSprited();
					idx = 138;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROALL;
					if (systemdata.toro[4] == 0)
					{
						win[idx].animp = 0;
					}
					else
					{
						win[idx].animp = systemdata.torotype[4];
					}
					win[idx].px = 1000 + slideStagger * 5 - titlemeter * slideSpeed;
					if (win[idx].px < toroX)
					{
						win[idx].px = toroX;
					}
					win[idx].py = toroY + toroRowHeight * 2;
					win[idx].DrawSprited();
					idx = 98;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROFONT;
					if (systemdata.toro[4] == 0)
					{
						win[idx].animp = 14;
					}
					else
					{
						win[idx].animp = 4;
					}
					win[idx].px = 1000 + slideStagger * 5 - titlemeter * slideSpeed + toroFontOffset;
					if (win[idx].px < toroX + toroFontOffset)
					{
						win[idx].px = toroX + toroFontOffset;
					}
					win[idx].py = toroY + toroRowHeight * 2;
					win[idx].DrawSprited();
					idx = 139;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROALL;
					if (systemdata.toro[5] == 0)
					{
						win[idx].animp = 0;
					}
					else
					{
						win[idx].animp = systemdata.torotype[5];
					}
					win[idx].px = 1000 + slideStagger * 6 + toroColumnOffset - titlemeter * slideSpeed;
					if (win[idx].px < toroX + toroColumnOffset)
					{
						win[idx].px = toroX + toroColumnOffset;
					}
					win[idx].py = toroY + toroRowHeight * 2;
					win[idx].DrawSprited();
					idx = 99;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROFONT;
					if (systemdata.toro[5] == 0)
					{
						win[idx].animp = 14;
					}
					else
					{
						win[idx].animp = 5;
					}
					win[idx].px = 1000 + slideStagger * 6 + toroColumnOffset - titlemeter * slideSpeed + toroFontOffset;
					if (win[idx].px < toroX + toroColumnOffset + toroFontOffset)
					{
						win[idx].px = toroX + toroColumnOffset + toroFontOffset;
					}
					win[idx].py = toroY + toroRowHeight * 2;
					win[idx].DrawSprited();
					idx = 140;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROALL;
					if (systemdata.toro[6] == 0)
					{
						win[idx].animp = 0;
					}
					else
					{
						win[idx].animp = systemdata.torotype[6];
					}
					win[idx].px = 1000 + slideStagger * 7 - titlemeter * slideSpeed;
					if (win[idx].px < toroX)
					{
						win[idx].px = toroX;
					}
					win[idx].py = toroY + toroRowHeight * 3;
					win[idx].DrawSprited();
					idx = 100;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROFONT;
					if (systemdata.toro[6] == 0)
					{
						win[idx].animp = 14;
					}
					else
					{
						win[idx].animp = 6;
					}
					win[idx].px = 1000 + slideStagger * 7 - titlemeter * slideSpeed + toroFontOffset;
					if (win[idx].px < toroX + toroFontOffset)
					{
						win[idx].px = toroX + toroFontOffset;
					}
					win[idx].py = toroY + toroRowHeight * 3;
					win[idx].DrawSprited();
					idx = 141;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROALL;
					if (systemdata.toro[7] == 0)
					{
						win[idx].animp = 0;
					}
					else
					{
						win[idx].animp = systemdata.torotype[7];
					}
					win[idx].px = 1000 + slideStagger * 8 + toroColumnOffset - titlemeter * slideSpeed;
					if (win[idx].px < toroX + toroColumnOffset)
					{
						win[idx].px = toroX + toroColumnOffset;
					}
					win[idx].py = toroY + toroRowHeight * 3;
					win[idx].DrawSprited();
					idx = 101;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROFONT;
					if (systemdata.toro[7] == 0)
					{
						win[idx].animp = 14;
					}
					else
					{
						win[idx].animp = 7;
					}
					win[idx].px = 1000 + slideStagger * 8 + toroColumnOffset - titlemeter * slideSpeed + toroFontOffset;
					if (win[idx].px < toroX + toroColumnOffset + toroFontOffset)
					{
						win[idx].px = toroX + toroColumnOffset + toroFontOffset;
					}
					win[idx].py = toroY + toroRowHeight * 3;
					win[idx].DrawSprited();
					idx = 142;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROALL;
					if (systemdata.toro[8] == 0)
					{
						win[idx].animp = 0;
					}
					else
					{
						win[idx].animp = systemdata.torotype[8];
					}
					win[idx].px = 1000 + slideStagger * 9 - titlemeter * slideSpeed;
					if (win[idx].px < toroX)
					{
						win[idx].px = toroX;
					}
					win[idx].py = toroY + toroRowHeight * 4;
					win[idx].DrawSprited();
					idx = 102;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROFONT;
					if (systemdata.toro[8] == 0)
					{
						win[idx].animp = 14;
					}
					else
					{
						win[idx].animp = 8;
					}
					win[idx].px = 1000 + slideStagger * 9 - titlemeter * slideSpeed + toroFontOffset;
					if (win[idx].px < toroX + toroFontOffset)
					{
						win[idx].px = toroX + toroFontOffset;
					}
					win[idx].py = toroY + toroRowHeight * 4;
					win[idx].DrawSprited();
					idx = 143;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROALL;
					if (systemdata.toro[9] == 0)
					{
						win[idx].animp = 0;
					}
					else
					{
						win[idx].animp = systemdata.torotype[9];
					}
					win[idx].px = 1000 + slideStagger * 10 + toroColumnOffset - titlemeter * slideSpeed;
					if (win[idx].px < toroX + toroColumnOffset)
					{
						win[idx].px = toroX + toroColumnOffset;
					}
					win[idx].py = toroY + toroRowHeight * 4;
					win[idx].DrawSprited();
					idx = 103;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROFONT;
					if (systemdata.toro[9] == 0)
					{
						win[idx].animp = 14;
					}
					else
					{
						win[idx].animp = 9;
					}
					win[idx].px = 1000 + slideStagger * 10 + toroColumnOffset - titlemeter * slideSpeed + toroFontOffset;
					if (win[idx].px < toroX + toroColumnOffset + toroFontOffset)
					{
						win[idx].px = toroX + toroColumnOffset + toroFontOffset;
					}
					win[idx].py = toroY + toroRowHeight * 4;
					win[idx].DrawSprited();
					idx = 144;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROALL;
					if (systemdata.toro[10] == 0)
					{
						win[idx].animp = 0;
					}
					else
					{
						win[idx].animp = systemdata.torotype[10];
					}
					win[idx].px = 1000 + slideStagger * 11 - titlemeter * slideSpeed;
					if (win[idx].px < toroX)
					{
						win[idx].px = toroX;
					}
					win[idx].py = toroY + toroRowHeight * 5;
					win[idx].DrawSprited();
					idx = 104;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROFONT;
					if (systemdata.toro[10] == 0)
					{
						win[idx].animp = 14;
					}
					else
					{
						win[idx].animp = 10;
					}
					win[idx].px = 1000 + slideStagger * 11 - titlemeter * slideSpeed + toroFontOffset;
					if (win[idx].px < toroX + toroFontOffset)
					{
						win[idx].px = toroX + toroFontOffset;
					}
					win[idx].py = toroY + toroRowHeight * 5;
					win[idx].DrawSprited();
					idx = 145;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROALL;
					if (systemdata.toro[11] == 0)
					{
						win[idx].animp = 0;
					}
					else
					{
						win[idx].animp = systemdata.torotype[11];
					}
					win[idx].px = 1000 + slideStagger * 12 + toroColumnOffset - titlemeter * slideSpeed;
					if (win[idx].px < toroX + toroColumnOffset)
					{
						win[idx].px = toroX + toroColumnOffset;
					}
					win[idx].py = toroY + toroRowHeight * 5;
					win[idx].DrawSprited();
					idx = 105;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROFONT;
					if (systemdata.toro[11] == 0)
					{
						win[idx].animp = 14;
					}
					else
					{
						win[idx].animp = 11;
					}
					win[idx].px = 1000 + slideStagger * 12 + toroColumnOffset - titlemeter * slideSpeed + toroFontOffset;
					if (win[idx].px < toroX + toroColumnOffset + toroFontOffset)
					{
						win[idx].px = toroX + toroColumnOffset + toroFontOffset;
					}
					win[idx].py = toroY + toroRowHeight * 5;
					win[idx].DrawSprited();
					// Entries 12 and 13 make the seventh and last row, at toroY + 372. They start
					// furthest out, at 2300 and 2598.
					idx = 146;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROALL;
					if (systemdata.toro[12] == 0)
					{
						win[idx].animp = 0;
					}
					else
					{
						win[idx].animp = systemdata.torotype[12];
					}
					win[idx].px = 1000 + slideStagger * 13 - titlemeter * slideSpeed;
					if (win[idx].px < toroX)
					{
						win[idx].px = toroX;
					}
					win[idx].py = toroY + toroRowHeight * 6;
					win[idx].DrawSprited();
					idx = 106;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROFONT;
					if (systemdata.toro[12] == 0)
					{
						win[idx].animp = 14;
					}
					else
					{
						win[idx].animp = 12;
					}
					win[idx].px = 1000 + slideStagger * 13 - titlemeter * slideSpeed + toroFontOffset;
					if (win[idx].px < toroX + toroFontOffset)
					{
						win[idx].px = toroX + toroFontOffset;
					}
					win[idx].py = toroY + toroRowHeight * 6;
					win[idx].DrawSprited();
					idx = 147;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROALL;
					if (systemdata.toro[13] == 0)
					{
						win[idx].animp = 0;
					}
					else
					{
						win[idx].animp = systemdata.torotype[13];
					}
					win[idx].px = 1000 + slideStagger * 14 + toroColumnOffset - titlemeter * slideSpeed;
					if (win[idx].px < toroX + toroColumnOffset)
					{
						win[idx].px = toroX + toroColumnOffset;
					}
					win[idx].py = toroY + toroRowHeight * 6;
					win[idx].DrawSprited();
					idx = 107;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GTOROFONT;
					if (systemdata.toro[13] == 0)
					{
						win[idx].animp = 14;
					}
					else
					{
						win[idx].animp = 13;
					}
					win[idx].px = 1000 + slideStagger * 14 + toroColumnOffset - titlemeter * slideSpeed + toroFontOffset;
					if (win[idx].px < toroX + toroColumnOffset + toroFontOffset)
					{
						win[idx].px = toroX + toroColumnOffset + toroFontOffset;
					}
					win[idx].py = toroY + toroRowHeight * 6;
					win[idx].DrawSprited();
					// The totals column uses the same slide but with -300 added to its start, so
					// its first row begins at 700 and lands before the grid.
					int statsX = 58;
					int statsY = 30;
					int scoreLabelOffset = 184;
					int statsSlideOffset = -300;
					int statsRowHeight = 50;
					int medalRowHeight = 57;
					int medalX = 110;
					int medalColumnOffset = 140;
					int medalNumberOffset = 83;
					idx = 108;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GFONT;
					win[idx].animp = 13;
					win[idx].px = 1000 + slideStagger * 0 + statsSlideOffset - titlemeter * slideSpeed;
					if (win[idx].px < statsX)
					{
						win[idx].px = statsX;
					}
					win[idx].py = statsY;
					win[idx].DrawSprited();
					idx = 109;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GFONT;
					win[idx].animp = 0;
					win[idx].px = 1000 + slideStagger * 0 + statsSlideOffset + scoreLabelOffset - titlemeter * slideSpeed;
					if (win[idx].px < statsX + scoreLabelOffset)
					{
						win[idx].px = statsX + scoreLabelOffset;
					}
					win[idx].py = statsY;
					win[idx].DrawSprited();
					// Setscoreall refreshes scoreall before it is read. The digits are placed from
					// the label's px after clamping, so they slide together with the label.
					Setscoreall();
					drawNumber(scoreall, (int)win[idx].px + 80, (int)win[idx].py, 110, 4);
					idx = 114;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GFONT;
					win[idx].animp = 2;
					win[idx].px = 1000 + slideStagger * 1 + statsSlideOffset - titlemeter * slideSpeed;
					if (win[idx].px < statsX + 15)
					{
						win[idx].px = statsX + 15;
					}
					win[idx].py = statsY + statsRowHeight;
					win[idx].DrawSprited();
					// The death count is drawn 249 to the right of its label, on the second totals
					// row, at statsY + 50.
					drawNumber(systemdata.dead, (int)win[idx].px + 249, (int)win[idx].py, 115, 4);
					idx = 119;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GFONT;
					win[idx].animp = 14;
					win[idx].px = 1000 + slideStagger * 2 + statsSlideOffset - titlemeter * slideSpeed;
					if (win[idx].px < statsX + 10)
					{
						win[idx].px = statsX + 10;
					}
					win[idx].py = statsY + statsRowHeight * 2;
					win[idx].DrawSprited();
					// Eight counts from items.media[0..7] are drawn in two columns, 140 apart.
					// They use frames 0, 2, ..., 14, and each count sits 83 to the right of its
					// icon. The first pair shares the row of label 119 (statsY + 100), and each
					// following pair is 57 lower.
					idx = 52;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GMEDIA;
					win[idx].animp = 0;
					win[idx].px = 1000 + slideStagger * 3 + statsSlideOffset + medalX - titlemeter * slideSpeed;
					if (win[idx].px < statsX + medalX)
					{
						win[idx].px = statsX + medalX;
					}
					win[idx].py = statsY + statsRowHeight * 2;
					win[idx].DrawSprited();
					drawNumber(items.media[0], (int)win[idx].px + medalNumberOffset, (int)win[idx].py, 60, 4);
					idx = 53;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GMEDIA;
					win[idx].animp = 2;
					win[idx].px = 1000 + slideStagger * 3 + statsSlideOffset + medalX + medalColumnOffset - titlemeter * slideSpeed;
					if (win[idx].px < statsX + medalX + medalColumnOffset)
					{
						win[idx].px = statsX + medalX + medalColumnOffset;
					}
					win[idx].py = statsY + statsRowHeight * 2;
					win[idx].DrawSprited();
					drawNumber(items.media[1], (int)win[idx].px + medalNumberOffset, (int)win[idx].py, 64, 4);
					idx = 54;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GMEDIA;
					win[idx].animp = 4;
					win[idx].px = 1000 + slideStagger * 4 + statsSlideOffset + medalX - titlemeter * slideSpeed;
					if (win[idx].px < statsX + medalX)
					{
						win[idx].px = statsX + medalX;
					}
					win[idx].py = statsY + statsRowHeight * 2 + medalRowHeight * 1;
					win[idx].DrawSprited();
					drawNumber(items.media[2], (int)win[idx].px + medalNumberOffset, (int)win[idx].py, 68, 4);
					idx = 55;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GMEDIA;
					win[idx].animp = 6;
					win[idx].px = 1000 + slideStagger * 4 + statsSlideOffset + medalX + medalColumnOffset - titlemeter * slideSpeed;
					if (win[idx].px < statsX + medalX + medalColumnOffset)
					{
						win[idx].px = statsX + medalX + medalColumnOffset;
					}
					win[idx].py = statsY + statsRowHeight * 2 + medalRowHeight * 1;
					win[idx].DrawSprited();
					drawNumber(items.media[3], (int)win[idx].px + medalNumberOffset, (int)win[idx].py, 72, 4);
					idx = 56;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GMEDIA;
					win[idx].animp = 8;
					win[idx].px = 1000 + slideStagger * 4 + statsSlideOffset + medalX - titlemeter * slideSpeed;
					if (win[idx].px < statsX + medalX)
					{
						win[idx].px = statsX + medalX;
					}
					win[idx].py = statsY + statsRowHeight * 2 + medalRowHeight * 2;
					win[idx].DrawSprited();
					drawNumber(items.media[4], (int)win[idx].px + medalNumberOffset, (int)win[idx].py, 76, 4);
					idx = 57;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GMEDIA;
					win[idx].animp = 10;
					win[idx].px = 1000 + slideStagger * 4 + statsSlideOffset + medalX + medalColumnOffset - titlemeter * slideSpeed;
					if (win[idx].px < statsX + medalX + medalColumnOffset)
					{
						win[idx].px = statsX + medalX + medalColumnOffset;
					}
					win[idx].py = statsY + statsRowHeight * 2 + medalRowHeight * 2;
					win[idx].DrawSprited();
					drawNumber(items.media[5], (int)win[idx].px + medalNumberOffset, (int)win[idx].py, 80, 4);
					idx = 58;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GMEDIA;
					win[idx].animp = 12;
					win[idx].px = 1000 + slideStagger * 5 + statsSlideOffset + medalX - titlemeter * slideSpeed;
					if (win[idx].px < statsX + medalX)
					{
						win[idx].px = statsX + medalX;
					}
					win[idx].py = statsY + statsRowHeight * 2 + medalRowHeight * 3;
					win[idx].DrawSprited();
					drawNumber(items.media[6], (int)win[idx].px + medalNumberOffset, (int)win[idx].py, 84, 4);
					idx = 59;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GMEDIA;
					win[idx].animp = 14;
					win[idx].px = 1000 + slideStagger * 5 + statsSlideOffset + medalX + medalColumnOffset - titlemeter * slideSpeed;
					if (win[idx].px < statsX + medalX + medalColumnOffset)
					{
						win[idx].px = statsX + medalX + medalColumnOffset;
					}
					win[idx].py = statsY + statsRowHeight * 2 + medalRowHeight * 3;
					win[idx].DrawSprited();
					drawNumber(items.media[7], (int)win[idx].px + medalNumberOffset, (int)win[idx].py, 88, 4);
				}
				// Option panel: three level bars, each with a minus button, a plus button and a
				// knob, then three button-style choices and their labels.
				if (TitleFlag == TITLEOPTION)
				{
					int pmTapWidth = 74;
					int pmTapHeight = 74;
					int barX = ScreenWidth / 2 + 180;
					int minusX = barX - 192;
					int plusX = barX + 192;
					int barY = 66;
					int barRowHeight = 105;
					int labelOffsetY = -40;
					int buttonLabelOffsetY = -70;
					int buttonX = ScreenWidth / 2 + 100;
					int buttonY = 410;
					int buttonSpacing = 130;
					// Knob positions run from barX - 150 at level 0 to barX + 150 at level 10, 30
					// px per level. Level 5, for example, sits right at barX.
					int voiceKnobX = barX - 150 + systemdata.voicevol * 30;
					int seKnobX = barX - 150 + systemdata.sevol * 30;
					int bgmKnobX = barX - 150 + systemdata.bgmvol * 30;
					int optionSlideSpeed = 20;
					idx = 133;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GBAR;
					win[idx].animp = 0;
					// The three bar rows start at 1000, 1200 and 1400 and lose 20 per step, so the
					// rows land one after another, each 10 steps behind the row above.
					win[idx].px = 1000 - titlemeter * optionSlideSpeed;
					if (win[idx].px < barX)
					{
						win[idx].px = barX;
					}
					win[idx].py = barY;
					win[idx].DrawSprited();
					idx = 134;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GBAR;
					win[idx].animp = 0;
					win[idx].px = 1200 - titlemeter * optionSlideSpeed;
					if (win[idx].px < barX)
					{
						win[idx].px = barX;
					}
					win[idx].py = barY + barRowHeight;
					win[idx].DrawSprited();
					idx = 135;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GBAR;
					win[idx].animp = 0;
					win[idx].px = 1400 - titlemeter * optionSlideSpeed;
					if (win[idx].px < barX)
					{
						win[idx].px = barX;
					}
					win[idx].py = barY + barRowHeight * 2;
					win[idx].DrawSprited();
					idx = 136;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GPM;
					win[idx].animp = 0;
					win[idx].px = 1000 - titlemeter * optionSlideSpeed - 192;
					if (win[idx].px < minusX)
					{
						win[idx].px = minusX;
					}
					win[idx].py = barY;
					// ReadTouchInput changes the level and clamps it to 0..10. TapInput only swaps
					// in the pressed frame: 1 for a minus button, 3 for a plus button. These
					// buttons react even before they have finished sliding in.
					if (enddark == 0 && ReadTouchInput(win[idx], pmTapWidth, pmTapHeight) > 0)
					{
						systemdata.voicevol--;
						if (systemdata.voicevol < 0)
						{
							systemdata.voicevol = 0;
						}
						// A voice level change calls JumpVoice, and a sound effect level change
						// plays WKETTEI, so the new level is heard straight away.
						JumpVoice();
					}
					if (enddark == 0 && TapInput(win[idx], pmTapWidth, pmTapHeight) > 0)
					{
						win[idx].animp = 1;
					}
					win[idx].DrawSprited();
					idx = 137;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GPM;
					win[idx].animp = 2;
					win[idx].px = 1000 - titlemeter * optionSlideSpeed + 192;
					if (win[idx].px < plusX)
					{
						win[idx].px = plusX;
					}
					win[idx].py = barY;
					if (enddark == 0 && ReadTouchInput(win[idx], pmTapWidth, pmTapHeight) > 0)
					{
						systemdata.voicevol++;
						if (systemdata.voicevol > 10)
						{
							systemdata.voicevol = 10;
						}
						JumpVoice();
					}
					if (enddark == 0 && TapInput(win[idx], pmTapWidth, pmTapHeight) > 0)
					{
						win[idx].animp = 3;
					}
					win[idx].DrawSprited();
					idx = 138;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GPM;
					win[idx].animp = 0;
					win[idx].px = 1200 - titlemeter * optionSlideSpeed - 192;
					if (win[idx].px < minusX)
					{
						win[idx].px = minusX;
					}
					win[idx].py = barY + barRowHeight;
					if (enddark == 0 && ReadTouchInput(win[idx], pmTapWidth, pmTapHeight) > 0)
					{
						systemdata.sevol--;
						if (systemdata.sevol < 0)
						{
							systemdata.sevol = 0;
						}
						PlaySE(WKETTEI);
					}
					if (enddark == 0 && TapInput(win[idx], pmTapWidth, pmTapHeight) > 0)
					{
						win[idx].animp = 1;
					}
					win[idx].DrawSprited();
					idx = 139;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GPM;
					win[idx].animp = 2;
					win[idx].px = 1200 - titlemeter * optionSlideSpeed + 192;
					if (win[idx].px < plusX)
					{
						win[idx].px = plusX;
					}
					win[idx].py = barY + barRowHeight;
					if (enddark == 0 && ReadTouchInput(win[idx], pmTapWidth, pmTapHeight) > 0)
					{
						systemdata.sevol++;
						if (systemdata.sevol > 10)
						{
							systemdata.sevol = 10;
						}
						PlaySE(WKETTEI);
					}
					if (enddark == 0 && TapInput(win[idx], pmTapWidth, pmTapHeight) > 0)
					{
						win[idx].animp = 3;
					}
					win[idx].DrawSprited();
					idx = 140;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GPM;
					win[idx].animp = 0;
					win[idx].px = 1400 - titlemeter * optionSlideSpeed - 192;
					if (win[idx].px < minusX)
					{
						win[idx].px = minusX;
					}
					win[idx].py = barY + barRowHeight * 2;
					if (enddark == 0 && ReadTouchInput(win[idx], pmTapWidth, pmTapHeight) > 0)
					{
						systemdata.bgmvol--;
						if (systemdata.bgmvol < 0)
						{
							systemdata.bgmvol = 0;
						}
						// Music volume is set directly as level / 20, so level 10 gives 0.5 and
						// level 4 gives 0.2.
						BGMsource.volume = systemdata.bgmvol / 20f;
					}
					if (enddark == 0 && TapInput(win[idx], pmTapWidth, pmTapHeight) > 0)
					{
						win[idx].animp = 1;
					}
					win[idx].DrawSprited();
					idx = 141;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GPM;
					win[idx].animp = 2;
					win[idx].px = 1400 - titlemeter * optionSlideSpeed + 192;
					if (win[idx].px < plusX)
					{
						win[idx].px = plusX;
					}
					win[idx].py = barY + barRowHeight * 2;
					if (enddark == 0 && ReadTouchInput(win[idx], pmTapWidth, pmTapHeight) > 0)
					{
						systemdata.bgmvol++;
						if (systemdata.bgmvol > 10)
						{
							systemdata.bgmvol = 10;
						}
						BGMsource.volume = systemdata.bgmvol / 20f;
					}
					if (enddark == 0 && TapInput(win[idx], pmTapWidth, pmTapHeight) > 0)
					{
						win[idx].animp = 3;
					}
					win[idx].DrawSprited();
					idx = 142;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GBARP;
					win[idx].animp = 0;
					win[idx].px = 1000 - titlemeter * optionSlideSpeed;
					if (win[idx].px < voiceKnobX)
					{
						win[idx].px = voiceKnobX;
					}
					win[idx].py = barY;
					win[idx].DrawSprited();
					idx = 143;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GBARP;
					win[idx].animp = 0;
					win[idx].px = 1200 - titlemeter * optionSlideSpeed;
					if (win[idx].px < seKnobX)
					{
						win[idx].px = seKnobX;
					}
					win[idx].py = barY + barRowHeight;
					win[idx].DrawSprited();
					idx = 144;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GBARP;
					win[idx].animp = 0;
					win[idx].px = 1400 - titlemeter * optionSlideSpeed;
					if (win[idx].px < bgmKnobX)
					{
						win[idx].px = bgmKnobX;
					}
					win[idx].py = barY + barRowHeight * 2;
					win[idx].DrawSprited();
					idx = 145;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GBUTTONM;
					win[idx].animp = 0;
					// The three choice buttons start at 1600 and are 130 apart, so they land last
					// in this panel.
					win[idx].px = 1600 - titlemeter * optionSlideSpeed;
					if (win[idx].px < buttonX)
					{
						win[idx].px = buttonX;
					}
					win[idx].py = buttonY;
					// The chosen button blinks. Within each 30-step cycle of titlemeter it shows
					// frame 5 on steps 0 to 4 and 10 to 14, which is two short flashes per cycle.
					if (systemdata.button == 0 && (titlemeter % 30 < 5 || (titlemeter % 30 >= 10 && titlemeter % 30 < 15)))
					{
						win[idx].animp = 5;
					}
					// Each choice button has its own square tap area (106, 122 and 138 px), and
					// tapping one sets systemdata.button to 0, 1 or 2.
					if (enddark == 0 && ReadTouchInput(win[idx], 106, 106) > 0)
					{
						systemdata.button = 0;
						PlaySE(WKETTEI);
					}
					win[idx].DrawSprited();
					idx = 146;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GBUTTONN;
					win[idx].animp = 0;
					win[idx].px = 1600 - titlemeter * optionSlideSpeed + buttonSpacing;
					if (win[idx].px < buttonX + buttonSpacing)
					{
						win[idx].px = buttonX + buttonSpacing;
					}
					win[idx].py = buttonY;
					if (systemdata.button == 1 && (titlemeter % 30 < 5 || (titlemeter % 30 >= 10 && titlemeter % 30 < 15)))
					{
						win[idx].animp = 5;
					}
					if (enddark == 0 && ReadTouchInput(win[idx], 122, 122) > 0)
					{
						systemdata.button = 1;
						PlaySE(WKETTEI);
					}
					win[idx].DrawSprited();
					idx = 147;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GBUTTON;
					win[idx].animp = 0;
					win[idx].px = 1600 - titlemeter * optionSlideSpeed + buttonSpacing * 2;
					if (win[idx].px < buttonX + buttonSpacing * 2)
					{
						win[idx].px = buttonX + buttonSpacing * 2;
					}
					win[idx].py = buttonY;
					if (systemdata.button == 2 && (titlemeter % 30 < 5 || (titlemeter % 30 >= 10 && titlemeter % 30 < 15)))
					{
						win[idx].animp = 5;
					}
					if (enddark == 0 && ReadTouchInput(win[idx], 138, 138) > 0)
					{
						systemdata.button = 2;
						PlaySE(WKETTEI);
					}
					win[idx].DrawSprited();
					// The three bar labels sit 40 above their bars and slide from the same start
					// as their bar. The fourth label sits 70 above the middle choice button.
					idx = 148;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GFONT;
					win[idx].animp = 8;
					win[idx].px = 1000 - titlemeter * optionSlideSpeed;
					if (win[idx].px < barX)
					{
						win[idx].px = barX;
					}
					win[idx].py = barY + labelOffsetY;
					win[idx].DrawSprited();
					idx = 150;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GFONT;
					win[idx].animp = 9;
					win[idx].px = 1200 - titlemeter * optionSlideSpeed;
					if (win[idx].px < barX)
					{
						win[idx].px = barX;
					}
					win[idx].py = barY + barRowHeight + labelOffsetY;
					win[idx].DrawSprited();
					idx = 151;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GFONT;
					win[idx].animp = 10;
					win[idx].px = 1400 - titlemeter * optionSlideSpeed;
					if (win[idx].px < barX)
					{
						win[idx].px = barX;
					}
					win[idx].py = barY + barRowHeight * 2 + labelOffsetY;
					win[idx].DrawSprited();
					idx = 152;
					win[idx].OnFlag = TRUE;
					win[idx].gr = GFONT;
					win[idx].animp = 11;
					win[idx].px = 1600 - titlemeter * optionSlideSpeed + buttonSpacing;
					if (win[idx].px < buttonX + buttonSpacing)
					{
						win[idx].px = buttonX + buttonSpacing;
					}
					win[idx].py = buttonY + buttonLabelOffsetY;
					win[idx].DrawSprited();
				}
				// Back button, shared by both panels. It rises from py 550 by 8 per step and is
				// clamped at 280 when titlemeter reaches 34 (550 - 272 = 278). Only after that
				// does it read taps.
				int backX = 70;
				int backY = 280;
				idx = 132;
				win[idx].OnFlag = TRUE;
				win[idx].gr = GCICO;
				win[idx].animp = 8;
				win[idx].px = backX;
				win[idx].py = 550 - titlemeter * 8;
				if (win[idx].py < backY)
				{
					win[idx].py = backY;
					int backTapWidth = 96;
					int backTapHeight = 96;
					if (enddark == 0 && ReadTouchInput(win[idx], backTapWidth, backTapHeight) > 0)
					{
						// The huge titlemeter value closes the panel and starts the close fade
						// below. The four option settings are written to PlayerPrefs only here,
						// whichever panel is open.
						titlemeter = 10000000;
						TitleFlag = 0;
						PlaySE(WKETTEI);
						PlayerPrefs.SetInt("voicevol", systemdata.voicevol);
						PlayerPrefs.SetInt("sevol", systemdata.sevol);
						PlayerPrefs.SetInt("bgmvol", systemdata.bgmvol);
						PlayerPrefs.SetInt("button", systemdata.button);
					}
				}
				win[idx].DrawSprited();
			}
			// Close fade: it counts past the marker and fades the dimming layer from 0.7. One step
			// past gives 0.66875. At 23 steps past, 0.7 - 0.71875 drops below 0, so titlemeter
			// returns to 0 and this block stops running.
			if (titlemeter >= 10000000)
			{
				titlemeter++;
				idx = 131;
				win[idx].OnFlag = TRUE;
				win[idx].gr = GBLACK;
				win[idx].animp = 0;
				win[idx].px = ScreenWidth / 2;
				win[idx].py = 240f;
				if (0.7f - (titlemeter - 10000000) / 32f > 0f)
				{
					rendererwin[idx].color = new Color(1f, 1f, 1f, 0.7f - (titlemeter - 10000000) / 32f);
				}
				else
				{
					titlemeter = 0;
				}
				win[idx].DrawSprited();
			}
			// The background is drawn on every call at a fixed spot that depends only on
			// ScreenWidth and WorldWidth.
			idx = 0;
			win[idx].OnFlag = TRUE;
			win[idx].gr = GTHAIK;
			win[idx].animp = 0;
			win[idx].px = ScreenWidth / 2 + (WorldWidth - ScreenWidth) / 6;
			win[idx].py = 240f;
			win[idx].DrawSprited();
			// At intro step 100, scoreall is refreshed and tv is assigned. Step 177 passes tv to
			// PlayVoice, and the start tap passes tv + 10.
			if (introMeter == 100)
			{
				Setscoreall();
				if (scoreall > 0)
				{
					tv = rand(10) + 1;
					tv = 1;
				}
				else
				{
					tv = 1;
				}
			}
			// Equality is checked, so the title voice, ShowKoukoku and ShowAd each run on one step
			// only.
			if (introMeter == 177)
			{
				PlayVoice(VTITLE, tv);
				ShowKoukoku();
				ShowAd();
			}
			// The title slides from 2760 by 24 per step and stops at ScreenWidth - 240. py bobs
			// within 3 px of 130 as the cosine of introMeter / 20 changes.
			int titleX = ScreenWidth - 240;
			idx = 11;
			win[idx].OnFlag = TRUE;
			win[idx].gr = GTITLE;
			win[idx].animp = 0;
			win[idx].px = 2760 - introMeter * 24;
			if (win[idx].px < titleX)
			{
				win[idx].px = titleX;
			}
			win[idx].py = 130f + 3f * Mathf.Cos(introMeter / 20f);
			win[idx].DrawSprited();
			// py follows a parabola: introMeter 0 gives 960, and 40 gives the turning value 160.
			// It then grows back and is clamped to 230 from step 52 on (144 / 2 + 160 = 232). The
			// clamp is ignored until step 40.
			int uniwinY = 230;
			idx = 15;
			win[idx].OnFlag = TRUE;
			win[idx].gr = GUNIWIN1;
			win[idx].animp = 0;
			win[idx].px = 160f;
			win[idx].py = Mathf.Pow(introMeter - 40, 2f) / 2f + uniwinY - 70f;
			if (introMeter > 40 && win[idx].py > uniwinY)
			{
				win[idx].py = uniwinY;
			}
			win[idx].DrawSprited();
			// Same parabola, centred on step 150: py is 190 there and is clamped to 260 from step
			// 162 on (144 / 2 + 190 = 262).
			int logoY = 260;
			idx = 16;
			win[idx].OnFlag = TRUE;
			win[idx].gr = GUNITYLOGO;
			win[idx].animp = 0;
			win[idx].px = ScreenWidth / 2 - 90;
			win[idx].py = Mathf.Pow(introMeter - 150, 2f) / 2f + logoY - 70f;
			if (introMeter > 150 && win[idx].py > logoY)
			{
				win[idx].py = logoY;
			}
			win[idx].DrawSprited();
			// Same shape again, centred on step 160: py is 180 there and is clamped to 250 from
			// step 172 on.
			int logoTextY = 250;
			idx = 17;
			win[idx].OnFlag = TRUE;
			win[idx].gr = GUNITYLOGO;
			win[idx].animp = 1;
			win[idx].px = ScreenWidth / 2 - 10;
			win[idx].py = Mathf.Pow(introMeter - 160, 2f) / 2f + logoTextY - 70f;
			if (introMeter > 160 && win[idx].py > logoTextY)
			{
				win[idx].py = logoTextY;
			}
			win[idx].DrawSprited();
			// Each icon's py is 850 + (510 + 40k - 4 * introMeter) * 2, where k is its order. It
			// drops 8 per step, and each later icon starts 80 lower. The start icon (k = 0)
			// reaches 300 at step 197, and ranking (k = 2) reaches 415 at step 202.
			int upperRowY = 300;
			int iconSlideBase = 510;
			int iconStagger = 40;
			int upperRowX = ScreenWidth / 2 + 140;
			int lowerRowY = 415;
			int lowerRowX = ScreenWidth / 2 + 50;
			int iconSpacing = 60;
			idx = 12;
			win[idx].OnFlag = TRUE;
			win[idx].gr = GCICO;
			win[idx].animp = 0;
			win[idx].px = upperRowX + iconSpacing * FxScale;
			win[idx].py = 850 + (iconSlideBase - introMeter * 4) * 2;
			if (win[idx].py < upperRowY)
			{
				win[idx].py = upperRowY;
				int startTapWidth = 96;
				int startTapHeight = 96;
				// Start is accepted only after the icon has landed, only with enddark at 0, and
				// only with no panel open. It plays the title voice with tv + 10, calls DelK, and
				// sets enddark to 1, which blocks all later taps and starts the exit fade.
				if (enddark == 0 && ReadTouchInput(win[idx], startTapWidth, startTapHeight) > 0 && TitleFlag == 0)
				{
					PlayVoice(VTITLE, tv + 10);
					PlaySE(WKETTEI);
					DelK();
					enddark++;
				}
			}
			win[idx].DrawSprited();
			idx = 21;
			win[idx].OnFlag = TRUE;
			win[idx].gr = GCICO;
			win[idx].animp = 10;
			// The option icon has k = 1 and lands at 300 on step 207. Its px is upperRowX + 180 *
			// FxScale.
			win[idx].px = upperRowX + iconSpacing * 3 * FxScale;
			win[idx].py = 850 + (iconSlideBase + iconStagger - introMeter * 4) * 2;
			if (win[idx].py < upperRowY)
			{
				win[idx].py = upperRowY;
				int optionTapWidth = 96;
				int optionTapHeight = 96;
				if (enddark == 0 && ReadTouchInput(win[idx], optionTapWidth, optionTapHeight) > 0 && TitleFlag == 0)
				{
					PlaySE(WKETTEI);
					// Setting titlemeter to 0 replays the panel's slide-in from the start, and it
					// also ends a close fade that is still running.
					TitleFlag = TITLEOPTION;
					titlemeter = 0;
				}
			}
			win[idx].DrawSprited();
			idx = 22;
			win[idx].OnFlag = TRUE;
			win[idx].gr = GCICO;
			win[idx].animp = 1;
			win[idx].px = lowerRowX + iconSpacing * 1 * FxScale;
			// The ranking icon opens nothing in this method. ShowRanking is called and TitleFlag
			// is left at 0.
			win[idx].py = 850 + (iconSlideBase + iconStagger * 2 - introMeter * 4) * 2;
			if (win[idx].py < lowerRowY)
			{
				win[idx].py = lowerRowY;
				int rankingTapWidth = 96;
				int rankingTapHeight = 96;
				if (enddark == 0 && ReadTouchInput(win[idx], rankingTapWidth, rankingTapHeight) > 0 && TitleFlag == 0)
				{
					PlaySE(WKETTEI);
					ShowRanking();
				}
			}
			win[idx].DrawSprited();
			idx = 13;
			win[idx].OnFlag = TRUE;
			win[idx].gr = GCICO;
			win[idx].animp = 9;
			win[idx].px = lowerRowX + iconSpacing * 3 * FxScale;
			// The data icon has k = 3 and lands at 415 on step 212. Tapping it opens the data
			// panel the same way the option icon opens its panel.
			win[idx].py = 850 + (iconSlideBase + iconStagger * 3 - introMeter * 4) * 2;
			if (win[idx].py < lowerRowY)
			{
				win[idx].py = lowerRowY;
				int dataTapWidth = 96;
				int dataTapHeight = 96;
				if (enddark == 0 && ReadTouchInput(win[idx], dataTapWidth, dataTapHeight) > 0 && TitleFlag == 0)
				{
					PlaySE(WKETTEI);
					TitleFlag = TITLEDATA;
					titlemeter = 0;
				}
			}
			win[idx].DrawSprited();
			idx = 14;
			win[idx].OnFlag = TRUE;
			win[idx].gr = GCICO;
			win[idx].animp = 2;
			win[idx].px = lowerRowX + iconSpacing * 5 * FxScale;
			// The last icon has k = 4 and lands on step 222. Like ranking, it only calls ShowWall.
			win[idx].py = 850 + (iconSlideBase + iconStagger * 4 - introMeter * 4) * 2;
			if (win[idx].py < lowerRowY)
			{
				win[idx].py = lowerRowY;
				int wallTapWidth = 96;
				int wallTapHeight = 96;
				if (enddark == 0 && ReadTouchInput(win[idx], wallTapWidth, wallTapHeight) > 0 && TitleFlag == 0)
				{
					PlaySE(WKETTEI);
					ShowWall();
				}
			}
			win[idx].DrawSprited();
		}
	}
}
