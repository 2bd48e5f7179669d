/*
 * Holds the game's shared state as public static fields that other code reads and writes directly:
 * flags, counters and timers, stage and map positions, audio sources and clips, sprite and
 * renderer tables, shop, ranking and ad data, and Android platform handles. It also defines many
 * numeric code tables: window states, sound and voice indices, graphic slot numbers, object kinds,
 * directions and menu screens. None of these is const or readonly, so any caller can reassign
 * them. Array lengths come from the MAX_ fields, so those fields must be initialized before the
 * arrays that use them; C# runs static field initializers in textual order within one declaration.
 * The class has no methods, so values persist from the first access to the class until some other
 * code overwrites them.
 */
using UnityEngine;

public static partial class GameGlobals {
	/// <summary>
	/// A hundred million is far below the int limit of about 2.1 billion, so this value fits in an
	/// int without overflow.
	/// </summary>
	public static int ENDMETER = 100000000;
		
	public static bool ButtonFlag=true;
	public static bool PointerFlag=false;
	/// <summary>
	/// These three flags are chars, the same type as TRUE/FALSE and the window codes FADEOUT to
	/// WSHOP (1 to 12) below. Until they are assigned they hold '\0', which equals FALSE and
	/// matches none of the window codes.
	/// </summary>
	public static char WindowFlag;
	public static char WindowFlag2;
	public static char WindowFlag3;
	public static char FirstMoveFlag;
	public static string backaudio;
	public static int PendingCount;
	public static float MapX;
	public static float MapY;
	
	/// <summary>
	/// These three fields have no initializer, so each holds its type's default until some code
	/// assigns it.
	/// </summary>
	public static StageScore stagescore;
	public static Itemp items;
	public static Systemdata systemdata;
	public static bool Android=true;
	
	public static int bukitype;
	public static float touchpx;
	public static float touchpy;
	
	public static int countm;
	
	public static int ScreenWidth;
	public static int rnb;
	public static bool KoukokuFlag=true;
	
	public static int PerfectFlag;
	public static int PerfectWhiteFlag;
	public static int DoubleJumpFlag;
	public static int GuruFlag;
	public static int FuwaFlag;
	public static int AutoJumpFlag;
	
	public static int scoreall;
	
	public static int randback;
	public static int IcharFlag;
	public static int icharmeter;
	public static float icharx;
	public static float ichary;
	public static int icharstandmeter;
	public static int wcmeter;
	public static int FlipFlag;
	public static int SeaFlag;
	public static int JSeaFlag;
	public static int seameter;
	public static int sprashmeter;
	public static int SpWorldFlag;
	public static int spstage;
	public static string str1;
	public static int timemetermaster;
	public static int kirameter;
	
	public static int windowmeter;
	public static float wmpx;
	public static float wmpy;
	public static float wjmpx;
	public static float wjmpy;
	public static float WorldJumpX;
	public static float WorldJumpY;
	public static char WRunFlag;
	public static char WRFlag;
	public static int worldscroll;
	
	/// <summary>
	/// Declared without an array, so this stays null until it is assigned; indexing it earlier
	/// throws.
	/// </summary>
	public static int[] dummy;
	public static int savestart;
	public static int warpstart;
	public static int blackoutmeter;
	public static int file;
	public static int savestage;
	public static int testint;
	public static int goalmeter;
	public static float Mapl;
	public static float Mapr;
	public static float Mapu;
	public static float Mapd;
	public static int StageL;
	public static int StageR;
	public static int StageU;
	public static int StageD;
	public static int EndStage;
	public static char EndKaidannFlag;
	public static int Endmuki;
	public static int Enddoor;
	
	public static float EndX;
	public static float EndY;
	public static float EndXBack;
	public static float EndYBack;
	
	public static float StartX;
	public static float StartY;
	
	/// <summary>
	/// Vector3 is a struct, so this starts at (0, 0, 0) rather than null.
	/// </summary>
	public static Vector3 mvec;
	
	public static bool EIAll;
	public static bool EIShot;
	
	public static int FrameStartTime;
	public static int presentstage;
	public static int backstage;
	public static int bpresentstage;
	public static int presentworld;
	public static int rnd ;
	public static int stagetime;
	public static int stageselecttime;
	public static int banevoice;
	public static int MapObjectCount;
	
	public static bool GRAVITY_OBJ;
	
	public static float DummyFloat;
	public static int DummyInt;
	
	/// <summary>
	/// Until it is assigned, this holds DateTime.MinValue, the default for the struct.
	/// </summary>
	public static System.DateTime thisDay;
	
	/// <summary>
	/// Char-valued booleans: a check against TRUE matches only the exact value 1, so any other
	/// nonzero char counts as neither TRUE nor FALSE.
	/// </summary>
	public static char TRUE=(char)1;
	public static char FALSE=(char)0;
	
	/// <summary>
	/// These sizes are read once, when the arrays below are created. They are mutable ints, so
	/// changing one later does not resize any array that already exists.
	/// </summary>
	public static int MAX_OBJ=256;
	public static int MAX_MONO=256;
	public static int MAX_SPR=256;
	public static int MAX_SPRITE=256;
	public static int MAX_GR=256;
	public static int MAX_MONO_TYPE=256;
	public static int MAX_ANIM=32;
	public static int MAX_STAGE=100;
	public static int MAX_BOSS=20;
	public static int MAX_TORO=16;
	public static int MAX_SHOP_ITEM=32;
	public static int MAX_SE=64;
	public static int MAX_VOICE=90;
	public static int MAX_SE_SOURCES=32;
	public static int MAX_VOICE_SOURCES=16;
	public static int MAX_VOICETYPE=16;
	
	public static float WorldCenterX=4.27f; 	
	public static float WorldCenterY=2.4f; 	
	public static float mousepx=0; 	
	public static float mousepy=0; 	
	
	/// <summary>
	/// Sets the length of CharBuffer, 4000 chars.
	/// </summary>
	public static int MAX_CHAR=4000;
	public static int MAX_RANK_DATA=20;

	public static bool COL=false;
	/// <summary>
	/// Window codes run from 1 to 12 with no gaps; 0 is not among them, so an unassigned char flag
	/// never equals one of them.
	/// </summary>
	public static char FADEOUT=(char)1;
	public static char CHARA=(char)2;
	public static char GAMEOVER=(char)3;
	public static char HOZONN=(char)4;
	public static char NAKAMA=(char)5;
	public static char STAGECLEAR=(char)6;
	public static char ENDING=(char)7;
	public static char WORLD=(char)8;
	public static char WTITLE=(char)9;
	public static char WLOGO=(char)10;
	public static char WindowBuki=(char)11;
	public static char WSHOP=(char)12;
	public static int TITLEOPTION=1;
	public static int TITLEDATA=2;
	/// <summary>
	/// SCW, WorldWidth, SCREEN_WIDTH_W and MAP_SIZE all start at 854 but are separate variables, so
	/// assigning one does not change the others.
	/// </summary>
	public static int SCW=854;
	public static int WorldWidth=854;
	public static int swfx=720;
	public static int fx43=640;
	
	public static int setpresentstage=0;
	/// <summary>
	/// This is computed only once, at type initialization, with integer division: 0 / 10 gives 0. A
	/// later change to setpresentstage does not update it. Had setpresentstage been 37 at that
	/// moment, the result would have been 3.
	/// </summary>
	public static int setpresentworld=GameGlobals.setpresentstage/10;
	public static bool WideFlag=true;
	
	public static int electtime=0;
	public static int firetime=0;
	public static int blocktime=0;
	
	public static int TitleFlag=0;
	public static int titlemeter=0;
	
	/// <summary>
	/// Sound codes run from 0 to 47 with no repeats. Each is below MAX_SE (64), which is the length
	/// of both SeClips and SEsources.
	/// </summary>
	public static int WATTACK=0;
	public static int WBANE=1;
	public static int WCOIN1=2;
	public static int WCOIN2=3;
	public static int WDAMAGE=4;
	public static int WDIE=5;
	public static int WFUMI=6;
	public static int WINS=7;
	public static int WJUMP=8;
	public static int WKETTEI=9;
	public static int WRANK=10;
	public static int WRINNGO=11;
	public static int WRUN=12;
	public static int WWATER=13;
	public static int WWORLDCHANGE=14;
	public static int WSHOT=15;
	public static int WHIT=16;
	public static int WKINN=17;
	public static int WELECT=18;
	public static int WFIRE=19;
	public static int WBLOCK=20;
	public static int WMEDIA=21;
	public static int WUKANN=22;
	public static int WLIFEUP=23;
	public static int WBOSSCLOSE=24;
	public static int WBOSSSTART=25;
	public static int WBUKIWIN=26;
	public static int WCANCEL=27;
	public static int WBUKISHOT1=28;
	public static int WBUKISHOT2=29;
	public static int WBUKISHOT3=30;
	public static int WBUKISHOT4=31;
	public static int WBUKISHOT5=32;
	public static int WBUKISHOT6=33;
	public static int WBUKISHOT7=34;
	public static int WBUKISHOT8=35;
	public static int WEFBOMB=36;
	public static int WBOSSUP=37;
	public static int WKIRA=38;
	public static int WMETERUP=39;
	public static int WDANNUP=40;
	public static int WDASH=41;
	public static int WREGI=42;
	public static int WTORO=43;
	public static int WPAGE=44;
	public static int WGAMEOVER=45;
	public static int WSTAR=46;
	public static int WPOINTER=47;
public static int DEAD=4;
	public static int DEADBOSS=6;
	
	public static int deadbossmeter=0;
	
	/// <summary>
	/// Directions are numbered 0 to 6. The four cardinal directions take 0 to 3, and SUKIMA,
	/// SUKIMA2 and NEUTRAL follow after them.
	/// </summary>
	public static int RIGHT=0;
	public static int LEFT=1;
	public static int UP=2;
	public static int DOWN=3;
	public static int SUKIMA=4;
	public static int SUKIMA2=5;
	public static int NEUTRAL=6;
	
	public static int SCREEN_WIDTH=640;
	
	public static int SCREEN_HEIGHT=480;

public static int SCREEN_WIDTH_W=854;

	public static int MAP_SIZE=854;
	public static int CHIP_SIZE=32;
	/// <summary>
	/// The multiplication runs before the division, so no intermediate value is truncated: 640*16*2
	/// = 20480, and 20480/32 = 640 columns. The height is 480*1/32 = 15 rows. Both depend on
	/// SCREEN_WIDTH, SCREEN_HEIGHT and CHIP_SIZE being declared above; a field initialized later in
	/// the text would still read 0 here.
	/// </summary>
	public static int MAP_WIDTH=GameGlobals.SCREEN_WIDTH*16*2/GameGlobals.CHIP_SIZE;
	public static int MAP_HEIGHT=GameGlobals.SCREEN_HEIGHT*1/GameGlobals.CHIP_SIZE;
	
	public static float G=0.3f;
	public static float JUMP_POWER=9;
	public static float SPEED=5;
	public static int CHAR_SIZE=30;
	public static float PAI=3.14159f;
	
	/// <summary>
	/// These char codes (4 to 9) overlap the window codes: WDEAD and HOZONN are both 4, and WCLEAR
	/// and NAKAMA are both 5. The value alone therefore does not tell the two groups apart.
	/// </summary>
	public static char WCLEAR=(char)5;
	public static char WDEAD=(char)4;
	public static char WSTAGEIN=(char)6;
	public static char WWORLDIN=(char)7;
public static char WTUTIN=(char)8;
	public static char WTUT=(char)9;
	
	/// <summary>
	/// Object kinds run from 1 to 12. None of them is 0, so an int left at its default matches no
	/// kind.
	/// </summary>
	public static int JIKI=1;
	public static int TEKI=2;
	public static int JTAMA=3;
	public static int TTAMA=4;
	public static int ITEM=5;
	public static int EFFECT=6;
	public static int BLOCK=7;
	public static int FONT=8;
	public static int TOUMEI=9;
	public static int MOJI=10;
	public static int MAP=11;
	public static int WIN=12;
	
	public static int timemeter=0;
	
	public static int ILIFE=0;
	
	public static int ATK1=0;
	
	public static int BLUE=0;
	public static int GREEN=1;
	public static int YELLOW=2;
	public static int RED=3;
	
	/// <summary>
	/// Menu screens are numbered 0 to 10. CDEF and CSPIN reuse 0 and 1 as a separate pair.
	/// </summary>
	public static int TITLE=0;
	public static int FILEMENU=1;
	public static int LEVEL=2;
	public static int OPTION=3;
	public static int KEYCONFIG=4;
	public static int EXDATA=5;
	public static int BOSSC=6;
	public static int MEDALDATA=7;
	public static int BOSSC2=8;
	public static int CHARASELE=9;
	public static int CONTROLLER=10;
	public static int CDEF=0;
	public static int CSPIN=1;
	
	/// <summary>
	/// MAX_MONO is declared above, so it is already 256 when this array is created. The slots start
	/// at the element type's default, and no Mdata instances are created here.
	/// </summary>
	public static Mdata[] MapObjects=new Mdata[GameGlobals.MAX_MONO];
	
	/// <summary>
	/// Graphic slot numbers are not unique per name. GM8 and GM9 (14 and 15) equal GZAKOMALLA and
	/// GZAKOMALLB, so both names address the same slot.
	/// </summary>
	public static int GM1=0;
	public static int GM2=1;
	public static int GM3=2;
	public static int GM4=3;
	public static int GM5=4;
	public static int GM6=5;
	public static int GM7=6;
	public static int GM8=14;
	public static int GM9=15;
	public static int GZAKOALL=7;
	public static int GFLYALL=8;
	public static int GMACHINEA=9;
	public static int GMACHINEB=10;
	public static int GMACHINEC=11;
	public static int GMACHINED=12;
	public static int GMACHINEE=13;
	public static int GZAKOMALLA=14;
	public static int GZAKOMALLB=15;
	public static int GZAKOMALLC=16;
	public static int GZAKOMALLD=17;
	public static int GZAKOMALLE=18;
	public static int GZAKOMALLF=19;
	public static int GZAKOMALLG=20;
	public static int GZAKOMALLH=21;
	public static int GZAKOMALLI=22;
	public static int GBASICALL=23;
	public static int GJSALL=24;
	public static int GXCODEALL=25;
	public static int GCSHARPALL=26;
	public static int GECLIPSEALL=27;
	public static int GHTMLFIVEALL=28;
	public static int GURALL=29;
	public static int GCOCOSALL=30;
	public static int GASSETALL=31;
	/// <summary>
	/// The numbers here (154 to 168) continue after the block starting at GPLAYER (144 to 153),
	/// which is declared below. The text order does not follow numeric order.
	/// </summary>
	public static int GBURNERA=154;
	public static int GBURNERB=155;
	public static int GBURNERC=156;
	public static int GBURNERD=157;
	public static int GINAZUMA1A=158;
	public static int GINAZUMA1B=159;
	public static int GINAZUMA2A=160;
	public static int GINAZUMA2B=161;
	public static int GZAKOMALLE1=162;
	public static int GZAKOMALLE2=163;
	public static int GZAKOMALLE3=164;
	public static int GZAKOMALLE4=165;
	public static int GMEDIA=166;
	public static int GUKANN=167;
	public static int GLIFEUP=168;
	
	public static int GPLAYER=144;
	public static int GTUT5=145;
	public static int GTUT6=146;
	public static int GKIKENN=147;
	public static int GTITLEBACK2=148;
	public static int GMOEKABACK2=149;
	public static int GANRIBACK2=150;
	public static int GMOEKABACK3=151;
	public static int BackgroundGraphic=152;
	public static int GANRIBACK3=153;
	public static int GTOUMEI=35;
	public static int GWARP=36;
	public static int GSAVE1=37;
	public static int GSAVE2=38;
	public static int GBANE=40;
	public static int GCOINA=41;
	public static int GCOINB=42;
	public static int GAPPLEA=43;
	public static int GAPPLEB=44;
	
	/// <summary>
	/// GCANDYA to GCAKEB reuse 41 to 44, the same numbers as GCOINA, GCOINB, GAPPLEA and GAPPLEB.
	/// Each such pair names a single slot, so whatever is stored there serves both names.
	/// </summary>
	public static int GCANDYA=41;
	
	
	public static int GCANDYB=42;
	
	
	public static int GCAKEA=43;
	
	
	public static int GCAKEB=44;
	
	
	public static int GCITEM=45;
	public static int GCHAR=46;
	public static int GICONITEM=49;
	public static int GTNUM=0;
	/// <summary>
	/// Map chip graphics take the contiguous numbers 50 to 70.
	/// </summary>
	public static int MAP11=50;
	public static int MAP12=51;
	public static int MAP21=52;
	public static int MAP22=53;
	public static int MAP41=54;
	public static int MAP14=55;
	public static int MAP42=56;
	public static int MAP24=57;
	public static int MAP44=58;
	public static int MAP81=59;
	public static int MAP18=60;
	public static int MAP82=61;
	public static int MAP28=62;
	public static int MAP84=63;
	public static int MAP48=64;
	public static int MAP88=65;
	public static int MAPH31=66;
	public static int MAP10=67;
	public static int MAP20=68;
	public static int MAP40=69;
	public static int MAP80=70;
	public static int GFONT=71;
	public static int GNUMBER=72;
	public static int GHEART=73;
	public static int GGOAL=74;
	public static int GGOALMETER=75;
	public static int GGOALAP=76;
	public static int GCLEARBACK=77;
	/// <summary>
	/// GDCBACK and GCLEARBACK share 77.
	/// </summary>
	public static int GDCBACK=77;
	public static int GRANK=78;
	public static int GSABCD=79;
	public static int GSIZUKU=80;
	public static int GSTAR=81;
	public static int GBLACK=82;
	public static int GFAILED=83;
	public static int GPLAYER2=84;
	public static int GraphicWorldMap=85;
	public static int GWMAP2=86;
	public static int GWMAP3=87;
	public static int GWMAP4=88;
	public static int GWMAP5=89;
	public static int GWMAP6=90;
	public static int GHATA=91;
	public static int GWSTAR=92;
	public static int GWSHADOW=93;
	public static int GWMSABCD=94;
	public static int GWCHALLENGE=95;
	public static int GWYAJI=96;
	public static int GTHAIK=97;
	public static int GTITLE=98;
	public static int GLOGO=99;
	public static int GTUT1=100;
	public static int GTUT2=101;
	public static int GTUT3=102;
	public static int GTUT4=103;
	public static int GANRI1=104;
	public static int GANRI2=105;
	public static int GANRI3=106;
	public static int GANRI4=107;
	public static int GANRI5=108;
	public static int GMOEKA1=109;
	public static int GMOEKA2=110;
	public static int GMOEKA3=111;
	public static int GMOEKA4=112;
	public static int GMOEKA5=113;
	/// <summary>
	/// GUNILOOSE1 to 4 (104 to 107) coincide with GANRI1 to 4. GUNIWIN1 to 6 (108 to 113) coincide
	/// with GANRI5 and GMOEKA1 to 5.
	/// </summary>
	public static int GUNILOOSE1=104;
	public static int GUNILOOSE2=105;
	public static int GUNILOOSE3=106;
	public static int GUNILOOSE4=107;
	public static int GUNIWIN1=108;
	public static int GUNIWIN2=109;
	public static int GUNIWIN3=110;
	public static int GUNIWIN4=111;
	public static int GUNIWIN5=112;
	public static int GUNIWIN6=113;
	public static int GCICO=114;
	public static int GSTAGEDIF=115;
	public static int GMOEKABACK=116;
	public static int GANRIBACK=117;
	public static int GWHITE=118;
	public static int GPLAYER3=119;
	public static int GPLAYER4=120;
	public static int BELT1=121;
	public static int BELT2=122;
	public static int GSEA=123;
	public static int GSPRASH=124;
	public static int GDANNI=125;
	public static int GWMAPSP=126;
	
	/// <summary>
	/// The numbers 127 to 129 are assigned to no name.
	/// </summary>
	public static int GJSHOT=130;
	
	public static int GBUTTON=131;
	
	public static int GBUTTONN=132;
	
	public static int GBUTTONM=133;
	
	public static int ShotMeterGfx=134;
	
	/// <summary>
	/// This run continues from 169 to 216, the highest graphic number defined. It stays below
	/// MAX_SPRITE (256), the outer length of sprite.
	/// </summary>
	public static int GEFBOMB=169;
	public static int GSTARBOMB=170;
	public static int GTAMAA=171;
	public static int GTAMAB=172;
	public static int GTAMABOMB=173;
	public static int GTAMABS=174;
	public static int GTAMAC=175;
	public static int GTAMACB=176;
	public static int GTAMAD=177;
	public static int GTAMAE=178;
	public static int GTAMAEC=179;
	public static int GTAMAF=180;
	public static int GTAMAG=181;
	public static int GTAMAHD=182;
	public static int GTAMAJC=183;
	public static int GTAMAURV=184;
	public static int GWBACK=185;
	public static int GDARKBLUE=186;
	public static int GBOSSNAME=187;
	
	public static int GBOSSNUMBER=188;
	
	public static int GBOSSPARA=189;
	
	public static int GBOSSPARAWIN=190;
	
	public static int GBOSSWALL=191;
	public static int GDASHEF=192;
	public static int GMETER=193;
	public static int GBUKI=194;
	public static int SparkleGfx=195;
	public static int GKIRAKIRA=196;
	public static int GFIRELOOP=197;
	public static int GBITEM=198;
	public static int GSHOPICONS=199;
	public static int GSHOPWIN=200;
	public static int GSHOPWINM=201;
	public static int GraphicBuy=202;
	public static int GraphicArrow=203;
	public static int GTITLEUNITY=204;
	public static int GUNITYLOGO=205;
	public static int GPOINTER=206;
	public static int GKEY=207;
	public static int GDARK=208;
	public static int GWORLDS=209;
	public static int GBAR=210;
	public static int GBARP=211;
	public static int GPM=212;
	public static int GTOROALL=213;
	public static int GTOROFONT=214;
	public static int GREVIEW=215;
	public static int GDOWNICON=216;
	public static int MOEKA=0;
	public static int ANRI=1;
	
	
	public static int VoiceCooldown=0;
	public static int MouTimer=0;
	public static int bukiHoldMeter=0;
	public static int tweetmeter=0;
	
	public static int BUKISHOPSP=8;
	
	public static int STARTIME=1262;
	public static int pbutton=0;
	
	/// <summary>
	/// Sets the length of BackgroundSprites, rendererbg and BackgroundObjects, four slots each.
	/// </summary>
	public static int MAX_BG=4;
	
	/// <summary>
	/// Sets the length of sprwin, rendererwin and win, three parallel arrays of 171.
	/// </summary>
	public static int MAX_WIN=171;
	public static int MAX_SCOREALL=3600;
	public static int MAX_DOWNPOINT=48;
	
	/// <summary>
	/// Voice categories run from 0 to 15, which exactly fills the MAX_VOICETYPE (16) rows of Voice.
	/// </summary>
	public static int VASSETSHOP=0;
	public static int VDAMAGE=1;
	public static int VITEM=2;
	public static int VJUMP=3;
	public static int VIDO=4;
	public static int VNAME=5;
	public static int VSELECT=6;
	public static int VSTART=7;
	public static int VTUT=8;
	public static int VSHOP=9;
	public static int VSHOT=10;
	public static int VZAKO=11;
	public static int VTITLE=12;
	public static int VBOSS=13;
	public static int VCLEAR=14;
	public static int VGAMEOVER=15;
	
	public static int windark=0;
	public static int enddark=0;
	public static int cocoshot=0;
	public static int fy=480;
	public static float FxScale=1;
	public static float WideFxScale=1.334f;
	public static int DeathRoll=0;
	public static int AndroidFlag=0;
	public static int jikimeter=0;
	public static int gurumeter=0;
	public static int pmeter=0;
	public static int bossvoicemeter=-1;
	public static int darkmeter=1000;
	public static int DarkFlag=0;
	public static int ToroOnFlag=0;
	public static int toroonnum=0;
	public static int toroonmeter=0;
	public static int bossnum=0;
	public static int bosshp=0;
	public static int bossmaxhp=0;
	/// <summary>
	/// Holds 23 ints, all zero at start.
	/// </summary>
	public static int[] dnh=new int[23];
	public static int AssetBlockFlag=0;
	public static bool BossStartFlag=false;
	public static int bossstartmeter=0;
	public static int BossSelectFlag=1;
	public static int SetBossSelectFlag=1;
	public static bool BossStageStartFlag=false;
	public static int bossstagestartmeter=0;
	public static bool BossFlag=false;
	public static bool BossClearFlag=false;
	public static bool BossKakuseiFlag=false;
	public static int shoppointer=10;
	
	public static int shoppage=0;
	public static int dann=0;
	public static int dnmeter=0;
	public static bool TrialFlag=false;
	public static int nowday=0;
	public static int backday=0;
	public static int nowmon=0;
	public static int nowyear=0;
	public static int scoresa=0;
	public static int upw=0;
	public static int btimemeter=0;
	public static int DeathGrade=0;
	public static int wcgr=0;
	
	/// <summary>
	/// Holds 100 chars (MAX_STAGE), all '\0' at start, which equals FALSE.
	/// </summary>
	public static char[] StageOnFlag=new char[GameGlobals.MAX_STAGE];
	public static bool magma=false;
	public static int timemeterall=0;
	
	public static int VoiceClipIndex=0;
	public static int VoiceTier;
	public static int ClearBackFrame=0;
	public static float PreviousInputX=0;
	public static float InputX=0;
	public static float PreviousMoveY=0;
	public static float MoveY=0;

	public static int tv=1;
	
	/// <summary>
	/// BGMsource starts as null. SEsources is sized by MAX_SE (64) and VoiceSources by
	/// MAX_VOICE_SOURCES (16). Every slot is null until an AudioSource is stored in it.
	/// </summary>
	public static AudioSource BGMsource;
	public static AudioSource[] SEsources = new AudioSource[GameGlobals.MAX_SE];
	public static AudioSource[] VoiceSources = new AudioSource[GameGlobals.MAX_VOICE_SOURCES];
	public static int senum=0;
	public static int voicenum=0;
	
	public static AudioClip BgmClip;
	public static AudioClip[] SeClips = new AudioClip[GameGlobals.MAX_SE]; // サウンドファイルはまとめて配列に保存しておき、
	/// <summary>
	/// A rectangular array of 16 by 90, giving 1440 slots: the first index goes up to 15 and the
	/// second up to 89. All slots start as null.
	/// </summary>
	public static AudioClip[ , ] Voice = new AudioClip[GameGlobals.MAX_VOICETYPE, GameGlobals.MAX_VOICE];
	
	public static int wganimp=0;
	public static int wgfont=0;
	public static int BossDefeated=0;
	
public static int BossDelayTimer=0;
	
	public static int ShopCommand=0;
	
/// <summary>
/// A jagged array: only the outer 256 entries are created. Each inner row is null until it is
/// assigned, so reading sprite[g][f] before row g exists throws a NullReferenceException.
/// </summary>
public static UnityEngine.Sprite[][] sprite=new UnityEngine.Sprite[GameGlobals.MAX_SPRITE][];
	
	/// <summary>
	/// CharSlots and FloatSlots have 256 entries each, all zero at start.
	/// </summary>
	public static char[] CharBuffer=new char[GameGlobals.MAX_CHAR];
	public static char[] CharSlots=new char[256];
	public static float[] FloatSlots=new float[256];
	
	/// <summary>
	/// This copies COL's value, false, when the type is initialized. Changing COL later does not
	/// affect ColFlag.
	/// </summary>
	public static bool ColFlag=GameGlobals.COL;
	public static int StandFlag=0;
	public static bool UkanFlag=false;
	/// <summary>
	/// '\0' equals FALSE.
	/// </summary>
	public static char GoalFlag='\0';
	
	/// <summary>
	/// MonoSprites and renderer are parallel arrays of 256 (MAX_SPR). Their elements start as null.
	/// </summary>
	public static GameObject[] MonoSprites=new GameObject[MAX_SPR];//ﾊﾟｰﾂ
	
	public static SpriteRenderer[] renderer=new SpriteRenderer[MAX_SPR];//ﾊﾟｰﾂ
	
	/// <summary>
	/// The array is indexed row first: 15 rows by 640 columns, 9600 cells, each '\0' at start. It
	/// relies on MAP_HEIGHT and MAP_WIDTH already having been computed above.
	/// </summary>
	public static char[,] MapData=new char[MAP_HEIGHT,MAP_WIDTH];
	
	/// <summary>
	/// Gmap is a fixed 89 by 40 grid of ints. Ghasigo has exactly one element.
	/// </summary>
	public static int[,] Gmap=new int[89,40];
	public static int[] Ghasigo=new int[1];
	
	/// <summary>
	/// Each of these input arrays has four entries, indices 0 to 3.
	/// </summary>
	public static int[] Inputs=new int[4];
	public static int[] EdgeInput=new int[4];
	public static int[] EdgeOutput=new int[4];
	public static int[] EdgeInputCheck=new int[4];
	public static int[] EdgeOutputCheck=new int[4];
	
	public static int MoveInput=0;
	
	public static Monos[] mono=new Monos[MAX_MONO];
	
	
	/// <summary>
	/// This initializer constructs a GameObject, so the first access to any member of GameGlobals
	/// creates that object in the scene.
	/// </summary>
	public static GameObject PlayerSprite=new GameObject();//ｼﾞｷ
	public static SpriteRenderer rendererj=new SpriteRenderer();//ｼﾞｷ
	/// <summary>
	/// Sized for a single player, so index 0 is the only valid index.
	/// </summary>
	public static Player[] Players=new Player[1];
	
	/// <summary>
	/// 20 rows (MAX_BOSS) of four ints each.
	/// </summary>
	public static int[,] bp=new int[MAX_BOSS,4];
	public static GameObject[] BackgroundSprites=new GameObject[MAX_BG];//BG
	
	public static SpriteRenderer[] rendererbg=new SpriteRenderer[MAX_BG];//BG
	
	public static int[] stageback=new int[MAX_STAGE];
	
	public static Monos[] BackgroundObjects=new Monos[MAX_BG];
	
	public static GameObject[] sprwin=new GameObject[MAX_WIN];
	
	public static SpriteRenderer[] rendererwin=new SpriteRenderer[MAX_WIN];
	
	public static Monos[] win=new Monos[MAX_WIN];
	
	public static int winc=0;
	
	/// <summary>
	/// Created the same way as PlayerSprite, when the type is first initialized.
	/// </summary>
	public static GameObject sprsea=new GameObject();
	
	public static SpriteRenderer renderersea=new SpriteRenderer();
	
	public static int testnum=0;
	
	public static bool edgel=false;

	public static bool edger=false;

	public static bool EdgeUp=false;

	public static bool edged=false;

	public static Material materialadd;
	
	public static Monos SeaActor;
	
	/// <summary>
	/// tcold1, tcolb1, SpriteWidths, SpriteHeights, tex and tey all have MAX_MONO_TYPE (256)
	/// entries, so one type number indexes all of them.
	/// </summary>
	public static Col[] tcold1=new Col[MAX_MONO_TYPE];
	
	public static Col[] tcolb1=new Col[MAX_MONO_TYPE];
	
	public static int[] SpriteWidths=new int[MAX_MONO_TYPE];
	
	public static int[] SpriteHeights=new int[MAX_MONO_TYPE];
	
	public static int[] tex=new int[MAX_MONO_TYPE];
	
	public static int[] tey=new int[MAX_MONO_TYPE];
	
	/// <summary>
	/// Null until a TextAsset is assigned.
	/// </summary>
	public static TextAsset stagedata;

	public static int koukokumeter=0;
	
	public static int testi;
	
	public static int gamefeatmeter=0;
	
	public static int wkmeter=0;
	
	public static int dppointer=0;
	
	public static int thisspstage=0;
	
	/// <summary>
	/// The long and int versions are separate fields. Casting the long to int in an unchecked
	/// context keeps only the low 32 bits: 3,000,000,000 becomes -1,294,967,296.
	/// </summary>
	public static long yourdownpointl=0;
	
	public static int yourdownpoint=0;
	
	/// <summary>
	/// downpoint and dpname both have MAX_DOWNPOINT (48) entries, so one index addresses both.
	/// </summary>
	public static int[] downpoint=new int[MAX_DOWNPOINT];
	
	public static string[] dpname=new string[MAX_DOWNPOINT];
	
	/// <summary>
	/// setdownpoint, DownPointTexts and gotxt each have three entries.
	/// </summary>
	public static int[] setdownpoint=new int[3];
	
	public static bool ReviewFlag=false;

	/// <summary>
	/// The ad banner and icon handles start as null and are not created here.
	/// </summary>
	public static NendAdBanner nendbanner1;
	public static NendAdBanner appbankbanner1;
	
	public static NendAdIcon nendicon1;
	public static NendAdIcon appbankicon1;
	
	public static GUIText[] DownPointTexts=new GUIText[3];
	
	public static GameObject[] gotxt=new GameObject[3];
	
	/// <summary>
	/// AndroidJavaClass and AndroidJavaObject work only in an Android player. These fields stay
	/// null until they are assigned.
	/// </summary>
	public static AndroidJavaClass plugin;
	public static AndroidJavaClass unityPlayer;
	public static AndroidJavaClass gfAppController;
	
	public static AndroidJavaObject activity;
	public static AndroidJavaObject pluginoffer;
	
	public static int devicex;
	public static int devicey;
	public static int gamex;
	public static int gamey;
	
	public static int adViewId1;
	public static int adViewId2;
	
	public static GUIText jtxt;
	public static GameObject gtxt;
	
	public static GUIText jtxt2;
	public static GameObject gtxt2;
	
	public static int namenum;
	public static int numnum;
	
	public static string tests;
	
	/// <summary>
	/// rankname and ranknum have 20 entries each. rankdata has no array until one is assigned, so
	/// it is null.
	/// </summary>
	public static string[] rankname=new string[MAX_RANK_DATA];
	
	public static string[] ranknum=new string[MAX_RANK_DATA];
	
	public static string[] rankdata;
	
	/// <summary>
	/// worldstage has 100 entries (MAX_STAGE) and worldboss has 20 (MAX_BOSS). Their elements start
	/// at the element type's default.
	/// </summary>
	public static WORLDSTAGE[] worldstage=new WORLDSTAGE[MAX_STAGE];
	
	public static WORLDBOSS[] worldboss=new WORLDBOSS[MAX_BOSS]; 
	
	/// <summary>
	/// shopmb and shopjk are parallel arrays of MAX_SHOP_ITEM (32) entries.
	/// </summary>
	public static int[] shopmb=new int[MAX_SHOP_ITEM];
	
	public static bool[] shopjk=new bool[MAX_SHOP_ITEM];
	
	/// <summary>
	/// bukisp, rfire and dsp each hold nine ints, so any index into them must stay between 0 and 8.
	/// At index 3 they give 100, 10 and 100.
	/// </summary>
	public static int[] bukisp=new int[] {100,50,65,100,80,120,160,200,210};
	
	public static int[] rfire=new int[] {8,12,12,10,8,10,10,6,30};
	
	public static int[] dsp=new int[] {5,25,18,100,5,120,40,6,30};
}
