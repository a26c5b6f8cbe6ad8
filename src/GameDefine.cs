/*
 * Holds the game's global settings in one static class: resource folder prefixes, millisecond time
 * units, channel and version identity, server endpoints, scene names, asset loading flags and
 * reborn thresholds for unlocking slots. The const members are fixed at compile time, while the
 * public static fields can be reassigned at runtime. The server address strings are built from
 * HOST and PORT only once, during static initialization.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 游戏配置.
/// </summary>
public class GameDefine
{
    /// <summary>
    /// Every folder prefix here ends in a slash. StageScenePath matches the "Map/" entries in
    /// BUILD_SECENE_LIST.
    /// </summary>
    public const string HeroModelPath = "CharacterPrefab/";

    public const string MasterModelPath = "MasterPrefab/";

    public const string SceneObjPath = "ScenePrefab/";

    public const string EquipObjPath = "WeaponPrefab/";

    public const string SkillParticlePath = "SkillParticlePrefab/";

    public const string BuffParticlePath = "BuffParticle_new/";

    public const string UIParticlePath = "UI_ParticlePrefab/";

    public const string UIPrefabPath = "UIPrefab/UI/";

    public const string UIIconPath = "UIPrefab/Icon/";

    public const string UIChapterMapPath = "UIPrefab/ChapterUI/";

    public const string UIGuidePath = "UIPrefab/GuideUI/";

    public const string StageScenePath = "Map/";

    public const string ProtoPath = "Config/ClientProto/";

    public const string SystemPath = "System/";

    /// <summary>
    /// The time units are in milliseconds and are built by multiplying the smaller units.
    /// </summary>
    public const int MILSECOND_1SECOND = 1000;

    public const int MILSECOND_1MINITE = 1000 * 60;

    public const int MILSECOND_1HOUR = 1000 * 60 * 60;

    public const int MILSECOND_ONE_DAY = 1000 * 60 * 60 * 24;

    /// <summary>
    /// 1000 * 60 * 60 * 24 * 7 = 604,800,000, which still fits in an int. An int holds at most
    /// about 24.8 days of milliseconds.
    /// </summary>
    public const int MILSECOND_ONE_WEEK = 1000 * 60 * 60 * 24 * 7;

    // 渠道配置, 执行游戏前在这里切换渠道进行调试
    public static string EDITOR_CHANNEL_NAME = "ANDROID_GP(GooglePlay)";
    /**
     * 第三方平台编号
     */
    public static int THIRD_PARTY_ID = 121;

    // 游戏名字
    public static string GAME_NAME = "365RPG";

    // Bundle Identifier
    public static String BUNDLE_IDENTIFIER = "com.example.game";

    // 游戏版本号 此数据应该从后台获取
    public static string VERSION = "2.1.1";

    // 游戏版本号 此数据应该从后台获取
    public static int VERSION_CODE = 15;

    /// <summary>
    /// The address fields below copy HOST and PORT into their strings when the class initializes.
    /// Reassigning HOST or PORT later leaves those addresses unchanged. Static initializers run in
    /// text order, so HOST and PORT must stay above the addresses that use them.
    /// </summary>
    public static string HOST = "game.example";

    // 端口 一般情况不需要修改
    public static int PORT = 8088;

    // 登录服ip地址 更改IP 这里必须修改
    public static string LOGIN_ADDRESS = "https://" + HOST + ":" + PORT + "/projectg_login/pc";

    // 信息收集服地址 更改IP 这里必须修改
    public static string COLLECT_ADDRESS = "https://" + HOST + ":" + PORT + "/projectg_info";
    // 访问注册服 更改IP 这里必须修改
    public static string REGISTER_ADDRESS = "https://" + HOST + ":" + PORT + "/register/tryRegister";

    // 绑定服 更改IP 这里必须修改
    public static string BINDING_ADDRESS = "https://" + HOST + ":" + PORT + "/register/tryRegisterAndBind";

    // 请求资源版本地址
    public static string ResVersion_ADDRESS = "https://" + HOST + ":" + PORT + "/ResVersion";

    // 请求资源文件列表地址
    public static string ResList_ADDRESS = "https://" + HOST + ":" + PORT + "/ResList";

    // 切换账号修改密码URL
    public static string CHANGEPW_ADDRESS = "https://" + HOST + ":" + PORT + "/register/resetPwd";

    // IOS刷榜
    public static string IOS_ShuaBangStateADDRESS = "https://" + HOST + ":" + PORT + "/SBZB";

    public static string START_SCENE = "StartScene_PC";

    public static string LOADING_SCENE = "LoadingScene";

    public static string TDGA_Prefix = "GoPl";

    public static int ClientTypeForAssetBundle = 103;
    // 渠道
    // tpperson 100
    // tpservershow  102
    // pc 103
    // ios 104

    public static int ZBID = 1;

    public static int ZBState = -1;

    /// <summary>
    /// These are scene paths relative to the project's scene folders, with main scenes first and
    /// then the stage maps.
    /// </summary>
    public static List<string> BUILD_SECENE_LIST = new List<string>(){
        "MainScene/BattleScene",
        "MainScene/MainScene",
        "MainScene/MainScene_Empty",
        "MainScene/RestartScene",
        "Map/PeakScene",
        "Map/Stage01",
        "Map/Stage001",
        "Map/Stage001_2",
        "Map/Stage002",
        "Map/Stage003",
        "Map/Stage004",
        "Map/Stage005",
        "Map/Stage006",
        "Map/Stage007",
        "Map/Stage008",
        "Map/Stage009",
        "Map/Stage010",
        "Map/Stage011",
        "Map/Stage012",
        "Map/Stage013"
    };

     public static bool DEBUG_MODE = false;

     // 为true表示，发布资源的读取模式
     public static bool assetbundleMode = true;

     // 为true表示，读取本地资源，打包出的包该字段会被设为true
     public static bool haveLocalAssets = false;

     // 分服选择的服务器
     public static int SERVER_ID = 0;

     // 分服选择的服务器名称
     public static string SERVER_NAME;

    // 体力恢复全满值
    public static int FULL_STAMINA = 200;

    // 单点恢复体力时间
    public static long STAMINA_TIME = 1000 * 60 * 6;

    /// <summary>
    /// Each index is a slot, and each value is the number of reborns needed to unlock it. For
    /// example, main slot 3 needs 4 reborns.
    /// </summary>
    public static int[] rebornTimesNeededToUnlockMainForceSlot = new int[] { 0, 0, 1, 4, 7 };
    public static int[] rebornTimesNeededToUnlockAuxForceSlot = new int[] { 10, 12, 14, 17, 20 };

    /// <summary>
    /// This array equals the main force array followed by the auxiliary force array. Any edit to
    /// either array must be repeated here to keep them in agreement.
    /// </summary>
    public static int[] rebornTimesNeededToUnlockSlot = new int[] { 0, 0, 1, 4, 7, 10, 12, 14, 17, 20 };
}
