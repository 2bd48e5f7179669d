/*
 * Static helpers on the shared game state: random numbers, pixel-to-world and pixel-to-text
 * coordinate conversion, hiding sprites whose objects are off, the stage-start voice, BGM, sound
 * effect and voice playback, binary stage loading, score rank thresholds, box overlap tests and
 * world map setup. Voices go through PlayVoicet, which applies a cooldown and then calls
 * PlayVoice, which cycles round-robin through the voice sources. Loadstage reads the stage file in
 * a fixed field order that must match the file's layout.
 */
using UnityEngine;
using System.IO;

public static partial class GameGlobals  {

	//補助
	
	public static int rand(int M){
		
		// The int overload excludes M, so the result runs from 0 to M-1.
		return UnityEngine.Random.Range(0,M);
		
	}
	
	public static float rand(float M){
		
		// The float overload includes M, so M itself can be returned.
		return UnityEngine.Random.Range(0,M);
	}
	
	// pixelx to reax
	// 
	public static float ToScreenX( float px ){
		// Centres on pixel 427: px 427 gives 0, px 854 gives WorldCenterX, px 0 gives
		// -WorldCenterX.
		return (px - 427) * WorldCenterX/427;
	}


	public static float ToScreenY(float py){
		
		// Negated because pixel y grows downward: py 0 gives WorldCenterY, py 480 gives
		// -WorldCenterY.
		return -((py - 240) * WorldCenterY/240);
	}
	
	//text px py
	public static float retextpx(float px){
		
		return px / SCW;
	}
	
	public static float retextpy(float py){
		
		// Flips y into a 0 to 1 fraction: py 0 gives 1, py SCREEN_HEIGHT gives 0.
		return (SCREEN_HEIGHT - py)/SCREEN_HEIGHT;
	}
	
	
	
	
	public static void Draw(){
		
	}
	
	public static void DrawOnOff(){
		
		// Only deactivates sprites; nothing here turns them back on.
		for(int i=0; i < MAX_MONO; i++){
			
			if(mono[i].OnFlag == 0){
				
				MonoSprites[i].SetActive(false);
			}
			
		}
			
		for(int i=0; i < MAX_BG; i++){

			if(BackgroundObjects[i].OnFlag == 0){
				BackgroundSprites[i].SetActive(false);
			}

		}
		
		
		if(SeaFlag > 0){
		}else{
			sprsea.SetActive(false);
		}
		
		if(Players[0].OnFlag != 0){
		}else{
			PlayerSprite.SetActive(false);
		}
	}
	
	
	public static void StageStartVoice() {
		
		++stagetime;
		if (stagetime == 17) {
			
			PerfectFlag = 0;
		}
		// && binds tighter than ||, so this fires on frame 7 when stageselecttime is 0, or on
		// frame 45 when it is positive.
		if (stagetime == 7 && stageselecttime == 0 || stagetime == 45 && stageselecttime > 0) {
	
			if(jikimeter == 0){
			// Stages ending in 0 to 2 pick a random clip from 28 to 38, except 31 and 42, which
			// have fixed clips.
			if (presentstage % 10 < 3) {
				
					rnd = 28 + rand(11);
				
				if(presentstage == 31){
					PlayVoicet(VIDO, 41);
					
				} else if(presentstage == 42){
					
					PlayVoicet(VIDO, 42);
					
				} else{
					
					PlayVoicet(VIDO, rnd);
				}
				
				
				}
			else {
				// rnd runs from 1 to 8; values 6 to 8 all fall to clip 39, giving it a 3 in 8
				// chance.
				rnd = rand(8) + 1;
				
				if( presentstage == 14 || presentstage == 33 || presentstage == 43){	
					PlayVoicet(VIDO, 40);
				}else if(rnd <= 1){
					
					
						PlayVoicet(VIDO, 31);
				}else if(rnd <= 2){
					
					
						PlayVoicet(VIDO, 34);
				}else if(rnd <= 3){
					PlayVoicet(VIDO, 36);
				}		
				else if(rnd <= 4){
					PlayVoicet(VIDO, 37);
				}
				else if(rnd <= 5){
					PlayVoicet(VIDO, 38);
				}
				else if(rnd <= 8){
					PlayVoicet(VIDO, 39);
				}
			}
				
			}
			stageselecttime =0;
		}
	}
	
	// BGM
	public static void StopBGM(){
		// The clip reference is cleared before unloading so the old clip counts as unused.
		BGMsource.Stop();BgmClip = null;Resources.UnloadUnusedAssets();
	}
	
	public static void PlayBGM(string audio,  bool loops) {
		

		// Asking for the track already loaded skips reloading; only the volume is refreshed before
		// Play restarts it.
		if(backaudio == audio){
			
			// A bgmvol of 20 gives full volume 1.0.
			BGMsource.volume = systemdata.bgmvol/20f;
			BGMsource.Play();
			return;
		}else {
		
			backaudio = audio;
			
			BGMsource.Stop();BgmClip = null;Resources.UnloadUnusedAssets();
			BgmClip = Resources.Load<AudioClip>(audio); 
			BGMsource.loop = loops;               
			BGMsource.clip = BgmClip;
			BGMsource.volume = systemdata.bgmvol/20f;
		  	BGMsource.Play();
		}
		
	}
	
	
	/// <summary>
	/// Loops the music of the world that presentstage is in: world 1 for stages 0-9, and so on.
	/// </summary>
	public static void SetWorldBGM(){
		// For example, stage 23 plays "bgm/world3".
		PlayBGM("bgm/world"+(presentstage/10+1), true);
	}
	
	public static void PlaySE( int index){

		SEsources[index].clip = SeClips[index];
		SEsources[index].volume = systemdata.sevol/20f;
		SEsources[index].Play();
	}

	public static void StopSE( int index) {

		SEsources[index].clip = SeClips[index];
		SEsources[index].Stop();
 	}   
	
	public static void PlayVoicet( int index1, int index2){
		
		// Shot and jump voices play only while VoiceCooldown is zero or below, then block the next
		// ones for 15.
		if(index1 == VSHOT || index1 == VJUMP){
		 	
			if(VoiceCooldown <=0){
			PlayVoice( index1, index2);
			VoiceCooldown = 15;
			}
			
		}else if(index1 == VASSETSHOP){
					
			if(VoiceCooldown <=0){
			PlayVoice( index1, index2);
			VoiceCooldown = 20;
				
			}
				
		}
		else{
			// The other kinds skip the cooldown check and always play, except boss voices once
			// BossDefeated is 1; they only set VoiceCooldown to block later shot, jump and shop
			// voices.
			if(index1 == VDAMAGE){
				VoiceCooldown = 29;	
			}
			if(index1 == VITEM){
				
				VoiceCooldown = 17;		//アイテム
					
			}
			// Runs after the item case, so items 10 to 13 get 130 and items 14 to 17 get 40
			// instead of 17.
			if(index1 == VITEM && index2 >= 10 && index2 <= 13){
					VoiceCooldown = 130;	// スプリング
				
			}
			if(index1 == VITEM && index2 >= 14 && index2 <= 17){
					VoiceCooldown = 40;	// うん　  14, 15, 16, 17
				
			}
			if(index1 == VBOSS){
				if(BossDefeated == 1){
					return;	//雑魚
				}
			}	
		
		PlayVoice( index1, index2);
		
		}
		
	}
	
	
	public static void StopVoice(){ 
		
		// Stops only the most recently started source; earlier voices keep playing.
		VoiceSources[voicenum].Stop();
	}
	
	public static void PlayVoice(int index1, int index2){
		voicenum++;
		// Steps to the next source, so a new voice overwrites the oldest one once all sources are
		// in use.
		voicenum %= MAX_VOICE_SOURCES;
		VoiceSources[voicenum].clip = Voice[index1, index2];
		// Voice volume uses a scale of 10, while BGM and sound effects use 20.
		VoiceSources[voicenum].volume = systemdata.voicevol/10f;
		VoiceSources[voicenum].Play();
	}
	
	
	//*********** load データ
	public static void Loadstage(){
		if(presentworld == 7){
			// Rewrites presentstage in place for world 7, e.g. spstage 2 and presentstage 13 give
			// 2*10+5+3 = 28; unlike PresentstageUp, nothing is saved to restore it.
			presentstage = spstage * 10 + 5 + presentstage%5;
			
		}
		

		stagedata = Resources.Load("stage/stagedata/stage" + presentstage) as TextAsset;
		
		// Read order: map cells, background index, Mapr, object count, then each object's fields.
		BinaryReader br = new BinaryReader(new MemoryStream(stagedata.bytes));
		
		for ( int i = 0; i < MAP_WIDTH; ++i ) {
			for ( int j = 0; j < MAP_HEIGHT; ++j ) {
				// The outer loop runs over width but the array is indexed [row, column]; ReadChar
				// decodes UTF-8, so a cell takes one byte only for values below 128.
				MapData[ j, i ] = br.ReadChar();
				
			}
		}

		
		stageback[presentstage] = br.ReadInt32();

		Mapr = br.ReadSingle();
		
		MapObjectCount = br.ReadInt32();
		

		// The count from the file decides how many entries are overwritten; later entries keep
		// their old values.
		for(int i2 = 0; i2 < MapObjectCount ; i2++){
			
			MapObjects[i2].px = br.ReadSingle();
			MapObjects[i2].py = br.ReadSingle();
			MapObjects[i2].type = br.ReadInt32();
			MapObjects[i2].gr = br.ReadInt32();
			MapObjects[i2].animmax = br.ReadInt32();
			MapObjects[i2].animsp = br.ReadInt32();
			MapObjects[i2].mtype = br.ReadInt32();
			MapObjects[i2].ReverseFlag = br.ReadInt32();
			MapObjects[i2].time2 = br.ReadInt32();
			MapObjects[i2].color = br.ReadInt32();
			MapObjects[i2].shottype = br.ReadInt32(); 
			MapObjects[i2].shotnum = br.ReadInt32(); 
			MapObjects[i2].r1 = br.ReadInt32(); 
			MapObjects[i2].r2 = br.ReadInt32(); 
			MapObjects[i2].RepeatCount = br.ReadInt32(); 
			MapObjects[i2].RiseMode = br.ReadInt32(); 
			MapObjects[i2].ra1 = br.ReadInt32(); 
			MapObjects[i2].ttime1 = br.ReadInt32(); 
			MapObjects[i2].ttime2 = br.ReadInt32(); 
			MapObjects[i2].hp = br.ReadInt32();
			MapObjects[i2].MapFlag = br.ReadInt32(); 
			MapObjects[i2].DataFlag = br.ReadInt32(); 
			MapObjects[i2].BHFlag = br.ReadChar();
			MapObjects[i2].BreakType = br.ReadChar();
			MapObjects[i2].cts = br.ReadChar();
			MapObjects[i2].DType = br.ReadChar();
			MapObjects[i2].vx0 = br.ReadSingle();
			MapObjects[i2].vy0 = br.ReadSingle();
			MapObjects[i2].vxmax = br.ReadSingle();
			MapObjects[i2].vymax = br.ReadSingle();
			MapObjects[i2].ax0 = br.ReadSingle();
			MapObjects[i2].ay0 = br.ReadSingle();
			MapObjects[i2].cx0 = br.ReadSingle();
			MapObjects[i2].cy0 = br.ReadSingle();
			MapObjects[i2].ctv = br.ReadSingle();
			MapObjects[i2].ct0 = br.ReadSingle();
			MapObjects[i2].speed = br.ReadSingle();
			MapObjects[i2].w = br.ReadSingle();
			MapObjects[i2].a = br.ReadSingle();
			MapObjects[i2].ax = br.ReadSingle();
			MapObjects[i2].VerticalAccel = br.ReadSingle();
			MapObjects[i2].vw = br.ReadSingle();
			MapObjects[i2].shotw = br.ReadSingle();
			MapObjects[i2].shotwh = br.ReadSingle();
			MapObjects[i2].CycleOnTime = br.ReadSingle();
			MapObjects[i2].CyclePeriod = br.ReadSingle();
			MapObjects[i2].CycleExtraA = br.ReadSingle();
			MapObjects[i2].CycleExtraB = br.ReadSingle();
			MapObjects[i2].shotvw = br.ReadSingle();
			MapObjects[i2].shotaw = br.ReadSingle();
			// These stats are not stored in the file and are always reset to zero.
			MapObjects[i2].atk = 0;
			MapObjects[i2].def = 0;
			MapObjects[i2].def2 = 0;
			MapObjects[i2].cri = 0;


			
		}
		
		// Stage bounds are set to fixed values, whatever the file holds.
		StageL = 10;
		StageR = 10;
		StageU = 0; 
		StageD = 0; 
		Mapl = 0;
		Mapu = 0;
		Mapd = SCREEN_HEIGHT * 1; 	//　マップ下
		br.Close();
		
	}
	
	
	
	public static void PresentstageUp(){
		if(presentworld == 7){
			// Saves the stage so PresentstageBack can restore it; call the two as a pair.
			bpresentstage = presentstage;
			presentstage = spstage * 10 + 5 + presentstage%5;
			
		}
		
	}
	
	public static void PresentstageBack(){
		if(presentworld == 7){
			presentstage = bpresentstage;
		}
	}
	
	public static int Skikenn(int stage){
		
		int i = 3;
		
		// Returns 3 at or above klevel1; below it, 0, then 1 below klevel2, then 2 below
		// klevel2-300. With klevel1 1000 and klevel2 800: score 900 gives 0, 700 gives 1, 400
		// gives 2.
		if(scoreall < worldstage[stage].klevel1){
			i = 0;		//残留
			
			if(scoreall < worldstage[stage].klevel2){
					
						i = 1;		//c
				}
			if(scoreall < worldstage[stage].klevel2 - 300){
					
						i = 2;		//b
				}	
			
			
		}else {
				i = 3;		//a
			}

		return i;
	}
	
	public static int Skikennb(int stage){
		
		int i = 3;
		
		// Same thresholds as Skikenn, read from worldboss.
		if(scoreall < worldboss[stage].klevel1){
			i = 0;		//残留
			
			if(scoreall < worldboss[stage].klevel2){
					
						i = 1;		//c
				}
			if(scoreall < worldboss[stage].klevel2 - 300){
					
						i = 2;		//b
				}	
			
			
		}else {
				i = 3;		//a
			}

		return i;
	}

	
	//汎用
	
	public static char Collision(Col c1, Col c2){
	

		// Edges are inclusive, so boxes that only touch count as a hit.
		if( c1.px1 <= c2.px2  &&  c1.px2 >= c2.px1
		  && c1.py1 <= c2.py2  &&  c1.py2 >= c2.py1 
			){
			
			return (char)(1);
		}
		
		return (char)(0);
	}
	
	public static char Collision(Col c1, Col c2, float sa){
	

		// sa widens the test: with c1.px2 10, c2.px1 12 and sa 3, 13 >= 12 passes; a negative sa
		// narrows it.
		if( c1.px1 <= c2.px2  + sa &&  c1.px2 + sa >= c2.px1
		  && c1.py1 <= c2.py2  + sa &&  c1.py2 + sa >= c2.py1 
			){
			
			return (char)(1);
		}
		
		return (char)(0);
	}
	

	
	public static void  DrawBox(float px1, float py1, float px2, float py2, ccColor4F color){
		
	}
	
	
	public static void DrawMapCol(){
		
	
	}
	
	
	

	public static void InitJiki(){
		
		
		
		
	}
	
	public static void LoadData() {
		
		//リロード処理
		
		InitLoad();
		InitData();
		
			
	}
	
	public static void SetWorldStage(int stage, int px, int py, int level, int klevel1, int klevel2) {
		
		
			worldstage[stage].px=(int)(px * SCW * FxScale / fx43);
		
			// Slots 3 and 4 of each group of five, outside stages 90 to 99, shift left by 84 on
			// screens at least SCW wide or by 36 from 720.
			if(stage % 5 >= 3 && stage/10 != 9){
			
				if(ScreenWidth >= SCW){
					
					worldstage[stage].px -=  36*2+12;
					
				}else if(ScreenWidth >= 720){
					
					worldstage[stage].px -=  36;
					
				}
			}
		
		worldstage[stage].py = py;
		worldstage[stage].level = level;
		worldstage[stage].klevel1 = klevel1;  	//残留
		worldstage[stage].klevel2 = klevel2;		//c
	}
	
	public static void SetWorldBoss(int stage, int px, int py, int level, int klevel1, int klevel2) {
		// Unlike SetWorldStage, boss x is stored without scaling.
		worldboss[stage].px = px;
		worldboss[stage].py = py;
		worldboss[stage].level = level;
		worldboss[stage].klevel1 = klevel1;  	//残留
		worldboss[stage].klevel2 = klevel2;		//c
	}
	
	public static void Setsxy(int gr, int sx, int sy){
		SpriteWidths[gr] = sx;
		SpriteHeights[gr] = sy;
	}
	
	public static void Setcold1(int gr){
		
		
		// Builds a box centred on the origin from Setsxy's sizes, e.g. 64x32 gives -32 to 32 by
		// -16 to 16, so Setsxy must run first.
		tcold1[gr].px1 = - SpriteWidths[gr]/2f;
		tcold1[gr].px2 =  SpriteWidths[gr]/2f;
		tcold1[gr].py1 =  - SpriteHeights[gr]/2f;
		tcold1[gr].py2 =  SpriteHeights[gr]/2f;
		
	}
	
	
	
			
}
