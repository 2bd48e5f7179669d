/*
 * Sets the shared static game state in GameGlobals to starting values, then replaces much of it
 * with what Unity's PlayerPrefs has stored, and finally fills fixed tables for world-map bosses,
 * stages, sprite sizes and collision boxes before setting up player 0. Everything happens in one
 * pass, and several steps depend on earlier ones. The weapon flags must be set before they serve
 * as load fallbacks. Saved scores must be loaded before the index 55/70 adjustment. Sprite sizes
 * must be recorded before boxes are derived from them. items.lifeup must be loaded before the
 * player's maximum HP is computed.
 */
using System;
using UnityEngine;

public static partial class GameGlobals
{
    /// <summary>
    /// Must run before any code reads the maps, items or tables it fills. Calling it again
    /// reallocates the toro, media, stageitem, shopitem and buki arrays and reloads them from
    /// PlayerPrefs, so in-memory values that were never saved are replaced by the stored ones.
    /// </summary>
    public static void InitData()
    {
        // Map limits as world coordinates. The left limit sits 1000 units before the origin, the
        // top is 0, and the bottom equals the screen height.
        Mapl = -1000f;
        Mapr = 111000f;
        Mapu = 0f;
        Mapd = SCREEN_HEIGHT;
        // The @ prefix lets the name file be used as an identifier even where file is a contextual
        // keyword.
        @file = 0;
        // Resources.Load returns null when no Material named FX exists under a Resources folder,
        // so materialadd would then be null for every later user.
        materialadd = Resources.Load<Material>("FX");
        // Three parallel arrays of MAX_TORO entries, indexed the same way. Only toro is loaded
        // from storage further down; torotype is filled from code and toroj stays false here.
        systemdata.toro = new int[MAX_TORO];
        systemdata.toroj = new bool[MAX_TORO];
        systemdata.torotype = new int[MAX_TORO];
        for (var i = 0; i < MAX_TORO; i++)
        {
            systemdata.toro[i] = 0;
            systemdata.torotype[i] = 0;
            systemdata.toroj[i] = false;
        }
        // Fixed types for entries 0 to 13. MAX_TORO must be at least 14 or these writes throw
        // IndexOutOfRangeException, and any entries past 13 keep the 0 from the loop above.
        systemdata.torotype[0] = 1;
        systemdata.torotype[1] = 2;
        systemdata.torotype[2] = 3;
        systemdata.torotype[3] = 3;
        systemdata.torotype[4] = 2;
        systemdata.torotype[5] = 3;
        systemdata.torotype[6] = 1;
        systemdata.torotype[7] = 1;
        systemdata.torotype[8] = 2;
        systemdata.torotype[9] = 2;
        systemdata.torotype[10] = 2;
        systemdata.torotype[11] = 3;
        systemdata.torotype[12] = 3;
        systemdata.torotype[13] = 3;
        // In-memory defaults. The PlayerPrefs reads below pass the same numbers as their
        // fallbacks, so a fresh install ends with these values either way.
        systemdata.dead = 0;
        systemdata.voicevol = 10;
        systemdata.sevol = 8;
        systemdata.bgmvol = 8;
        systemdata.button = 2;
        // Both media arrays have eight slots, matching the fixed bound of 8 used in the loops that
        // fill them.
        items.media = new int[8];
        items.mediamega = new int[8];
        items.stageitem = new int[MAX_STAGE];
        for (var j = 0; j < MAX_STAGE; j++)
        {
            items.stageitem[j] = 0;
        }
        items.shopitem = new int[MAX_SHOP_ITEM];
        for (var k = 0; k < MAX_SHOP_ITEM; k++)
        {
            items.shopitem[k] = 0;
        }
        // Nine weapon slots with only slot 0 starting true. The load loop passes this starting
        // value as its default, so these assignments must come before that loop.
        items.buki = new bool[9];
        for (var l = 0; l < 9; l++)
        {
            items.buki[l] = false;
        }
        items.buki[0] = true;
        for (var m = 0; m < 8; m++)
        {
            items.media[m] = 0;
        }
        // Per-slot constants, set in code on every run and never read from or written to
        // PlayerPrefs.
        items.mediamega[0] = 1;
        items.mediamega[1] = 122;
        items.mediamega[2] = 650;
        items.mediamega[3] = 4482;
        items.mediamega[4] = 23842;
        items.mediamega[5] = 122070;
        items.mediamega[6] = 953674;
        items.mediamega[7] = 3814697;
        // These six counters are zeroed here and then replaced by their stored values further
        // down, reading 0 again when a key is absent.
        items.ukann = 0;
        items.lifeup = 0;
        items.mega = 0;
        items.nowday = 0;
        items.dayly = 0;
        items.weekly = 0;

        // One key string is rebuilt for each read. Most keys are a fixed prefix plus an index; for
        // example, slot 3 of downpoint is read from "downpoint3".
        String key;
        for (var n = 0; n < MAX_TORO; n++)
        {
            key = "toro" + n;
            // A toro entry that was never saved reads as 0, the same as the value it was just
            // given.
            systemdata.toro[n] = PlayerPrefs.GetInt(key, 0);
        }
        // downpoint and dpname are read as a pair for each slot, so both arrays must hold at least
        // MAX_DOWNPOINT entries. A missing name comes back as a single space, not an empty string.
        for (var slot = 0; slot < MAX_DOWNPOINT; slot++)
        {
            key = "downpoint" + slot;
            downpoint[slot] = PlayerPrefs.GetInt(key, 0);
            key = "dpname" + slot;
            dpname[slot] = PlayerPrefs.GetString(key, " ");
        }
        // Single stored values. Each fallback equals the default the field would otherwise hold,
        // for example 10 for voicevol and 2 for button.
        key = "yourdownpoint";
        yourdownpoint = PlayerPrefs.GetInt(key, 0);
        key = "dppointer";
        dppointer = PlayerPrefs.GetInt(key, 0);
        key = "dead";
        systemdata.dead = PlayerPrefs.GetInt(key, 0);
        key = "voicevol";
        systemdata.voicevol = PlayerPrefs.GetInt(key, 10);
        key = "sevol";
        systemdata.sevol = PlayerPrefs.GetInt(key, 8);
        key = "bgmvol";
        systemdata.bgmvol = PlayerPrefs.GetInt(key, 8);
        key = "button";
        systemdata.button = PlayerPrefs.GetInt(key, 2);
        // Reads a score and a clear flag for 100 entries indexed world*10+stage, so worldstage
        // needs at least 100 slots. The score key is the bare index and the flag key adds a "c"
        // prefix: world 5, stage 5 is index 55, read from "55" and "c55".
        for (var world = 0; world < 10; world++)
        {
            for (var stage = 0; stage < 10; stage++)
            {
                key = string.Empty + (world * 10 + stage);
                // GetInt without a default returns 0, so a stage that was never saved starts with
                // score 0 and ClearFlag 0.
                worldstage[world * 10 + stage].score = PlayerPrefs.GetInt(key);
                key = "c" + (world * 10 + stage);
                worldstage[world * 10 + stage].ClearFlag = PlayerPrefs.GetInt(key);
            }
        }
        for (var mediaIndex = 0; mediaIndex < 8; mediaIndex++)
        {
            key = "media" + mediaIndex;
            // The media, stageitem and shopitem loops read without a default, so a missing key
            // gives 0.
            items.media[mediaIndex] = PlayerPrefs.GetInt(key);
        }
        for (var stageIndex = 0; stageIndex < MAX_STAGE; stageIndex++)
        {
            key = "stageitem" + stageIndex;
            items.stageitem[stageIndex] = PlayerPrefs.GetInt(key);
        }
        for (var shopIndex = 0; shopIndex < MAX_SHOP_ITEM; shopIndex++)
        {
            key = "shopitem" + shopIndex;
            items.shopitem[shopIndex] = PlayerPrefs.GetInt(key);
        }
        for (var weapon = 0; weapon < 9; weapon++)
        {
            key = "buki" + weapon;
            var owned = PlayerPrefs.GetInt(key, items.buki[weapon] ? 1 : 0);
            // Only a stored 1 counts as owned, and any other stored value gives false. A missing
            // key keeps the default set earlier, so weapon 0 stays owned.
            if (owned == 1)
            {
                items.buki[weapon] = true;
            }
            else
            {
                items.buki[weapon] = false;
            }
        }
        // Read without defaults, so each absent key gives 0. lifeup is used at the end of this
        // method to size player 0's maximum HP, so it must be loaded first.
        key = "ukann";
        items.ukann = PlayerPrefs.GetInt(key);
        key = "lifeup";
        items.lifeup = PlayerPrefs.GetInt(key);
        key = "mega";
        items.mega = PlayerPrefs.GetInt(key);
        key = "nowday";
        items.nowday = PlayerPrefs.GetInt(key);
        key = "dayly";
        items.dayly = PlayerPrefs.GetInt(key);
        key = "weekly";
        items.weekly = PlayerPrefs.GetInt(key);
        // 0x37 is index 55 (world 5, stage 5). If the stored score at 70 is higher, it moves to
        // 55, index 55 is marked cleared, 70 is zeroed, and the results are written back. Example:
        // scores 55=1200 and 70=1500 become 55=1500 with ClearFlag 1, and 70=0. If 70 is not
        // higher, nothing is written.
        if (worldstage[0x37].score < worldstage[70].score)
        {
            worldstage[0x37].score = worldstage[70].score;
            worldstage[70].score = 0;
            // Only the score keys of 55 and 70 and the clear flag of 55 are written in this block.
            // The stored "c70" is left as it was, although the assignments after this block clear
            // it in memory on every run.
            worldstage[70].ClearFlag = 0;
            key = string.Empty + 0x37;
            PlayerPrefs.SetInt(key, worldstage[0x37].score);
            key = string.Empty + 70;
            PlayerPrefs.SetInt(key, worldstage[70].score);
            worldstage[0x37].ClearFlag = 1;
            key = "c" + 0x37;
            PlayerPrefs.SetInt(key, worldstage[0x37].ClearFlag);
        }
        // Runs whether or not the block above moved anything, so in memory index 70 always starts
        // a session with score 0 and not cleared, whatever PlayerPrefs holds for it.
        worldstage[70].score = 0;
        worldstage[70].ClearFlag = 0;
        // Fixed table of 23 entries, indices 0 to 0x16, so dnh must have at least 23 slots. It is
        // set in code on every run. Hex and decimal literals are mixed: 0x44c is 1100, 0xe10 is
        // 3600 and 0x1388 is 5000.
        dnh[0] = 0;
        dnh[1] = 100;
        dnh[2] = 200;
        dnh[3] = 300;
        dnh[4] = 400;
        dnh[5] = 500;
        dnh[6] = 700;
        dnh[7] = 900;
        dnh[8] = 0x44c;
        dnh[9] = 0x514;
        dnh[10] = 0x5dc;
        dnh[11] = 0x6a4;
        dnh[12] = 0x76c;
        dnh[13] = 0x834;
        dnh[14] = 0x8fc;
        dnh[15] = 0x9c4;
        dnh[0x10] = 0xa8c;
        dnh[0x11] = 0xbb8;
        dnh[0x12] = 0xc80;
        dnh[0x13] = 0xd48;
        dnh[20] = 0xe10;
        dnh[0x15] = 9000;
        dnh[0x16] = 0x1388;
        // SetWorldBoss receives an index, x, y and three more integers. x is the screen centre
        // plus an offset scaled by WideFxScale and truncated to int, while y is unscaled. Example:
        // ScreenWidth 1280 and WideFxScale 1.5 give 640 - 360 = 280. standanim is assigned after
        // each call, so it is the value that holds once SetWorldBoss returns.
        SetWorldBoss(0, (int)(ScreenWidth / 2 - 240f * WideFxScale), 130, 1, 0, 0);
        worldboss[0].standanim = 15;
        SetWorldBoss(1, (int)(ScreenWidth / 2 - 80f * WideFxScale), 140, 2, 0, 0);
        worldboss[1].standanim = 9;
        SetWorldBoss(2, (int)(ScreenWidth / 2 + 80f * WideFxScale), 160, 3, 700, 0);
        worldboss[2].standanim = 13;
        SetWorldBoss(3, (int)(ScreenWidth / 2 + 240f * WideFxScale), 180, 4, 0x44c, 300);
        worldboss[3].standanim = 9;
        SetWorldBoss(4, (int)(ScreenWidth / 2 - 230f * WideFxScale), 280, 5, 0x640, 0x4b0);
        worldboss[4].standanim = 14;
        SetWorldBoss(5, (int)(ScreenWidth / 2 - 70f * WideFxScale), 280, 6, 0x9c4, 0x7d0);
        worldboss[5].standanim = 9;
        SetWorldBoss(6, (int)(ScreenWidth / 2 + 90f * WideFxScale), 340, 7, 0xbb8, 0x9c4);
        worldboss[6].standanim = 8;
        SetWorldBoss(7, (int)(ScreenWidth / 2 + 255f * WideFxScale), 370, 7, 0xe10, 0xc1c);
        worldboss[7].standanim = 14;
        SetWorldBoss(8, (int)(ScreenWidth / 2 + 250f * WideFxScale), 270, 7, 0xfa0, 0xdac);
        worldboss[8].standanim = 8;
        // SetWorldStage receives an index, x, y and three more integers. Positions repeat in a
        // cycle of five: (80,160), (290,170), (500,180), (280,310), (490,320). The indices passed
        // here are 0 to 64, 70 to 74, 80 to 84 and 90 to 97; any other worldstage entry keeps
        // whatever this method leaves in it.
        SetWorldStage(0, 80, 160, 1, 0, 0);
        SetWorldStage(1, 290, 170, 2, 0, 0);
        SetWorldStage(2, 500, 180, 2, 0, 0);
        SetWorldStage(3, 280, 310, 3, 200, 100);
        SetWorldStage(4, 490, 320, 3, 300, 200);
        SetWorldStage(5, 80, 160, 5, 0x960, 0x7d0);
        SetWorldStage(6, 290, 170, 2, 0, 0);
        SetWorldStage(7, 500, 180, 2, 0, 0);
        SetWorldStage(8, 280, 310, 3, 0, 0);
        SetWorldStage(9, 490, 320, 3, 400, 300);
        SetWorldStage(10, 80, 160, 3, 400, 300);
        SetWorldStage(11, 290, 170, 3, 500, 400);
        SetWorldStage(12, 500, 180, 3, 600, 500);
        SetWorldStage(13, 280, 310, 4, 800, 600);
        SetWorldStage(14, 490, 320, 4, 900, 700);
        SetWorldStage(15, 80, 160, 6, 0xaf0, 0x9c4);
        SetWorldStage(16, 290, 170, 3, 0, 0);
        SetWorldStage(0x11, 500, 180, 3, 0, 0);
        SetWorldStage(0x12, 280, 310, 4, 640, 500);
        SetWorldStage(0x13, 490, 320, 4, 720, 560);
        SetWorldStage(20, 80, 160, 3, 700, 500);
        SetWorldStage(0x15, 290, 170, 3, 800, 600);
        SetWorldStage(0x16, 500, 180, 4, 900, 700);
        SetWorldStage(0x17, 280, 310, 4, 0x4b0, 900);
        SetWorldStage(0x18, 490, 320, 5, 0x578, 0x3e8);
        SetWorldStage(0x19, 80, 160, 7, 0xc80, 0xb54);
        SetWorldStage(0x1a, 290, 170, 3, 0, 0);
        SetWorldStage(0x1b, 500, 180, 4, 0, 0);
        SetWorldStage(0x1c, 280, 310, 4, 0x4b0, 900);
        SetWorldStage(0x1d, 490, 320, 5, 0x514, 0x3ca);
        SetWorldStage(30, 80, 160, 3, 0x3e8, 700);
        SetWorldStage(0x1f, 290, 170, 4, 0x4b0, 900);
        SetWorldStage(0x20, 500, 180, 5, 0x578, 0x3e8);
        SetWorldStage(33, 280, 310, 5, 1600, 1200);
        SetWorldStage(0x22, 490, 320, 5, 0x6a4, 0x514);
        SetWorldStage(0x23, 80, 160, 7, 0xdac, 0xbb8);
        SetWorldStage(0x24, 290, 170, 4, 0, 0);
        SetWorldStage(0x25, 500, 180, 5, 0x4b0, 0);
        SetWorldStage(0x26, 280, 310, 5, 0x5fa, 0x514);
        SetWorldStage(0x27, 490, 320, 5, 0x6ae, 0x5dc);
        SetWorldStage(40, 80, 160, 4, 0x4b0, 900);
        SetWorldStage(41, 290, 170, 5, 1600, 1200);
        SetWorldStage(0x2a, 500, 180, 5, 0x708, 0x578);
        SetWorldStage(0x2b, 280, 310, 5, 0x834, 0x708);
        SetWorldStage(0x2c, 490, 320, 6, 0x960, 0x7d0);
        SetWorldStage(0x2d, 80, 160, 8, 0xf3c, 0xe10);
        SetWorldStage(0x2e, 290, 170, 5, 0x578, 0x44c);
        SetWorldStage(0x2f, 500, 180, 5, 0x672, 0x546);
        SetWorldStage(48, 280, 310, 5, 2200, 1850);
        SetWorldStage(49, 490, 320, 6, 2410, 2210);
        SetWorldStage(50, 80, 160, 4, 1600, 1200);
        SetWorldStage(0x33, 290, 170, 5, 0x708, 0x578);
        SetWorldStage(0x34, 500, 180, 6, 0x960, 0x834);
        SetWorldStage(53, 280, 310, 7, 2810, 2600);
        SetWorldStage(54, 490, 320, 7, 2910, 2700);
        SetWorldStage(0x37, 80, 160, 8, 0xf3c, 0xe10);
        SetWorldStage(0x38, 290, 170, 5, 0x898, 0x76c);
        SetWorldStage(0x39, 500, 180, 6, 0x960, 0x870);
        SetWorldStage(58, 280, 310, 6, 2810, 2500);
        SetWorldStage(59, 490, 320, 7, 2910, 2600);
        SetWorldStage(60, 80, 160, 3, 0x5dc, 0x44c);
        SetWorldStage(0x3d, 290, 170, 4, 0x898, 0x76c);
        SetWorldStage(0x3e, 500, 180, 5, 0x960, 0x870);
        SetWorldStage(63, 280, 310, 6, 2810, 2500);
        SetWorldStage(64, 490, 320, 7, 2910, 2600);
        SetWorldStage(70, 80, 160, 4, 0x5dc, 0x44c);
        SetWorldStage(0x47, 290, 170, 5, 0x898, 0x76c);
        SetWorldStage(0x48, 500, 180, 6, 0x960, 0x870);
        SetWorldStage(73, 280, 310, 6, 2810, 2500);
        SetWorldStage(74, 490, 320, 7, 2910, 2600);
        SetWorldStage(80, 80, 160, 4, 0x5dc, 0x44c);
        SetWorldStage(0x51, 290, 170, 5, 0x898, 0x76c);
        SetWorldStage(0x52, 500, 180, 6, 0x960, 0x870);
        SetWorldStage(83, 280, 310, 6, 2810, 2500);
        SetWorldStage(84, 490, 320, 7, 2910, 2600);
        // Indices 90 to 97 all share the position (350,310) and differ only in their last three
        // arguments.
        SetWorldStage(90, 350, 310, 5, 0x898, 0x3e8);
        SetWorldStage(91, 350, 310, 6, 2400, 2000);
        SetWorldStage(92, 350, 310, 6, 2810, 2500);
        SetWorldStage(0x5d, 350, 310, 7, 0xbb8, 0xa28);
        SetWorldStage(0x5e, 350, 310, 7, 0xdac, 0xc80);
        SetWorldStage(95, 350, 310, 7, 3300, 3000);
        SetWorldStage(0x60, 350, 310, 7, 0x1194, 0x1004);
        SetWorldStage(0x61, 350, 310, 7, 0x1194, 0x1004);
        // Zeroes the stored width and height for GTOUMEI. A Setsxy call for the same index appears
        // further down, with 0x20 by 0x20.
        SpriteWidths[GTOUMEI] = 0;
        SpriteHeights[GTOUMEI] = 0;
        // Sizes in this block are multiples of 16: 0x10 is 16, 0x20 is 32, 0x40 is 64, 0x60 is 96,
        // 0x80 is 128 and 0x100 is 256.
        Setsxy(MAP11, 0x20, 0x20);
        Setsxy(MAP21, 0x40, 0x20);
        Setsxy(MAP12, 0x20, 0x40);
        Setsxy(MAP22, 0x40, 0x40);
        Setsxy(MAP41, 0x80, 0x20);
        Setsxy(MAP14, 0x20, 0x80);
        Setsxy(MAP42, 0x80, 0x40);
        Setsxy(MAP24, 0x40, 0x80);
        Setsxy(MAP44, 0x80, 0x80);
        Setsxy(MAP81, 0x100, 0x20);
        Setsxy(MAP18, 0x20, 0x100);
        Setsxy(MAP82, 0x100, 0x40);
        Setsxy(MAP28, 0x40, 0x100);
        Setsxy(MAP84, 0x100, 0x80);
        Setsxy(MAP48, 0x80, 0x100);
        Setsxy(MAP88, 0x100, 0x100);
        Setsxy(MAPH31, 0x60, 0x20);
        Setsxy(MAP10, 0x20, 0x10);
        Setsxy(MAP20, 0x40, 0x10);
        Setsxy(MAP40, 0x80, 0x10);
        Setsxy(MAP80, 0x100, 0x10);
        Setsxy(BELT1, 0x80, 0x40);
        Setsxy(BELT2, 0x80, 0x40);
        // Each box is centred on its sprite, with half the stored width to each side. A width of
        // 128 gives px1 -64 and px2 64. Only tcold1 is filled for the belts and map tiles here,
        // not tcolb1.
        tcold1[BELT1].px1 = -((float)SpriteWidths[BELT1] / 2f);
        tcold1[BELT1].px2 = (float)SpriteWidths[BELT1] / 2f;
        tcold1[BELT1].py1 = -((float)SpriteHeights[BELT1] / 2f);
        tcold1[BELT1].py2 = (float)SpriteHeights[BELT1] / 2f;
        tcold1[BELT2].px1 = -((float)SpriteWidths[BELT2] / 2f);
        tcold1[BELT2].px2 = (float)SpriteWidths[BELT2] / 2f;
        tcold1[BELT2].py1 = -((float)SpriteHeights[BELT2] / 2f);
        tcold1[BELT2].py2 = (float)SpriteHeights[BELT2] / 2f;
        // Depends on MAP11 through MAP80 being consecutive constants. Every index in that range
        // gets a box from whatever size it holds, so this loop must run after the Setsxy calls
        // above, and a new constant placed inside the range would also get a box.
        for (var mapIndex = MAP11; mapIndex <= MAP80; mapIndex++)
        {
            tcold1[mapIndex].px1 = -((float)SpriteWidths[mapIndex] / 2f);
            tcold1[mapIndex].px2 = (float)SpriteWidths[mapIndex] / 2f;
            tcold1[mapIndex].py1 = -((float)SpriteHeights[mapIndex] / 2f);
            tcold1[mapIndex].py2 = (float)SpriteHeights[mapIndex] / 2f;
        }
        // These items get a size and then a Setcold1 call on the same index, in that order. No
        // tcolb1 value is written for them in this method.
        Setsxy(GBANE, 0x20, 30);
        Setcold1(GBANE);
        Setsxy(GCOINA, 0x20, 0x20);
        Setcold1(GCOINA);
        Setsxy(GCOINB, 0x20, 0x20);
        Setcold1(GCOINB);
        Setsxy(GAPPLEA, 0x40, 0x40);
        Setcold1(GAPPLEA);
        Setsxy(GAPPLEB, 0x20, 0x20);
        Setcold1(GAPPLEB);
        Setsxy(GCITEM, 0x20, 0x20);
        Setcold1(GCITEM);
        Setsxy(GBITEM, 0x40, 0x40);
        Setcold1(GBITEM);
        Setsxy(GCHAR, 0x20, 0x48);
        Setcold1(GCHAR);
        Setsxy(GGOAL, 0x80, 320);
        Setcold1(GGOAL);
        Setsxy(GGOALMETER, 0x20, 0x20);
        Setcold1(GGOALMETER);
        Setsxy(GGOALAP, 0x40, 0x20);
        Setcold1(GGOALAP);
        Setsxy(GTOUMEI, 0x20, 0x20);
        Setcold1(GTOUMEI);
        // From here on, gr selects one sprite at a time. Each sprite gets a size, and then both of
        // its boxes are written by hand as offsets from the centre: px1 and px2 are the left and
        // right edges, py1 and py2 the upper and lower. The two boxes need not match or be
        // symmetric.
        var gr = GJSHOT;
        Setsxy(gr, 0x20, 0x20);
        tcold1[gr].px1 = -8f;
        tcold1[gr].px2 = 8f;
        tcold1[gr].py1 = -8f;
        tcold1[gr].py2 = 8f;
        tcolb1[gr].px1 = -8f;
        tcolb1[gr].px2 = 8f;
        tcolb1[gr].py1 = -8f;
        tcolb1[gr].py2 = 8f;
        // Boxes are not clipped to the sprite. GEFBOMB is sized 64 by 64, but its tcold1 spans -72
        // to 72, which is 144 units across.
        gr = GEFBOMB;
        Setsxy(gr, 0x40, 0x40);
        tcold1[gr].px1 = -72f;
        tcold1[gr].px2 = 72f;
        tcold1[gr].py1 = -72f;
        tcold1[gr].py2 = 72f;
        tcolb1[gr].px1 = -48f;
        tcolb1[gr].px2 = 48f;
        tcolb1[gr].py1 = -66f;
        tcolb1[gr].py2 = 66f;
        gr = GTAMAA;
        Setsxy(gr, 0x20, 0x20);
        tcold1[gr].px1 = -6f;
        tcold1[gr].px2 = 6f;
        tcold1[gr].py1 = -6f;
        tcold1[gr].py2 = 6f;
        tcolb1[gr].px1 = -6f;
        tcolb1[gr].px2 = 6f;
        tcolb1[gr].py1 = -6f;
        tcolb1[gr].py2 = 6f;
        gr = GTAMAB;
        Setsxy(gr, 0x20, 0x20);
        tcold1[gr].px1 = -7f;
        tcold1[gr].px2 = 7f;
        tcold1[gr].py1 = -7f;
        tcold1[gr].py2 = 7f;
        tcolb1[gr].px1 = -7f;
        tcolb1[gr].px2 = 7f;
        tcolb1[gr].py1 = -7f;
        tcolb1[gr].py2 = 7f;
        gr = GTAMABOMB;
        Setsxy(gr, 0x40, 0x40);
        tcold1[gr].px1 = -15f;
        tcold1[gr].px2 = 15f;
        tcold1[gr].py1 = -15f;
        tcold1[gr].py2 = 15f;
        tcolb1[gr].px1 = -15f;
        tcolb1[gr].px2 = 15f;
        tcolb1[gr].py1 = -15f;
        tcolb1[gr].py2 = 15f;
        gr = GTAMABS;
        Setsxy(gr, 0x40, 0x40);
        tcold1[gr].px1 = -14f;
        tcold1[gr].px2 = 14f;
        tcold1[gr].py1 = -14f;
        tcold1[gr].py2 = 14f;
        tcolb1[gr].px1 = -11f;
        tcolb1[gr].px2 = 11f;
        tcolb1[gr].py1 = -11f;
        tcolb1[gr].py2 = 11f;
        gr = GTAMAC;
        Setsxy(gr, 0x20, 0x20);
        tcold1[gr].px1 = -7f;
        tcold1[gr].px2 = 7f;
        tcold1[gr].py1 = -7f;
        tcold1[gr].py2 = 7f;
        tcolb1[gr].px1 = -7f;
        tcolb1[gr].px2 = 7f;
        tcolb1[gr].py1 = -7f;
        tcolb1[gr].py2 = 7f;
        gr = GTAMACB;
        Setsxy(gr, 0x30, 0x30);
        tcold1[gr].px1 = -20f;
        tcold1[gr].px2 = 20f;
        tcold1[gr].py1 = -20f;
        tcold1[gr].py2 = 20f;
        tcolb1[gr].px1 = -11f;
        tcolb1[gr].px2 = 11f;
        tcolb1[gr].py1 = -11f;
        tcolb1[gr].py2 = 11f;
        gr = GTAMAD;
        Setsxy(gr, 0x60, 0x60);
        tcold1[gr].px1 = -16f;
        tcold1[gr].px2 = 16f;
        tcold1[gr].py1 = -16f;
        tcold1[gr].py2 = 16f;
        tcolb1[gr].px1 = -16f;
        tcolb1[gr].px2 = 16f;
        tcolb1[gr].py1 = -16f;
        tcolb1[gr].py2 = 16f;
        // An off-centre box: y runs from -28 to 8, so 28 of its 36 units lie on the negative side.
        gr = GTAMAE;
        Setsxy(gr, 80, 0x40);
        tcold1[gr].px1 = -11f;
        tcold1[gr].px2 = 11f;
        tcold1[gr].py1 = -28f;
        tcold1[gr].py2 = 8f;
        tcolb1[gr].px1 = -11f;
        tcolb1[gr].px2 = 11f;
        tcolb1[gr].py1 = -28f;
        tcolb1[gr].py2 = 8f;
        gr = GTAMAEC;
        Setsxy(gr, 0x40, 0x40);
        tcold1[gr].px1 = -44f;
        tcold1[gr].px2 = 44f;
        tcold1[gr].py1 = -44f;
        tcold1[gr].py2 = 44f;
        tcolb1[gr].px1 = -32f;
        tcolb1[gr].px2 = 32f;
        tcolb1[gr].py1 = -32f;
        tcolb1[gr].py2 = 32f;
        gr = GTAMAF;
        Setsxy(gr, 0x20, 0x20);
        tcold1[gr].px1 = -8f;
        tcold1[gr].px2 = 8f;
        tcold1[gr].py1 = -8f;
        tcold1[gr].py2 = 8f;
        tcolb1[gr].px1 = -8f;
        tcolb1[gr].px2 = 8f;
        tcolb1[gr].py1 = -8f;
        tcolb1[gr].py2 = 8f;
        gr = GTAMAG;
        Setsxy(gr, 0x80, 0x80);
        tcold1[gr].px1 = -18f;
        tcold1[gr].px2 = 18f;
        tcold1[gr].py1 = -18f;
        tcold1[gr].py2 = 18f;
        tcolb1[gr].px1 = -18f;
        tcolb1[gr].px2 = 18f;
        tcolb1[gr].py1 = -18f;
        tcolb1[gr].py2 = 18f;
        // Here tcolb1, at 60 to each side, is larger than tcold1, at 24, which is the reverse of
        // most entries.
        gr = GTAMAHD;
        Setsxy(gr, 0x40, 0x40);
        tcold1[gr].px1 = -24f;
        tcold1[gr].px2 = 24f;
        tcold1[gr].py1 = -24f;
        tcold1[gr].py2 = 24f;
        tcolb1[gr].px1 = -60f;
        tcolb1[gr].px2 = 60f;
        tcolb1[gr].py1 = -60f;
        tcolb1[gr].py2 = 60f;
        gr = GTAMAJC;
        Setsxy(gr, 0x40, 0x20);
        tcold1[gr].px1 = -24f;
        tcold1[gr].px2 = 24f;
        tcold1[gr].py1 = -12f;
        tcold1[gr].py2 = 12f;
        tcolb1[gr].px1 = -21f;
        tcolb1[gr].px2 = 21f;
        tcolb1[gr].py1 = -10.5f;
        tcolb1[gr].py2 = 10.5f;
        gr = GTAMAURV;
        Setsxy(gr, 0x20, 0x20);
        tcold1[gr].px1 = -8f;
        tcold1[gr].px2 = 8f;
        tcold1[gr].py1 = -8f;
        tcold1[gr].py2 = 8f;
        tcolb1[gr].px1 = -7f;
        tcolb1[gr].px2 = 7f;
        tcolb1[gr].py1 = -7f;
        tcolb1[gr].py2 = 7f;
        // The four burners mirror each other. A and B swap their x extents (-24..64 against
        // -64..24), and C and D do the same in y, so each box reaches 64 to one side and 24 to the
        // other.
        gr = GBURNERA;
        Setsxy(gr, 0x80, 0x20);
        tcold1[gr].px1 = -24f;
        tcold1[gr].px2 = 64f;
        tcold1[gr].py1 = -5f;
        tcold1[gr].py2 = 5f;
        tcolb1[gr].px1 = -24f;
        tcolb1[gr].px2 = 64f;
        tcolb1[gr].py1 = -5f;
        tcolb1[gr].py2 = 5f;
        gr = GBURNERB;
        Setsxy(gr, 0x80, 0x20);
        tcold1[gr].px1 = -64f;
        tcold1[gr].px2 = 24f;
        tcold1[gr].py1 = -5f;
        tcold1[gr].py2 = 5f;
        tcolb1[gr].px1 = -64f;
        tcolb1[gr].px2 = 24f;
        tcolb1[gr].py1 = -5f;
        tcolb1[gr].py2 = 5f;
        gr = GBURNERC;
        Setsxy(gr, 0x20, 0x80);
        tcold1[gr].px1 = -5f;
        tcold1[gr].px2 = 5f;
        tcold1[gr].py1 = -24f;
        tcold1[gr].py2 = 64f;
        tcolb1[gr].px1 = -5f;
        tcolb1[gr].px2 = 5f;
        tcolb1[gr].py1 = -24f;
        tcolb1[gr].py2 = 64f;
        gr = GBURNERD;
        Setsxy(gr, 0x20, 0x80);
        tcold1[gr].px1 = -5f;
        tcold1[gr].px2 = 5f;
        tcold1[gr].py1 = -64f;
        tcold1[gr].py2 = 24f;
        tcolb1[gr].px1 = -5f;
        tcolb1[gr].px2 = 5f;
        tcolb1[gr].py1 = -64f;
        tcolb1[gr].py2 = 24f;
        // The box covers the full 256-unit length of the sprite but only 8 units of its thickness;
        // the vertical variant just swaps the axes.
        gr = GINAZUMA1A;
        Setsxy(gr, 0x100, 0x20);
        tcold1[gr].px1 = -128f;
        tcold1[gr].px2 = 128f;
        tcold1[gr].py1 = -4f;
        tcold1[gr].py2 = 4f;
        tcolb1[gr].px1 = -128f;
        tcolb1[gr].px2 = 128f;
        tcolb1[gr].py1 = -4f;
        tcolb1[gr].py2 = 4f;
        gr = GINAZUMA1B;
        Setsxy(gr, 0x20, 0x100);
        tcold1[gr].px1 = -4f;
        tcold1[gr].px2 = 4f;
        tcold1[gr].py1 = -128f;
        tcold1[gr].py2 = 128f;
        tcolb1[gr].px1 = -4f;
        tcolb1[gr].px2 = 4f;
        tcolb1[gr].py1 = -128f;
        tcolb1[gr].py2 = 128f;
        gr = GINAZUMA2A;
        Setsxy(gr, 0x80, 0x20);
        tcold1[gr].px1 = -64f;
        tcold1[gr].px2 = 64f;
        tcold1[gr].py1 = -4f;
        tcold1[gr].py2 = 4f;
        tcolb1[gr].px1 = -64f;
        tcolb1[gr].px2 = 64f;
        tcolb1[gr].py1 = -4f;
        tcolb1[gr].py2 = 4f;
        // For GINAZUMA2B, tcolb1 is wider in x (±6) than tcold1 (±4), while the y extents match.
        gr = GINAZUMA2B;
        Setsxy(gr, 0x20, 0x80);
        tcold1[gr].px1 = -4f;
        tcold1[gr].px2 = 4f;
        tcold1[gr].py1 = -64f;
        tcold1[gr].py2 = 64f;
        tcolb1[gr].px1 = -6f;
        tcolb1[gr].px2 = 6f;
        tcolb1[gr].py1 = -64f;
        tcolb1[gr].py2 = 64f;
        gr = GZAKOMALLE1;
        Setsxy(gr, 0x40, 0x40);
        tcold1[gr].px1 = -12f;
        tcold1[gr].px2 = 12f;
        tcold1[gr].py1 = -12f;
        tcold1[gr].py2 = 12f;
        tcolb1[gr].px1 = -12f;
        tcolb1[gr].px2 = 12f;
        tcolb1[gr].py1 = -12f;
        tcolb1[gr].py2 = 12f;
        gr = GZAKOMALLE2;
        Setsxy(gr, 0x40, 0x40);
        tcold1[gr].px1 = -12f;
        tcold1[gr].px2 = 12f;
        tcold1[gr].py1 = -12f;
        tcold1[gr].py2 = 12f;
        tcolb1[gr].px1 = -12f;
        tcolb1[gr].px2 = 12f;
        tcolb1[gr].py1 = -12f;
        tcolb1[gr].py2 = 12f;
        gr = GZAKOMALLE3;
        Setsxy(gr, 0x40, 0x40);
        tcold1[gr].px1 = -12f;
        tcold1[gr].px2 = 12f;
        tcold1[gr].py1 = -12f;
        tcold1[gr].py2 = 12f;
        tcolb1[gr].px1 = -12f;
        tcolb1[gr].px2 = 12f;
        tcolb1[gr].py1 = -12f;
        tcolb1[gr].py2 = 12f;
        gr = GZAKOMALLE4;
        Setsxy(gr, 0x40, 0x40);
        tcold1[gr].px1 = -12f;
        tcold1[gr].px2 = 12f;
        tcold1[gr].py1 = -12f;
        tcold1[gr].py2 = 12f;
        tcolb1[gr].px1 = -12f;
        tcolb1[gr].px2 = 12f;
        tcolb1[gr].py1 = -12f;
        tcolb1[gr].py2 = 12f;
        gr = GMEDIA;
        Setsxy(gr, 0x20, 0x20);
        tcold1[gr].px1 = -14f;
        tcold1[gr].px2 = 14f;
        tcold1[gr].py1 = -10f;
        tcold1[gr].py2 = 10f;
        tcolb1[gr].px1 = -14f;
        tcolb1[gr].px2 = 14f;
        tcolb1[gr].py1 = -10f;
        tcolb1[gr].py2 = 10f;
        gr = GUKANN;
        Setsxy(gr, 0x20, 0x20);
        tcold1[gr].px1 = -13f;
        tcold1[gr].px2 = 13f;
        tcold1[gr].py1 = -13f;
        tcold1[gr].py2 = 13f;
        tcolb1[gr].px1 = -13f;
        tcolb1[gr].px2 = 13f;
        tcolb1[gr].py1 = -13f;
        tcolb1[gr].py2 = 13f;
        gr = GLIFEUP;
        Setsxy(gr, 0x20, 0x20);
        tcold1[gr].px1 = -14f;
        tcold1[gr].px2 = 14f;
        tcold1[gr].py1 = -10f;
        tcold1[gr].py2 = 10f;
        tcolb1[gr].px1 = -14f;
        tcolb1[gr].px2 = 14f;
        tcolb1[gr].py1 = -10f;
        tcolb1[gr].py2 = 10f;
        // GM1 to GM7 are indexed directly rather than through gr, but they follow the same
        // size-then-boxes pattern.
        Setsxy(GM1, 0x60, 0x30);
        tcold1[GM1].px1 = -18f;
        tcold1[GM1].px2 = 18f;
        tcold1[GM1].py1 = -13f;
        tcold1[GM1].py2 = 13f;
        tcolb1[GM1].px1 = -13f;
        tcolb1[GM1].px2 = 13f;
        tcolb1[GM1].py1 = -7f;
        tcolb1[GM1].py2 = 7f;
        Setsxy(GM2, 0x60, 0x60);
        tcold1[GM2].px1 = -20f;
        tcold1[GM2].px2 = 20f;
        tcold1[GM2].py1 = -22f;
        tcold1[GM2].py2 = 22f;
        tcolb1[GM2].px1 = -17f;
        tcolb1[GM2].px2 = 17f;
        tcolb1[GM2].py1 = -16f;
        tcolb1[GM2].py2 = 16f;
        // GM3's boxes sit mostly on the positive side in y: tcold1 runs from -7 to 28.
        Setsxy(GM3, 0x60, 0x60);
        tcold1[GM3].px1 = -16f;
        tcold1[GM3].px2 = 16f;
        tcold1[GM3].py1 = -7f;
        tcold1[GM3].py2 = 28f;
        tcolb1[GM3].px1 = -13f;
        tcolb1[GM3].px2 = 13f;
        tcolb1[GM3].py1 = -4f;
        tcolb1[GM3].py2 = 24f;
        Setsxy(GM4, 0x60, 0x60);
        tcold1[GM4].px1 = -18f;
        tcold1[GM4].px2 = 18f;
        tcold1[GM4].py1 = -17f;
        tcold1[GM4].py2 = 17f;
        tcolb1[GM4].px1 = -13f;
        tcolb1[GM4].px2 = 13f;
        tcolb1[GM4].py1 = -10f;
        tcolb1[GM4].py2 = 10f;
        Setsxy(GM5, 0x60, 0x60);
        tcold1[GM5].px1 = -13f;
        tcold1[GM5].px2 = 13f;
        tcold1[GM5].py1 = -13f;
        tcold1[GM5].py2 = 13f;
        tcolb1[GM5].px1 = -8f;
        tcolb1[GM5].px2 = 8f;
        tcolb1[GM5].py1 = -8f;
        tcolb1[GM5].py2 = 8f;
        Setsxy(GM6, 0x60, 0x60);
        tcold1[GM6].px1 = -15f;
        tcold1[GM6].px2 = 15f;
        tcold1[GM6].py1 = -15f;
        tcold1[GM6].py2 = 15f;
        tcolb1[GM6].px1 = -10f;
        tcolb1[GM6].px2 = 10f;
        tcolb1[GM6].py1 = -10f;
        tcolb1[GM6].py2 = 10f;
        Setsxy(GM7, 0x40, 0x40);
        tcold1[GM7].px1 = -5f;
        tcold1[GM7].px2 = 5f;
        tcold1[GM7].py1 = -5f;
        tcold1[GM7].py2 = 5f;
        tcolb1[GM7].px1 = -5f;
        tcolb1[GM7].px2 = 5f;
        tcolb1[GM7].py1 = -5f;
        tcolb1[GM7].py2 = 5f;
        // GZAKOALL and GFLYALL receive identical sizes and boxes, so a change to one does not
        // carry over to the other unless both are edited.
        Setsxy(GZAKOALL, 0x80, 0x80);
        tcold1[GZAKOALL].px1 = -10f;
        tcold1[GZAKOALL].px2 = 10f;
        tcold1[GZAKOALL].py1 = -32f;
        tcold1[GZAKOALL].py2 = 45f;
        tcolb1[GZAKOALL].px1 = -7f;
        tcolb1[GZAKOALL].px2 = 7f;
        tcolb1[GZAKOALL].py1 = -24f;
        tcolb1[GZAKOALL].py2 = 32f;
        Setsxy(GFLYALL, 0x80, 0x80);
        tcold1[GFLYALL].px1 = -10f;
        tcold1[GFLYALL].px2 = 10f;
        tcold1[GFLYALL].py1 = -32f;
        tcold1[GFLYALL].py2 = 45f;
        tcolb1[GFLYALL].px1 = -7f;
        tcolb1[GFLYALL].px2 = 7f;
        tcolb1[GFLYALL].py1 = -24f;
        tcolb1[GFLYALL].py2 = 32f;
        // The GMACHINE sprites are 0xa0, which is 160 units square, with boxes that reach further
        // on the positive y side than the negative.
        gr = GMACHINEA;
        Setsxy(gr, 0xa0, 0xa0);
        tcold1[gr].px1 = -32f;
        tcold1[gr].px2 = 32f;
        tcold1[gr].py1 = -40f;
        tcold1[gr].py2 = 48f;
        tcolb1[gr].px1 = -32f;
        tcolb1[gr].px2 = 32f;
        tcolb1[gr].py1 = -32f;
        tcolb1[gr].py2 = 32f;
        gr = GMACHINEB;
        Setsxy(gr, 0xa0, 0xa0);
        tcold1[gr].px1 = -48f;
        tcold1[gr].px2 = 48f;
        tcold1[gr].py1 = -32f;
        tcold1[gr].py2 = 52f;
        tcolb1[gr].px1 = -48f;
        tcolb1[gr].px2 = 48f;
        tcolb1[gr].py1 = -20f;
        tcolb1[gr].py2 = 48f;
        gr = GMACHINEC;
        Setsxy(gr, 0xa0, 0xa0);
        tcold1[gr].px1 = -40f;
        tcold1[gr].px2 = 40f;
        tcold1[gr].py1 = -54f;
        tcold1[gr].py2 = 74f;
        tcolb1[gr].px1 = -40f;
        tcolb1[gr].px2 = 40f;
        tcolb1[gr].py1 = -48f;
        tcolb1[gr].py2 = 64f;
        gr = GMACHINED;
        Setsxy(gr, 0xa0, 0xa0);
        tcold1[gr].px1 = -40f;
        tcold1[gr].px2 = 40f;
        tcold1[gr].py1 = -64f;
        tcold1[gr].py2 = 74f;
        tcolb1[gr].px1 = -38f;
        tcolb1[gr].px2 = 38f;
        tcolb1[gr].py1 = -62f;
        tcolb1[gr].py2 = 64f;
        gr = GMACHINEE;
        Setsxy(gr, 0xa0, 0xa0);
        tcold1[gr].px1 = -36f;
        tcold1[gr].px2 = 36f;
        tcold1[gr].py1 = -36f;
        tcold1[gr].py2 = 36f;
        tcolb1[gr].px1 = -32f;
        tcolb1[gr].px2 = 32f;
        tcolb1[gr].py1 = -34f;
        tcolb1[gr].py2 = 34f;
        gr = GM8;
        Setsxy(gr, 0x80, 0x80);
        tcold1[gr].px1 = -35f;
        tcold1[gr].px2 = 35f;
        tcold1[gr].py1 = -20f;
        tcold1[gr].py2 = 35f;
        tcolb1[gr].px1 = -32f;
        tcolb1[gr].px2 = 32f;
        tcolb1[gr].py1 = -18f;
        tcolb1[gr].py2 = 28f;
        // GM9 gets the same size and boxes as GM1.
        gr = GM9;
        Setsxy(gr, 0x60, 0x30);
        tcold1[gr].px1 = -18f;
        tcold1[gr].px2 = 18f;
        tcold1[gr].py1 = -13f;
        tcold1[gr].py2 = 13f;
        tcolb1[gr].px1 = -13f;
        tcolb1[gr].px2 = 13f;
        tcolb1[gr].py1 = -7f;
        tcolb1[gr].py2 = 7f;
        gr = GZAKOMALLC;
        Setsxy(gr, 0x80, 0x80);
        tcold1[gr].px1 = -40f;
        tcold1[gr].px2 = 40f;
        tcold1[gr].py1 = -32f;
        tcold1[gr].py2 = 53f;
        tcolb1[gr].px1 = -38f;
        tcolb1[gr].px2 = 38f;
        tcolb1[gr].py1 = -24f;
        tcolb1[gr].py2 = 48f;
        gr = GZAKOMALLD;
        Setsxy(gr, 0x40, 0x40);
        tcold1[gr].px1 = -16f;
        tcold1[gr].px2 = 16f;
        tcold1[gr].py1 = -16f;
        tcold1[gr].py2 = 20f;
        tcolb1[gr].px1 = -13f;
        tcolb1[gr].px2 = 13f;
        tcolb1[gr].py1 = -13f;
        tcolb1[gr].py2 = 16f;
        gr = GZAKOMALLE;
        Setsxy(gr, 0x40, 0x40);
        tcold1[gr].px1 = -16f;
        tcold1[gr].px2 = 16f;
        tcold1[gr].py1 = -13f;
        tcold1[gr].py2 = 18f;
        tcolb1[gr].px1 = -13f;
        tcolb1[gr].px2 = 13f;
        tcolb1[gr].py1 = -10f;
        tcolb1[gr].py2 = 16f;
        gr = GZAKOMALLF;
        Setsxy(gr, 0x40, 0x40);
        tcold1[gr].px1 = -16f;
        tcold1[gr].px2 = 16f;
        tcold1[gr].py1 = -20f;
        tcold1[gr].py2 = 25f;
        tcolb1[gr].px1 = -12f;
        tcolb1[gr].px2 = 12f;
        tcolb1[gr].py1 = -18f;
        tcolb1[gr].py2 = 20f;
        gr = GZAKOMALLG;
        Setsxy(gr, 0x40, 0x40);
        tcold1[gr].px1 = -16f;
        tcold1[gr].px2 = 16f;
        tcold1[gr].py1 = -20f;
        tcold1[gr].py2 = 27f;
        tcolb1[gr].px1 = -13f;
        tcolb1[gr].px2 = 13f;
        tcolb1[gr].py1 = -16f;
        tcolb1[gr].py2 = 24f;
        gr = GZAKOMALLH;
        Setsxy(gr, 0x40, 0x40);
        tcold1[gr].px1 = -18f;
        tcold1[gr].px2 = 18f;
        tcold1[gr].py1 = -18f;
        tcold1[gr].py2 = 22f;
        tcolb1[gr].px1 = -16f;
        tcolb1[gr].px2 = 16f;
        tcolb1[gr].py1 = -16f;
        tcolb1[gr].py2 = 18f;
        gr = GZAKOMALLI;
        Setsxy(gr, 0x40, 0x40);
        tcold1[gr].px1 = -18f;
        tcold1[gr].px2 = 18f;
        tcold1[gr].py1 = -16f;
        tcold1[gr].py2 = 16f;
        tcolb1[gr].px1 = -16f;
        tcolb1[gr].px2 = 16f;
        tcolb1[gr].py1 = -10f;
        tcolb1[gr].py2 = 14f;
        // This group uses 128 by 128 sprites with tall, narrow boxes. tcold1 ends at 45 on the
        // positive y side and tcolb1 at 32, and only the negative y extent and the width change
        // from entry to entry.
        gr = GBASICALL;
        Setsxy(gr, 0x80, 0x80);
        tcold1[gr].px1 = -10f;
        tcold1[gr].px2 = 10f;
        tcold1[gr].py1 = -32f;
        tcold1[gr].py2 = 45f;
        tcolb1[gr].px1 = -8f;
        tcolb1[gr].px2 = 8f;
        tcolb1[gr].py1 = -28f;
        tcolb1[gr].py2 = 32f;
        gr = GJSALL;
        Setsxy(gr, 0x80, 0x80);
        tcold1[gr].px1 = -9f;
        tcold1[gr].px2 = 9f;
        tcold1[gr].py1 = -28f;
        tcold1[gr].py2 = 45f;
        tcolb1[gr].px1 = -7f;
        tcolb1[gr].px2 = 7f;
        tcolb1[gr].py1 = -24f;
        tcolb1[gr].py2 = 32f;
        gr = GXCODEALL;
        Setsxy(gr, 0x80, 0x80);
        tcold1[gr].px1 = -10f;
        tcold1[gr].px2 = 10f;
        tcold1[gr].py1 = -32f;
        tcold1[gr].py2 = 45f;
        tcolb1[gr].px1 = -8f;
        tcolb1[gr].px2 = 8f;
        tcolb1[gr].py1 = -28f;
        tcolb1[gr].py2 = 32f;
        gr = GCSHARPALL;
        Setsxy(gr, 0x80, 0x80);
        tcold1[gr].px1 = -10f;
        tcold1[gr].px2 = 10f;
        tcold1[gr].py1 = -36f;
        tcold1[gr].py2 = 45f;
        tcolb1[gr].px1 = -8f;
        tcolb1[gr].px2 = 8f;
        tcolb1[gr].py1 = -32f;
        tcolb1[gr].py2 = 32f;
        gr = GECLIPSEALL;
        Setsxy(gr, 0x80, 0x80);
        tcold1[gr].px1 = -10f;
        tcold1[gr].px2 = 10f;
        tcold1[gr].py1 = -35f;
        tcold1[gr].py2 = 45f;
        tcolb1[gr].px1 = -8f;
        tcolb1[gr].px2 = 8f;
        tcolb1[gr].py1 = -31f;
        tcolb1[gr].py2 = 32f;
        gr = GHTMLFIVEALL;
        Setsxy(gr, 0x80, 0x80);
        tcold1[gr].px1 = -10f;
        tcold1[gr].px2 = 10f;
        tcold1[gr].py1 = -34f;
        tcold1[gr].py2 = 45f;
        tcolb1[gr].px1 = -8f;
        tcolb1[gr].px2 = 8f;
        tcolb1[gr].py1 = -30f;
        tcolb1[gr].py2 = 32f;
        gr = GURALL;
        Setsxy(gr, 0x80, 0x80);
        tcold1[gr].px1 = -11f;
        tcold1[gr].px2 = 11f;
        tcold1[gr].py1 = -36f;
        tcold1[gr].py2 = 45f;
        tcolb1[gr].px1 = -9f;
        tcolb1[gr].px2 = 9f;
        tcolb1[gr].py1 = -32f;
        tcolb1[gr].py2 = 32f;
        gr = GCOCOSALL;
        Setsxy(gr, 0x80, 0x80);
        tcold1[gr].px1 = -10f;
        tcold1[gr].px2 = 10f;
        tcold1[gr].py1 = -34f;
        tcold1[gr].py2 = 45f;
        tcolb1[gr].px1 = -8f;
        tcolb1[gr].px2 = 8f;
        tcolb1[gr].py1 = -30f;
        tcolb1[gr].py2 = 32f;
        gr = GASSETALL;
        Setsxy(gr, 0x80, 0x80);
        tcold1[gr].px1 = -10f;
        tcold1[gr].px2 = 10f;
        tcold1[gr].py1 = -32f;
        tcold1[gr].py2 = 45f;
        tcolb1[gr].px1 = -8f;
        tcolb1[gr].px2 = 8f;
        tcolb1[gr].py1 = -28f;
        tcolb1[gr].py2 = 32f;
        for (var stageIndex = 0; stageIndex < MAX_STAGE; stageIndex++)
        {
            // Every stage starts switched off. Only player 0 is switched on below.
            StageOnFlag[stageIndex] = FALSE;
        }
        // Only player 0 is set up here. Its fields below are written on every call and are not
        // loaded from storage.
        Players[0].OnFlag = TRUE;
        // The player graphic depends on jikimeter, so jikimeter must already hold its value when
        // InitData runs.
        if (jikimeter == MOEKA)
        {
            Players[0].gr = GPLAYER;
        }
        else
        {
            Players[0].gr = GPLAYER3;
        }
        // Maximum HP grows by 10 for each stored lifeup. For example, lifeup 3 gives 100 + 30 =
        // 130, and hp starts full at that value.
        Players[0].maxhp = 100 + (items.lifeup * 10);
        Players[0].hp = Players[0].maxhp;
        // SP starts empty out of 100, unlike hp, which starts full.
        Players[0].maxsp = 100;
        Players[0].sp = 0;
        // '\0' is the char with code 0, used here as the cleared value for both flags.
        EndKaidannFlag = '\0';
        Players[0].KaidannFlag = '\0';
        Players[0].InitMap();
        // Cleared again after InitMap, so the player starts with KaidannFlag at 0 whatever InitMap
        // leaves in it.
        Players[0].KaidannFlag = '\0';
        // sx and sy are set to 64 and 96.
        Players[0].sx = 0x40;
        Players[0].sy = 0x60;
        // The player's own boxes use the same px1/px2/py1/py2 offset form as the table entries. d1
        // spans 20 by 81 units and b1 spans 16 by 33 units, both reaching further on the positive
        // y side.
        Players[0].d1.px1 = -10f;
        Players[0].d1.px2 = 10f;
        Players[0].d1.py1 = -28f;
        Players[0].d1.py2 = 53f;
        Players[0].b1.px1 = -8f;
        Players[0].b1.px2 = 8f;
        Players[0].b1.py1 = -13f;
        Players[0].b1.py2 = 20f;
        // Movement constants, reset to these values on every run of InitData.
        Players[0].speed = 3f;
        Players[0].gravity = 0.4f;
        Players[0].jumppower = 11f;
        Players[0].type = JIKI;
    }
}
