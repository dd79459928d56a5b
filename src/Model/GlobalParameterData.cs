/*
 * Holds one snapshot of game progress and settings: scene and chapter targets, the player name,
 * cooldown counters and timestamp strings, reward counters, two ArrayLists, an enum state, and a
 * long set of true/false progress and tutorial flags. The only public way to build it is the full
 * constructor, which copies each argument straight into its backing field with no checks. The
 * first twenty values live in per-object fields. Every bool flag is a public static field that the
 * instance properties only forward to, so all instances share one set of flags and each
 * construction overwrites it.
 */
using Global;
using System.Collections;
using UnityEngine;

namespace Model
{
    /// <summary>
    /// Plain data holder with no logic beyond accessors: every getter and setter passes the value
    /// through unchanged, so null strings, null lists, negative counts or out-of-range enum values
    /// are stored exactly as given.
    /// </summary>
    public class GlobalParameterData
    {
        #region 关卡数据
        /// <summary>
        /// 下一个场景名称
        /// </summary>
        private ScenesEnum _NextScenesName;
        /// <summary>
        /// Per-instance value fed by the first constructor parameter, spelled scnesName; setting it
        /// on one object leaves every other object unchanged, unlike the static flags further down.
        /// </summary>
        public ScenesEnum NextScenesName { get => _NextScenesName; set => _NextScenesName = value; }
        #endregion

        #region 玩家个人数据
        /// <summary>
        /// 玩家名称
        /// </summary>
        private string _PlayerName;
        /// <summary>
        /// Nothing here rejects null or an empty string, so readers of PlayerName have to handle
        /// both if the constructor was given either.
        /// </summary>
        public string PlayerName { get => _PlayerName; set => _PlayerName = value; }
        #endregion

        #region 章节数据
        /// <summary>
        /// 下一个章节场景切换名称
        /// </summary>
        private ChapterScenes _NextChapterScenes;
        /// <summary>
        /// ChapterScenes and LeveScenes are separate enum types held in separate fields, so a
        /// chapter target and a level target are tracked independently and setting one leaves the
        /// other as it was.
        /// </summary>
        public ChapterScenes NextChapterScenes { get => _NextChapterScenes; set => _NextChapterScenes = value; }
        /// <summary>
        /// 下一个关卡场景切换名称
        /// </summary>
        private LeveScenes _NextLeveScenes;
        /// <summary>
        /// Per-instance, like NextChapterScenes; no code here keeps the two targets consistent with
        /// each other.
        /// </summary>
        public LeveScenes NextLeveScenes { get => _NextLeveScenes; set => _NextLeveScenes = value; }
        /// <summary>
        /// 与拉特克斯的对话步骤
        /// </summary>
        private TaskStateStep _TaskState;
        /// <summary>
        /// Stored as the TaskStateStep enum; a C# enum field accepts any value of its underlying
        /// integer type through a cast, so a number outside the named members can still sit here.
        /// </summary>
        public TaskStateStep TaskState { get => _TaskState; set => _TaskState = value; }
        #endregion

        #region 吞噬数据
        /// <summary>
        /// 吞噬CD时间计时器
        /// </summary>
        private float _Flo_CountTime;
        /// <summary>
        /// Float counter kept apart from the timestamp string St_DevourCDLastTime below; this class
        /// does not link them, so changing one leaves the other as it was, and fractional values
        /// such as 12.5 are kept as is.
        /// </summary>
        public float Flo_CountTime { get => _Flo_CountTime; set => _Flo_CountTime = value; }
        /// <summary>
        /// 上次吞噬CD时间
        /// </summary>
        private string _St_DevourCDLastTime;
        /// <summary>
        /// Kept as text rather than as a DateTime, so its format is whatever the writer used; code
        /// that reads it must parse it itself and will see null if the constructor was passed null.
        /// </summary>
        public string St_DevourCDLastTime { get => _St_DevourCDLastTime; set => _St_DevourCDLastTime = value; }
        /// <summary>
        /// 玩家离线时间（秒）
        /// </summary>
        private int _In_OfflineTime_Second;
        /// <summary>
        /// Seconds, minutes and hours are three independent ints with no carry between them:
        /// storing 75 here keeps 75 and does not roll over into In_OfflineTime_Minute.
        /// </summary>
        public int In_OfflineTime_Second { get => _In_OfflineTime_Second; set => _In_OfflineTime_Second = value; }
        /// <summary>
        /// 玩家离线时间（分）
        /// </summary>
        private int _In_OfflineTime_Minute;
        /// <summary>
        /// Independent of the seconds and hours fields; nothing here turns 60 minutes into one hour
        /// or checks the range 0 to 59.
        /// </summary>
        public int In_OfflineTime_Minute { get => _In_OfflineTime_Minute; set => _In_OfflineTime_Minute = value; }
        /// <summary>
        /// 玩家离线时间（时）
        /// </summary>
        private int _In_OfflineTime_Hour;
        /// <summary>
        /// An int with no lower bound, so a negative hour count is stored as given; any total
        /// offline time has to be assembled by the caller from all three fields.
        /// </summary>
        public int In_OfflineTime_Hour { get => _In_OfflineTime_Hour; set => _In_OfflineTime_Hour = value; }
        #endregion

        #region 每日耕种数据
        /// <summary>
        /// 每日耕种CD计时器
        /// </summary>
        private float _Flo_FarmingCountTime;
        /// <summary>
        /// Float counter for the farming cooldown, separate from the static Is_FarmingTimeCD flag;
        /// the two are set independently, so they can disagree.
        /// </summary>
        public float Flo_FarmingCountTime { get => _Flo_FarmingCountTime; set => _Flo_FarmingCountTime = value; }
        /// <summary>
        /// 每日耕种清除CD道具数量
        /// </summary>
        private int _In_FarmingClearCDNum;
        /// <summary>
        /// Item count as a plain int: nothing clamps it at zero, so subtracting past zero leaves a
        /// negative number here.
        /// </summary>
        public int In_FarmingClearCDNum { get => _In_FarmingClearCDNum; set => _In_FarmingClearCDNum = value; }
        /// <summary>
        /// 每日耕种观看视频奖励道具数量
        /// </summary>
        private int _In_FarmingViodeReward;
        /// <summary>
        /// Same rule as In_FarmingClearCDNum: an unchecked int that any caller can raise or lower
        /// freely.
        /// </summary>
        public int In_FarmingViodeReward { get => _In_FarmingViodeReward; set => _In_FarmingViodeReward = value; }
        /// <summary>
        /// 观看视频的上一次时间
        /// </summary>
        private string _St_ViodeLastTime;
        /// <summary>
        /// Timestamp text with the same rule as the other St_ strings: format set by the writer,
        /// parsing left to the reader, null possible.
        /// </summary>
        public string St_ViodeLastTime { get => _St_ViodeLastTime; set => _St_ViodeLastTime = value; }
        /// <summary>
        /// 领取体力次数
        /// </summary>
        private int _In_StrengthReceiveNum;
        /// <summary>
        /// Counter with no upper limit or daily reset here; any reset against St_StrengthLastTime
        /// is up to the caller.
        /// </summary>
        public int In_StrengthReceiveNum { get => _In_StrengthReceiveNum; set => _In_StrengthReceiveNum = value; }
        /// <summary>
        /// 领取体力的上一次时间
        /// </summary>
        private string _St_StrengthLastTime;
        /// <summary>
        /// Per-instance text, paired only by name with In_StrengthReceiveNum; neither setter
        /// updates the other.
        /// </summary>
        public string St_StrengthLastTime { get => _St_StrengthLastTime; set => _St_StrengthLastTime = value; }
        /// <summary>
        /// 终结一切的上一次时间
        /// </summary>
        private string _St_UnlockMaxLastTime;
        /// <summary>
        /// Per-instance timestamp whose similarly named flag Is_UnlockMax is static, so two objects
        /// can hold different times while always reporting the same flag.
        /// </summary>
        public string St_UnlockMaxLastTime { get => _St_UnlockMaxLastTime; set => _St_UnlockMaxLastTime = value; }
        #endregion

        #region 品级山关卡开启数据
        /// <summary>
        /// 已经通关的品级山关卡
        /// </summary>
        private ArrayList _Arry_FinishIndex;
        /// <summary>
        /// Non-generic ArrayList, so each element is typed object and must be cast back when read,
        /// and any type can be added. The constructor stores the caller's list reference, not a
        /// copy, so later Add or Remove calls on that list by the caller show up here too.
        /// </summary>
        public ArrayList Arry_FinishIndex { get => _Arry_FinishIndex; set => _Arry_FinishIndex = value; }
        #endregion

        #region 冥界
        /// <summary>
        /// 神通存储信息
        /// </summary>
        private ArrayList _Arry_GodSikll;
        /// <summary>
        /// Same reference rule as Arry_FinishIndex; if a caller passes one list object for both
        /// parameters, both properties return that same list and a change through either is seen
        /// through both.
        /// </summary>
        public ArrayList Arry_GodSikll { get => _Arry_GodSikll; set => _Arry_GodSikll = value; }
        /// <summary>
        /// 神通开启状态
        /// </summary>
        private GodSkillOpenState _GodSkillState;
        /// <summary>
        /// Per-instance enum, while the similarly named Is_GodSikllEdit flag is static; replacing
        /// this object does not reset that flag.
        /// </summary>
        public GodSkillOpenState GodSkillState { get => _GodSkillState; set => _GodSkillState = value; }
        #endregion

        #region 引导相关数据
        /// <summary>
        /// 引导编辑器开关
        /// </summary>
        public static bool _Is_Permission;
        /// <summary>
        /// From here on each bool is backed by a public static field. The instance property is only
        /// a route to shared state: setting Is_Permission on any object, or assigning
        /// _Is_Permission directly without any instance, changes what every instance reports.
        /// </summary>
        public bool Is_Permission { get => _Is_Permission; set => _Is_Permission = value; }
        /// <summary>
        /// 是否开始CG
        /// </summary>
        public static bool _Is_StartCG;
        /// <summary>
        /// Static fields start as false before any constructor runs, so code that reads this flag
        /// before the first construction sees false.
        /// </summary>
        public bool Is_StartCG { get => _Is_StartCG; set => _Is_StartCG = value; }
        /// <summary>
        /// 背景预制体上是否挂载AudioSource脚本
        /// </summary>
        public static bool _Is_AudioBG;
        /// <summary>
        /// Same static rule: the value lives once per program run, not once per object.
        /// </summary>
        public bool Is_AudioBG { get => _Is_AudioBG; set => _Is_AudioBG = value; }
        /// <summary>
        /// 是否从存档中读取数据
        /// </summary>
        public static bool _Is_DataInstan;
        /// <summary>
        /// Static, so a value set through the constructor stays in effect for all code until
        /// something reassigns it; this class has no reset method.
        /// </summary>
        public bool Is_DataInstan { get => _Is_DataInstan; set => _Is_DataInstan = value; }
        /// <summary>
        /// 是否载入额外的角色
        /// </summary>
        public static bool _Is_LoadingData;
        /// <summary>
        /// Shared flag with no per-instance copy, so two data objects can never hold different
        /// values for it at the same time.
        /// </summary>
        public bool Is_LoadingData { get => _Is_LoadingData; set => _Is_LoadingData = value; }
        /// <summary>
        /// 使用终结一切后进行一次判断
        /// </summary>
        public static bool _Is_UnlockMax;
        /// <summary>
        /// The flag is shared while St_UnlockMaxLastTime is per instance; replacing the data object
        /// changes the timestamp but not this flag unless the new constructor call passes a
        /// different value.
        /// </summary>
        public bool Is_UnlockMax { get => _Is_UnlockMax; set => _Is_UnlockMax = value; }
        /// <summary>
        /// 领取时间奖励的引导
        /// </summary>
        public static bool _Is_Guide_TimeReward;
        /// <summary>
        /// Is_Guide_TimeReward and Is_TimeReward are two separate static flags; setting one never
        /// sets the other.
        /// </summary>
        public bool Is_Guide_TimeReward { get => _Is_Guide_TimeReward; set => _Is_Guide_TimeReward = value; }
        /// <summary>
        /// 领取时间奖励
        /// </summary>
        public static bool _Is_TimeReward;
        /// <summary>
        /// Static like the other flags; the last constructor call to run decides its value for
        /// every instance.
        /// </summary>
        public bool Is_TimeReward { get => _Is_TimeReward; set => _Is_TimeReward = value; }
        /// <summary>
        /// 是否处于耕种CD时间
        /// </summary>
        public static bool _Is_FarmingTimeCD;
        /// <summary>
        /// Static flag next to the per-instance float Flo_FarmingCountTime; nothing here sets it
        /// when the counter changes, so callers keep the two in step themselves.
        /// </summary>
        public bool Is_FarmingTimeCD { get => _Is_FarmingTimeCD; set => _Is_FarmingTimeCD = value; }
        /// <summary>
        /// 耕种当前CD下的提示对话框
        /// </summary>
        public static bool _Is_FarmingDialog;
        /// <summary>
        /// Shared flag, written by every constructor call along with the rest.
        /// </summary>
        public bool Is_FarmingDialog { get => _Is_FarmingDialog; set => _Is_FarmingDialog = value; }
        /// <summary>
        /// 是否处理过耕种引导
        /// </summary>
        public static bool _Is_FarmingGuide;
        /// <summary>
        /// Static; once set to true it stays true for every object until some code assigns false or
        /// a constructor call passes false.
        /// </summary>
        public bool Is_FarmingGuide { get => _Is_FarmingGuide; set => _Is_FarmingGuide = value; }
        /// <summary>
        /// 吞噬中进行点击是否提示
        /// </summary>
        public static bool _Is_TipsDevour;
        /// <summary>
        /// Separate from Is_DevourCD further down, though both carry a devour click hint in their
        /// doc comments; each has its own static field and changes independently.
        /// </summary>
        public bool Is_TipsDevour { get => _Is_TipsDevour; set => _Is_TipsDevour = value; }
        /// <summary>
        /// 南瓜升为幼角兽
        /// </summary>
        public static bool _Is_PumpkinEnableToLevel;
        /// <summary>
        /// Seven EnableToLevel flags follow in order Pumpkin, Durian, Pitaya, Bromel, Mango,
        /// Longcao, Flower; the same seven names reappear in the Enable and Tips groups below in
        /// the same order.
        /// </summary>
        public bool Is_PumpkinEnableToLevel { get => _Is_PumpkinEnableToLevel; set => _Is_PumpkinEnableToLevel = value; }
        /// <summary>
        /// 榴莲升为幼角兽
        /// </summary>
        public static bool _Is_DurianEnableToLevel;
        /// <summary>
        /// One of the seven EnableToLevel flags; each has its own static field and none depends on
        /// another.
        /// </summary>
        public bool Is_DurianEnableToLevel { get => _Is_DurianEnableToLevel; set => _Is_DurianEnableToLevel = value; }
        /// <summary>
        /// 火龙果升为幼角兽
        /// </summary>
        public static bool _Is_PitayaEnableToLevel;
        public bool Is_PitayaEnableToLevel { get => _Is_PitayaEnableToLevel; set => _Is_PitayaEnableToLevel = value; }
        /// <summary>
        /// 菠萝升为幼角兽
        /// </summary>
        public static bool _Is_BromelEnableToLevel;
        public bool Is_BromelEnableToLevel { get => _Is_BromelEnableToLevel; set => _Is_BromelEnableToLevel = value; }
        /// <summary>
        /// 芒果升为幼角兽
        /// </summary>
        public static bool _Is_MangoEnableToLevel;
        public bool Is_MangoEnableToLevel { get => _Is_MangoEnableToLevel; set => _Is_MangoEnableToLevel = value; }
        /// <summary>
        /// 龙草升为幼角兽
        /// </summary>
        public static bool _Is_LongcaoEnableToLevel;
        /// <summary>
        /// Longcao appears in all three crop groups: EnableToLevel, Enable and Tips.
        /// </summary>
        public bool Is_LongcaoEnableToLevel { get => _Is_LongcaoEnableToLevel; set => _Is_LongcaoEnableToLevel = value; }
        /// <summary>
        /// 花升为幼角兽
        /// </summary>
        public static bool _Is_FlowerEnableToLevel;
        /// <summary>
        /// Last of the seven EnableToLevel flags; the constructor assigns them in this same order.
        /// </summary>
        public bool Is_FlowerEnableToLevel { get => _Is_FlowerEnableToLevel; set => _Is_FlowerEnableToLevel = value; }
        /// <summary>
        /// 离线时间是否加入计算
        /// </summary>
        public static bool _Is_OfflineTime;
        /// <summary>
        /// Static switch sitting apart from the three per-instance offline-time ints; those ints
        /// keep their values whether this flag is true or false.
        /// </summary>
        public bool Is_OfflineTime { get => _Is_OfflineTime; set => _Is_OfflineTime = value; }
        /// <summary>
        /// 灵芝
        /// </summary>
        public static bool _Is_LucidumEnable;
        /// <summary>
        /// First of ten Enable flags. Lucidum has only this Enable flag, with no EnableToLevel or
        /// Tips counterpart, while Ginseng and Litchi have Enable and Tips but no EnableToLevel.
        /// </summary>
        public bool Is_LucidumEnable { get => _Is_LucidumEnable; set => _Is_LucidumEnable = value; }
        /// <summary>
        /// 人参
        /// </summary>
        public static bool _Is_GinsengEnable;
        /// <summary>
        /// Ginseng, like Litchi, appears in the Enable and Tips groups but not in EnableToLevel.
        /// </summary>
        public bool Is_GinsengEnable { get => _Is_GinsengEnable; set => _Is_GinsengEnable = value; }
        /// <summary>
        /// 荔枝
        /// </summary>
        public static bool _Is_LitchiEnable;
        public bool Is_LitchiEnable { get => _Is_LitchiEnable; set => _Is_LitchiEnable = value; }
        /// <summary>
        /// 南瓜
        /// </summary>
        public static bool _Is_PumpkinEnable;
        /// <summary>
        /// From Pumpkin to Flower the Enable flags repeat the seven names of the EnableToLevel
        /// group, still each backed by its own static field.
        /// </summary>
        public bool Is_PumpkinEnable { get => _Is_PumpkinEnable; set => _Is_PumpkinEnable = value; }
        /// <summary>
        /// 榴莲
        /// </summary>
        public static bool _Is_DurianEnable;
        public bool Is_DurianEnable { get => _Is_DurianEnable; set => _Is_DurianEnable = value; }
        /// <summary>
        /// 火龙果
        /// </summary>
        public static bool _Is_PitayaEnable;
        public bool Is_PitayaEnable { get => _Is_PitayaEnable; set => _Is_PitayaEnable = value; }
        /// <summary>
        /// 菠萝
        /// </summary>
        public static bool _Is_BromelEnable;
        public bool Is_BromelEnable { get => _Is_BromelEnable; set => _Is_BromelEnable = value; }
        /// <summary>
        /// 芒果
        /// </summary>
        public static bool _Is_MangoEnable;
        public bool Is_MangoEnable { get => _Is_MangoEnable; set => _Is_MangoEnable = value; }
        /// <summary>
        /// 龙草
        /// </summary>
        public static bool _Is_LongcaoEnable;
        public bool Is_LongcaoEnable { get => _Is_LongcaoEnable; set => _Is_LongcaoEnable = value; }
        /// <summary>
        /// 花
        /// </summary>
        public static bool _Is_FlowerEnable;
        /// <summary>
        /// Last of the ten Enable flags; the Tips group that follows has nine, leaving out Lucidum.
        /// </summary>
        public bool Is_FlowerEnable { get => _Is_FlowerEnable; set => _Is_FlowerEnable = value; }
        /// <summary>
        /// 人参耕种提示
        /// </summary>
        public static bool _Is_GinsengTips;
        /// <summary>
        /// First of nine Tips flags, in order Ginseng, Litchi, Pumpkin, Durian, Pitaya, Bromel,
        /// Mango, Longcao, Flower; any code looking up a Lucidum tip finds no such flag here.
        /// </summary>
        public bool Is_GinsengTips { get => _Is_GinsengTips; set => _Is_GinsengTips = value; }
        /// <summary>
        /// 荔枝耕种提示
        /// </summary>
        public static bool _Is_LitchiTips;
        public bool Is_LitchiTips { get => _Is_LitchiTips; set => _Is_LitchiTips = value; }
        /// <summary>
        /// 南瓜耕种提示
        /// </summary>
        public static bool _Is_PumpkinTips;
        public bool Is_PumpkinTips { get => _Is_PumpkinTips; set => _Is_PumpkinTips = value; }
        /// <summary>
        /// 榴莲耕种提示
        /// </summary>
        public static bool _Is_DurianTips;
        public bool Is_DurianTips { get => _Is_DurianTips; set => _Is_DurianTips = value; }
        /// <summary>
        /// 火龙果耕种提示
        /// </summary>
        public static bool _Is_PitayaTips;
        public bool Is_PitayaTips { get => _Is_PitayaTips; set => _Is_PitayaTips = value; }
        /// <summary>
        /// 菠萝耕种提示
        /// </summary>
        public static bool _Is_BromelTips;
        public bool Is_BromelTips { get => _Is_BromelTips; set => _Is_BromelTips = value; }
        /// <summary>
        /// 芒果耕种提示
        /// </summary>
        public static bool _Is_MangoTips;
        public bool Is_MangoTips { get => _Is_MangoTips; set => _Is_MangoTips = value; }
        /// <summary>
        /// 龙草耕种提示
        /// </summary>
        public static bool _Is_LongcaoTips;
        public bool Is_LongcaoTips { get => _Is_LongcaoTips; set => _Is_LongcaoTips = value; }
        /// <summary>
        /// 花耕种提示
        /// </summary>
        public static bool _Is_FlowerTips;
        /// <summary>
        /// Last Tips flag; like all the others it is overwritten on every constructor call.
        /// </summary>
        public bool Is_FlowerTips { get => _Is_FlowerTips; set => _Is_FlowerTips = value; }
        /// <summary>
        /// 玩家获得神通
        /// </summary>
        public static bool _Is_GodSikllEdit;
        /// <summary>
        /// Static, while the similarly named per-instance Arry_GodSikll list and GodSkillState enum
        /// live on the object; swapping in a new data object does not clear this flag unless the
        /// new constructor call passes false.
        /// </summary>
        public bool Is_GodSikllEdit { get => _Is_GodSikllEdit; set => _Is_GodSikllEdit = value; }
        /// <summary>
        /// 开启品级山的对话
        /// </summary>
        public static bool _Is_PoltLeveDialog;
        /// <summary>
        /// Is_PoltLeveDialog and Is_PoltSecnesDialog are independent static flags; neither setter
        /// touches the other.
        /// </summary>
        public bool Is_PoltLeveDialog { get => _Is_PoltLeveDialog; set => _Is_PoltLeveDialog = value; }
        /// <summary>
        /// 开启场景选择的对话
        /// </summary>
        public static bool _Is_PoltSecnesDialog;
        public bool Is_PoltSecnesDialog { get => _Is_PoltSecnesDialog; set => _Is_PoltSecnesDialog = value; }
        /// <summary>
        /// Level flags without doc comments. Level 1 starts at 02, split into _1 and _2, and runs
        /// to 08, giving 8 flags; levels 2 and 3 each run 01 to 10, giving 10 flags each and 28 in
        /// all, and there is no flag for level 1 stage 01.
        /// </summary>
        public static bool _Is_Leve1_02_1;
        public bool Is_Leve1_02_1 { get => _Is_Leve1_02_1; set => _Is_Leve1_02_1 = value; }
        /// <summary>
        /// Second half of the split 02 entry; _Is_Leve1_02_1 and _Is_Leve1_02_2 are set separately
        /// and can differ.
        /// </summary>
        public static bool _Is_Leve1_02_2;
        public bool Is_Leve1_02_2 { get => _Is_Leve1_02_2; set => _Is_Leve1_02_2 = value; }
        public static bool _Is_Leve1_03;
        public bool Is_Leve1_03 { get => _Is_Leve1_03; set => _Is_Leve1_03 = value; }
        public static bool _Is_Leve1_04;
        public bool Is_Leve1_04 { get => _Is_Leve1_04; set => _Is_Leve1_04 = value; }
        public static bool _Is_Leve1_05;
        public bool Is_Leve1_05 { get => _Is_Leve1_05; set => _Is_Leve1_05 = value; }
        public static bool _Is_Leve1_06;
        public bool Is_Leve1_06 { get => _Is_Leve1_06; set => _Is_Leve1_06 = value; }
        public static bool _Is_Leve1_07;
        public bool Is_Leve1_07 { get => _Is_Leve1_07; set => _Is_Leve1_07 = value; }
        public static bool _Is_Leve1_08;
        public bool Is_Leve1_08 { get => _Is_Leve1_08; set => _Is_Leve1_08 = value; }
        /// <summary>
        /// Level 2 numbering starts at 01, unlike level 1, and uses a two-digit suffix up to 10.
        /// </summary>
        public static bool _Is_Leve2_01;
        public bool Is_Leve2_01 { get => _Is_Leve2_01; set => _Is_Leve2_01 = value; }
        public static bool _Is_Leve2_02;
        public bool Is_Leve2_02 { get => _Is_Leve2_02; set => _Is_Leve2_02 = value; }
        public static bool _Is_Leve2_03;
        public bool Is_Leve2_03 { get => _Is_Leve2_03; set => _Is_Leve2_03 = value; }
        public static bool _Is_Leve2_04;
        public bool Is_Leve2_04 { get => _Is_Leve2_04; set => _Is_Leve2_04 = value; }
        public static bool _Is_Leve2_05;
        public bool Is_Leve2_05 { get => _Is_Leve2_05; set => _Is_Leve2_05 = value; }
        public static bool _Is_Leve2_06;
        public bool Is_Leve2_06 { get => _Is_Leve2_06; set => _Is_Leve2_06 = value; }
        public static bool _Is_Leve2_07;
        public bool Is_Leve2_07 { get => _Is_Leve2_07; set => _Is_Leve2_07 = value; }
        public static bool _Is_Leve2_08;
        public bool Is_Leve2_08 { get => _Is_Leve2_08; set => _Is_Leve2_08 = value; }
        public static bool _Is_Leve2_09;
        public bool Is_Leve2_09 { get => _Is_Leve2_09; set => _Is_Leve2_09 = value; }
        public static bool _Is_Leve2_10;
        /// <summary>
        /// Last level 2 flag; level 3 follows with the same 01 to 10 pattern.
        /// </summary>
        public bool Is_Leve2_10 { get => _Is_Leve2_10; set => _Is_Leve2_10 = value; }
        public static bool _Is_Leve3_01;
        public bool Is_Leve3_01 { get => _Is_Leve3_01; set => _Is_Leve3_01 = value; }
        public static bool _Is_Leve3_02;
        public bool Is_Leve3_02 { get => _Is_Leve3_02; set => _Is_Leve3_02 = value; }
        public static bool _Is_Leve3_03;
        public bool Is_Leve3_03 { get => _Is_Leve3_03; set => _Is_Leve3_03 = value; }
        public static bool _Is_Leve3_04;
        public bool Is_Leve3_04 { get => _Is_Leve3_04; set => _Is_Leve3_04 = value; }
        public static bool _Is_Leve3_05;
        public bool Is_Leve3_05 { get => _Is_Leve3_05; set => _Is_Leve3_05 = value; }
        public static bool _Is_Leve3_06;
        public bool Is_Leve3_06 { get => _Is_Leve3_06; set => _Is_Leve3_06 = value; }
        public static bool _Is_Leve3_07;
        public bool Is_Leve3_07 { get => _Is_Leve3_07; set => _Is_Leve3_07 = value; }
        public static bool _Is_Leve3_08;
        public bool Is_Leve3_08 { get => _Is_Leve3_08; set => _Is_Leve3_08 = value; }
        public static bool _Is_Leve3_09;
        public bool Is_Leve3_09 { get => _Is_Leve3_09; set => _Is_Leve3_09 = value; }
        public static bool _Is_Leve3_10;
        /// <summary>
        /// Last of the 28 level flags; the constructor assigns all 28 in this same order.
        /// </summary>
        public bool Is_Leve3_10 { get => _Is_Leve3_10; set => _Is_Leve3_10 = value; }
        /// <summary>
        /// 点击战斗引导
        /// </summary>
        public static bool _Is_BattleGuide;
        /// <summary>
        /// Static flag; like every flag here it has no per-object copy.
        /// </summary>
        public bool Is_BattleGuide { get => _Is_BattleGuide; set => _Is_BattleGuide = value; }
        /// <summary>
        /// 第一关对话结束后是否进行过2倍速引导
        /// </summary>
        public static bool _Is_SpeedGuide;
        /// <summary>
        /// Shared flag set only by direct assignment or by passing is_SpeedGuide to the
        /// constructor.
        /// </summary>
        public bool Is_SpeedGuide { get => _Is_SpeedGuide; set => _Is_SpeedGuide = value; }
        /// <summary>
        /// 是否显示了修炼通关消息
        /// </summary>
        public static bool _Is_XiuLianGuide;
        /// <summary>
        /// Is_XiuLianGuide, Is_XiuLianToLeve and Is_XiuLianUI are three separate static flags; no
        /// setter here updates the other two.
        /// </summary>
        public bool Is_XiuLianGuide { get => _Is_XiuLianGuide; set => _Is_XiuLianGuide = value; }
        /// <summary>
        /// 是否从修炼返回到第一关
        /// </summary>
        public static bool _Is_XiuLianToLeve;
        public bool Is_XiuLianToLeve { get => _Is_XiuLianToLeve; set => _Is_XiuLianToLeve = value; }
        /// <summary>
        /// 从修炼返回第一关时的对话
        /// </summary>
        public static bool _Is_XiuLianUI;
        public bool Is_XiuLianUI { get => _Is_XiuLianUI; set => _Is_XiuLianUI = value; }
        /// <summary>
        /// Flag without a doc comment; it follows the same static-field pattern as its neighbours.
        /// </summary>
        public static bool _Is_SkillGuide;
        public bool Is_SkillGuide { get => _Is_SkillGuide; set => _Is_SkillGuide = value; }
        /// <summary>
        /// 吞噬CD内的点击提示
        /// </summary>
        public static bool _Is_DevourCD;
        /// <summary>
        /// Static flag, separate from the per-instance Flo_CountTime and St_DevourCDLastTime
        /// values; none of them update the others.
        /// </summary>
        public bool Is_DevourCD { get => _Is_DevourCD; set => _Is_DevourCD = value; }
        /// <summary>
        /// 是否处理过物品吞噬引导
        /// </summary>
        public static bool _Is_DevourGuide;
        /// <summary>
        /// Shared flag, overwritten by each constructor call through the is_DevourGuide parameter.
        /// </summary>
        public bool Is_DevourGuide { get => _Is_DevourGuide; set => _Is_DevourGuide = value; }
        /// <summary>
        /// 提示物品栏中吞噬的物品
        /// </summary>
        public static bool _Is_TimeCD;
        /// <summary>
        /// Is_TimeCD and Is_CloseCD are independent flags; setting one to true does not clear the
        /// other.
        /// </summary>
        public bool Is_TimeCD { get => _Is_TimeCD; set => _Is_TimeCD = value; }
        /// <summary>
        /// 关闭物品栏中吞噬的物品
        /// </summary>
        public static bool _Is_CloseCD;
        public bool Is_CloseCD { get => _Is_CloseCD; set => _Is_CloseCD = value; }
        /// <summary>
        /// 是否需要体力
        /// </summary>
        public static bool _Is_NeedVitality;
        /// <summary>
        /// Static; every instance reports the same value, whichever object set it last.
        /// </summary>
        public bool Is_NeedVitality { get => _Is_NeedVitality; set => _Is_NeedVitality = value; }
        /// <summary>
        /// 离开出场景是否进入过通关引导
        /// </summary>
        public static bool _Is_JulingGuide;
        /// <summary>
        /// Shared flag like the rest; its value persists across object replacement only as long as
        /// no new constructor call passes a different one.
        /// </summary>
        public bool Is_JulingGuide { get => _Is_JulingGuide; set => _Is_JulingGuide = value; }
        /// <summary>
        /// 解决冲突是否进入过耕种引导
        /// </summary>
        public static bool _Is_Btn_Farming;
        /// <summary>
        /// First of seven Is_Btn_ flags, in order Farming, Spirit, Devour, Plot, Practice,
        /// Right_Practice, Skills; each is a separate static field.
        /// </summary>
        public bool Is_Btn_Farming { get => _Is_Btn_Farming; set => _Is_Btn_Farming = value; }
        /// <summary>
        /// 解决冲突是否进入过灵力引导
        /// </summary>
        public static bool _Is_Btn_Spirit;
        public bool Is_Btn_Spirit { get => _Is_Btn_Spirit; set => _Is_Btn_Spirit = value; }
        /// <summary>
        /// 解决冲突是否进入过吞噬引导
        /// </summary>
        public static bool _Is_Btn_Devour;
        public bool Is_Btn_Devour { get => _Is_Btn_Devour; set => _Is_Btn_Devour = value; }
        /// <summary>
        /// 解决冲突是否进入过剧情引导
        /// </summary>
        public static bool _Is_Btn_Plot;
        public bool Is_Btn_Plot { get => _Is_Btn_Plot; set => _Is_Btn_Plot = value; }
        /// <summary>
        /// 解决冲突是否进入过修炼引导
        /// </summary>
        public static bool _Is_Btn_Practice;
        public bool Is_Btn_Practice { get => _Is_Btn_Practice; set => _Is_Btn_Practice = value; }
        /// <summary>
        /// 解决冲突是否进入过返回的右边引导
        /// </summary>
        public static bool _Is_Btn_Right_Practice;
        /// <summary>
        /// Separate from Is_Btn_Practice; the two flags can hold different values.
        /// </summary>
        public bool Is_Btn_Right_Practice { get => _Is_Btn_Right_Practice; set => _Is_Btn_Right_Practice = value; }
        /// <summary>
        /// 解决冲突是否进入过技能引导
        /// </summary>
        public static bool _Is_Btn_Skills;
        /// <summary>
        /// Last static flag and last constructor parameter; a new flag added here also needs a
        /// parameter and an assignment in matching positions.
        /// </summary>
        public bool Is_Btn_Skills { get => _Is_Btn_Skills; set => _Is_Btn_Skills = value; }
        #endregion

        #region 构造函数
        /// <summary>
        /// 隐藏无参构造
        /// </summary>
        private GlobalParameterData() { }
        /// <summary>
        /// 有参构造
        /// </summary>
        /// <param name="scnesName"></param>
        /// <param name="playerName"></param>
        /// <param name="nextChapterScenes"></param>
        /// <param name="nextLeveScenes"></param>
        /// <param name="taskState"></param>
        /// <param name="floCountTime"></param>
        /// <param name="st_DevourCDLastTime"></param>
        /// <param name="in_OfflineTime_Second"></param>
        /// <param name="in_OfflineTime_Minute"></param>
        /// <param name="in_OfflineTime_Hour"></param>
        /// <param name="flo_FarmingCountTime"></param>
        /// <param name="in_FarmingClearCDNum"></param>
        /// <param name="in_FarmingViodeReward"></param>
        /// <param name="st_ViodeLastTime"></param>
        /// <param name="in_StrengthReceiveNum"></param>
        /// <param name="st_StrengthLastTime"></param>
        /// <param name="st_UnlockMaxLastTime"></param>
        /// <param name="arry_FinishIndex"></param>
        /// <param name="arry_GodSikll"></param>
        /// <param name="godSkillState"></param>
        /// <param name="is_Permission"></param>
        /// <param name="is_StartCG"></param>
        /// <param name="is_AudioBG"></param>
        /// <param name="is_DataInstan"></param>
        /// <param name="is_LoadingData"></param>
        /// <param name="is_UnlockMax"></param>
        /// <param name="is_Guide_TimeReward"></param>
        /// <param name="is_TimeReward"></param>
        /// <param name="is_FarmingTimeCD"></param>
        /// <param name="is_FarmingDialog"></param>
        /// <param name="is_FarmingGuide"></param>
        /// <param name="is_TipsDevour"></param>
        /// <param name="is_PumpkinEnableToLevel"></param>
        /// <param name="is_DurianEnableToLevel"></param>
        /// <param name="is_PitayaEnableToLevel"></param>
        /// <param name="is_BromelEnableToLevel"></param>
        /// <param name="is_MangoEnableToLevel"></param>
        /// <param name="is_LongcaoEnableToLevel"></param>
        /// <param name="is_FlowerEnableToLevel"></param>
        /// <param name="is_OfflineTime"></param>
        /// <param name="is_LucidumEnable"></param>
        /// <param name="is_GinsengEnable"></param>
        /// <param name="is_LitchiEnable"></param>
        /// <param name="is_PumpkinEnable"></param>
        /// <param name="is_DurianEnable"></param>
        /// <param name="is_PitayaEnable"></param>
        /// <param name="is_BromelEnable"></param>
        /// <param name="is_MangoEnable"></param>
        /// <param name="is_LongcaoEnable"></param>
        /// <param name="is_FlowerEnable"></param>
        /// <param name="is_GinsengTips"></param>
        /// <param name="is_LitchiTips"></param>
        /// <param name="is_PumpkinTips"></param>
        /// <param name="is_DurianTips"></param>
        /// <param name="is_PitayaTips"></param>
        /// <param name="is_BromelTips"></param>
        /// <param name="is_MangoTips"></param>
        /// <param name="is_LongcaoTips"></param>
        /// <param name="is_FlowerTips"></param>
        /// <param name="is_GodSikllEdit"></param>
        /// <param name="is_PoltLeveDialog"></param>
        /// <param name="is_PoltSecnesDialog"></param>
        /// <param name="is_Leve1_02_1"></param>
        /// <param name="is_Leve1_02_2"></param>
        /// <param name="is_Leve1_03"></param>
        /// <param name="is_Leve1_04"></param>
        /// <param name="is_Leve1_05"></param>
        /// <param name="is_Leve1_06"></param>
        /// <param name="is_Leve1_07"></param>
        /// <param name="is_Leve1_08"></param>
        /// <param name="is_Leve2_01"></param>
        /// <param name="is_Leve2_02"></param>
        /// <param name="is_Leve2_03"></param>
        /// <param name="is_Leve2_04"></param>
        /// <param name="is_Leve2_05"></param>
        /// <param name="is_Leve2_06"></param>
        /// <param name="is_Leve2_07"></param>
        /// <param name="is_Leve2_08"></param>
        /// <param name="is_Leve2_09"></param>
        /// <param name="is_Leve2_10"></param>
        /// <param name="is_Leve3_01"></param>
        /// <param name="is_Leve3_02"></param>
        /// <param name="is_Leve3_03"></param>
        /// <param name="is_Leve3_04"></param>
        /// <param name="is_Leve3_05"></param>
        /// <param name="is_Leve3_06"></param>
        /// <param name="is_Leve3_07"></param>
        /// <param name="is_Leve3_08"></param>
        /// <param name="is_Leve3_09"></param>
        /// <param name="is_Leve3_10"></param>
        /// <param name="is_BattleGuide"></param>
        /// <param name="is_SpeedGuide"></param>
        /// <param name="is_XiuLianGuide"></param>
        /// <param name="is_XiuLianToLeve"></param>
        /// <param name="is_XiuLianUI"></param>
        /// <param name="is_SkillGuide"></param>
        /// <param name="is_DevourCD"></param>
        /// <param name="is_DevourGuide"></param>
        /// <param name="is_TimeCD"></param>
        /// <param name="is_CloseCD"></param>
        /// <param name="is_NeedVitality"></param>
        /// <param name="is_JulingGuide"></param>
        /// <param name="is_Btn_Farming"></param>
        /// <param name="is_Btn_Spirit"></param>
        /// <param name="is_Btn_Devour"></param>
        /// <param name="is_Btn_Plot"></param>
        /// <param name="is_Btn_Practice"></param>
        /// <param name="is_Btn_Right_Practice"></param>
        /// <param name="is_Btn_Skills"></param>
        public GlobalParameterData(ScenesEnum scnesName, 
            string playerName, 
            ChapterScenes nextChapterScenes, 
            LeveScenes nextLeveScenes, 
            TaskStateStep taskState,
            float floCountTime,
            string st_DevourCDLastTime,
            int in_OfflineTime_Second,
            int in_OfflineTime_Minute,
            int in_OfflineTime_Hour,
            float flo_FarmingCountTime,
            int in_FarmingClearCDNum,
            int in_FarmingViodeReward,
            string st_ViodeLastTime,
            int in_StrengthReceiveNum,
            string st_StrengthLastTime,
            string st_UnlockMaxLastTime,
            ArrayList arry_FinishIndex,
            ArrayList arry_GodSikll,
            GodSkillOpenState godSkillState,
            bool is_Permission,
            bool is_StartCG,
            bool is_AudioBG,
            bool is_DataInstan,
            bool is_LoadingData,
            bool is_UnlockMax,
            bool is_Guide_TimeReward,
            bool is_TimeReward,
            bool is_FarmingTimeCD,
            bool is_FarmingDialog,
            bool is_FarmingGuide,
            bool is_TipsDevour,
            bool is_PumpkinEnableToLevel,
            bool is_DurianEnableToLevel,
            bool is_PitayaEnableToLevel,
            bool is_BromelEnableToLevel,
            bool is_MangoEnableToLevel,
            bool is_LongcaoEnableToLevel,
            bool is_FlowerEnableToLevel,
            bool is_OfflineTime,
            bool is_LucidumEnable,
            bool is_GinsengEnable,
            bool is_LitchiEnable,
            bool is_PumpkinEnable,
            bool is_DurianEnable,
            bool is_PitayaEnable,
            bool is_BromelEnable,
            bool is_MangoEnable,
            bool is_LongcaoEnable,
            bool is_FlowerEnable,
            bool is_GinsengTips,
            bool is_LitchiTips,
            bool is_PumpkinTips,
            bool is_DurianTips,
            bool is_PitayaTips,
            bool is_BromelTips,
            bool is_MangoTips,
            bool is_LongcaoTips,
            bool is_FlowerTips,
            bool is_GodSikllEdit,
            bool is_PoltLeveDialog,
            bool is_PoltSecnesDialog,
            bool is_Leve1_02_1,
            bool is_Leve1_02_2,
            bool is_Leve1_03,
            bool is_Leve1_04,
            bool is_Leve1_05,
            bool is_Leve1_06,
            bool is_Leve1_07,
            bool is_Leve1_08,
            bool is_Leve2_01,
            bool is_Leve2_02,
            bool is_Leve2_03,
            bool is_Leve2_04,
            bool is_Leve2_05,
            bool is_Leve2_06,
            bool is_Leve2_07,
            bool is_Leve2_08,
            bool is_Leve2_09,
            bool is_Leve2_10,
            bool is_Leve3_01,
            bool is_Leve3_02,
            bool is_Leve3_03,
            bool is_Leve3_04,
            bool is_Leve3_05,
            bool is_Leve3_06,
            bool is_Leve3_07,
            bool is_Leve3_08,
            bool is_Leve3_09,
            bool is_Leve3_10,
            bool is_BattleGuide,
            bool is_SpeedGuide,
            bool is_XiuLianGuide,
            bool is_XiuLianToLeve,
            bool is_XiuLianUI,
            bool is_SkillGuide,
            bool is_DevourCD,
            bool is_DevourGuide,
            bool is_TimeCD,
            bool is_CloseCD,
            bool is_NeedVitality,
            bool is_JulingGuide,
            bool is_Btn_Farming,
            bool is_Btn_Spirit,
            bool is_Btn_Devour,
            bool is_Btn_Plot,
            bool is_Btn_Practice,
            bool is_Btn_Right_Practice,
            bool is_Btn_Skills)
        {
            // Parameters map one-to-one, in declaration order, onto backing fields, 109 in all: 20
            // per-instance values followed by 89 bools. All are positional with no defaults, so
            // adding a field forces every call site to change, and because the bools are adjacent,
            // swapping two of them at a call site still compiles.
            this._NextScenesName = scnesName;
            // Stored as given; null or an empty name is not replaced with any default.
            this._PlayerName = playerName;
            this._NextChapterScenes = nextChapterScenes;
            this._NextLeveScenes = nextLeveScenes;
            this._TaskState = taskState;
            this._Flo_CountTime = floCountTime;
            this._St_DevourCDLastTime = st_DevourCDLastTime;
            // The three offline-time ints are copied without combining or normalising, so 90
            // seconds stays 90 in In_OfflineTime_Second.
            this._In_OfflineTime_Second = in_OfflineTime_Second;
            this._In_OfflineTime_Minute = in_OfflineTime_Minute;
            this._In_OfflineTime_Hour = in_OfflineTime_Hour;
            this._Flo_FarmingCountTime = flo_FarmingCountTime;
            this._In_FarmingClearCDNum = in_FarmingClearCDNum;
            this._In_FarmingViodeReward = in_FarmingViodeReward;
            this._St_ViodeLastTime = st_ViodeLastTime;
            this._In_StrengthReceiveNum = in_StrengthReceiveNum;
            this._St_StrengthLastTime = st_StrengthLastTime;
            this._St_UnlockMaxLastTime = st_UnlockMaxLastTime;
            // Keeps the caller's ArrayList reference rather than a copy, so both the caller and
            // this object see later changes to the same list.
            this._Arry_FinishIndex = arry_FinishIndex;
            // Same reference rule as the line above; a null argument leaves the property returning
            // null.
            this._Arry_GodSikll = arry_GodSikll;
            this._GodSkillState = godSkillState;
            // From here the assignments target static fields, without this., so constructing any
            // object, even a temporary one, replaces the flags that every existing instance reads.
            // If instance A was built with is_StartCG true and instance B is then built with
            // false, A.Is_StartCG returns false.
            _Is_Permission = is_Permission;
            _Is_StartCG = is_StartCG;
            _Is_AudioBG = is_AudioBG;
            _Is_DataInstan = is_DataInstan;
            _Is_LoadingData = is_LoadingData;
            _Is_UnlockMax = is_UnlockMax;
            _Is_Guide_TimeReward = is_Guide_TimeReward;
            _Is_TimeReward = is_TimeReward;
            _Is_FarmingTimeCD = is_FarmingTimeCD;
            _Is_FarmingDialog = is_FarmingDialog;
            _Is_FarmingGuide = is_FarmingGuide;
            _Is_TipsDevour = is_TipsDevour;
            _Is_PumpkinEnableToLevel = is_PumpkinEnableToLevel;
            _Is_DurianEnableToLevel = is_DurianEnableToLevel;
            _Is_PitayaEnableToLevel = is_PitayaEnableToLevel;
            _Is_BromelEnableToLevel = is_BromelEnableToLevel;
            _Is_MangoEnableToLevel = is_MangoEnableToLevel;
            _Is_LongcaoEnableToLevel = is_LongcaoEnableToLevel;
            _Is_FlowerEnableToLevel = is_FlowerEnableToLevel;
            _Is_OfflineTime = is_OfflineTime;
            _Is_LucidumEnable = is_LucidumEnable;
            _Is_GinsengEnable = is_GinsengEnable;
            _Is_LitchiEnable = is_LitchiEnable;
            _Is_PumpkinEnable = is_PumpkinEnable;
            _Is_DurianEnable = is_DurianEnable;
            _Is_PitayaEnable = is_PitayaEnable;
            _Is_BromelEnable = is_BromelEnable;
            _Is_MangoEnable = is_MangoEnable;
            _Is_LongcaoEnable = is_LongcaoEnable;
            _Is_FlowerEnable = is_FlowerEnable;
            _Is_GinsengTips = is_GinsengTips;
            _Is_LitchiTips = is_LitchiTips;
            _Is_PumpkinTips = is_PumpkinTips;
            _Is_DurianTips = is_DurianTips;
            _Is_PitayaTips = is_PitayaTips;
            _Is_BromelTips = is_BromelTips;
            _Is_MangoTips = is_MangoTips;
            _Is_LongcaoTips = is_LongcaoTips;
            _Is_FlowerTips = is_FlowerTips;
            _Is_GodSikllEdit = is_GodSikllEdit;
            _Is_PoltLeveDialog = is_PoltLeveDialog;
            _Is_PoltSecnesDialog = is_PoltSecnesDialog;
            // Level flag assignments run in the same order as their declarations, level 1 through
            // level 3.
            _Is_Leve1_02_1 = is_Leve1_02_1;
            _Is_Leve1_02_2 = is_Leve1_02_2;
            _Is_Leve1_03 = is_Leve1_03;
            _Is_Leve1_04 = is_Leve1_04;
            _Is_Leve1_05 = is_Leve1_05;
            _Is_Leve1_06 = is_Leve1_06;
            _Is_Leve1_07 = is_Leve1_07;
            _Is_Leve1_08 = is_Leve1_08;
            _Is_Leve2_01 = is_Leve2_01;
            _Is_Leve2_02 = is_Leve2_02;
            _Is_Leve2_03 = is_Leve2_03;
            _Is_Leve2_04 = is_Leve2_04;
            _Is_Leve2_05 = is_Leve2_05;
            _Is_Leve2_06 = is_Leve2_06;
            _Is_Leve2_07 = is_Leve2_07;
            _Is_Leve2_08 = is_Leve2_08;
            _Is_Leve2_09 = is_Leve2_09;
            _Is_Leve2_10 = is_Leve2_10;
            _Is_Leve3_01 = is_Leve3_01;
            _Is_Leve3_02 = is_Leve3_02;
            _Is_Leve3_03 = is_Leve3_03;
            _Is_Leve3_04 = is_Leve3_04;
            _Is_Leve3_05 = is_Leve3_05;
            _Is_Leve3_06 = is_Leve3_06;
            _Is_Leve3_07 = is_Leve3_07;
            _Is_Leve3_08 = is_Leve3_08;
            _Is_Leve3_09 = is_Leve3_09;
            _Is_Leve3_10 = is_Leve3_10;
            // Tutorial and guide flags follow the level flags in both the parameter list and the
            // assignment order.
            _Is_BattleGuide = is_BattleGuide;
            _Is_SpeedGuide = is_SpeedGuide;
            _Is_XiuLianGuide = is_XiuLianGuide;
            _Is_XiuLianToLeve = is_XiuLianToLeve;
            _Is_XiuLianUI = is_XiuLianUI;
            _Is_SkillGuide = is_SkillGuide;
            _Is_DevourCD = is_DevourCD;
            _Is_DevourGuide = is_DevourGuide;
            _Is_TimeCD = is_TimeCD;
            _Is_CloseCD = is_CloseCD;
            _Is_NeedVitality = is_NeedVitality;
            _Is_JulingGuide = is_JulingGuide;
            // The seven Is_Btn_ assignments close the constructor in the same order as their
            // parameters.
            _Is_Btn_Farming = is_Btn_Farming;
            _Is_Btn_Spirit = is_Btn_Spirit;
            _Is_Btn_Devour = is_Btn_Devour;
            _Is_Btn_Plot = is_Btn_Plot;
            _Is_Btn_Practice = is_Btn_Practice;
            _Is_Btn_Right_Practice = is_Btn_Right_Practice;
            // Last of the 89 static assignments; any flag values set before this call are all
            // replaced, none kept.
            _Is_Btn_Skills = is_Btn_Skills;
        }
        #endregion
    }
}
