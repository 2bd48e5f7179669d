using UnityEngine;

/// <summary>
/// One thing the game moves or draws: a stage object (mono[]), a window sprite (win[]), a
/// background (BackgroundObjects[]) or the sea (SeaActor). Positions are pixels with y down:
/// screen pixels for DrawSprited, map pixels for DrawMain.
/// </summary>
public class Monos {
	public char OnFlag;
	public int thisnum;
	public int type;
	public int gr;
	public int animp;
	public int muki;
	public float px;
	public float py;
	public float speed;
	public float downsp;
	public char JumpFlag;
	public char BlockFlag;
	public int blocknum=-1;
	public int ReverseFlag;
	public int timemeter;
	public int liftmeter;
	public int ttime1;
	public int ttime2;
	// A block's move in this frame: it starts as the record's vx0, vy0 and turns every ttime1 frames.
	public float vx;
	public float vy;
	public float CycleOnTime;
	public float CyclePeriod;
	public float CycleExtraA;
	public float CycleExtraB;
	// d1 is the box around px,py; c1 is a block's box in map pixels, for CharMovek.
	public Col d1;
	public Col c1;
	public bool OnOffFlag;
	public char LiftFlag;
	public char LiftingFlag;
	public char SyagamiFlag;

	public virtual void InitMap(){
		OnFlag=GameGlobals.FALSE;
		timemeter=0;
		animp=0;
		muki=GameGlobals.RIGHT;
		downsp=0;
		JumpFlag=GameGlobals.FALSE;
		blocknum=-1;
		vx=0;
		vy=0;
		LiftFlag=GameGlobals.FALSE;
		LiftingFlag=GameGlobals.FALSE;
	}

	public Col Box(Col b){
		b.px1+=px;
		b.px2+=px;
		b.py1+=py;
		b.py2+=py;
		return b;
	}

	public virtual void MoveAll(){
		timemeter++;
		Player p=GameGlobals.Players[0];
		bool hit=p.OnFlag!=GameGlobals.DEAD&&GameGlobals.Collision(p.Box(p.b1),Box(d1))>0;
		if(type==GameGlobals.ITEM){
			if(!hit){
			}else if(gr==GameGlobals.GCOINA){
				GameGlobals.stagescore.coina++;
				GameGlobals.PlaySE(GameGlobals.WCOIN1);
				GameGlobals.ItemGetVoice1();
				OnFlag=GameGlobals.FALSE;
			}else if(gr==GameGlobals.GCOINB){
				GameGlobals.stagescore.coinb++;
				GameGlobals.PlaySE(GameGlobals.WCOIN2);
				GameGlobals.ItemGetVoice5();
				OnFlag=GameGlobals.FALSE;
			}else if(gr==GameGlobals.GAPPLEA||gr==GameGlobals.GAPPLEB){
				GameGlobals.stagescore.apple++;
				GameGlobals.PlaySE(GameGlobals.WRINNGO);
				GameGlobals.ItemGetVoice3();
				OnFlag=GameGlobals.FALSE;
			}else if(gr==GameGlobals.GMEDIA){
				// A medal's kind is its stage record's mtype, as a trophy grants it.
				int k=GameGlobals.MapObjects[thisnum].mtype;
				GameGlobals.items.media[k]++;
				GameGlobals.items.mega+=GameGlobals.items.mediamega[k];
				GameGlobals.PlaySE(GameGlobals.WMEDIA);
				GameGlobals.ItemGetVoice2();
				OnFlag=GameGlobals.FALSE;
			}else if(gr==GameGlobals.GUKANN){
				GameGlobals.items.ukann++;
				GameGlobals.PlaySE(GameGlobals.WUKANN);
				GameGlobals.ItemGetVoice4();
				OnFlag=GameGlobals.FALSE;
			}else if(gr==GameGlobals.GLIFEUP){
				GameGlobals.items.lifeup++;
				GameGlobals.PlaySE(GameGlobals.WLIFEUP);
				GameGlobals.ItemGetVoice4();
				OnFlag=GameGlobals.FALSE;
			}else if(gr==GameGlobals.GCITEM){
				GameGlobals.items.stageitem[GameGlobals.presentstage]=1;
				GameGlobals.AssetBVoice();
				OnFlag=GameGlobals.FALSE;
			}else if(gr==GameGlobals.GBANE&&p.downsp>=0){
				// The spring throws the player higher than a jump and gives the double jump back.
				p.downsp=-p.jumppower*1.5f;
				GameGlobals.DoubleJumpFlag=0;
				GameGlobals.BaneJumpVoice();
				GameGlobals.PlaySE(GameGlobals.WBANE);
			}else if(gr==GameGlobals.GGOAL&&GameGlobals.GoalFlag==GameGlobals.FALSE){
				GameGlobals.GoalFlag=GameGlobals.TRUE;
				GameGlobals.GoalVoice();
			}
		}else if(type==GameGlobals.TEKI){
			downsp+=GameGlobals.G;
			GameGlobals.CharMovek(ref px,ref py,ref downsp,muki==GameGlobals.RIGHT?speed:-speed,downsp,ref d1,ref JumpFlag,ref BlockFlag,ref blocknum,type,thisnum);
			if(!hit){
			}else if(p.downsp>0&&p.py+p.b1.py2<py){
				// Stomped from above: beaten, and the player bounces.
				OnFlag=GameGlobals.FALSE;
				p.downsp=-p.jumppower*0.7f;
				GameGlobals.FumiVoice();
				GameGlobals.PlaySE(GameGlobals.WFUMI);
			}else if(GameGlobals.MouTimer<=0){
				// MouTimer keeps one touch from costing hp on every frame.
				p.hp-=20;
				GameGlobals.stagescore.damagenum++;
				GameGlobals.MouTimer=60;
				GameGlobals.DamageVoice();
				GameGlobals.PlaySE(GameGlobals.WDAMAGE);
			}
		}else if(type==GameGlobals.BLOCK){
			px+=vx;
			py+=vy;
			if(ttime1>0&&timemeter%ttime1==0){
				vx=-vx;
				vy=-vy;
			}
			c1=Box(d1);
		}
	}

	/// <summary>
	/// The move this block makes in the current frame, so CharMovek can carry its rider.
	/// </summary>
	public void GetBlock(ref float x,ref float y){
		x=vx;
		y=vy;
	}

	public virtual void DrawMain(){
		Show(GameGlobals.MonoSprites[thisnum],GameGlobals.renderer[thisnum],px-GameGlobals.MapX,py-GameGlobals.MapY,muki==GameGlobals.LEFT);
	}

	public void DrawSprited(){
		Draw(false);
	}

	public void DrawTurnSprited(){
		Draw(true);
	}

	void Draw(bool turn){
		if(this==GameGlobals.SeaActor){
			Show(GameGlobals.sprsea,GameGlobals.renderersea,px,py,turn);
		}else if(thisnum<GameGlobals.MAX_BG&&GameGlobals.BackgroundObjects[thisnum]==this){
			Show(GameGlobals.BackgroundSprites[thisnum],GameGlobals.rendererbg[thisnum],px,py,turn);
		}else{
			Show(GameGlobals.sprwin[thisnum],GameGlobals.rendererwin[thisnum],px,py,turn);
		}
	}

	/// <summary>
	/// Shows sprite[gr][animp] centred at screen pixel x,y; colour and material stay as set.
	/// </summary>
	protected void Show(GameObject obj,SpriteRenderer ren,float x,float y,bool turn){
		ren.sprite=GameGlobals.sprite[gr][animp];
		obj.transform.position=new Vector3(GameGlobals.ToScreenX(x),GameGlobals.ToScreenY(y),0);
		obj.transform.localScale=new Vector3(turn?-1:1,1,1);
		obj.SetActive(true);
	}
}
