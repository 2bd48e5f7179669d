/*
 * Loads every sprite sheet, sound effect and voice clip used by GameGlobals from Unity's Resources
 * folders into three static tables, in one synchronous pass. The tables are indexed by the class's
 * integer constants. Sprite sheets go into sprite, one Sprite array per slot from
 * Resources.LoadAll. Single effect clips go into SeClips. Voice lines go into the two-dimensional
 * Voice table, keyed by a category constant and a clip number that starts at 1. Only after every
 * asset is stored does the method call InitKoukoku, so a slot read before LoadBigData has run
 * still holds whatever the table held before.
 */
using UnityEngine;

//汎用コモン
public static partial class GameGlobals {
	/// <summary>
	/// Takes no arguments and returns nothing; it only writes into the shared static tables.
	/// Calling it a second time repeats every load and reassigns each slot. Resources.Load and
	/// Resources.LoadAll are synchronous, so the calling frame does not continue until the last
	/// voice clip has been read. Every constant used as an index must lie inside the bounds of its
	/// table. Otherwise that line throws IndexOutOfRangeException, and the loads after it,
	/// including InitKoukoku, never run.
	/// </summary>
	public static void LoadBigData() {
		// Resources paths are relative to a Resources folder and leave out the file extension. For
		// a path that matches nothing, LoadAll returns an empty array rather than throwing. A
		// misspelt path therefore shows up only later, as an index error when a frame such as
		// sprite[GPLAYER][0] is read. Each slot holds all sprites that LoadAll finds at the path,
		// for example every slice of a sheet cut into frames.
		sprite [GPLAYER] = Resources.LoadAll<Sprite>("char/unityall");
		// The MAP constants and the mapchip file numbers do not share digits. MAP10, MAP11, MAP12,
		// MAP14 and MAP18 read mapchip00 to mapchip04. The MAP2x, MAP4x and MAP8x groups read
		// mapchip10 to 14, 20 to 24 and 30 to 34 in the same order. Adding or moving a tile set
		// means changing both sequences together, as shown by these paired lines.
		sprite [MAP10] = Resources.LoadAll<Sprite>("stage/stagepng/mapchip00");
		sprite [MAP11] = Resources.LoadAll<Sprite>("stage/stagepng/mapchip01");
		sprite [MAP12] = Resources.LoadAll<Sprite>("stage/stagepng/mapchip02");
		sprite [MAP14] = Resources.LoadAll<Sprite>("stage/stagepng/mapchip03");
		sprite [MAP18] = Resources.LoadAll<Sprite>("stage/stagepng/mapchip04");
		sprite [MAP20] = Resources.LoadAll<Sprite>("stage/stagepng/mapchip10");
		sprite [MAP21] = Resources.LoadAll<Sprite>("stage/stagepng/mapchip11");
		sprite [MAP22] = Resources.LoadAll<Sprite>("stage/stagepng/mapchip12");
		sprite [MAP24] = Resources.LoadAll<Sprite>("stage/stagepng/mapchip13");
		sprite [MAP28] = Resources.LoadAll<Sprite>("stage/stagepng/mapchip14");
		sprite [MAP40] = Resources.LoadAll<Sprite>("stage/stagepng/mapchip20");
		sprite [MAP41] = Resources.LoadAll<Sprite>("stage/stagepng/mapchip21");
		sprite [MAP42] = Resources.LoadAll<Sprite>("stage/stagepng/mapchip22");
		sprite [MAP44] = Resources.LoadAll<Sprite>("stage/stagepng/mapchip23");
		sprite [MAP48] = Resources.LoadAll<Sprite>("stage/stagepng/mapchip24");
		sprite [MAP80] = Resources.LoadAll<Sprite>("stage/stagepng/mapchip30");
		sprite [MAP81] = Resources.LoadAll<Sprite>("stage/stagepng/mapchip31");
		sprite [MAP82] = Resources.LoadAll<Sprite>("stage/stagepng/mapchip32");
		sprite [MAP84] = Resources.LoadAll<Sprite>("stage/stagepng/mapchip33");
		sprite [MAP88] = Resources.LoadAll<Sprite>("stage/stagepng/mapchip34");
		// The two belt sheets come from the same stagepng folder as the map chips, each in its own
		// slot.
		sprite [BELT1] = Resources.LoadAll<Sprite>("stage/stagepng/belt1");
		sprite [BELT2] = Resources.LoadAll<Sprite>("stage/stagepng/belt2");
		// Stage object sheets start here. They are loaded from stage/object and each is stored
		// under a G-prefixed constant.
		sprite [GBANE] = Resources.LoadAll<Sprite>("stage/object/bane");
		// GM1 to GM7 read m1 to m7 in order. GM8 and GM9 are loaded further down, between the
		// machine and zakom sheets, so the m-series is split across two places in this method.
		sprite [GM1] = Resources.LoadAll<Sprite> ("stage/object/m1");
	    sprite [GM2] = Resources.LoadAll<Sprite> ("stage/object/m2");
        sprite [GM3] = Resources.LoadAll<Sprite> ("stage/object/m3");
        sprite [GM4] = Resources.LoadAll<Sprite> ("stage/object/m4");
		sprite [GM5] = Resources.LoadAll<Sprite> ("stage/object/m5");
		sprite [GM6] = Resources.LoadAll<Sprite> ("stage/object/m6");
		sprite [GM7] = Resources.LoadAll<Sprite> ("stage/object/m7");
		// The window folder holds the interface sheets. GNUMBER and GHEART are also loaded here;
		// the same heart path is read again later for other slots.
		sprite [GNUMBER] = Resources.LoadAll<Sprite>("window/number");
		sprite [GHEART] = Resources.LoadAll<Sprite>("window/heart");
		// The item slots and their paths do not pair by name. GCOINA and GCOINB read coina and
		// coinb, GAPPLEA reads coinc, and GAPPLEB reads applea. When replacing an image, look up
		// the path on the line that loads it rather than going by the constant's name.
		sprite [GCOINA] = Resources.LoadAll<Sprite>("stage/object/coina");
		sprite [GCOINB] = Resources.LoadAll<Sprite>("stage/object/coinb");
		sprite [GAPPLEA] = Resources.LoadAll<Sprite>("stage/object/coinc");
		sprite [GAPPLEB] = Resources.LoadAll<Sprite>("stage/object/applea");
		sprite [GCITEM] = Resources.LoadAll<Sprite>("stage/object/asicon");
		// The three goal sheets, goal, goalmeter and goalap, are stored in three separate slots.
		sprite [GGOAL] = Resources.LoadAll<Sprite>("stage/object/goal");
		sprite [GGOALMETER] = Resources.LoadAll<Sprite>("stage/object/goalmeter");
		sprite [GGOALAP] = Resources.LoadAll<Sprite>("stage/object/goalap");
		// The window sheets from dcback to failed each take one slot, in the order written here.
		sprite [GDCBACK] = Resources.LoadAll<Sprite>("window/dcback");
		sprite [GRANK] = Resources.LoadAll<Sprite> ("window/rank");
		sprite [GSABCD] = Resources.LoadAll<Sprite> ("window/sabcd");
		sprite [GSIZUKU] = Resources.LoadAll<Sprite> ("window/sizuku");
		sprite [GSTAR] = Resources.LoadAll<Sprite> ("window/star");
		sprite [GFAILED] = Resources.LoadAll<Sprite> ("window/failed");
		// World map sheets come from stage/world. GraphicWorldMap reads world1, and GTHAIK below
		// reads the same world1 path. Those two slots therefore hold sprites from one asset.
		sprite [GraphicWorldMap] = Resources.LoadAll<Sprite> ("stage/world/world1");
		sprite [GWBACK] = Resources.LoadAll<Sprite> ("stage/world/bossmap");
		sprite [GKIKENN] = Resources.LoadAll<Sprite> ("stage/world/kikenn");
		sprite [GHATA] = Resources.LoadAll<Sprite> ("stage/world/stagewindow");
		sprite [GWSTAR] = Resources.LoadAll<Sprite> ("stage/world/star");
		sprite [GWSHADOW] = Resources.LoadAll<Sprite> ("stage/world/shadow");
		sprite [GWMSABCD] = Resources.LoadAll<Sprite> ("stage/world/msabcd");
		// GWCHALLENGE takes the fukidasi sheet. As with the item slots, the constant name and the
		// file name differ.
		sprite [GWCHALLENGE] = Resources.LoadAll<Sprite> ("stage/world/fukidasi");
		sprite [GWYAJI] = Resources.LoadAll<Sprite> ("stage/world/yaji");
		// Loads stage/world/world1 for a second time, the same path already stored under
		// GraphicWorldMap.
		sprite [GTHAIK] = Resources.LoadAll<Sprite> ("stage/world/world1");
		sprite [GTITLE] = Resources.LoadAll<Sprite> ("window/title");
		// GTUT1 reads window/heart, the same path as GHEART. BackgroundGraphic reads it as well,
		// near the end of the sprite list, so all three slots draw from one sheet.
		sprite [GTUT1] = Resources.LoadAll<Sprite> ("window/heart");
		// The three uniloose and three uniwin sheets are numbered 1 to 3 and fill six separate
		// slots in matching order.
		sprite [GUNILOOSE1] = Resources.LoadAll<Sprite> ("window/uniloose1");
		sprite [GUNILOOSE2] = Resources.LoadAll<Sprite> ("window/uniloose2");
		sprite [GUNILOOSE3] = Resources.LoadAll<Sprite> ("window/uniloose3");
		sprite [GUNIWIN1] = Resources.LoadAll<Sprite> ("window/uniwin1");
		sprite [GUNIWIN2] = Resources.LoadAll<Sprite> ("window/uniwin2");
		sprite [GUNIWIN3] = Resources.LoadAll<Sprite> ("window/uniwin3");
		sprite [GCICO] = Resources.LoadAll<Sprite> ("window/cico");
		sprite [GSTAGEDIF] = Resources.LoadAll<Sprite> ("stage/world/stagedif");
		sprite [GSEA] = Resources.LoadAll<Sprite> ("stage/stagepng/sea");
		sprite [GSPRASH] = Resources.LoadAll<Sprite> ("stage/object/sprash");
		sprite [GDANNI] = Resources.LoadAll<Sprite> ("window/danni");
		// Shot and effect sheets come from char/shot. ShotMeterGfx, like SparkleGfx and the
		// Graphic-prefixed slots, follows a different naming pattern from the G constants but is
		// stored in the same sprite table.
		sprite [GJSHOT] = Resources.LoadAll<Sprite> ("char/shot/jshot");
		sprite [ShotMeterGfx] = Resources.LoadAll<Sprite> ("char/shot/shotm");
		// button, buttonn and buttonm are three distinct sheets held in three slots.
		sprite [GBUTTON] = Resources.LoadAll<Sprite> ("window/button");
		sprite [GBUTTONN] = Resources.LoadAll<Sprite> ("window/buttonn");
		sprite [GBUTTONM] = Resources.LoadAll<Sprite> ("window/buttonm");
		// GPLAYER3 reads char/assetall. GASSETALL reads the same path a few lines below, so both
		// slots hold sprites from that single asset.
		sprite [GPLAYER3] = Resources.LoadAll<Sprite> ("char/assetall");
		// The all-sheets from basicall to assetall are read from the char folder in a run, one
		// slot per sheet.
		sprite [GBASICALL] = Resources.LoadAll<Sprite> ("char/basicall");
		sprite [GJSALL] = Resources.LoadAll<Sprite> ("char/jsall");
		sprite [GXCODEALL] = Resources.LoadAll<Sprite> ("char/xcodeall");
		sprite [GCSHARPALL] = Resources.LoadAll<Sprite> ("char/csharpall");
		sprite [GECLIPSEALL] = Resources.LoadAll<Sprite> ("char/eclipseall");
		sprite [GHTMLFIVEALL] = Resources.LoadAll<Sprite> ("char/htmlfiveall");
		sprite [GURALL] = Resources.LoadAll<Sprite> ("char/urall");
		sprite [GCOCOSALL] = Resources.LoadAll<Sprite> ("char/cocosall");
		sprite [GASSETALL] = Resources.LoadAll<Sprite> ("char/assetall");
		// Enemy sheets come from char/zako. These include zakoall and flyall, then the machine
		// sheets lettered a to e, each stored under the matching GMACHINE constant.
		sprite [GZAKOALL] = Resources.LoadAll<Sprite> ("char/zako/zakoall");
		sprite [GFLYALL] = Resources.LoadAll<Sprite> ("char/zako/flyall");
		sprite [GMACHINEA] = Resources.LoadAll<Sprite> ("char/zako/machinea");
		sprite [GMACHINEB] = Resources.LoadAll<Sprite> ("char/zako/machineb");
		sprite [GMACHINEC] = Resources.LoadAll<Sprite> ("char/zako/machinec");
		sprite [GMACHINED] = Resources.LoadAll<Sprite> ("char/zako/machined");
		sprite [GMACHINEE] = Resources.LoadAll<Sprite> ("char/zako/machinee");
		// This is the rest of the m-series begun with GM1 to GM7 above.
		sprite [GM8] = Resources.LoadAll<Sprite> ("stage/object/m8");
		sprite [GM9] = Resources.LoadAll<Sprite> ("stage/object/m9");
		// The zakom sheets for letters c, d and f to i each take one slot. The e sheet is split
		// into four files, which are loaded into GZAKOMALLE1 to GZAKOMALLE4 a few lines below.
		sprite [GZAKOMALLC] = Resources.LoadAll<Sprite> ("char/zako/zakomcall");
		sprite [GZAKOMALLD] = Resources.LoadAll<Sprite> ("char/zako/zakomdall");
		sprite [GZAKOMALLF] = Resources.LoadAll<Sprite> ("char/zako/zakomfall");
		sprite [GZAKOMALLG] = Resources.LoadAll<Sprite> ("char/zako/zakomgall");
		sprite [GZAKOMALLH] = Resources.LoadAll<Sprite> ("char/zako/zakomhall");
		sprite [GZAKOMALLI] = Resources.LoadAll<Sprite> ("char/zako/zakomiall");
		// burnera to burnerd and the four inazuma sheets, 1a, 1b, 2a and 2b, each fill their own
		// slot.
		sprite [GBURNERA] = Resources.LoadAll<Sprite> ("char/shot/burnera");
		sprite [GBURNERB] = Resources.LoadAll<Sprite> ("char/shot/burnerb");
		sprite [GBURNERC] = Resources.LoadAll<Sprite> ("char/shot/burnerc");
		sprite [GBURNERD] = Resources.LoadAll<Sprite> ("char/shot/burnerd");
		sprite [GINAZUMA1A] = Resources.LoadAll<Sprite> ("char/shot/inazuma1a");
		sprite [GINAZUMA1B] = Resources.LoadAll<Sprite> ("char/shot/inazuma1b");
		sprite [GINAZUMA2A] = Resources.LoadAll<Sprite> ("char/shot/inazuma2a");
		sprite [GINAZUMA2B] = Resources.LoadAll<Sprite> ("char/shot/inazuma2b");
		// The four zakomeall files, numbered 1 to 4, go into four consecutive slots here.
		sprite [GZAKOMALLE1] = Resources.LoadAll<Sprite> ("char/zako/zakomeall1");
		sprite [GZAKOMALLE2] = Resources.LoadAll<Sprite> ("char/zako/zakomeall2");
		sprite [GZAKOMALLE3] = Resources.LoadAll<Sprite> ("char/zako/zakomeall3");
		sprite [GZAKOMALLE4] = Resources.LoadAll<Sprite> ("char/zako/zakomeall4");
		// efbomb and starbomb are followed by the tama bullet sheets. Each of tamaa to tamaurv is
		// loaded once, into the slot whose name carries the same suffix.
		sprite [GEFBOMB] = Resources.LoadAll<Sprite> ("char/shot/efbomb");
		sprite [GSTARBOMB] = Resources.LoadAll<Sprite> ("char/shot/starbomb");
		sprite [GTAMAA] = Resources.LoadAll<Sprite> ("char/shot/tamaa");
		sprite [GTAMAB] = Resources.LoadAll<Sprite> ("char/shot/tamab");
		sprite [GTAMABOMB] = Resources.LoadAll<Sprite> ("char/shot/tamabomb");
		sprite [GTAMABS] = Resources.LoadAll<Sprite> ("char/shot/tamabs");
		sprite [GTAMAC] = Resources.LoadAll<Sprite> ("char/shot/tamac");
		sprite [GTAMACB] = Resources.LoadAll<Sprite> ("char/shot/tamacb");
		sprite [GTAMAD] = Resources.LoadAll<Sprite> ("char/shot/tamad");
		sprite [GTAMAE] = Resources.LoadAll<Sprite> ("char/shot/tamae");
		sprite [GTAMAEC] = Resources.LoadAll<Sprite> ("char/shot/tamaec");
		sprite [GTAMAF] = Resources.LoadAll<Sprite> ("char/shot/tamaf");
		sprite [GTAMAG] = Resources.LoadAll<Sprite> ("char/shot/tamag");
		sprite [GTAMAHD] = Resources.LoadAll<Sprite> ("char/shot/tamahd");
		sprite [GTAMAJC] = Resources.LoadAll<Sprite> ("char/shot/tamajc");
		sprite [GTAMAURV] = Resources.LoadAll<Sprite> ("char/shot/tamaurv");
		// The mediaall, ukann and lifeup object sheets are loaded here. Effect clips with matching
		// names are loaded under WMEDIA, WUKANN and WLIFEUP further down.
		sprite [GMEDIA] = Resources.LoadAll<Sprite> ("stage/object/mediaall");
		sprite [GUKANN] = Resources.LoadAll<Sprite> ("stage/object/ukann");
		sprite [GLIFEUP] = Resources.LoadAll<Sprite> ("stage/object/lifeup");
		// The boss window sheets bossname, bossnumber, bosspara, bossparawin and bosswall are
		// stored in slots with matching names.
		sprite [GBOSSNAME] = Resources.LoadAll<Sprite> ("window/bossname");
		sprite [GBOSSNUMBER] = Resources.LoadAll<Sprite> ("window/bossnumber");
		sprite [GBOSSPARA] = Resources.LoadAll<Sprite> ("window/bosspara");
		sprite [GBOSSPARAWIN] = Resources.LoadAll<Sprite> ("window/bossparawin");
		sprite [GBOSSWALL] = Resources.LoadAll<Sprite> ("window/bosswall");
		sprite [GDARKBLUE] = Resources.LoadAll<Sprite> ("window/darkblue");
		sprite [GDASHEF] = Resources.LoadAll<Sprite> ("char/shot/dashef");
		// meterall and bukiall are window sheets. The effect clips bukishot and meterup are stored
		// separately in SeClips.
		sprite [GMETER] = Resources.LoadAll<Sprite> ("window/meterall");
		sprite [GBUKI] = Resources.LoadAll<Sprite> ("window/bukiall");
		// SparkleGfx reads char/shot/kira, and GKIRAKIRA reads the separate kirakira sheet.
		sprite [SparkleGfx] = Resources.LoadAll<Sprite> ("char/shot/kira");
		sprite [GKIRAKIRA] = Resources.LoadAll<Sprite> ("char/shot/kirakira");
		sprite [GFIRELOOP] = Resources.LoadAll<Sprite> ("char/shot/fireloop");
		sprite [GBITEM] = Resources.LoadAll<Sprite> ("stage/object/bitem");
		// The shop sheets are loaded together. GraphicBuy reads window/buy, and GraphicArrow reads
		// window/yaji. That second path is a different file from stage/world/yaji, which was
		// loaded into GWYAJI.
		sprite [GSHOPICONS] = Resources.LoadAll<Sprite> ("window/shopicons");
		sprite [GSHOPWIN] = Resources.LoadAll<Sprite> ("window/shopwin");
		sprite [GSHOPWINM] = Resources.LoadAll<Sprite> ("window/shopwinm");
		sprite [GraphicBuy] = Resources.LoadAll<Sprite> ("window/buy");
		sprite [GraphicArrow] = Resources.LoadAll<Sprite> ("window/yaji");

		// The remaining window sheets each fill one slot, from unitylogo to downicon, split only
		// by blank lines.
		sprite [GUNITYLOGO] = Resources.LoadAll<Sprite> ("window/unitylogo");
		sprite [GKEY] = Resources.LoadAll<Sprite> ("window/key");
		sprite [GDARK] = Resources.LoadAll<Sprite> ("window/dark");
		sprite [GWORLDS] = Resources.LoadAll<Sprite> ("window/worlds");
		sprite [GBAR] = Resources.LoadAll<Sprite> ("window/bar");
		sprite [GBARP] = Resources.LoadAll<Sprite> ("window/barp");
		sprite [GPM] = Resources.LoadAll<Sprite> ("window/pm");
		sprite [GTOROALL] = Resources.LoadAll<Sprite> ("window/toroall");

		sprite [GTOROFONT] = Resources.LoadAll<Sprite> ("window/torofont");
		sprite [GREVIEW] = Resources.LoadAll<Sprite> ("window/review");
		sprite [GDOWNICON] = Resources.LoadAll<Sprite> ("window/downicon");

		// BackgroundGraphic is the last sprite slot filled. It reads window/heart, the same path
		// as GHEART and GTUT1.
		sprite [BackgroundGraphic] = Resources.LoadAll<Sprite> ("window/heart");
		// Sound effects use Resources.Load, which returns a single AudioClip, or null when nothing
		// is found at the path. A wrong path here leaves that SeClips slot null instead of
		// throwing.
		SeClips [WATTACK] = Resources.Load<AudioClip>("se/attack");
		SeClips [WBANE] = Resources.Load<AudioClip>("se/bane");
		SeClips [WCOIN1] = Resources.Load<AudioClip>("se/coin1");
		SeClips [WCOIN2] = Resources.Load<AudioClip>("se/coin2");
		SeClips [WDAMAGE] = Resources.Load<AudioClip>("se/damage");
		SeClips [WDIE] = Resources.Load<AudioClip>("se/die");
		SeClips [WFUMI] = Resources.Load<AudioClip>("se/fumi");
		SeClips [WJUMP] = Resources.Load<AudioClip>("se/jump");
		SeClips [WKETTEI] = Resources.Load<AudioClip>("se/kettei");
		SeClips [WRANK] = Resources.Load<AudioClip>("se/rank");
		SeClips [WRINNGO] = Resources.Load<AudioClip>("se/rinngo");
		SeClips [WRUN] = Resources.Load<AudioClip>("se/run");
		SeClips [WWATER] = Resources.Load<AudioClip>("se/water");
		SeClips [WWORLDCHANGE] = Resources.Load<AudioClip>("se/worldchange");
		SeClips [WSHOT] = Resources.Load<AudioClip>("se/shot");
        // The effects from hit to cancel continue the list, one clip per SeClips slot. WBOSSCLOSE
        // and WBOSSSTART read se/seta and se/setb, so the slot names do not match the file names.
        SeClips [WHIT] = Resources.Load<AudioClip>("se/hit");
        SeClips [WKINN] = Resources.Load<AudioClip>("se/kinn");
        SeClips [WELECT] = Resources.Load<AudioClip>("se/elect");
		SeClips [WFIRE] = Resources.Load<AudioClip>("se/fire");
        SeClips [WBLOCK] = Resources.Load<AudioClip>("se/block");
        SeClips [WMEDIA] = Resources.Load<AudioClip>("se/media");
        SeClips [WUKANN] = Resources.Load<AudioClip>("se/ukann");
        SeClips [WLIFEUP] = Resources.Load<AudioClip>("se/lifeup");
	    SeClips [WMEDIA] = Resources.Load<AudioClip>("se/media");
		SeClips [WBOSSCLOSE] = Resources.Load<AudioClip>("se/seta");
		SeClips [WBOSSSTART] = Resources.Load<AudioClip>("se/setb");
		SeClips [WBUKIWIN] = Resources.Load<AudioClip>("se/buki");
        SeClips [WCANCEL] = Resources.Load<AudioClip>("se/cancel");

		// WBUKISHOT1 to WBUKISHOT8 read se/w01 to se/w08. Slot number N pairs with file wNN,
		// written with two digits.
		SeClips [WBUKISHOT1] = Resources.Load<AudioClip>("se/w01");
		SeClips [WBUKISHOT2] = Resources.Load<AudioClip>("se/w02");
		SeClips [WBUKISHOT3] = Resources.Load<AudioClip>("se/w03");
		SeClips[WBUKISHOT4] = Resources.Load<AudioClip>("se/w04");
		SeClips[WBUKISHOT5] = Resources.Load<AudioClip>("se/w05");
		SeClips[WBUKISHOT6] = Resources.Load<AudioClip>("se/w06");
		SeClips[WBUKISHOT7] = Resources.Load<AudioClip>("se/w07");
		SeClips[WBUKISHOT8] = Resources.Load<AudioClip>("se/w08");

		// WEFBOMB reads se/wbomb, whose file name differs from the efbomb sprite sheet loaded into
		// GEFBOMB.
		SeClips [WEFBOMB] = Resources.Load<AudioClip>("se/wbomb");
		SeClips [WBOSSUP] = Resources.Load<AudioClip>("se/bossup");
		SeClips [WKIRA] = Resources.Load<AudioClip>("se/kira");
		SeClips [WMETERUP] = Resources.Load<AudioClip>("se/meterup");
		SeClips [WDANNUP] = Resources.Load<AudioClip> ("se/dannup");
		SeClips [WDASH] = Resources.Load<AudioClip>("se/dash");
		SeClips [WREGI] = Resources.Load<AudioClip>("se/regi");

		// WTORO and WPAGE are effect clips. The toro and torofont sprite sheets are stored
		// separately in the sprite table.
		SeClips [WTORO] = Resources.Load<AudioClip>("se/toro");
		SeClips [WPAGE] = Resources.Load<AudioClip>("se/page");

		// Two clips come from the bgm folder but are stored in SeClips. They are held and indexed
		// the same way as the short effects around them.
		SeClips [WGAMEOVER] = Resources.Load<AudioClip>("bgm/jng06"); //ゲームオーバー
		SeClips [WSTAR] = Resources.Load<AudioClip> ("bgm/jng07");

		// WPOINTER is the last SeClips assignment before loading moves on to voices.
		SeClips [WPOINTER] = Resources.Load<AudioClip>("se/pointer");

		//voice
		Voice [VASSETSHOP, 1] = Resources.Load<AudioClip> ("voice/assetshop/ai1");
		// Voice is indexed as [category, number], with numbers starting at 1. This method never
		// assigns column 0 of any category. The shop voices fill numbers 1 to 33, and file aiN
		// goes into column N.
		Voice [VASSETSHOP, 2] = Resources.Load<AudioClip> ("voice/assetshop/ai2");
		Voice [VASSETSHOP, 3] = Resources.Load<AudioClip> ("voice/assetshop/ai3");
		Voice [VASSETSHOP, 4] = Resources.Load<AudioClip> ("voice/assetshop/ai4");
		Voice [VASSETSHOP, 5] = Resources.Load<AudioClip> ("voice/assetshop/ai5");
		Voice [VASSETSHOP, 6] = Resources.Load<AudioClip> ("voice/assetshop/ai6");
		Voice [VASSETSHOP, 7] = Resources.Load<AudioClip> ("voice/assetshop/ai7");
		Voice [VASSETSHOP, 8] = Resources.Load<AudioClip> ("voice/assetshop/ai8");
		Voice [VASSETSHOP, 9] = Resources.Load<AudioClip> ("voice/assetshop/ai9");
		Voice [VASSETSHOP, 10] = Resources.Load<AudioClip> ("voice/assetshop/ai10");
		Voice [VASSETSHOP, 11] = Resources.Load<AudioClip> ("voice/assetshop/ai11");
		Voice [VASSETSHOP, 12] = Resources.Load<AudioClip> ("voice/assetshop/ai12");
		Voice [VASSETSHOP, 13] = Resources.Load<AudioClip> ("voice/assetshop/ai13");
		Voice [VASSETSHOP, 14] = Resources.Load<AudioClip> ("voice/assetshop/ai14");
		Voice [VASSETSHOP, 15] = Resources.Load<AudioClip> ("voice/assetshop/ai15");
		Voice [VASSETSHOP, 16] = Resources.Load<AudioClip> ("voice/assetshop/ai16");
		Voice [VASSETSHOP, 17] = Resources.Load<AudioClip> ("voice/assetshop/ai17");
		Voice [VASSETSHOP, 18] = Resources.Load<AudioClip> ("voice/assetshop/ai18");
		Voice [VASSETSHOP, 19] = Resources.Load<AudioClip> ("voice/assetshop/ai19");
		Voice [VASSETSHOP, 20] = Resources.Load<AudioClip> ("voice/assetshop/ai20");
		Voice [VASSETSHOP, 21] = Resources.Load<AudioClip> ("voice/assetshop/ai21");
		Voice [VASSETSHOP, 22] = Resources.Load<AudioClip> ("voice/assetshop/ai22");
		Voice [VASSETSHOP, 23] = Resources.Load<AudioClip> ("voice/assetshop/ai23");
		Voice [VASSETSHOP, 24] = Resources.Load<AudioClip> ("voice/assetshop/ai24");
		Voice [VASSETSHOP, 25] = Resources.Load<AudioClip> ("voice/assetshop/ai25");
		Voice [VASSETSHOP, 26] = Resources.Load<AudioClip> ("voice/assetshop/ai26");
		Voice [VASSETSHOP, 27] = Resources.Load<AudioClip> ("voice/assetshop/ai27");
		Voice [VASSETSHOP, 28] = Resources.Load<AudioClip> ("voice/assetshop/ai28");
		Voice [VASSETSHOP, 29] = Resources.Load<AudioClip> ("voice/assetshop/ai29");
		Voice [VASSETSHOP, 30] = Resources.Load<AudioClip> ("voice/assetshop/ai30");
		Voice [VASSETSHOP, 31] = Resources.Load<AudioClip> ("voice/assetshop/ai31");
		Voice [VASSETSHOP, 32] = Resources.Load<AudioClip> ("voice/assetshop/ai32");
		Voice [VASSETSHOP, 33] = Resources.Load<AudioClip> ("voice/assetshop/ai33");

		// Only columns 1 and 11 of VTITLE are filled here, from title1 and sonnja2. The columns in
		// between keep whatever they held before.
		Voice [VTITLE, 1] = Resources.Load<AudioClip>("voice/title/title1");
		Voice [VTITLE, 11] = Resources.Load<AudioClip>("voice/title/sonnja2");
		// Damage voices fill VDAMAGE columns 1 to 31, with file damageN going into column N.
		Voice [VDAMAGE, 1] = Resources.Load<AudioClip>("voice/unity/damage/damage1");
		Voice [VDAMAGE, 2] = Resources.Load<AudioClip>("voice/unity/damage/damage2");
		Voice [VDAMAGE, 3] = Resources.Load<AudioClip>("voice/unity/damage/damage3");
		Voice [VDAMAGE, 4] = Resources.Load<AudioClip>("voice/unity/damage/damage4");
		Voice [VDAMAGE, 5] = Resources.Load<AudioClip>("voice/unity/damage/damage5");
		Voice [VDAMAGE, 6] = Resources.Load<AudioClip>("voice/unity/damage/damage6");
		Voice [VDAMAGE, 7] = Resources.Load<AudioClip>("voice/unity/damage/damage7");
		Voice [VDAMAGE, 8] = Resources.Load<AudioClip>("voice/unity/damage/damage8");
		Voice [VDAMAGE, 9] = Resources.Load<AudioClip>("voice/unity/damage/damage9");
		Voice [VDAMAGE, 10] = Resources.Load<AudioClip>("voice/unity/damage/damage10");
		Voice [VDAMAGE, 11] = Resources.Load<AudioClip>("voice/unity/damage/damage11");
		Voice [VDAMAGE, 12] = Resources.Load<AudioClip>("voice/unity/damage/damage12");
		Voice [VDAMAGE, 13] = Resources.Load<AudioClip>("voice/unity/damage/damage13");
		Voice [VDAMAGE, 14] = Resources.Load<AudioClip>("voice/unity/damage/damage14");
		Voice [VDAMAGE, 15] = Resources.Load<AudioClip>("voice/unity/damage/damage15");
		Voice [VDAMAGE, 16] = Resources.Load<AudioClip>("voice/unity/damage/damage16");
		Voice [VDAMAGE, 17] = Resources.Load<AudioClip>("voice/unity/damage/damage17");
		Voice [VDAMAGE, 18] = Resources.Load<AudioClip>("voice/unity/damage/damage18");
		Voice [VDAMAGE, 19] = Resources.Load<AudioClip>("voice/unity/damage/damage19");
		Voice [VDAMAGE, 20] = Resources.Load<AudioClip>("voice/unity/damage/damage20");
		Voice [VDAMAGE, 21] = Resources.Load<AudioClip>("voice/unity/damage/damage21");
		Voice [VDAMAGE, 22] = Resources.Load<AudioClip>("voice/unity/damage/damage22");
		Voice [VDAMAGE, 23] = Resources.Load<AudioClip>("voice/unity/damage/damage23");
		Voice [VDAMAGE, 24] = Resources.Load<AudioClip>("voice/unity/damage/damage24");
		Voice [VDAMAGE, 25] = Resources.Load<AudioClip>("voice/unity/damage/damage25");
		Voice [VDAMAGE, 26] = Resources.Load<AudioClip>("voice/unity/damage/damage26");
		Voice [VDAMAGE, 27] = Resources.Load<AudioClip>("voice/unity/damage/damage27");
		Voice [VDAMAGE, 28] = Resources.Load<AudioClip>("voice/unity/damage/damage28");
		Voice [VDAMAGE, 29] = Resources.Load<AudioClip>("voice/unity/damage/damage29");
		Voice [VDAMAGE, 30] = Resources.Load<AudioClip>("voice/unity/damage/damage30");
		Voice [VDAMAGE, 31] = Resources.Load<AudioClip>("voice/unity/damage/damage31");

		// Item voices fill VITEM columns 1 to 34 from item1 to item34.
		Voice [VITEM, 1] = Resources.Load<AudioClip>("voice/unity/item/item1");
		Voice [VITEM, 2] = Resources.Load<AudioClip>("voice/unity/item/item2");
		Voice [VITEM, 3] = Resources.Load<AudioClip>("voice/unity/item/item3");
		Voice [VITEM, 4] = Resources.Load<AudioClip>("voice/unity/item/item4");
		Voice [VITEM, 5] = Resources.Load<AudioClip>("voice/unity/item/item5");
		Voice [VITEM, 6] = Resources.Load<AudioClip>("voice/unity/item/item6");
		Voice [VITEM, 7] = Resources.Load<AudioClip>("voice/unity/item/item7");
		Voice [VITEM, 8] = Resources.Load<AudioClip>("voice/unity/item/item8");
		Voice [VITEM, 9] = Resources.Load<AudioClip>("voice/unity/item/item9");
		Voice [VITEM, 10] = Resources.Load<AudioClip>("voice/unity/item/item10");
		Voice [VITEM, 11] = Resources.Load<AudioClip>("voice/unity/item/item11");
		Voice [VITEM, 12] = Resources.Load<AudioClip>("voice/unity/item/item12");
		Voice [VITEM, 13] = Resources.Load<AudioClip>("voice/unity/item/item13");
		Voice [VITEM, 14] = Resources.Load<AudioClip>("voice/unity/item/item14");
		Voice [VITEM, 15] = Resources.Load<AudioClip>("voice/unity/item/item15");
		Voice [VITEM, 16] = Resources.Load<AudioClip>("voice/unity/item/item16");
		Voice [VITEM, 17] = Resources.Load<AudioClip>("voice/unity/item/item17");
		Voice [VITEM, 18] = Resources.Load<AudioClip>("voice/unity/item/item18");
		Voice [VITEM, 19] = Resources.Load<AudioClip>("voice/unity/item/item19");
		Voice [VITEM, 20] = Resources.Load<AudioClip>("voice/unity/item/item20");
		Voice [VITEM, 21] = Resources.Load<AudioClip>("voice/unity/item/item21");
		Voice [VITEM, 22] = Resources.Load<AudioClip>("voice/unity/item/item22");
		Voice [VITEM, 23] = Resources.Load<AudioClip>("voice/unity/item/item23");
		Voice [VITEM, 24] = Resources.Load<AudioClip>("voice/unity/item/item24");
		Voice [VITEM, 25] = Resources.Load<AudioClip>("voice/unity/item/item25");
		Voice [VITEM, 26] = Resources.Load<AudioClip>("voice/unity/item/item26");
		Voice [VITEM, 27] = Resources.Load<AudioClip>("voice/unity/item/item27");
		Voice [VITEM, 28] = Resources.Load<AudioClip>("voice/unity/item/item28");
		Voice [VITEM, 29] = Resources.Load<AudioClip>("voice/unity/item/item29");
		Voice [VITEM, 30] = Resources.Load<AudioClip>("voice/unity/item/item30");
		Voice [VITEM, 31] = Resources.Load<AudioClip>("voice/unity/item/item31");
		Voice [VITEM, 32] = Resources.Load<AudioClip>("voice/unity/item/item32");
		Voice [VITEM, 33] = Resources.Load<AudioClip>("voice/unity/item/item33");
		Voice [VITEM, 34] = Resources.Load<AudioClip>("voice/unity/item/item34");

		// Jump voices fill VJUMP columns 1 to 42. Column 42 is the highest index written anywhere
		// in this method, so Voice's second dimension must hold at least 43 entries, or these
		// loads throw.
		Voice [VJUMP, 1] = Resources.Load<AudioClip>("voice/unity/jump/jump1");
		Voice [VJUMP, 2] = Resources.Load<AudioClip>("voice/unity/jump/jump2");
		Voice [VJUMP, 3] = Resources.Load<AudioClip>("voice/unity/jump/jump3");
		Voice [VJUMP, 4] = Resources.Load<AudioClip>("voice/unity/jump/jump4");
		Voice [VJUMP, 5] = Resources.Load<AudioClip>("voice/unity/jump/jump5");
		Voice [VJUMP, 6] = Resources.Load<AudioClip>("voice/unity/jump/jump6");
		Voice [VJUMP, 7] = Resources.Load<AudioClip>("voice/unity/jump/jump7");
		Voice [VJUMP, 8] = Resources.Load<AudioClip>("voice/unity/jump/jump8");
		Voice [VJUMP, 9] = Resources.Load<AudioClip>("voice/unity/jump/jump9");
		Voice [VJUMP, 10] = Resources.Load<AudioClip>("voice/unity/jump/jump10");
		Voice [VJUMP, 11] = Resources.Load<AudioClip>("voice/unity/jump/jump11");
		Voice [VJUMP, 12] = Resources.Load<AudioClip>("voice/unity/jump/jump12");
		Voice [VJUMP, 13] = Resources.Load<AudioClip>("voice/unity/jump/jump13");
		Voice [VJUMP, 14] = Resources.Load<AudioClip>("voice/unity/jump/jump14");
		Voice [VJUMP, 15] = Resources.Load<AudioClip>("voice/unity/jump/jump15");
		Voice [VJUMP, 16] = Resources.Load<AudioClip>("voice/unity/jump/jump16");
		Voice [VJUMP, 17] = Resources.Load<AudioClip>("voice/unity/jump/jump17");
		Voice [VJUMP, 18] = Resources.Load<AudioClip>("voice/unity/jump/jump18");
		Voice [VJUMP, 19] = Resources.Load<AudioClip>("voice/unity/jump/jump19");
		Voice [VJUMP, 20] = Resources.Load<AudioClip>("voice/unity/jump/jump20");
		Voice [VJUMP, 21] = Resources.Load<AudioClip>("voice/unity/jump/jump21");
		Voice [VJUMP, 22] = Resources.Load<AudioClip>("voice/unity/jump/jump22");
		Voice [VJUMP, 23] = Resources.Load<AudioClip>("voice/unity/jump/jump23");
		Voice [VJUMP, 24] = Resources.Load<AudioClip>("voice/unity/jump/jump24");
		Voice [VJUMP, 25] = Resources.Load<AudioClip>("voice/unity/jump/jump25");
		Voice [VJUMP, 26] = Resources.Load<AudioClip>("voice/unity/jump/jump26");
		Voice [VJUMP, 27] = Resources.Load<AudioClip>("voice/unity/jump/jump27");
		Voice [VJUMP, 28] = Resources.Load<AudioClip>("voice/unity/jump/jump28");
		Voice [VJUMP, 29] = Resources.Load<AudioClip>("voice/unity/jump/jump29");
		Voice [VJUMP, 30] = Resources.Load<AudioClip>("voice/unity/jump/jump30");
		Voice [VJUMP, 31] = Resources.Load<AudioClip>("voice/unity/jump/jump31");
		Voice [VJUMP, 32] = Resources.Load<AudioClip>("voice/unity/jump/jump32");
		Voice [VJUMP, 33] = Resources.Load<AudioClip>("voice/unity/jump/jump33");
		Voice [VJUMP, 34] = Resources.Load<AudioClip>("voice/unity/jump/jump34");
		Voice [VJUMP, 35] = Resources.Load<AudioClip>("voice/unity/jump/jump35");
		Voice [VJUMP, 36] = Resources.Load<AudioClip>("voice/unity/jump/jump36");
		Voice [VJUMP, 37] = Resources.Load<AudioClip>("voice/unity/jump/jump37");
		Voice [VJUMP, 38] = Resources.Load<AudioClip>("voice/unity/jump/jump38");
		Voice [VJUMP, 39] = Resources.Load<AudioClip>("voice/unity/jump/jump39");
		Voice [VJUMP, 40] = Resources.Load<AudioClip>("voice/unity/jump/jump40");
		Voice [VJUMP, 41] = Resources.Load<AudioClip>("voice/unity/jump/jump41");
		Voice [VJUMP, 42] = Resources.Load<AudioClip>("voice/unity/jump/jump42");

		// VIDO reads its clips from voice/unity/map, with moveN going into column N for N from 1
		// to 42. This matches the jump row, so it needs the same minimum width.
		Voice [VIDO, 1] = Resources.Load<AudioClip>("voice/unity/map/move1");
		Voice [VIDO, 2] = Resources.Load<AudioClip>("voice/unity/map/move2");
		Voice [VIDO, 3] = Resources.Load<AudioClip>("voice/unity/map/move3");
		Voice [VIDO, 4] = Resources.Load<AudioClip>("voice/unity/map/move4");
		Voice [VIDO, 5] = Resources.Load<AudioClip>("voice/unity/map/move5");
		Voice [VIDO, 6] = Resources.Load<AudioClip>("voice/unity/map/move6");
		Voice [VIDO, 7] = Resources.Load<AudioClip>("voice/unity/map/move7");
		Voice [VIDO, 8] = Resources.Load<AudioClip>("voice/unity/map/move8");
		Voice [VIDO, 9] = Resources.Load<AudioClip>("voice/unity/map/move9");
		Voice [VIDO, 10] = Resources.Load<AudioClip>("voice/unity/map/move10");
		Voice [VIDO, 11] = Resources.Load<AudioClip>("voice/unity/map/move11");
		Voice [VIDO, 12] = Resources.Load<AudioClip>("voice/unity/map/move12");
		Voice [VIDO, 13] = Resources.Load<AudioClip>("voice/unity/map/move13");
		Voice [VIDO, 14] = Resources.Load<AudioClip>("voice/unity/map/move14");
		Voice [VIDO, 15] = Resources.Load<AudioClip>("voice/unity/map/move15");
		Voice [VIDO, 16] = Resources.Load<AudioClip>("voice/unity/map/move16");
		Voice [VIDO, 17] = Resources.Load<AudioClip>("voice/unity/map/move17");
		Voice [VIDO, 18] = Resources.Load<AudioClip>("voice/unity/map/move18");
		Voice [VIDO, 19] = Resources.Load<AudioClip>("voice/unity/map/move19");
		Voice [VIDO, 20] = Resources.Load<AudioClip>("voice/unity/map/move20");
		Voice [VIDO, 21] = Resources.Load<AudioClip>("voice/unity/map/move21");
		Voice [VIDO, 22] = Resources.Load<AudioClip>("voice/unity/map/move22");
		Voice [VIDO, 23] = Resources.Load<AudioClip>("voice/unity/map/move23");
		Voice [VIDO, 24] = Resources.Load<AudioClip>("voice/unity/map/move24");
		Voice [VIDO, 25] = Resources.Load<AudioClip>("voice/unity/map/move25");
		Voice [VIDO, 26] = Resources.Load<AudioClip>("voice/unity/map/move26");
		Voice [VIDO, 27] = Resources.Load<AudioClip>("voice/unity/map/move27");
		Voice [VIDO, 28] = Resources.Load<AudioClip>("voice/unity/map/move28");
		Voice [VIDO, 29] = Resources.Load<AudioClip>("voice/unity/map/move29");
		Voice [VIDO, 30] = Resources.Load<AudioClip>("voice/unity/map/move30");
		Voice [VIDO, 31] = Resources.Load<AudioClip>("voice/unity/map/move31");
		Voice [VIDO, 32] = Resources.Load<AudioClip>("voice/unity/map/move32");
		Voice [VIDO, 33] = Resources.Load<AudioClip>("voice/unity/map/move33");
		Voice [VIDO, 34] = Resources.Load<AudioClip>("voice/unity/map/move34");
		Voice [VIDO, 35] = Resources.Load<AudioClip>("voice/unity/map/move35");
		Voice [VIDO, 36] = Resources.Load<AudioClip>("voice/unity/map/move36");
		Voice [VIDO, 37] = Resources.Load<AudioClip>("voice/unity/map/move37");
		Voice [VIDO, 38] = Resources.Load<AudioClip>("voice/unity/map/move38");
		Voice [VIDO, 39] = Resources.Load<AudioClip>("voice/unity/map/move39");
		Voice [VIDO, 40] = Resources.Load<AudioClip>("voice/unity/map/move40");
		Voice [VIDO, 41] = Resources.Load<AudioClip>("voice/unity/map/move41");
		Voice [VIDO, 42] = Resources.Load<AudioClip>("voice/unity/map/move42");



		// Called only after every sprite, effect and voice slot above has been assigned, so it
		// runs with all of the tables filled.
		InitKoukoku ();

	}
}
