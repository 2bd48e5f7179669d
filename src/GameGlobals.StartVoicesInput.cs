/*
 * Sets up the shared game state at launch, picks voice clips for game events, turns keyboard,
 * mouse and touch into per-frame input flags, hides sprites that are switched off, and runs one
 * frame. Every method reads and writes static fields of this partial class, so they work through
 * shared state: ReadTouchInput fills EdgeInput, EdgeOutput, Inputs, InputX and MoveY before
 * RunFrame lets Players[0].TapMoveAll use them. The clear and game-over paths first choose
 * VoiceClipIndex (LoadClearVoicet, LoadGameoverVoicet), then load that one clip into slot 1 of
 * Voice, which ClearVoice and GameoverVoice later pass to PlayVoice. Most voice methods map a
 * random roll to a clip index through an if-else chain.
 */
using UnityEngine;

#pragma warning disable 1591

public static partial class GameGlobals {


/// <summary>
/// Builds every Monos slot, the player and SeaActor before InitData and Init run, so those two
/// calls can assume the arrays are filled.
/// </summary>
public static void Start() {
	
	if(KoukokuFlag){
		AdMobManager.instance.hide();
	}
	
	sprite[GLOGO] = Resources.LoadAll<Sprite>("window/solmetro");
	sprite[GBLACK] = Resources.LoadAll<Sprite>("window/black");
	sprite[GWHITE] = Resources.LoadAll<Sprite>("window/white");
	sprite[GFONT] = Resources.LoadAll<Sprite>("window/font");


	for(int i=0;i<MAX_MONO;i++){
		mono[i] = new Monos();
			    	// Random.value lies in 0 to 1, so px spans -427 to 427 and py spans -240 to
			    	// 240, centred on an 854 by 480 area.
			    	mono[i].px = Random.value*854-427;
				mono[i].py = Random.value*480-240;
			mono[i].OnFlag = TRUE;
			mono[i].thisnum = i;
	}
	for(int i=0;i<MAX_WIN;i++){
		win[i] = new Monos();
		win[i].OnFlag = TRUE;
			win[i].thisnum = i;
	}
	for(int i=0;i<MAX_BG;i++){
		BackgroundObjects[i] = new Monos();
			BackgroundObjects[i].OnFlag = TRUE;
			BackgroundObjects[i].thisnum = i;
	}
	Players[0] = new Player();
	Players[0].OnFlag = TRUE;
		Players[0].thisnum = 0;
	SeaActor = new Monos();
	SeaActor.OnFlag = TRUE;
		SeaActor.thisnum = 0;

	
	// Scales from an 854-wide layout to the real width; for example a ScreenWidth of 1708 gives
	// FxScale 2.0 and WideFxScale about 2.668.
	FxScale = ScreenWidth/854.0f;
	WideFxScale = FxScale*1.334f;

	WindowFlag = WLOGO;
	WindowFlag2 = (char)0;
	WindowFlag3 = (char)0;
	FirstMoveFlag=(char)0;
	worldscroll = 0;
	presentworld = setpresentworld;
	BossSelectFlag = SetBossSelectFlag;

	DummyFloat=0;
	DummyInt=0;

	InitData();
	Init();

	// These are set again after InitData and Init, so the game starts on the logo window whatever
	// those calls left in these fields.
	WindowFlag = WLOGO;
	windowmeter = 0;
	WindowFlag2 = (char)0;
	WindowFlag3 = (char)0;
}
public static void ShotVoice(){
}
public static void ZakoVoice(){
}
public static void DamageVoice(){
	// Rolls 16 and 17 replay clips 12 and 11, which gives those two clips twice the weight; for
	// example a roll of 9 plays clip 10.
	rnd = rand(17)+1;
	if(rnd <= 1)PlayVoicet(VDAMAGE,1);
	else if(rnd <= 2)PlayVoicet(VDAMAGE,2);
	else if(rnd <= 3)PlayVoicet(VDAMAGE,3);
	else if(rnd <= 4)PlayVoicet(VDAMAGE,4);
	else if(rnd <= 5)PlayVoicet(VDAMAGE,5);
	else if(rnd <= 6)PlayVoicet(VDAMAGE,6);
	else if(rnd <= 7)PlayVoicet(VDAMAGE,7);
	else if(rnd <= 8)PlayVoicet(VDAMAGE,8);
	else if(rnd <= 9)PlayVoicet(VDAMAGE,10);
	else if(rnd <= 10)PlayVoicet(VDAMAGE,11);
	else if(rnd <= 11)PlayVoicet(VDAMAGE,12);
	else if(rnd <= 12)PlayVoicet(VDAMAGE,14);
	else if(rnd <= 13)PlayVoicet(VDAMAGE,17);
	else if(rnd <= 14)PlayVoicet(VDAMAGE,19);
	else if(rnd <= 15)PlayVoicet(VDAMAGE,20);
	else if(rnd <= 16)PlayVoicet(VDAMAGE,12);
	else if(rnd <= 17)PlayVoicet(VDAMAGE,11);
}
public static void DieVoice(){
	// Picks from other VDAMAGE indices than DamageVoice, and clip 13 is reached by rolls 1 and 15.
	rnd = rand(15)+1;
	if(rnd <= 1)PlayVoicet(VDAMAGE,13);
	else if(rnd <= 2)PlayVoicet(VDAMAGE,15);
	else if(rnd <= 3)PlayVoicet(VDAMAGE,16);
	else if(rnd <= 4)PlayVoicet(VDAMAGE,18);
	else if(rnd <= 5)PlayVoicet(VDAMAGE,21);
	else if(rnd <= 6)PlayVoicet(VDAMAGE,22);
	else if(rnd <= 7)PlayVoicet(VDAMAGE,23);
	else if(rnd <= 8)PlayVoicet(VDAMAGE,24);
	else if(rnd <= 9)PlayVoicet(VDAMAGE,26);
	else if(rnd <= 10)PlayVoicet(VDAMAGE,27);
	else if(rnd <= 11)PlayVoicet(VDAMAGE,28);
	else if(rnd <= 12)PlayVoicet(VDAMAGE,29);
	else if(rnd <= 13)PlayVoicet(VDAMAGE,30);
	else if(rnd <= 14)PlayVoicet(VDAMAGE,31);
	else if(rnd <= 15)PlayVoicet(VDAMAGE,13);
}
public static void FumiVoice(){
	rnd = rand(11)+1;
	if(rnd <= 1)PlayVoicet(VJUMP,4);
	else if(rnd <= 2)PlayVoicet(VJUMP,6);
	else if(rnd <= 3)PlayVoicet(VJUMP,9);
	else if(rnd <= 4)PlayVoicet(VJUMP,12);
	else if(rnd <= 5)PlayVoicet(VJUMP,14);
	else if(rnd <= 6)PlayVoicet(VJUMP,17);
	else if(rnd <= 7)PlayVoicet(VJUMP,2);
	else if(rnd <= 8)PlayVoicet(VJUMP,3);
	else if(rnd <= 9)PlayVoicet(VJUMP,5);
	else if(rnd <= 10)PlayVoicet(VJUMP,7);
	else if(rnd <= 11)PlayVoicet(VJUMP,11);
}
public static void BaneJumpVoice(){
	// Rolls above 9 fall through to clip 28, so clip 28 comes from roll 6 and every higher roll.
	rnd = rand(10)+1;
	if(rnd <= 1)PlayVoicet(VJUMP,15);
	else if(rnd <= 2)PlayVoicet(VJUMP,17);
	else if(rnd <= 3)PlayVoicet(VJUMP,19);
	else if(rnd <= 4)PlayVoicet(VJUMP,22);
	else if(rnd <= 5)PlayVoicet(VJUMP,25);
	else if(rnd <= 6)PlayVoicet(VJUMP,28);
	else if(rnd <= 7){
		// Clip 30 plays only when timemeterall is a multiple of 4; on the other frames clip 17
		// plays in its place.
		if(timemeterall%4==0) PlayVoicet(VJUMP,30);
		else             PlayVoicet(VJUMP,17);
	}
	else if(rnd <= 8)PlayVoicet(VJUMP,35);
	else if(rnd <= 9)PlayVoicet(VJUMP,36);
	else PlayVoicet(VJUMP,28);
}
public static void BuyVoice(){
	// ShopCommand is set before the roll, so a buy changes the shop state even though only the
	// voice is random.
	ShopCommand = 20;
	// Rolls 0 and 3 both play clip 3; the checks are plain ifs, but the values rule each other
	// out, so only one clip plays.
	rnd = rand(4);
	if(rnd==0) PlayVoicet(VASSETSHOP,3);
	if(rnd==1) PlayVoicet(VASSETSHOP,18);
	if(rnd==2) PlayVoicet(VASSETSHOP,16);
	if(rnd==3) PlayVoicet(VASSETSHOP,3);
}
public static void ShopASelectVoice(int itemnum){
	// Item 12 always plays clip 15. Every other item first checks shopitem, so an item already at
	// 1 plays clip 13 before its range is looked at; itemnum therefore has to be a valid shopitem
	// index.
	if(itemnum != 12){
		if(items.shopitem[itemnum] == 1) PlayVoicet(VASSETSHOP,13);
		else if(itemnum < 1){
			// Item 0 plays clip 4 only when items.dayly is 1, and clip 15 otherwise; item 1 does
			// the same with items.weekly and clip 5.
			if(items.dayly == 1) PlayVoicet(VASSETSHOP,4);
			else          PlayVoicet(VASSETSHOP,15);
		}
		else if(itemnum < 2){
			if(items.weekly == 1) PlayVoicet(VASSETSHOP,5);
			else           PlayVoicet(VASSETSHOP,15);
		}
		else if(itemnum < 3) PlayVoicet(VASSETSHOP,6);
		else if(itemnum < 8) PlayVoicet(VASSETSHOP,7);
		else if(itemnum < 10) PlayVoicet(VASSETSHOP,8);
		else if(itemnum < 12) PlayVoicet(VASSETSHOP,9);
		else PlayVoicet(VASSETSHOP,10);
	}
	else PlayVoicet(VASSETSHOP,15);
}
public static void ShopUSelectVoice(){
	ShopCommand = -3;
}
public static void ItemGetVoice1(){
	rnd = rand(7)+1;
	// The roll is used directly as the clip number, with no table in between.
	PlayVoicet(VITEM,rnd);
}
public static void ItemGetVoice2(){
	rnd = rand(4)+1;
	if(rnd <= 1)PlayVoicet(VITEM,12);
	else if(rnd <= 2)PlayVoicet(VITEM,13);
	else if(rnd <= 3)PlayVoicet(VITEM,14);
	else if(rnd <= 4)PlayVoicet(VITEM,15);
}
public static void ItemGetVoice3(){
	rnd = rand(2)+1;
	if(rnd <= 1)PlayVoicet(VITEM,8);
	else if(rnd <= 2)PlayVoicet(VITEM,10);
	else if(rnd <= 3)PlayVoicet(VITEM,11);
}
public static void ItemGetVoice4(){
	rnd = rand(3)+1;
	PlayVoicet(VITEM,9);
}
public static void ItemGetVoice5(){
	rnd = rand(8)+1;
	if(rnd <= 1)PlayVoicet(VITEM,16);
	else if(rnd <= 2)PlayVoicet(VITEM,17);
	else if(rnd <= 3)PlayVoicet(VITEM,18);
	else if(rnd <= 4)PlayVoicet(VITEM,19);
	else if(rnd <= 5)PlayVoicet(VITEM,20);
	else if(rnd <= 6)PlayVoicet(VITEM,21);
	else if(rnd <= 7)PlayVoicet(VITEM,22);
	else if(rnd <= 8)PlayVoicet(VITEM,23);
}
public static void AssetStartVoice(){
	rnd = rand(7);
	// Uses PlayVoice rather than PlayVoicet; for example a roll of 3 plays clip 22 and also sets
	// VoiceCooldown to 60.
	PlayVoice(VASSETSHOP,rnd+19);
	if(rnd+19 == 22 || rnd+19 == 24 || rnd+19 == 25)VoiceCooldown=60;
}
public static void AssetBVoice(){
	rnd = rand(5);
	PlayVoicet(VITEM,rnd+24);
	// Every clip from this method sets the same cooldown of 40.
	VoiceCooldown=40;
}
public static void AssetJumpVoice(){
	rnd = rand(8)+1;
	if(rnd <= 1)PlayVoicet(VASSETSHOP,18);
	else if(rnd <= 2)PlayVoicet(VASSETSHOP,27);
	else if(rnd <= 3)PlayVoicet(VASSETSHOP,28);
	else if(rnd <= 4)PlayVoicet(VASSETSHOP,29);
	else if(rnd <= 5)PlayVoicet(VASSETSHOP,30);
	else if(rnd <= 6)PlayVoicet(VASSETSHOP,31);
	else if(rnd <= 7)PlayVoicet(VASSETSHOP,32);
	else if(rnd <= 8)PlayVoicet(VASSETSHOP,33);
}
public static void AttackVoice(){
	rnd = rand(8)+1;
	if(rnd <= 1)PlayVoicet(VJUMP,4);
	else if(rnd <= 2)PlayVoicet(VJUMP,5);
	else if(rnd <= 3)PlayVoicet(VJUMP,9);
	else if(rnd <= 4)PlayVoicet(VJUMP,11);
	else if(rnd <= 5)PlayVoicet(VJUMP,16);
	else if(rnd <= 6)PlayVoicet(VJUMP,18);
	else if(rnd <= 7)PlayVoicet(VJUMP,19);
	else if(rnd <= 8)PlayVoicet(VJUMP,20);
}
public static void GoalVoice(){
	rnd = rand(8)+1;
	// Rolls 1 and 2 both play clip 30 and rolls 3 and 4 both play clip 31, which doubles their
	// weight.
	if(rnd <= 2)PlayVoicet(VITEM,30);
	else if(rnd <= 4)PlayVoicet(VITEM,31);
	else if(rnd <= 5)PlayVoicet(VITEM,29);
	else if(rnd <= 6)PlayVoicet(VITEM,32);
	else if(rnd <= 7)PlayVoicet(VITEM,33);
	else if(rnd <= 8)PlayVoicet(VITEM,34);
}
public static void JumpVoice(){
	// With JumpFlag at 0, most rolls are used directly as the clip number; any other JumpFlag
	// value uses the second table, where clip 42 comes from two rolls.
	if(Players[0].JumpFlag == 0){
		rnd = rand(40)+1;
		// Roll 30 plays clip 30 only on frames where timemeterall is a multiple of 4; otherwise it
		// is turned into clip 27.
		if(rnd == 30 && timemeterall%4 != 0) rnd = 27;
		if(rnd <= 36)PlayVoicet(VJUMP,rnd);
		else if(rnd <= 38)PlayVoicet(VJUMP,27);
		else if(rnd <= 40)PlayVoicet(VJUMP,28);
	}else {
		rnd = rand(13)+1;
		if(rnd <= 1)PlayVoicet(VJUMP,37);
		else if(rnd <= 2)PlayVoicet(VJUMP,38);
		else if(rnd <= 3)PlayVoicet(VJUMP,39);
		else if(rnd <= 4)PlayVoicet(VJUMP,40);
		else if(rnd <= 5)PlayVoicet(VJUMP,41);
		else if(rnd <= 6)PlayVoicet(VJUMP,42);
		else if(rnd <= 7)PlayVoicet(VJUMP,42);
		else if(rnd <= 8)PlayVoicet(VJUMP,6);
		else if(rnd <= 9)PlayVoicet(VJUMP,15);
		else if(rnd <= 10)PlayVoicet(VJUMP,17);
		else if(rnd <= 11)PlayVoicet(VJUMP,18);
		else if(rnd <= 12)PlayVoicet(VJUMP,19);
		else if(rnd <= 13)PlayVoicet(VJUMP,20);
	}
}
public static void WorldStartVoice(){
	// Adds 20 to the roll; if rand(n) returns 0 to n-1, this gives clips 21 to 27, which do not
	// overlap WorldMoveVoice's 1 to 20.
	PlayVoice(VIDO,20+rand(7)+1);
}
public static void WorldMoveVoice(){
	PlayVoice(VIDO,rand(20)+1);
}
public static void BossWinVoice(){
}
public static void BossDieVoice(){
}
public static void BossKakuseiVoice(){
}
public static void BossDamageVoice(int weak){
}
public static void ClearVoice(){
	PlayVoice(VCLEAR,1);
}
public static void LoadClearVoicet(){
			// Multiplies in float before dividing, so integer counts are not truncated early. The
			// three shares add up to at most 100: for example 30 of 60 coin A gives 30, 10 of 20
			// coin B gives 10, and 20 of 20 apples gives 20.
			stagescore.coinatenn = (int)(  60.0f *  stagescore.coina/stagescore.maxcoina);
			stagescore.coinbtenn = (int)(  20.0f *  stagescore.coinb/stagescore.maxcoinb);
			stagescore.appletenn = (int)(  20.0f *  stagescore.apple/stagescore.maxapple);
			// Each damage costs 5 points, up to 70, and the total is floored at 0; with the shares
			// above and 3 damage, tenn is 60 - 15 = 45, which lands in tier 2.
			stagescore.damage    = stagescore.damagenum*5;
			if(stagescore.damage > 70)stagescore.damage = 70;
			stagescore.tenn      = stagescore.coinatenn+stagescore.coinbtenn+stagescore.appletenn-stagescore.damage;
			if(stagescore.tenn < 0)stagescore.tenn = 0;
			rnd = rand(12);
			// Below 40 is tier 0 and 40 to 59 is tier 2. From 60 to 99, a roll under 4 (or under 6
			// from 80 up) gives tier 1 and other rolls give tier 2. At 100 or more, stages whose
			// presentstage % 10 is 3 or higher always get tier 3.
			if(stagescore.tenn < 40) VoiceTier = 0;
			else if(stagescore.tenn < 60) VoiceTier = 2;
			else if(stagescore.tenn < 80) {
				if(rnd < 4)VoiceTier = 1;
				else VoiceTier = 2;
			}
			else if(stagescore.tenn < 100) {
				if(rnd < 6)VoiceTier = 1;
				else VoiceTier = 2;
			}
			else {
				if(presentstage%10 >= 3)VoiceTier = 3;
				else if(rnd < 6)VoiceTier = 1;
				else VoiceTier = 3;
			}

			// Frame 4 is the default; only tier 3 changes it to 5, further down.
			ClearBackFrame = 4;

			if(VoiceTier == 0){
				rnd = rand(3);
				if(rnd == 0)VoiceClipIndex = 9;
				else if(rnd == 1)VoiceClipIndex = 10;
				else VoiceClipIndex = 11;
			}else if(VoiceTier == 2){
				rnd = rand(7);
				if(rnd == 0)VoiceClipIndex = 12;
				else if(rnd == 1)VoiceClipIndex = 19;
				else if(rnd == 2)VoiceClipIndex = 20;
				else if(rnd == 3)VoiceClipIndex = 21;
				else if(rnd == 4)VoiceClipIndex = 13;
				else if(rnd == 5)VoiceClipIndex = 14;
				else VoiceClipIndex = 17;
			}else if(VoiceTier == 1){
				rnd = rand(7);
				if(rnd == 0)VoiceClipIndex = 1;
				else if(rnd == 1)VoiceClipIndex = 5;
				else if(rnd == 2)VoiceClipIndex = 13;
				else if(rnd == 3)VoiceClipIndex = 14;
				else if(rnd == 4)VoiceClipIndex = 15;
				else if(rnd == 5)VoiceClipIndex = 16;
				else VoiceClipIndex = 18;
			}else if(VoiceTier == 3){
				ClearBackFrame = 5;
				rnd = rand(11);
				// On these six stages the first tier 3 roll is replaced by a four-way roll, and
				// clip 8 comes from two of its four values.
				if(presentstage == 53 || presentstage == 54 || presentstage == 25 || presentstage == 35 || presentstage == 45 || presentstage == 55){
					rnd = rand(4);
					if(rnd == 0)VoiceClipIndex = 8;
					else if(rnd == 1)VoiceClipIndex = 27;
					else if(rnd == 2)VoiceClipIndex = 28;
					else VoiceClipIndex = 8;
				}
				else if(rnd == 0)VoiceClipIndex = 2;
				else if(rnd == 1)VoiceClipIndex = 3;
				else if(rnd == 2)VoiceClipIndex = 4;
				else if(rnd == 3)VoiceClipIndex = 6;
				else if(rnd == 4)VoiceClipIndex = 7;
				else if(rnd == 5)VoiceClipIndex = 22;
				else if(rnd == 6)VoiceClipIndex = 23;
				else if(rnd == 7)VoiceClipIndex = 24;
				else if(rnd == 8)VoiceClipIndex = 25;
				else if(rnd == 9)VoiceClipIndex = 26;
				else VoiceClipIndex = 29;
			}
			LoadClearVoice();
}
public static void LoadClearVoice(){
			// Drops the old reference and asks Unity to unload unused assets before loading, so
			// only one clear clip is held at a time.
			Voice[VCLEAR,1] = null;
			Resources.UnloadUnusedAssets();

			string voicePath;
			// Any index outside 1 to 39 falls back to clear1 and does not load a missing path.
			if(VoiceClipIndex>=1 && VoiceClipIndex <= 39)
				voicePath = "voice/unity/clear/clear"+VoiceClipIndex;
			else
				voicePath = "voice/unity/clear/clear1";

			Voice[VCLEAR,1] = Resources.Load<AudioClip>(voicePath);
}
public static void GameoverVoice(){
	PlayVoice(VGAMEOVER,1);
}
public static void LoadGameoverVoicet(){
			// Indices 37, 38 and 39 or higher are folded back to 11, 12 and 13; index 14 is kept
			// only when timemeterall is a multiple of 4 and becomes 11 otherwise.
			VoiceClipIndex=rand(39)+1;
			if(VoiceClipIndex == 37)VoiceClipIndex = 11;
			if(VoiceClipIndex == 38)VoiceClipIndex = 12;
			if(VoiceClipIndex >= 39)VoiceClipIndex = 13;
			if(VoiceClipIndex == 14 && timemeterall%4 != 0)VoiceClipIndex = 11;

			// The tier depends only on the clip index. It sets how many wganimp variants can be
			// drawn: 2 for tiers 1 and 3, and 4 for tier 2.
			if(VoiceClipIndex == 2 || VoiceClipIndex == 3 || VoiceClipIndex == 7 || VoiceClipIndex == 9 || VoiceClipIndex == 10 || VoiceClipIndex == 11 || VoiceClipIndex == 12 || VoiceClipIndex == 13 || VoiceClipIndex == 14 || VoiceClipIndex == 15 || VoiceClipIndex == 16 || VoiceClipIndex == 18 || VoiceClipIndex == 19 || VoiceClipIndex == 20 || VoiceClipIndex == 21 || VoiceClipIndex == 34){
				VoiceTier=1;
			}else if(VoiceClipIndex == 1 || VoiceClipIndex == 8 || VoiceClipIndex == 17 || VoiceClipIndex == 22 || VoiceClipIndex == 23 || VoiceClipIndex == 24 || VoiceClipIndex == 25 || VoiceClipIndex == 26 || VoiceClipIndex == 35 || VoiceClipIndex == 36){
				VoiceTier=2;
			}else VoiceTier = 3;


			if(VoiceTier == 1 || VoiceTier == 3)wganimp = rand(2);
			else wganimp = rand(4);
			wgfont = rand(8);
			// After these remaps a drawn 5 becomes 6, so font 5 comes only from clips 16, 27 and
			// 33 and font 9 only from clips 4, 31 and 36, set just below.
			if(wgfont == 8)wgfont = 0;
			if(wgfont == 9)wgfont = 2;
			if(wgfont == 5)wgfont = 6;

			if(VoiceClipIndex == 16 || VoiceClipIndex == 27)wgfont = 5;
			if(VoiceClipIndex == 33)wgfont = 5;
			if(VoiceClipIndex == 4 || VoiceClipIndex == 36 || VoiceClipIndex == 31)wgfont = 9;
			LoadGameoverVoice();
}
public static void LoadGameoverVoice(){
			// Uses the same release-then-load order as LoadClearVoice; here indices outside 1 to
			// 37 fall back to gameover1.
			Voice[VGAMEOVER,1] = null;
			Resources.UnloadUnusedAssets();

			string voicePath;
			if(VoiceClipIndex>=1 && VoiceClipIndex <= 37)
				voicePath = "voice/unity/gameover/gameover"+VoiceClipIndex;
			else
				voicePath = "voice/unity/gameover/gameover1";

			Voice[VGAMEOVER,1] = Resources.Load<AudioClip>(voicePath);
}
public static void LoadBossVoice(){
}
public static void EdgeReset(){
// Clears the four slots of each flag array so that every frame starts with no presses;
// ReadTouchInput calls this before it sets anything.
EdgeInput[0]  = 0;EdgeOutput[0]  = 0;Inputs[0]  = 0;
EdgeInput[1]  = 0;EdgeOutput[1]  = 0;Inputs[1]  = 0;
EdgeInput[2]  = 0;EdgeOutput[2]  = 0;Inputs[2]  = 0;
EdgeInput[3]  = 0;EdgeOutput[3]  = 0;Inputs[3]  = 0;
}
public static void ReadTouchInput(){
	mvec = Input.mousePosition;
	mvec.z = 10;
        // Converts to game coordinates and flips y, because Unity measures screen y from the
        // bottom while this code measures it from the top.
        mousepx = mvec.x * GameGlobals.ScreenWidth / Screen.width;
        mousepy = SCREEN_HEIGHT - mvec.y * SCREEN_HEIGHT / Screen.height;

	EdgeReset();

      // The mouse button counts only when no pointer mode is on and some window is open; during
      // play, touches are read per finger further down.
      if(PointerFlag==false && WindowFlag != 0){
      if(Input.GetMouseButtonDown(0)){EdgeInput[0] = 1;}
	if(Input.GetMouseButtonUp(0)){EdgeOutput[0] = 1;}
	if(Input.GetMouseButton(0)){Inputs[0] = 1;}
      }

      // Off Android, Jump and Fire1 to Fire3 all feed slot 0, so any of them acts as the same main
      // button.
      if(Android == false){
	if(Input.GetButtonDown("Jump")){EdgeInput[0] = 1;}
	if(Input.GetButtonUp("Jump")){EdgeOutput[0] = 1;}
	if(Input.GetButton("Jump")){Inputs[0] = 1;}
	if(Input.GetButtonDown("Fire2")){EdgeInput[0] = 1;}
	if(Input.GetButtonUp("Fire2")){EdgeOutput[0] = 1;}
	if(Input.GetButton("Fire2")){Inputs[0] = 1;}
	if(Input.GetButtonDown("Fire1")){EdgeInput[0] = 1;}
	if(Input.GetButtonUp("Fire1")){EdgeOutput[0] = 1;}
	if(Input.GetButton("Fire1")){Inputs[0] = 1;}
	if(Input.GetButtonDown("Fire3")){EdgeInput[0] = 1;}
	if(Input.GetButtonUp("Fire3")){EdgeOutput[0] = 1;}
	if(Input.GetButton("Fire3")){Inputs[0] = 1;}
      }

	// EIAll and EIShot are only true in pointer mode; otherwise they are forced to false.
	if(PointerFlag)EIAll = (EdgeInput[0] == 1 || EdgeInput[1] == 1);
	else EIAll = false;
	if(PointerFlag)EIShot = (EdgeInput[1] == 1);
	else EIShot = false;

        // Saves last frame's axes before they are overwritten, so the edge checks at the end can
        // tell a new press from a held one.
        PreviousInputX  = InputX;
        PreviousMoveY  = MoveY;
	// While GoalFlag is 1, the weapon window cannot be opened from keys or from the win[92]
	// button.
	if(GoalFlag == 1){
      }else if(Android == false){
	if(WindowFlag == 0 && ((Input.GetKey("up") && !Input.GetKey("left") && !Input.GetKey("right")) || Input.GetAxisRaw("Vertical") >= 1 && Input.GetAxisRaw("Horizontal") == 0 )){
		if(EIShot && Players[0].starmeter <= 0){
			// bukiHoldMeter counts held frames, so holding up plus shot opens the window only on the
			// first frame. Releasing resets the count to 0.
			if(bukiHoldMeter == 0){
				EdgeInput[2] = 1;
				PlaySE(WBUKIWIN);
				GameGlobals.WindowFlag = WindowBuki;
	
				windowmeter = 0;
				WindowFlag2 = (char)0;
				WindowFlag3 = (char)0;
			}
			Inputs[2] = 1;
			bukiHoldMeter ++;
		}else{
			bukiHoldMeter = 0;
		}
	}else{
		bukiHoldMeter = 0;
	}
	// Tapping win[92] opens the weapon window on the first held frame, like the up plus shot
	// combination above.
	if(TapInput(win[92],128,128) > 0 && WindowFlag == 0){
		if(bukiHoldMeter == 0){
			EdgeInput[2] = 1;
			PlaySE(WBUKIWIN);
			GameGlobals.WindowFlag = WindowBuki;

			windowmeter = 0;
			WindowFlag2 = (char)0;
			WindowFlag3 = (char)0;
		}
		Inputs[2] = 1;
		bukiHoldMeter ++;
	}else{
		bukiHoldMeter = 0;
	}
      }

	int bflag;
	int psize = 0;
	// Sets the touch button size from the setting: 2 gives 128, 1 gives 112 and any other value
	// gives 96; the jump area is 1.5 times that, for example 192.
	if(systemdata.button == 2){
		pbutton = 0;
		psize  = 128;
	}else if(systemdata.button == 1){
		pbutton = 1;
		psize  = 112;
	}else{
		pbutton = 2;
		psize  = 96;
	}

	bflag = 0;
        MoveInput = 0;
        countm = Input.touchCount;
	// Touches are read only with no window open. For each touch the first matching area wins, and
	// a later touch can overwrite InputX.
	if(PointerFlag==false && WindowFlag == 0){
	      for (int i=0;i<countm;i++) {
		        Touch touch = Input.GetTouch(i);
		        touchpx = touch.position.x * ScreenWidth / Screen.width;
		        touchpy = SCREEN_HEIGHT - touch.position.y * SCREEN_HEIGHT / Screen.height;
			// A finger lifted or cancelled on the jump area sets the release flag for slot 0.
			if(touch.phase==TouchPhase.Ended || touch.phase==TouchPhase.Canceled){
				if(Tapm(win[103],(int)(psize*1.5f),(int)(psize*1.5f)) > 0){EdgeOutput[0] = 1;}
			}
			else if(GoalFlag == 1 && PerfectFlag == 0){
			                InputX = 1;        MoveInput = 1;
				if(Tapm(win[103],(int)(psize*1.5f),(int)(psize*1.5f)) > 0){
					if(touch.phase==TouchPhase.Began)EdgeInput[0] = 1;
					Inputs[0] = 1;
				}
			}
			else if(Tapm(win[100],psize,psize) > 0){
			                // bflag marks that a touch arrow set the direction, so the keyboard
			                // and axis fallback below is skipped.
			                InputX = -1;bflag  = 1;MoveInput=-1;
			}else if(Tapm(win[101],psize,psize) > 0){
			                InputX =  1;bflag  = 1;MoveInput= 1;
			}else if(Tapm(win[103],(int)(psize*1.5f),(int)(psize*1.5f)) > 0){
				if(touch.phase==TouchPhase.Began)EdgeInput[0] = 1;
				Inputs[0] = 1;
			}else if(Tapm(win[92],128,128) > 0){
				if(touch.phase==TouchPhase.Began){
					EdgeInput[2] = 1;
					PlaySE(WBUKIWIN);
					GameGlobals.WindowFlag = WindowBuki;
	
					windowmeter = 0;
					WindowFlag2 = (char)0;
					WindowFlag3 = (char)0;
				}
				Inputs[2] = 1;
 			}
	      }
	 }
	 // When a touch arrow set bflag, this whole block is skipped, so MoveY and the four edge flags
	 // keep last frame's values.
	 if(bflag == 0){
	 	if(GoalFlag == 1 && PerfectFlag == 0){
			InputX = 1;MoveInput = 1;
		}
		else if(Input.GetKey("left")){InputX = -1;    MoveInput=-1;}
		else if(Input.GetKey("right")){InputX= 1;    MoveInput= 1;}
		else {    InputX       = 0;
           	        InputX       = Input.GetAxisRaw("Horizontal");
			if(InputX>0) MoveInput= 1;
			if(InputX<0) MoveInput=-1;
		}


             // Up is -1 and the vertical axis is negated, which matches the top-down y used for
             // mousepy.
             if(Input.GetKey("up"))    MoveY       = -1;
        else if(Input.GetKey("down"))  MoveY       = 1;
	else {    MoveY       = 0;
        	MoveY       = -Input.GetAxisRaw("Vertical");
	}

          if(PointerFlag){
             // An edge is true only on the frame an axis crosses the threshold; for example InputX
             // going from 0 to 1 sets edger, and staying at 1 clears it.
             if(PreviousInputX < 1 && InputX >= 1){edger = true;}else{edger = false;}
             if(PreviousInputX > -1 && InputX <= -1){edgel = true;}else{edgel = false;}
             if(PreviousMoveY < 1 && MoveY >= 1){edged = true;}else{edged = false;}
             if(PreviousMoveY > -1 && MoveY <= -1){EdgeUp = true;}else{EdgeUp = false;}
	  }else{
		     edger = false;
		     edgel = false;
		     edged = false;
		     EdgeUp = false;
	  }
	}
}
public static void SpriteReset(){
	// Every window except 149 is marked off and then deactivated; 149 is turned off too, but only
	// in the WORLD window.
	gotxt[0].SetActive(false);gotxt[1].SetActive(false);gotxt[2].SetActive(false);
 for(int i=0;i<=MAX_WIN-1;i++){
 if(i!=149)win[i].OnFlag = FALSE;
 if(WindowFlag == WORLD)win[149].OnFlag=FALSE;
 if(win[i].OnFlag != FALSE)continue;
   	sprwin[i].SetActive(false);
 }


 for(int i=0;i<=MAX_MONO-1;i++){
 // Other objects are deactivated only where their OnFlag is already FALSE; live objects are left
 // alone.
 if(mono[i].OnFlag != FALSE)continue;
   	MonoSprites[i].SetActive(false);
 }
 for(int i=0;i<=MAX_BG-1;i++){
 if(BackgroundObjects[i].OnFlag != FALSE)continue;
   	BackgroundSprites[i].SetActive(false);
 }
 if(SeaFlag > 0){
 }else{
	sprsea.SetActive(false);
 }
 if(Players[0].OnFlag != FALSE){
 }else{
	PlayerSprite.SetActive(false);
 }

 // Once every 60 frames, all window renderers are set back to opaque white, which undoes any tint.
 if(timemeterall %60 == 0){
	for(int i=0;i<MAX_WIN;i++){
		rendererwin[i].color = new Color(1.0f,1.0f,1.0f,1.0f);
	}
 }
}
public static void RunFrame(){
	// The player moves only after input has been read, and OverWindow is drawn after all other
	// screens.
	if(BossStageStartFlag == false){
  	 ReadTouchInput(); //受付ってるやつ
	}
      if(WindowFlag==FALSE || FirstMoveFlag > '\0')  Players[0].TapMoveAll(); //受付後動くやつ

	DrawWorld();
	DrawShop();
	DrawTitle();

	DrawLogo();

	OverWindow();
}


}
