/// <summary>
/// The hero in a stage. b1 is the body that meets items and enemies; d1 meets the map.
/// </summary>
public class Player : Monos {
	public Col b1;
	public int sx;
	public int sy;
	public int hp;
	public int maxhp;
	public int sp;
	public int maxsp;
	public int starmeter;
	public int shotmmeter;
	public int shotsmeter;
	public char BeltFlag;
	public char KaidannFlag;
	public float gravity;
	public float jumppower;
	public float movex;

	public override void InitMap(){
		base.InitMap();
		OnFlag=GameGlobals.TRUE;
		movex=0;
		GameGlobals.DoubleJumpFlag=0;
	}

	/// <summary>
	/// (Re)enters presentstage: full hp, empty meters and counts (SetMap empties the item counts),
	/// the stage and its music anew.
	/// </summary>
	public void DeathPena2(){
		// Each life-up adds 10 to the base of 100, so three life-ups give a maxhp of 130, and hp
		// starts full.
		maxhp=100+GameGlobals.items.lifeup*10;
		hp=maxhp;
		shotsmeter=0;
		shotmmeter=0;
		starmeter=0;
		GameGlobals.stagescore.damagenum=0;
		GameGlobals.stagescore.score=0;
		GameGlobals.InitMap();
		GameGlobals.SetWorldBGM();
	}

	public void TapMoveAll(){
		if(OnFlag==GameGlobals.DEAD)return;
		// MoveAll hands movex to CharMovek as the sideways move. Facing keeps its last value while
		// no direction is held.
		movex=GameGlobals.InputX*speed;
		if(GameGlobals.MoveInput>0)muki=GameGlobals.RIGHT;
		if(GameGlobals.MoveInput<0)muki=GameGlobals.LEFT;
		// A press on the ground jumps. In the air, one more jump is allowed until InitMap or a
		// spring clears DoubleJumpFlag. It sets downsp outright, so it cancels a fall rather than
		// adding to it.
		if(GameGlobals.EdgeInput[0]==1){
			if(JumpFlag==GameGlobals.FALSE){
				GameGlobals.JumpVoice();
				GameGlobals.PlaySE(GameGlobals.WJUMP);
				downsp=-jumppower;
			}else if(GameGlobals.DoubleJumpFlag==0){
				GameGlobals.DoubleJumpFlag=1;
				GameGlobals.JumpVoice();
				GameGlobals.PlaySE(GameGlobals.WJUMP);
				downsp=-jumppower;
			}
		}
	}

	public override void MoveAll(){
		if(OnFlag==GameGlobals.DEAD)return;
		timemeter++;
		// Gravity is added before the move, so CharMovek gets this frame's full vertical speed.
		downsp+=gravity;
		float oldy=py;
		GameGlobals.CharMovek(ref px,ref py,ref downsp,movex,downsp,ref d1,ref JumpFlag,ref BlockFlag,ref blocknum,type,thisnum);
		// Falling through the water line splashes; drawWin shows it while sprashmeter counts down.
		if(GameGlobals.SeaFlag>0&&oldy<GameGlobals.seameter&&py>=GameGlobals.seameter){
			GameGlobals.sprashmeter=15;
			GameGlobals.PlaySE(GameGlobals.WWATER);
		}
		if(py+d1.py1>GameGlobals.Mapd||hp<=0){
			OnFlag=(char)GameGlobals.DEAD;
			// The stage, the section and the position are packed into one number: presentstage 12
			// at px 345.6 gives 20000+3000+34 = 23034.
			GameGlobals.yourdownpoint=(GameGlobals.presentstage/10+1)*10000+(GameGlobals.presentstage%10+1)*1000+(int)px/10;
			GameGlobals.DieVoice();
			GameGlobals.WindowFlag=GameGlobals.FADEOUT;
			GameGlobals.WindowFlag2=GameGlobals.WDEAD;
			GameGlobals.windowmeter=0;
			GameGlobals.LoadGameoverVoicet();
			GameGlobals.BGMsource.Stop();
			GameGlobals.StopSE(GameGlobals.WSTAR);
			GameGlobals.PlaySE(GameGlobals.WGAMEOVER);
			return;
		}
		if(GameGlobals.GoalFlag==GameGlobals.TRUE){
			GameGlobals.goalmeter++;
			// The clear window waits 90 frames after the goal; goalmeter keeps rising after that,
			// so this fires only once.
			if(GameGlobals.goalmeter==90){
				GameGlobals.WindowFlag=GameGlobals.FADEOUT;
				GameGlobals.WindowFlag2=GameGlobals.WCLEAR;
				GameGlobals.windowmeter=0;
				GameGlobals.LoadClearVoicet();
				GameGlobals.BGMsource.Stop();
			}
		}
	}

	public override void DrawMain(){
		// Running on the ground cycles frames 12 to 24, one step per 3 frames; otherwise the
		// frames are 0 to 5, one step per 8. At timemeterall 40 that gives 12 or 5.
		if(GameGlobals.MoveInput!=0&&JumpFlag==GameGlobals.FALSE)animp=12+GameGlobals.timemeterall/3%13;
		else animp=GameGlobals.timemeterall/8%6;
		Show(GameGlobals.PlayerSprite,GameGlobals.rendererj,px-GameGlobals.MapX,py-GameGlobals.MapY,muki==GameGlobals.LEFT);
	}
}
