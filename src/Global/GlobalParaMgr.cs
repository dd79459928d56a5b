/*
 * Holds the game's shared mutable state as public static fields: scene routing, progress, guide
 * and dialog switches, timers, crop unlocks and menu-button visibility. Static fields are
 * initialized once per run and survive scene loads, so whatever one scene writes is what the next
 * one reads. For example, GlobalGotoScene writes NextScenesName and then loads it, and it reads
 * the Is_Btn_ flags on Start. Fields are written directly with no checks, and the initializers
 * below are the values a fresh run starts with.
 */
using Global;
using System.Collections;

namespace Global
{
    /// <summary>
    /// 全局变量
    /// </summary>
    public static class GlobalParaMgr
    {
        /// <summary>
        /// Target of the next scene change, starting as FarmingScenes. GlobalGotoScene sets it just
        /// before LoadingSecnesProgress turns it into a name through ConvertEnumToStr.
        /// </summary>
        public static ScenesEnum NextScenesName = ScenesEnum.FarmingScenes; //下一个场景

        public static string PlayerName = "";                               //玩家名称

        public static bool Is_Permission = true;                            //音乐

        public static bool Is_StartCG = true;                               //开始CG

        public static bool Is_AudioBG = true;                               //背景音乐

        public static bool Is_DataInstan = true;                           //读取数据

        public static bool Is_LoadingData = true;                          //加载数据

        /// <summary>
        /// Chapter, level and task progress all start at their first values: Chapter1, Leve1 and
        /// Task1.
        /// </summary>
        public static ChapterScenes NextChapterScenes = ChapterScenes.Chapter1;//下一个章节

        public static LeveScenes NextLeveScenes = LeveScenes.Leve1;            //下一个关卡

        public static TaskStateStep TaskState = TaskStateStep.Task1;           //任务状态

        public static bool Is_UnlockMax = false;                              //直接解锁所有关卡

        /// <summary>
        /// Countdown length in seconds: 7200 is 2 × 3600, the two hours the comment names.
        /// </summary>
        public static float Flo_CountTime = 7200;                             //两小时计时

        /// <summary>
        /// Times are kept as strings and start null, so a reader has to handle null for the case
        /// where no time was ever recorded.
        /// </summary>
        public static string St_DevourCDLastTime = null;                      //退出前吞噬的时间（转换成字符）

        public static bool Is_Guide_TimeReward = false;                       //时间奖励

        public static bool Is_TimeReward = false;                             //是否时间奖励

        /// <summary>
        /// Offline duration is held as three separate ints for seconds, minutes and hours, all
        /// starting at 0. Nothing in this class keeps them consistent with each other.
        /// </summary>
        public static int In_OfflineTime_Second = 0;                          //离线秒数存储

        public static int In_OfflineTime_Minute = 0;                          //离线分钟存储

        public static int In_OfflineTime_Hour = 0;                            //离线小时存储

        /// <summary>
        /// Farming countdown in seconds: 3600 is one hour, half of Flo_CountTime's 7200.
        /// </summary>
        public static float Flo_FarmingCountTime = 3600;                     //药田收获1小时倒计时

        public static bool Is_FarmingTimeCD = false;                          //药田是否开启倒计时

        public static bool Is_FarmingDialog = true;                           //是否出现药田对话

        /// <summary>
        /// Usage counters start at 0; this class sets no upper bound on them.
        /// </summary>
        public static int In_FarmingClearCDNum = 0;                           //药田使用药水次数

        public static bool Is_FarmingGuide = true;                            //药田引导

        public static int In_FarmingViodeReward = 0;                          //药田收获观看次数

        public static string St_ViodeLastTime = null;                          //药田收获观看时间（转换成字符）

        public static int In_StrengthReceiveNum = 0;                           //体力领取次数

        public static string St_StrengthLastTime = null;                       //体力领取时间（转换成字符）

        public static string St_UnlockMaxLastTime = null;                      //解锁所有关卡时间（转换成字符）

        public static bool Is_TipsDevour = false;                             //是否出现体力值不足Toast

        /// <summary>
        /// The EnableToLevel flags for the tip dialogs start false. They are separate fields from
        /// the Is_XxxEnable activation flags further down, so setting one does not change the
        /// other.
        /// </summary>
        public static bool Is_PumpkinEnableToLevel = false;                   //南瓜葫芦提示框激活条件

        public static bool Is_DurianEnableToLevel = false;                    //榴莲激活提示框激活条件

        public static bool Is_PitayaEnableToLevel = false;                    //火龙果激活条件

        public static bool Is_BromelEnableToLevel = false;                    //菠萝激活条件

        public static bool Is_MangoEnableToLevel =  false;                    //芒果激活条件

        public static bool Is_LongcaoEnableToLevel = false;                   //瑶草激活条件

        public static bool Is_FlowerEnableToLevel = false;                    //罂粟激活条件

        /// <summary>
        /// Non-generic ArrayList: elements come back as object and need casting, and nothing limits
        /// what type is added. Both lists are created empty once and shared for the whole run.
        /// </summary>
        public static ArrayList Arry_FinishIndex = new ArrayList();           //完成任务索引

        public static ArrayList Arry_GodSikll = new ArrayList();              //神技技能

        public static GodSkillOpenState GodSkillState = GodSkillOpenState.None; //神技开启状态

        public static bool Is_OfflineTime = false;                            //是否离线

        /// <summary>
        /// Of the crop activation flags, only Is_LucidumEnable starts true. The rest start false,
        /// and so do all their Tips bubble flags below.
        /// </summary>
        public static bool Is_LucidumEnable = true;                          //灵芝激活

        public static bool Is_GinsengEnable = false;                          //百年人参激活

        public static bool Is_LitchiEnable = false;                           //荔枝激活

        public static bool Is_PumpkinEnable = false;                          //南瓜葫芦激活

        public static bool Is_DurianEnable = false;                           //榴莲激活

        public static bool Is_PitayaEnable = false;                           //火龙果激活

        public static bool Is_BromelEnable = false;                           //菠萝激活

        public static bool Is_MangoEnable = false;                            //芒果激活

        public static bool Is_LongcaoEnable = false;                          //瑶草激活

        public static bool Is_FlowerEnable = false;                           //罂粟激活

        public static bool Is_GinsengTips = false;                            //百年人参气泡

        public static bool Is_LitchiTips = false;                             //荔枝气泡

        public static bool Is_PumpkinTips = false;                            //南瓜葫芦气泡

        public static bool Is_DurianTips = false;                             //榴莲气泡

        public static bool Is_PitayaTips = false;                             //火龙果气泡

        public static bool Is_BromelTips = false;                             //菠萝气泡

        public static bool Is_MangoTips = false;                              //芒果气泡

        public static bool Is_LongcaoTips = false;                            //瑶草气泡

        public static bool Is_FlowerTips = false;                             //罂粟气泡

        public static bool Is_GodSikllEdit = false;                           //神技技能是否存在空格

        public static bool Is_PoltLeveDialog = true;                          //关卡剧情提示框

        public static bool Is_PoltSecnesDialog = true;                        //章节提示框

        /// <summary>
        /// Per-level flags all start true. The chapter 1 names are offset from their comments:
        /// Is_Leve1_02_1 is labelled the second level and Is_Leve1_08 the ninth. Chapters 2 and 3
        /// number their levels directly from 01 to 10.
        /// </summary>
        public static bool Is_Leve1_02_1 = true;                              //第一章第二关

        public static bool Is_Leve1_02_2 = true;                              //第一章第三关

        public static bool Is_Leve1_03 = true;                                //第一章第四关

        public static bool Is_Leve1_04 = true;                                //第一章第五关

        public static bool Is_Leve1_05 = true;                                //第一章第六关

        public static bool Is_Leve1_06 = true;                                //第一章第七关

        public static bool Is_Leve1_07 = true;                                //第一章第八关

        public static bool Is_Leve1_08 = true;                                //第一章第九关

        public static bool Is_Leve2_01 = true;                                //第二章第一关

        public static bool Is_Leve2_02 = true;                                //第二章第二关

        public static bool Is_Leve2_03 = true;                                //第二章第三关

        public static bool Is_Leve2_04 = true;                                //第二章第四关

        public static bool Is_Leve2_05 = true;                                //第二章第五关

        public static bool Is_Leve2_06 = true;                                //第二章第六关

        public static bool Is_Leve2_07 = true;                                //第二章第七关

        public static bool Is_Leve2_08 = true;                                //第二章第八关

        public static bool Is_Leve2_09 = true;                                //第二章第九关

        public static bool Is_Leve2_10 = true;                                //第二章第十关

        public static bool Is_Leve3_01 = true;                                //第三章第一关

        public static bool Is_Leve3_02 = true;                                //第三章第二关

        public static bool Is_Leve3_03 = true;                                //第三章第三关

        public static bool Is_Leve3_04 = true;                                //第三章第四关

        public static bool Is_Leve3_05 = true;                                //第三章第五关

        public static bool Is_Leve3_06 = true;                                //第三章第六关

        public static bool Is_Leve3_07 = true;                                //第三章第七关

        public static bool Is_Leve3_08 = true;                                //第三章第八关

        public static bool Is_Leve3_09 = true;                                //第三章第九关

        public static bool Is_Leve3_10 = true;                                //第三章第十关

        public static bool Is_BattleGuide = true;                             //战斗引导

        public static bool Is_SpeedGuide = true;                              //加速模块引导

        public static bool Is_XiuLianGuide = true;                            //修炼引导

        /// <summary>
        /// Is_XiuLianToLeve and Is_XiuLianUI start true. They are plain bools with no link to the
        /// Is_Btn_Practice button flags.
        /// </summary>
        public static bool Is_XiuLianToLeve = true;                           //从场景二到修炼场景跳转

        public static bool Is_XiuLianUI = true;                               //修炼跳转修炼界面的UI

        public static bool Is_SkillGuide = true;                              //技能引导

        /// <summary>
        /// Is_DevourCD, Is_TimeCD and Is_CloseCD are three independent bools that start false; no
        /// code here ties them together.
        /// </summary>
        public static bool Is_DevourCD = false;                               //是否吞噬CD

        public static bool Is_DevourGuide = true;                             //吞噬引导

        /// <summary>
        /// Control/吞噬计时器
        /// </summary>
        public static bool Is_TimeCD = false;                                 //退出前吞噬是否开启cd时间

        public static bool Is_CloseCD = false;                                //是否关闭CD

        public static bool Is_NeedVitality = true;                            //体力不足是否需要查看

        public static bool Is_JulingGuide = true;                             //精灵引导

        /// <summary>
        /// Read only in GlobalGotoScene.Start, where each button is shown exactly when its flag is
        /// true. The defaults show farming and plot; spirit, devour, practice, right-side practice
        /// and skills start hidden.
        /// </summary>
        public static bool Is_Btn_Farming = true;                             //药田界面按钮

        public static bool Is_Btn_Spirit = false;                             //聚灵界面按钮

        public static bool Is_Btn_Devour = false;                             //吞噬界面按钮

        public static bool Is_Btn_Plot = true;                                //剧情界面按钮

        public static bool Is_Btn_Practice = false;                           //修炼界面按钮

        /// <summary>
        /// Controls only the right-side practice button. Both practice buttons open the same scene,
        /// but each has its own visibility flag.
        /// </summary>
        public static bool Is_Btn_Right_Practice = false;                     //修炼界面右侧按钮

        public static bool Is_Btn_Skills = false;                             //技能界面按钮
    }
}
