/// <summary>
/// The plain data records that GameGlobals keeps in its arrays and static fields. They are
/// structs, so an array element or field is written in place without new.
/// </summary>

/// <summary>
/// A collision box as offsets from an object's position, or in map pixels once placed.
/// </summary>
public struct Col {
	public float px1;
	public float px2;
	public float py1;
	public float py2;
}

/// <summary>
/// One object record of a stage file (Loadstage) or of Setmd.
/// </summary>
public struct Mdata {
	public float px;
	public float py;
	public int type;
	public int gr;
	public int animmax;
	public int animsp;
	public int mtype;
	public int ReverseFlag;
	public int time2;
	public int color;
	public int shottype;
	public int shotnum;
	public int r1;
	public int r2;
	public int RepeatCount;
	public int RiseMode;
	public int ra1;
	public int ttime1;
	public int ttime2;
	public int hp;
	public int MapFlag;
	public int DataFlag;
	public char BHFlag;
	public char BreakType;
	public char cts;
	public char DType;
	public float vx0;
	public float vy0;
	public float vxmax;
	public float vymax;
	public float ax0;
	public float ay0;
	public float cx0;
	public float cy0;
	public float ctv;
	public float ct0;
	public float speed;
	public float w;
	public float a;
	public float ax;
	public float VerticalAccel;
	public float vw;
	public float shotw;
	public float shotwh;
	public float CycleOnTime;
	public float CyclePeriod;
	public float CycleExtraA;
	public float CycleExtraB;
	public float shotvw;
	public float shotaw;
	public int atk;
	public int def;
	public int def2;
	public int cri;
}

/// <summary>
/// The counts and points of the stage being played.
/// </summary>
public struct StageScore {
	public int coina;
	public int coinb;
	public int apple;
	public int maxcoina;
	public int maxcoinb;
	public int maxapple;
	public int coinatenn;
	public int coinbtenn;
	public int appletenn;
	public int damage;
	public int damagenum;
	public int score;
	public int tenn;
}

/// <summary>
/// What the player owns: shop items, keys (ukann), life-ups, medals and mega.
/// </summary>
public struct Itemp {
	public int[] media;
	public int[] mediamega;
	public int[] stageitem;
	public int[] shopitem;
	public bool[] buki;
	public int ukann;
	public int lifeup;
	public int mega;
	public int nowday;
	public int dayly;
	public int weekly;
}

/// <summary>
/// Options, the death count and the trophies (toro).
/// </summary>
public struct Systemdata {
	public int[] toro;
	public bool[] toroj;
	public int[] torotype;
	public int dead;
	public int voicevol;
	public int sevol;
	public int bgmvol;
	public int button;
}

public struct WORLDSTAGE {
	public int px;
	public int py;
	public int level;
	public int klevel1;
	public int klevel2;
	public int score;
	public int ClearFlag;
}

public struct WORLDBOSS {
	public int px;
	public int py;
	public int level;
	public int klevel1;
	public int klevel2;
	public int standanim;
}
