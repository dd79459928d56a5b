/*
 * Holds the game's shared enumerations and data-change delegates: scene identifiers, chapter and
 * level numbering, dialogue and tutorial step sequences, skill names and icons, and battle states
 * for both sides. Most enums number their members implicitly from zero in declaration order, so a
 * member's integer depends on its position. The two level tables pin their values explicitly.
 * TimeType and Gender sit outside the Global namespace, so they can be used without importing it.
 * Both delegates take a KayValuesUpdate from the imported Kernal namespace.
 */
using Kernal;
using UnityEngine;

public enum TimeType
{
    Hour,
    Minute,
    Second,
}

public enum Gender
{
    UNKNOW, //未知
    MALE, //男性
    FEMALE //女性
}

namespace Global
{
    /// <summary>
    /// Numbering is implicit: None is 0 and PlotLeve_0 is 9 because it has nine members before it,
    /// so inserting a member anywhere shifts every later value. Plot and battle entries are
    /// interleaved rather than grouped by kind; for example, PlotLeve_2_5 sits between
    /// BattleScene2_5 and BattleScene2_6.
    /// </summary>
    public enum ScenesEnum
    {
        None,
        TestScenes, //这是临时的场景
        TestScenes00, //这还是临时的场景
        FarmingScenes, //探索场 公园式的
        PlotScenes, //剧情场 加载的剧情玩偶剧
        PracticeScense, //练习场 风格随便定
        SkillScense, //技能场 风格建议玩家家园
        DevourScense, //聚变场 静谧感
        JulingScense, //聚灵场 静谧感

        /// <summary>
        /// 剧情场景 01
        /// </summary>
        PlotLeve_0,
        PlotLeve_1,
        PlotLeve_1_6,
        PlotLeve_1_7,
        PlotLeve_1_7_1,
        PlotLeve_2,
        PlotLeve_2_1,
        PlotLeve_2_2,
        PlotLeve_3, //暂时用不上 这但是个CG动画视频
        PlotLeve_4, //暂时用不上 这但是个CG动画视频

        PlotLeve_2_4,
        PlotLeve_2_4_1,
        BattleScene1_1,
        BattleScene1_2,
        BattleScene1_3,
        BattleScene1_4,
        BattleScene1_5,
        BattleScene1_6,
        BattleScene1_7,
        BattleScene1_8,
        BattleScene2_1,
        BattleScene2_2,
        BattleScene2_3,
        BattleScene2_4,
        BattleScene2_5,
        PlotLeve_2_5,
        BattleScene2_6,
        BattleScene2_7,

        PlotLeve_2_8,
        BattleScene2_8,
        PlotLeve_2_8_1,
        PlotLeve_2_9,
        PlotLeve_2_10,

        BattleScene2_9,
        BattleScene2_10,

        //PlotLeve_3
        PlotLeve_3_1,
        BattleScene3_1,
        PlotLeve_3_2,
        PlotLeve_3_2_1,
        BattleScene3_2,
        BattleScene3_3,
        BattleScene3_4,
        PlotLeve_3_4,
        BattleScene3_5,
        PlotLeve_3_5,
        BattleScene3_6,
        PlotLeve_3_7,
        BattleScene3_7,
        PlotLeve_3_7_1,
        BattleScene3_8,
        BattleScene3_9,
        BattleScene3_10,
        PlotLeve_3_10,
        PlotLeve_3_10_1,
        PlotLeve_3_9,

        LoadingScenes,
        TestBattleScenes,//战斗战斗场景
        CGVideo,
        Fighting,       //战斗场景 (第一章第一关)
        StartScenes,    //开始场景 (重置后从剧情开头开始)
    }

    //场景枚举的作用
    public enum ChapterScenes
    {
        None,
        Chapter1,
        Chapter2,
        Chapter3,
        Chapter4,
    }

    public enum LeveScenes
    {
        /// <summary>
        /// None takes 0, so an unset field reads as None, and Leve1 through Leve10 map to 1 through
        /// 10.
        /// </summary>
        None,
        Leve1,
        Leve2,
        Leve3,
        Leve4,
        Leve5,
        Leve6,
        Leve7,
        Leve8,
        Leve9,
        Leve10,
    }

    //伪五行阴阳
    public enum GodSkillOpenState
    {
        None,
        GodSkill_1,
        GodSkill_2,
        GodSkill_3,
        GodSkill_4,
        GodSkill_5,
        GodSkill_6,
    }

    //主页按钮
    public enum MainBtn
    {
        One,
        /// <summary>
        /// Max's value, 1, equals the number of members declared before it.
        /// </summary>
        Max,
    }

    //敌方状态
    public enum EnemyState
    {
        Idle,
        MoveAttack,
        MagicAttack,
        Hurt,
        Death,
    }

    //我方状态
    public enum MeState
    {
        Idle,
        MoveAttack,
        MagicAttack,
        /// <summary>
        /// Buf and Baoqi exist only in this enum, so the shared names have different values: Hurt
        /// is 3 in EnemyState but 5 in MeState. Converting one state to the other through its
        /// integer would land on a different member.
        /// </summary>
        Buf,
        Baoqi,
        Hurt,
        Death,
    }

    /// <summary>
    /// 聚灵任务 材料
    /// </summary>
    public enum JulingTaskState
    {
        /// <summary>
        /// There is no None member, so default(JulingTaskState) is Task_1 and cannot be told apart
        /// from a real first task.
        /// </summary>
        Task_1,
        Task_2,
        Task_3,
        Task_4,
        Task_5,
        Task_6,
        Task_7,
        Task_8,
        Task_9,
        Task_10,
        Task_11,
        Task_12,
        Task_13,
        Task_14,
        Task_15,
        Task_16,
        Task_17,
        Task_18,
        Task_19,
        Task_20,
    }

    /// <summary>
    /// Values run on across chapters: chapter 1 holds eight levels (1–8) and chapters 2 and 3 hold
    /// ten each. So Leve2_3 is 8 + 3 = 11 and Leve3_4 is 18 + 4 = 22. The ': int' only restates the
    /// default underlying type.
    /// </summary>
    public enum LeveConfig : int
    {
        None = 0,
        Leve1_1 = 1,
        Leve1_2 = 2,
        Leve1_3 = 3,
        Leve1_4 = 4,
        Leve1_5 = 5,
        Leve1_6 = 6,
        Leve1_7 = 7,
        Leve1_8 = 8,
        ////////////
        Leve2_1 = 9,
        Leve2_2 = 10,
        Leve2_3 = 11,
        Leve2_4 = 12,
        Leve2_5 = 13,
        Leve2_6 = 14,
        Leve2_7 = 15,
        Leve2_8 = 16,
        Leve2_9 = 17,
        Leve2_10 = 18,
        ////////////
        Leve3_1 = 19,
        Leve3_2 = 20,
        Leve3_3 = 21,
        Leve3_4 = 22,
        Leve3_5 = 23,
        Leve3_6 = 24,
        Leve3_7 = 25,
        Leve3_8 = 26,
        Leve3_9 = 27,
        Leve3_10 = 28,
    }

    /// <summary>
    /// Mirrors LeveConfig member for member and value for value, so casting through int, as in
    /// (LeveDiaslogConfig)(int)LeveConfig.Leve2_3, yields Leve2_3. To keep that match, both enums
    /// must be edited together.
    /// </summary>
    public enum LeveDiaslogConfig : int
    {
        None = 0,
        Leve1_1 = 1,
        Leve1_2 = 2,
        Leve1_3 = 3,
        Leve1_4 = 4,
        Leve1_5 = 5,
        Leve1_6 = 6,
        Leve1_7 = 7,
        Leve1_8 = 8,
        ////////////
        Leve2_1 = 9,
        Leve2_2 = 10,
        Leve2_3 = 11,
        Leve2_4 = 12,
        Leve2_5 = 13,
        Leve2_6 = 14,
        Leve2_7 = 15,
        Leve2_8 = 16,
        Leve2_9 = 17,
        Leve2_10 = 18,
        ////////////
        Leve3_1 = 19,
        Leve3_2 = 20,
        Leve3_3 = 21,
        Leve3_4 = 22,
        Leve3_5 = 23,
        Leve3_6 = 24,
        Leve3_7 = 25,
        Leve3_8 = 26,
        Leve3_9 = 27,
        Leve3_10 = 28,
    }

        //Option
    public enum DialogLeveStateStep 
    {
        None,
        Step1_LeveDialog,
        Step2_LeveDialog,
        Step3_LeveDialog,
        Step4_LeveDialog,
        Step5_LeveDialog,
        Step6_LeveDialog,
        Step7_LeveDialog,
        Step8_LeveDialog,
        Step9_LeveDialog,
        Step10_LeveDialog,
        Step11_LeveDialog,
        Step12_LeveDialog,
        Step13_LeveDialog,
        Step14_LeveDialog,
        Step15_LeveDialog,
        Step16_LeveDialog,
        Step17_LeveDialog,
        /// <summary>
        /// Sub-steps are inserted in story order, so from here on a value stops matching its step
        /// number: Step17 is 17, Step17_01 is 18, Step17_02 is 19 and Step18 is 20.
        /// </summary>
        Step17_01_LeveDialog,
        Step17_02_LeveDialog,
        Step18_LeveDialog,
        Step19_LeveDialog,
        Step20_LeveDialog,
        Step21_LeveDialog,
        Step22_LeveDialog,
        /// <summary>
        /// This second insertion adds one more offset, so Step23 is 26 and Step32 is 35.
        /// </summary>
        Step22_01_LeveDialog,
        Step23_LeveDialog,
        Step24_LeveDialog,
        Step25_LeveDialog,
        Step26_LeveDialog,
        Step27_LeveDialog,
        Step28_LeveDialog,
        Step29_LeveDialog,
        Step30_LeveDialog,
        Step31_LeveDialog,
        Step32_LeveDialog,

        /// <summary>
        /// The per-level sequences start at 36 with StepLeve1_4_01, so a comparison by value places
        /// them after every main step.
        /// </summary>
        StepLeve1_4_01,
        StepLeve1_4_02,
        StepLeve1_4_03,
        StepLeve1_4_04,
        StepLeve1_4_05,
        StepLeve1_4_06,

        StepLeve1_5_01,
        StepLeve1_5_02,
        StepLeve1_5_03,
        StepLeve1_5_04,
        StepLeve1_5_04_01,
        StepLeve1_5_05,

        StepLeve1_7_01,
        StepLeve1_7_02,
        StepLeve1_7_03,
        StepLeve1_7_04,
        StepLeve1_7_05,

        StepLeve2_1_01,
        StepLeve2_1_02,
        StepLeve2_1_03,

        StepLeve2_2_01,
        StepLeve2_2_02,
        StepLeve2_2_03,
        StepLeve2_2_04,

        StepLeve2_3_01,
        StepLeve2_3_02,
        StepLeve2_3_03,
        StepLeve2_3_04,

        StepLeve2_8_01,
        StepLeve2_8_02,
        StepLeve2_8_03,
        StepLeve2_8_04,
        StepLeve2_8_05,
        StepLeve2_8_06,

        StepLeve2_9_01,
        StepLeve2_9_02,
        StepLeve2_9_03,
        StepLeve2_9_04,
        StepLeve2_9_05,
        StepLeve2_9_06,
        StepLeve2_9_07,
        StepLeve2_9_08,
        StepLeve2_9_09,
        StepLeve2_9_10,
        StepLeve2_9_11,

        StepLeve3_1_01,
        StepLeve3_1_02,
        StepLeve3_1_03,
        StepLeve3_1_04,
        StepLeve3_1_05,
        StepLeve3_1_06,
        StepLeve3_1_07,
        StepLeve3_1_08,
        StepLeve3_1_09,
        StepLeve3_1_10,

        StepLeve3_3_01,
        StepLeve3_3_02,
        StepLeve3_3_03,
        StepLeve3_3_04,
        StepLeve3_3_05,
        StepLeve3_3_06,
        StepLeve3_3_07,
        StepLeve3_3_08,
        StepLeve3_3_09,
        StepLeve3_3_10,

        StepLeve3_9_01,
        StepLeve3_9_02,
        StepLeve3_9_03,
        StepLeve3_9_04,
        StepLeve3_9_05,
        StepLeve3_9_06,
        StepLeve3_9_07,
    }

    /// <summary>
    /// 指引状态
    /// </summary>
    public enum GuideStateStep 
    {
        None,
        Step1,
        Step2,
        /// <summary>
        /// Step2_1 takes the value 3 between Step2 and Step3, so Step3 is 4 and each later step
        /// sits one above its number.
        /// </summary>
        Step2_1,
        Step3,
        Step4,
        Step5,
        Step6,
        Step7,
        Step8,
        Step9,
        Step10,
    }

    /// <summary>
    /// 任务状态 (主页目标任务 1–17, None = 没有任务)
    /// </summary>
    public enum TaskStateStep
    {
        None,
        Task1,
        Task2,
        Task3,
        Task4,
        Task5,
        Task6,
        Task7,
        Task8,
        Task9,
        Task10,
        Task11,
        Task12,
        Task13,
        Task14,
        Task15,
        Task16,
        Task17,
    }

    /// <summary>
    /// 修炼境界 (Level_0 练气一层 … Level_20 元婴后期, Leve2_1 元婴圆满 … Leve2_6 展示界面化神圆满)
    /// </summary>
    public enum LevelName
    {
        Level_0,
        Level_1,
        Level_2,
        Level_3,
        Level_4,
        Level_5,
        Level_6,
        Level_7,
        Level_8,
        Level_9,
        Level_10,
        Level_11,
        Level_12,
        Level_13,
        Level_14,
        Level_15,
        Level_16,
        Level_17,
        Level_18,
        Level_19,
        Level_20,
        Leve2_1,
        Leve2_2,
        Leve2_3,
        Leve2_4,
        Leve2_5,
        Leve2_6,
    }

    //技能显示名称
    public enum SkillName
    {
        /// <summary>
        /// With no None member, a default or unset SkillName is P_Skill_1. The P_ and X_ groups
        /// hold five skills each, with values 0–4 and 5–9.
        /// </summary>
        P_Skill_1,
        P_Skill_2,
        P_Skill_3,
        P_Skill_4,
        P_Skill_5,
        X_Skill_1,
        X_Skill_2,
        X_Skill_3,
        X_Skill_4,
        X_Skill_5,
    }
    //技能专用
    public enum SkillIconState
    {
        /// <summary>
        /// None is 0, so a default SkillIconState is None. Icon_Quan through Icon_Xianyu take 1–7,
        /// and the speed, power, money and multiplier icons follow at 8–12.
        /// </summary>
        None,
        Icon_Quan,//圆石 gong
        Icon_Jiao,//角金 shang
        Icon_Tou,//头木 jiao
        Icon_Majie,//骨火 zhi
        Icon_Koushui,//口水 yu
        Icon_Shitou,//顽铁 justice
        Icon_Xianyu,//鲜肉 evil
        Icon_Speed,//加速 

        Icon_Power,//攻击力提升 


        Icon_Money,//增加金币

        Icon_x2,//收益×2
        Icon_x4,//收益x4
    }

    //角色对话框
    public enum DialogType
    {
        None, //没有
        LeftDialogs, //左边对话框
        RightDialog, //右边对话框

        /// <summary>
        /// 剧情关卡对话段落: 值 = 名字里的对话编号 (16–84, 27 的分段 1701/1702, 42 的分段 4201),
        /// 只作为 DisplayNextDialog 的段落号 (int) 使用, 与 None/LeftDialogs/RightDialog 不重复。
        /// </summary>
        RightDialog_1_16_Lingzhi = 16,
        LeftDialog_2_17_Zhujiao = 17,
        RightDialog_3_18_Lingzhi = 18,
        LeftDialog_4_19_Zhujiao = 19,
        LeftDialog_5_20_Zhujiao = 20,
        RightDialog_6_21_Lingzhi = 21,
        RightDialog_8_22_Lingzhi = 22,
        LeftDialog_11_23_Zhujiao = 23,
        RightDialog_12_24_Lingzhi = 24,
        LeftDialog_15_25_Zhujiao = 25,
        RightDialog_16_26_Tongbanshenxin = 26,
        RightDialog_17_27_Lingzhi = 27,
        RightDialog_1701_27_Xitong = 1701,
        RightDialog_1702_27_Lingzhi = 1702,
        RightDialog_20_28_Lingzhi = 28,
        RightDialog_21_29_Tongbanshenxin = 29,
        RightDialog_22_30_Lingzhi = 30,
        LeftDialog_23_31_Zhujiao = 31,
        RightDialog_25_32_Qinaisheng = 32,
        LeftDialog_26_33_Zhujiao = 33,
        RightDialog_27_34_Qingnaisheng = 34,
        LeftDialog_28_35_Zhujiao = 35,
        RightDialog_StepLeve1_4_1_36_Lingzhi = 36,
        RightDialog_StepLeve1_4_1_37_Qinaisheng = 37,
        LeftDialog_StepLeve1_4_1_38_Zhujiao = 38,
        LeftDialog_StepLeve1_5_1_39_Zhujiao = 39,
        RightDialog_StepLeve1_5_1_40_Qinaisheng = 40,
        LeftDialog_StepLeve1_5_1_41_Zhujiao = 41,
        RightDialog_StepLeve1_5_1_42_Lingzhi = 42,
        RightDialog_StepLeve1_5_1_4201 = 4201,
        RightDialog_StepLeve1_7_1_43_Lingzhi = 43,
        RightDialog_StepLeve1_7_1_44_Lingzhi = 44,
        RightDialog_StepLeve2_1_1_45_Lingzhi = 45,
        RightDialog_StepLeve2_2_1_46_Xiemei = 46,
        LeftDialog_StepLeve2_2_1_47_Zhujiao = 47,
        RightDialog_StepLeve2_2_1_48_Xiemei = 48,
        RightDialog_StepLeve2_3_1_49_Zhifa = 49,
        RightDialog_StepLeve2_3_1_50_Fugui = 50,
        LeftDialog_StepLeve2_3_1_51_Zhujiao = 51,
        LeftDialog_StepLeve2_8_1_52_Zhujiao = 52,
        RightDialog_StepLeve2_8_1_53_Lingzhi = 53,
        LeftDialog_StepLeve2_8_1_54_Zhujiao = 54,
        RightDialog_StepLeve2_9_1_55_Qinaisheng = 55,
        LeftDialog_StepLeve2_9_1_56_Zhujiao = 56,
        RightDialog_StepLeve2_9_1_57_Qinaisheng = 57,
        LeftDialog_StepLeve2_9_1_58_Zhujiao = 58,
        RightDialog_StepLeve2_9_1_59_Qinaisheng = 59,
        LeftDialog_StepLeve2_9_1_60_Zhujiao = 60,
        RightDialog_StepLeve2_9_1_61_Qinaisheng = 61,
        RightDialog_StepLeve2_9_1_62_Qinaisheng = 62,
        LeftDialog_StepLeve2_9_1_63_Zhujiao = 63,
        RightDialog_StepLeve2_9_1_64_Qinaisheng = 64,
        RightDialog_StepLeve3_1_1_65_Licheng = 65,
        LeftDialog_StepLeve3_1_1_66_Zhujiao = 66,
        RightDialog_StepLeve3_1_1_67_Licheng = 67,
        LeftDialog_StepLeve3_1_1_68_Zhujiao = 68,
        RightDialog_StepLeve3_1_1_69_Licheng = 69,
        LeftDialog_StepLeve3_1_1_70_Zhujiao = 70,
        RightDialog_StepLeve3_1_1_71_Licheng = 71,
        RightDialog_StepLeve3_3_1_72_Tiedan = 72,
        LeftDialog_StepLeve3_3_1_73_Zhujiao = 73,
        RightDialog_StepLeve3_3_1_74_Tiedan = 74,
        LeftDialog_StepLeve3_3_1_75_Zhujiao = 75,
        RightDialog_StepLeve3_3_1_76_Tiedan = 76,
        RightDialog_StepLeve3_3_1_77_Tiedan = 77,
        RightDialog_StepLeve3_3_1_78_Tiedan = 78,
        LeftDialog_StepLeve3_3_1_79_Zhujiao = 79,
        RightDialog_StepLeve3_3_1_80_Tiedan = 80,
        RightDialog_Step3_9_10_81_TongA = 81,
        RightDialog_Step3_9_10_82_TongB = 82,
        RightDialog_Step3_9_10_83_TongC = 83,
        RightDialog_Step3_9_10_84_TongD = 84,
    }


    //数据修改的时候的事件
    public delegate void del_PlayerKernalModel(KayValuesUpdate kv);

    //数据修改的时候的事件
    public delegate void del_PlayerFarmingModel(KayValuesUpdate kv);
}
