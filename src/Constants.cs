/*
 * Holds shared values used across the game: packed colour values, string keys for player data,
 * asset bundle paths, sprite names, animation and anchor names, report file paths and shader
 * names, split between Constants and ImageConstants. Neither class has methods or instance state,
 * so callers read the members directly. Most members carry SLua's [DoNotToLua] attribute, and
 * because an attribute applies only to the one declaration that follows it, a member without its
 * own attribute is not covered by a neighbour's. const members are built into calling code at
 * compile time, while static fields are read when the program runs.
 */
using UnityEngine;
using SLua;

public class Constants 
{
    #region 

    /// <summary>
    /// This attribute covers only COLOR_GOLD_YELLOW; the three colours after it carry none. All
    /// four are static readonly uint values, set once when the class is first used.
    /// </summary>
    [DoNotToLua]
    //色值
    public readonly static uint COLOR_GOLD_YELLOW = 0XEEEB9EFF;//金黄
    public readonly static uint COLOR_GREEN = 0X3CFF00FF;//绿色
    public readonly static uint COLOR_RED = 0XFE0000FF;//红色
    public readonly static uint COLOR_GRAY = 0X606060FF;//灰色
    /// <summary>
    /// These keys are plain static fields, not const or readonly, so any code can reassign them
    /// while the program runs.
    /// </summary>
    [DoNotToLua]
    //道具红点字段
    public static string V_ITEM_RMBY = "rmby";
    [DoNotToLua]
    public static string V_ITEM_GOLD = "gold";
    [DoNotToLua]
    public static string V_ITEM_EXP = "exp";
    [DoNotToLua]
    public static string V_LEVEL = "role_lv";
    [DoNotToLua]
    public static string V_VIT = "vit";
    [DoNotToLua]
    public static string V_VITNUM = "vitNum";
    [DoNotToLua]
    public static string V_VIP = "vip_lv";
    [DoNotToLua]
    public static string V_VIP_EXP = "vipExp";
    [DoNotToLua]
    public static string V_HERO_EXP = "hero_exp";
    /// <summary>
    /// The only key in this group without [DoNotToLua]; its name mixes a lowercase l into an
    /// otherwise uppercase name, and callers must spell it as written.
    /// </summary>
    public static string V_HERO_lV = "hero_lv";
    [DoNotToLua]
    public static string V_RANK_ID = "rank_id";
    [DoNotToLua]
    public static string V_FACTION = "hasFaction";
    [DoNotToLua]
    public static string V_FIRST_CHARGE="firstCharge";
    [DoNotToLua]
    public static string V_NOTIFY_CHARGE = "chargeRetNotify";
    [DoNotToLua]
    public static string V_FIGHT = "combatPower";
    [DoNotToLua]
    public static string V_STH = "sth";
    [DoNotToLua]
    public static string V_HEAD_IMAGE = "headimage";
    [DoNotToLua]
    public static string V_HEAD_IMAGE_BODER = "headborder";
    /// <summary>
    /// Holds eight bundle paths, and the file numbers skip 05 and 06, so the index does not match
    /// the file number: index 4 is mv_07 and index 7 is mv_10. The array and its elements can be
    /// reassigned.
    /// </summary>
    [DoNotToLua]
    public static string[] MUSIC_STORY = {
        "/res/xSanguo/sound/mv/mv_01.assetBundles",
        "/res/xSanguo/sound/mv/mv_02.assetBundles",
        "/res/xSanguo/sound/mv/mv_03.assetBundles",
        "/res/xSanguo/sound/mv/mv_04.assetBundles",
        "/res/xSanguo/sound/mv/mv_07.assetBundles",
        "/res/xSanguo/sound/mv/mv_08.assetBundles",
        "/res/xSanguo/sound/mv/mv_09.assetBundles",
        "/res/xSanguo/sound/mv/mv_10.assetBundles",
    };
    /// <summary>
    /// Holds seventeen paths: the first is a scene bundle and the other sixteen are unit bundles,
    /// all in the same folder layout as the music paths above.
    /// </summary>
    [DoNotToLua]
    public static string[] STORY =
    {
        "/res/xSanguo/scene/map_chengnei_cn001.assetBundles",
        "/res/xSanguo/unit/hero_guanyu_001.assetBundles",
        "/res/xSanguo/unit/hero_zhangfei_001.assetBundles",
        "/res/xSanguo/unit/hero_zhaoyun_001.assetBundles",
        "/res/xSanguo/unit/hero_liubei_001.assetBundles",
        "/res/xSanguo/unit/hero_zhugeliang_001.assetBundles",
        "/res/xSanguo/unit/hero_zhangliao_001.assetBundles",
        "/res/xSanguo/unit/hero_caoren_001.assetBundles",
        "/res/xSanguo/unit/hero_xiahoudun_001.assetBundles",
        "/res/xSanguo/unit/hero_caocao_001.assetBundles",
        "/res/xSanguo/unit/hero_guojia_001.assetBundles",
        "/res/xSanguo/unit/hero_huangyueying_001.assetBundles",
        "/res/xSanguo/unit/hero_madai_001.assetBundles",
        "/res/xSanguo/unit/hero_zhangxingcai_001.assetBundles",
        "/res/xSanguo/unit/hero_pangde_001.assetBundles",
        "/res/xSanguo/unit/hero_caohong_001.assetBundles",
        "/res/xSanguo/unit/hero_zhenji_001.assetBundles",
    };
        #endregion
    /// <summary>
    /// Euler angles in degrees, turning a model 90 degrees one way around the vertical axis;
    /// ROTATION_FORCE_1 turns it the same amount the other way.
    /// </summary>
    [DoNotToLua]
    //3d模型旋转
    public readonly static Quaternion ROTATION_FORCE_0 = Quaternion.Euler(0, 90, 0);
    [DoNotToLua]
    public readonly static Quaternion ROTATION_FORCE_1 = Quaternion.Euler(0, -90, 0);
    //任务
    #region
    /// <summary>
    /// 转包状态0：未转包 1：已转包 2：领取
    /// </summary>
    public const int CONST_AWAKESTATE_NO = 0;
    public const int CONST_AWAKESTATE_YES = 1;
    /// <summary>
    /// Same value as CONST_AWAKESTATE_YES, so a comparison cannot tell the two names apart; the
    /// three distinct values are 0, 1 and 2.
    /// </summary>
    public const int CONST_AWAKESTATE_ING = CONST_AWAKESTATE_YES;
    public const int CONST_AWAKESTATE_ED = 2;
    /// <summary>
    /// 转包表型配置 1-开启
    /// </summary>
    public const int CONST_AWAKE_CONFIG_OPEN = 1;

    [DoNotToLua]
    public const int HeroHelpBeginPos = 8;

   
    /// <summary>
    /// Members take implicit values in blocks of three (UP, CENTER, DOWN), so F_UP is 0, C_UP is 3,
    /// B_UP is 6 and H_UP is 9, with twelve values in all.
    /// </summary>
    public enum HeroPositionType
    {
        F_UP = 0, //远程（上）
        F_CENTER, //远程（中）
        F_DOWN, //远程（下）
        C_UP,  //近战（上）
        C_CENTER,  //近战（中）
        C_DOWN ,    //近战（下）
        B_UP ,//修仙（上）
        B_CENTER ,//修仙（中）
        B_DOWN,//修仙（下）
        H_UP ,//辅助（上）
        H_CENTER ,//辅助（中）
        H_DOWN,    //辅助（下）
    }

    /// <summary>
    /// Values are 0, 1 and 2 in the order shown.
    /// </summary>
    public enum PvEDifficultyType
    {
        SIMPLE = 0,
        NORMAL,
        DIFFICULT,
    }

    /// <summary>
    /// Note that the man constant is 1 and the girl constant is 0.
    /// </summary>
    [DoNotToLua]
    /// <summary>
    /// 对应表Sex 性别
    /// </summary>
    public const int SEX_MAN = 1;
    [DoNotToLua]
    public const int SEX_GIRL = 0;
    [DoNotToLua]
    public const string MAN_HEAD = "male001";
    [DoNotToLua]
    public const string GIRL_HEAD = "female001";
    /// <summary>
    /// This attribute applies to HERO_STAR_PADDING, the next declaration, despite the blank line
    /// between them.
    /// </summary>
    [DoNotToLua]

    public const int HERO_STAR_PADDING = -5;




    [DoNotToLua]
    public const int STAGE_TYPE_BIG = 2;
    [DoNotToLua]
    public const int STAGE_TYPE_SMALL = 1;
    /// <summary>
    /// The two members have explicit values starting at 1, not 0.
    /// </summary>
    [DoNotToLua]
    public enum UIID
    {
        PVE_CHAPTERS=1,//P
        PVE_LEVEL_DETAIL=2,//P
    }
    /// <summary>
    /// 武将属性类型
    /// </summary>
    [DoNotToLua]
    public const int HERO_TYPE_POWER = 1; //武力
    /// <summary>
    /// Pairs with HERO_TYPE_POWER, which is 1.
    /// </summary>
    [DoNotToLua]
    public const int HERO_TYPE_INTEL = 2; //智力

    [DoNotToLua]
    public const int FORMATION_MAX_HERO = 5; //阵法最大英雄数

    [DoNotToLua]
    public const int FORMATION_BUFF_MAX_LEVEL = 6;  //阵法buff最大级数

    [DoNotToLua]
    public const int PVE_MAX_STAR = 5; // 关卡最高星数
    /// <summary>
    /// Suipian is 0 and Jianghun is 1; these enum members carry no separate attribute.
    /// </summary>
    [DoNotToLua]
    public enum ItemFlag
    {
    Suipian,
    Jianghun
    }
    /// <summary>
    /// This constant and the two mask values below carry no [DoNotToLua].
    /// </summary>
    public const int EQUIP_STAR_MAX_LEVEL = 5;  //装备强化5次算升星
    public const uint TIPS_MASK_COLOR = 0X80;
    public const uint WINDOW_MASK_COLOR = 0XC8;

    #endregion

    //资源路径
    #region

    public const string PATH_LOGIN          = "/login/";                   //登录界面部分文件目录
    /// <summary>
    /// Each folder path starts and ends with a slash, so a file name can be appended directly.
    /// </summary>
    public const string PATH_COMMON         = "/common/";                  //通用UI部分文件目录
    public const string PATH_PVE            = "/guanka/";                  //PVE界面部分文件目录
    public const string PATH_PVE_STAGE      = "/icons/guanka/StagePNG/";   //PVE界面headibule部分文件目录
    public const string PATH_PVE_NAME       = "/icons/guanka/NamePNG/";    //PVE界面头像部分文件目录
    public const string PATH_PVE_MAP        = "/icons/guanka/BackPng/";    //PVE界面图片部分文件目录
    public const string PATH_PVE_FORT       = "/icons/guanka/FortPng/";    //PVE界面战斗部分文件目录
    public const string PATH_HERO_PRO		= "/wujiangshuxing/";		   //武将属性服务器目录
    public const string PATH_YUANFEN		= "/yuanfen/";                      //缘分目录
    public const string PATH_HERO_IMAGE     = "/icons/hero/img/";                                 //武将图片目录
    public const string PATH_HERO_NAME      = "/icons/hero/name/";                                //武将名称目录
    public const string PATH_ICON_ITEM      = "/icons/spicon/";                                   //物品图标目录
    public const string PATH_ICON_SKILL     = "/icons/skill/icon/";                               //技能图标目录
    public const string PATH_ICON_MASTER_SKILL = "/icons/skill/zhugong/";                         //主公技目录
    public const string PATH_ICON_SOLO_SKILL   = "/icons/skill/dantiao/";                         //单挑技目录
    public const string PATH_CHAT           = "/liaotian/";                                       //聊天界面部分文件目录
    public const string PATH_MAIL           = "/youjian/";                                        //邮件界面部分文件目录
    public const string PATH_SYS_HEAD       = "/icons/role/head/";                                //系统头像目录
    public const string PATH_ROLE_RELEASE   = "/icons/role/release/";                             //君主图片目录
    public const string PATH_ROLE_SKILL     = "/icons/role/skill/";                               //君主技能图片目录
    public const string PATH_ROLE_RANK      = "/icons/role/Rank/";                                //君主等级目录
    public const string PATH_MALL           = "/shangcheng/";                                     //商城界面部分文件目录
    public const string PATH_BATTLE_RESULT  = "/zhandoujiesuan/";                                 //战斗结算目录
    public const string PATH_HUNPO			= "/hunpo/";                                          //合成特效
    /// <summary>
    /// Unlike the folder paths above, this value and PATH_SOUL are bare sprite names with no
    /// slashes; they equal ImageConstants.ITEM_FLAG_FRAGMENT and ITEM_FLAG_SOUL, and changing one
    /// does not change the other.
    /// </summary>
    public const string PATH_FRAGMENT       = "ui_common_suipian";//碎片标记
    public const string PATH_SOUL           = "ui_guanka_jianghun";//将魂标记

    #endregion

    /// <summary>
    /// Sprite names for the normal and pressed states of the skip button, followed by the two
    /// auto-toggle states.
    /// </summary>
    [DoNotToLua]
    //音效路径//UI
    public const string UI_NORMAL_SKIP = "ui_zhandou_skip";
    [DoNotToLua]
    public const string UI_PRESS_SKIP = "ui_zhandou_skip_down";
    [DoNotToLua]
    public const string UI_PRESS_AUTO_ACTIVE = "autoActive";
    [DoNotToLua]
    public const string UI_PRESS_AUTO_DEACTIVE = "autoDeactive";

    #region

    /// <summary>
    /// Full bundle paths, unlike the relative UI folders above.
    /// </summary>
    [DoNotToLua]
    //场景音效
    public const string MainCityMusic = "/res/xSanguo/sound/bg/music_zhucheng.assetBundles";
    /// <summary>
    /// Three battle tracks numbered 001 to 003 in the bundle names.
    /// </summary>
    [DoNotToLua]
    public const string BattleMusic01 = "/res/xSanguo/sound/bg/music_duizhan001.assetBundles";
    [DoNotToLua]
    public const string BattleMusic02 = "/res/xSanguo/sound/bg/music_duizhan002.assetBundles";
    [DoNotToLua]
    public const string BattleMusic03 = "/res/xSanguo/sound/bg/music_duizhan003.assetBundles";
    [DoNotToLua]
    //按钮点击音效
    public const string UI_MUSIC_BUTTON = "/res/xSanguo/sound/common/ui_anniu.assetBundles";
    [DoNotToLua]
    //战斗胜利音效
    public const string UI_BATTLE_WIN = "/res/xSanguo/sound/common/ui_shengli001.assetBundles";
    /// <summary>
    /// A separate bundle from UI_BATTLE_WIN, in the same common sound folder.
    /// </summary>
    [DoNotToLua]
    //战斗三星结算音效
    public const string UI_BATTLE_STAR = "/res/xSanguo/sound/common/ui_shengli002.assetBundles";
    [DoNotToLua]
    //战斗失败音效
    public const string UI_BATTLE_FAILURE = "/res/xSanguo/sound/common/ui_shibai.assetBundles";
    [DoNotToLua]
    public const string LOOT_TREASURE = "/res/xSanguo/effect/diaoluobaoxiang.assetBundles";
    [DoNotToLua]
    public const string SOLO_TRIGGER = "/res/xSanguo/sound/fight/pvp_start.assetBundles";
    [DoNotToLua]
    public const string MUSIC_COLLECT_LOOT = "/res/xSanguo/sound/common/ui_shibaoxiang.assetBundles";


    #endregion

    //布阵
    [DoNotToLua]
    public const string CONSTANT_BUZHEN = "/res/xSanguo/scene/buzheng.assetBundles";

    //特效
    [DoNotToLua]
    public const string EFFECT_BOSS = "/res/xSanguo/effect/monster_Boss.assetBundles";

    //常量池
    [DoNotToLua]
    public const string ROOT_POOL = "ConstantPool";
    //场景父节点
    [DoNotToLua]
    public const string ROOT_EFFECT_SCENE = "Root_Effect_Scene";
    //技能父节点
    [DoNotToLua]
    public const string ROOT_EFFECT_SPELL = "Root_Effect_Spell";

    /// <summary>
    /// A parent node name that sits alongside the scene and spell roots above.
    /// </summary>
    [DoNotToLua]
    public const string ROOT_EFFECT_MOUNT = "Root_Effect_Mount";


    //羁绊
    [DoNotToLua]
    public const string EFFECT_FEATURE = "/res/xSanguo/effect/juji.assetBundles";

    #region--------后缀--------

    //镜头高速播放
    [DoNotToLua]
    public const string EFFECT_NAME_CONTAIN_CAMERA = "_camera";

    /// <summary>
    /// Every suffix in this region starts with an underscore.
    /// </summary>
    [DoNotToLua]
    public const string EFFECT_NAME_CONTAIN_WORD = "_word";
    //循环
    [DoNotToLua]
    public const string EFFECT_NAME_CONTAIN_LOOP = "_loop";
    //跟随
    [DoNotToLua]
    public const string EFFECT_NAME_CONTAIN_FOLLOW = "_follow";
    #endregion
    //pve动画名
    [DoNotToLua]
    public const float PVE_IDLE_Fade = 0.3f;
    /// <summary>
    /// PVE_IDLE_Fade above is a float timing value; the names here are animation clip names, each
    /// starting with "f_".
    /// </summary>
    [DoNotToLua]
    public const string PVE_IDLE_NAME = "f_idle";
    [DoNotToLua]
    public const string PVE_RUN_NAME = "f_run";
    [DoNotToLua]
    public const string PVE_HURT_NAME = "f_hurt";
    [DoNotToLua]
    public const string PVE_WIN_NAME = "f_win";
    [DoNotToLua]
    public const string PVE_DEAD_NAME = "f_dead";

    /// <summary>
    /// Members take implicit values 0 through 6, with None as 0.
    /// </summary>
    [DoNotToLua]
    public enum CopyBuff
    {
        None,
        FastKill,
        FightHard,
        Kill3,
        Kill4,
        Kill5,
        NarrowVictory
    }

    //UI
    [DoNotToLua]
    public const float UI_RESCUE_OffsetX = 0.35f;

    //特效
    [DoNotToLua]
    public const string UI_RESCUE_ENTER = "/res/xSanguo/effect/ui_yuanjunchuxian.assetBundles";

    //挂点
    [DoNotToLua]
    public const string UI_RESCUE_MASK = "rescueFormate";

    /// <summary>
    /// An anchor name that sits next to UI_RESCUE_MASK.
    /// </summary>
    [DoNotToLua]
    public const string UI_UNIT_DEAD = "rescueDead";



    /// <summary>
    /// The reward for a kill (10) is twice the value given for the other case (5); MAX_MP below is
    /// 1000.
    /// </summary>
    [DoNotToLua]
    //pve击杀奖励怒气
    public const int REWARD_KILL_ENEGY = 10;
    //pve击杀淬毒
    [DoNotToLua]
    public const int REWARD_DEAD_ENEGY = 5;

    [DoNotToLua]
    //创建武将后变动时间 弃用
    public const float PLAY_HURT_INTERVAL = 0.001f;
    [DoNotToLua]
    public const int MAX_MP = 1000;

    #region--------黑场--------
    [DoNotToLua]
    public const string MASK_BLACK = "/res/xSanguo/scene/black_transparent.assetBundles";
    #endregion

    #region--------报告--------

    //玩家上报
    [DoNotToLua]
    public const string REPORT_PVP = "reports/Report_PVP";
    //运行时间上报
    [DoNotToLua]
    public const string REPORT_RUN_TIME= "Report_Run_Time";

    //replay
    //录像
    [DoNotToLua]
    public const string REPORT_REPLAY = "reports/Report_Replay";
    /// <summary>
    /// Each zip path pairs with a base path of the same name under reports/.
    /// </summary>
    [DoNotToLua]
    public const string REPORT_REPLAY_ZIP = "reports/Report_Replay.zip";

    //checkSum
    [DoNotToLua]
    public const string REPORT_VALIDATE = "reports/Report_Validate";
    [DoNotToLua]
    public const string REPORT_VALIDATE_ZIP = "reports/Report_Validate.zip";

    /// <summary>
    /// Covers the single report, while the next constant covers the full PVP report; both are zip
    /// paths under reports/.
    /// </summary>
    [DoNotToLua]
    //战斗单个上报
    public const string REPORT_Generate_ZIP = "reports/Report_Generate.zip";
    [DoNotToLua]
    //战斗全部上报
    public const string REPORT_Generate_PVP_ZIP = "reports/Report_Generate_PVP.zip";
    #endregion

    #region--------图层序列--------
    /// <summary>
    /// LAYER_FRONT is 10 and LAYER_DEFAULT is 0.
    /// </summary>
    [DoNotToLua]
    public const int LAYER_DEFAULT = 0;
    [DoNotToLua]
    public const int LAYER_FRONT = 10;

    /// <summary>
    /// Anchor names for buff attachment points, each ending in "_Buff"; Buff_Extra uses a different
    /// casing from the rest.
    /// </summary>
    [DoNotToLua]
    //队伍名称
    public const string BUFF_NAME = "Name_Buff";
    [DoNotToLua]
    public const string BUFF_HEAD = "Head_Buff";
    [DoNotToLua]
    public const string BUFF_CHEST = "Chest_Buff";
    [DoNotToLua]
    public const string BUFF_L_HAND = "L_Hand_Buff";
    [DoNotToLua]
    public const string BUFF_R_HAND = "R_Hand_Buff";
    [DoNotToLua]
    public const string BUFF_FOOT = "Foot_Buff";
    [DoNotToLua]
    public const string Buff_Extra = "Extra_Buff";
    #endregion

    #region Shader
    /// <summary>
    /// Shader name strings that include folder-like parts separated by slashes; the first one
    /// contains spaces.
    /// </summary>
    [DoNotToLua]
    public const string SHADER_T4M_4 = "T4MShaders/ShaderModel2/Diffuse/T4M 4 Textures";
    [DoNotToLua]
    public const string SHADER_EASY_WATER_10 = "EasyWater10_C2TDRO";
    [DoNotToLua]
    public const string SHADER_MFUI_IMAGE_MASK = "iPhone/MFUI_ImageMask";
    [DoNotToLua]
    public const string SHADER_MFUI_IMAGE_MASK_GRAY = "iPhone/MFUI_ImageMaskGray";
    #endregion

    //引导延时定时器
    public const float DEFAULT_TIME_SCALE = 1.0f;

}

/// <summary>
/// Sprite name strings for login server states, frames, tabs, stars, formation icons and
/// advancement tiers; every constant in this class carries [DoNotToLua].
/// </summary>
public class ImageConstants
{       
    /// <summary>
    /// Three server state sprites: new, hot and maintenance.
    /// </summary>
    [DoNotToLua]
	public const string SERVER_STATE_NEW = "login_new";
	[DoNotToLua]
	public const string SERVER_STATE_HOT = "login_hot";
	[DoNotToLua]
	public const string SERVER_STATE_DISABLE = "login_maintenance";

	[DoNotToLua]
	public const string ICON_LOADING = "loading";
	[DoNotToLua]
	public const string SMALL_STAR = "ui_guanka_touxiangxing";
	[DoNotToLua]
	public const string ICON_BOSS = "ui_guanka_boss";
	[DoNotToLua]
	public const string ICON_SHADOW = "ui_guanka_kuangdi";
	/// <summary>
	/// Five frame colours in the order silver, green, blue, purple, orange; the VIP_BOX group below
	/// uses the same order.
	/// </summary>
	[DoNotToLua]
	public const string BOX_SILVER = "ui_guanka_huisekuang";
	[DoNotToLua]
	public const string BOX_GREEN = "ui_guanka_lvsekuang";
	[DoNotToLua]
	public const string BOX_BLUE = "ui_guanka_lansekuang";
	[DoNotToLua]
	public const string BOX_PURPLE = "ui_guanka_zisekuang";
	[DoNotToLua]
	public const string BOX_ORANGE = "ui_guanka_chengsekuang";

    [DoNotToLua]
    public const string VIP_BOX_SILVER = "ui_common_zhugongbai";
    [DoNotToLua]
    public const string VIP_BOX_GREEN = "ui_common_zhugonglv";
    [DoNotToLua]
    public const string VIP_BOX_BLUE = "ui_common_zhugonglan";
    [DoNotToLua]
    public const string VIP_BOX_PURPLE = "ui_common_zhugongzi";
    [DoNotToLua]
    public const string VIP_BOX_ORANGE = "ui_common_zhugongcheng";

	[DoNotToLua]
	public const string BG_BROWN = "ui_guanka_zongsedi";
	[DoNotToLua]
	public const string BG_OPACITY_50 = "ui_guanka_tongyongbantouming50";

	[DoNotToLua]
	public const string TAB_UP = "ui_guanka_xuanxiangka001";
	[DoNotToLua]
	public const string TAB_DOWN = "ui_guanka_xuanxiangka002";

	[DoNotToLua]
	public const string NAV_LEFT = "ui_guanka_fanhui";
	[DoNotToLua]
	public const string NAV_RIGHT = "ui_guanka_xiayiye";

	[DoNotToLua]
	public const string DOT_LIGHT = "ui_common_landian";
	[DoNotToLua]
	public const string DOT_GRAY = "ui_common_huidian";
	[DoNotToLua]
	public const string STAR_LIGHT = "ui_guanka_xing001";
	[DoNotToLua]
	public const string STAR_GRAY = "ui_guanka_xing002";

	[DoNotToLua]
	public const string ZHENFA_UNSELECT		= "ui_common_zhenfaweixuanzhong001";
	[DoNotToLua]
	public const string ZHENFA_SELECT		= "ui_common_zhenfaxuanzhong";

	/// <summary>
	/// The second and third icon names use "bufui" where the first uses "budui"; each string must
	/// stay exactly as written.
	/// </summary>
	[DoNotToLua]
	public const string ICON_BUDUI_1 = "ui_common_budui";
	[DoNotToLua]
	public const string ICON_BUDUI_2 = "ui_common_bufui002";
	[DoNotToLua]
	public const string ICON_BUDUI_3 = "ui_common_bufui003";
	[DoNotToLua]
	public const string STAR_WEISHENGXING = "ui_common_weishengxing";
	[DoNotToLua]
	public const string STAR_SHENGXING = "ui_common_shengxing";
	[DoNotToLua]
	public const string ICON_ADD_GRAY = "ui_common_tianjia002";
	[DoNotToLua]
	public const string ICON_ADD_LIGHT = "ui_common_tianjia001";

    [DoNotToLua]
    public const string ITEM_FLAG_SOUL = "ui_guanka_jianghun";
    [DoNotToLua]
    public const string ITEM_FLAG_FRAGMENT = "ui_common_suipian";
    /// <summary>
    /// There is one green tier, two blue tiers, three purple tiers and three orange tiers.
    /// </summary>
    [DoNotToLua]
    public const string ADVANCE_GREEN_1 = "green_1";
    [DoNotToLua]
    public const string ADVANCE_BLUE_1 = "blue_1";
    [DoNotToLua]
    public const string ADVANCE_BLUE_2 = "blue_2";
    [DoNotToLua]
    public const string ADVANCE_PURPLE_1 = "purple_1";
    [DoNotToLua]
    public const string ADVANCE_PURPLE_2 = "purple_2";
    [DoNotToLua]
    public const string ADVANCE_PURPLE_3 = "purple_3";
    [DoNotToLua]
    public const string ADVANCE_ORANGE_1 = "orange_1";
    [DoNotToLua]
    public const string ADVANCE_ORANGE_2 = "orange_2";
    [DoNotToLua]
    public const string ADVANCE_ORANGE_3 = "orange_3";

    /// <summary>
    /// Four role badges: formation, attendant, partner and support.
    /// </summary>
    [DoNotToLua]
    public const string ICON_FORMATION = "ui_common_shangzhen";
    [DoNotToLua]
    public const string ICON_ATTENDANT = "ui_common_suicong";
    [DoNotToLua]
    public const string ICON_PARTNER = "ui_common_huoban";
    [DoNotToLua]
    public const string ICON_SUPPORT = "ui_common_yuanjun";

	[DoNotToLua]
	public const string PVE_CURR_STAGE = "ui_guanka_jiantou005";

	[DoNotToLua]
	public const string PVE_SMALL_STAGE_OVER = "xiaoguan003";
}
