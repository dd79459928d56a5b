/*
 * Persists the game's state as four XML files under Unity's persistent data folder and restores it
 * from them. Saving reads the global flags from the static GlobalParaMgr and the player values
 * from three proxy singletons. It packs each group into a data object, serializes it through
 * XmlOperation and writes it to its own file. Loading reverses this: each file is read,
 * deserialized and copied property by property back into GlobalParaMgr or the matching proxy, and
 * a file that fails to load is overwritten with defaults. Resetting writes fixed default objects
 * to all four files without touching in-memory values.
 */
using System.Xml.Serialization;
using UnityEngine;

using Kernal;
using Global;
using Model;

namespace Global
{
/// <summary>
/// A MonoBehaviour used as a lazily created singleton. It declares no Unity message methods, so its
/// work runs only when other code calls it through GetInstance. It shares state with the rest of
/// the game only through GlobalParaMgr, the three proxies and the four files.
/// </summary>
public class SaveAndLoading : MonoBehaviour  {

	//文件路径
	private static string _FileNameByGlobalParameterData = Application.persistentDataPath + "/GlobalParaData.xml";
	/// <summary>
	/// Holds the serialized PlayerKernalData: health, attack, maximum health, ten skill levels and
	/// ten multipliers.
	/// </summary>
	private static string _FileNameByKernalData = Application.persistentDataPath + "/KernalData.xml";
    /// <summary>
    /// Holds the serialized PlayerExtanlData: level, two vitality values, money and strength.
    /// </summary>
    private static string _FileNameByExtenalData = Application.persistentDataPath + "/ExtenalData.xml";
    /// <summary>
    /// Holds the serialized PlayerFarmingData: a devour count plus six values for each of ten
    /// plant-named groups.
    /// </summary>
    private static string _FileNameByFamingData = Application.persistentDataPath + "/FamingData.xml";

    //单例对象
    private static SaveAndLoading _Instance = null;

    //DataProxy对象
    private PlayerKernalDataProxy _PlayerKernalDataProxy = null;
    /// <summary>
    /// Along with the field above and the one below, this stays null until SaveGameProcess or
    /// ResetGameProcess assigns it. The kernal, extanl and faming Store methods read only through
    /// these fields, so calling those writers before an assignment would throw a
    /// NullReferenceException.
    /// </summary>
    private PlayerExtanlDataProxy _PlayerExtanlDataProxy = null;
    private PlayerFamingDataProxy _PlayerFamingDataProxy = null;

    //获取对象
    public static SaveAndLoading GetInstance() 
    {
        // Unity overloads == for its objects, so this also holds once the component or its
        // GameObject has been destroyed, and a fresh instance is then created.
        if (_Instance == null)
        {
            // Creates a new scene object named _SaveAndLoading and attaches this component to it.
            // The returned component becomes the one instance handed to every later caller.
            _Instance = new GameObject("_SaveAndLoading").AddComponent<SaveAndLoading>();
        }
        return _Instance;
    }

    //存储游戏进度
    public void SaveGameProcess()
    {
        // Writes the global and kernal file paths to the Unity console before saving. The extanl
        // and farming files are written without a path log line.
        Debug.Log("_FileNameByGlobalParameterData:" + _FileNameByGlobalParameterData);
        Debug.Log("_FileNameByKernalData:" + _FileNameByKernalData);
        // Refreshes the cached proxy fields from each proxy's GetInstance before any writer runs.
        // StoreTOXML_KernalData, StoreTOXML_ExtenalData and StoreTOXML_FamingData read only these
        // fields, so these three lines must stay ahead of the calls below.
        _PlayerKernalDataProxy = PlayerKernalDataProxy.GetInstance();
        _PlayerExtanlDataProxy = PlayerExtanlDataProxy.GetInstance();
        _PlayerFamingDataProxy = PlayerFamingDataProxy.GetInstance();
        // Writes the four files one after another, with nothing tying them together. If a later
        // writer throws, the files already written hold the new state while the remaining ones
        // keep the previous save.
        this.StoreTOXML_GlobalParaData();
        this.StoreTOXML_KernalData();
        this.StoreTOXML_ExtenalData();
        this.StoreTOXML_FamingData();
    }

    /// <summary>
    ///  将数据存入xml文件当中
    /// </summary>
    private void StoreTOXML_GlobalParaData()
    {
        // Snapshots every GlobalParaMgr value into a local first. The locals exist only to feed
        // the positional constructor below, so the order here is free, but the argument order
        // there is not.
        string st_PlayerName = GlobalParaMgr.PlayerName;
        ScenesEnum en_NextScenesName = GlobalParaMgr.NextScenesName;
        ChapterScenes en_NextChapterScenes = GlobalParaMgr.NextChapterScenes;
        LeveScenes en_NextLeveScenes = GlobalParaMgr.NextLeveScenes;
        TaskStateStep en_TaskState = GlobalParaMgr.TaskState;
        float flo_CountTime = GlobalParaMgr.Flo_CountTime;
        // The local is named for battle but holds GlobalParaMgr.St_DevourCDLastTime. It goes into
        // the seventh constructor slot, the same slot the two reset methods fill with
        // st_DevourCDLastTime.
        string st_BattleLastTime = GlobalParaMgr.St_DevourCDLastTime;
        int in_OfflineTime_Second = GlobalParaMgr.In_OfflineTime_Second;
        int in_OfflineTime_Minute = GlobalParaMgr.In_OfflineTime_Minute;
        int in_OfflineTime_Hour = GlobalParaMgr.In_OfflineTime_Hour;
        float flo_FarmingCountTime = GlobalParaMgr.Flo_FarmingCountTime;
        int in_FarmingClearCDNum = GlobalParaMgr.In_FarmingClearCDNum;
        int in_FarmingViodeReward = GlobalParaMgr.In_FarmingViodeReward;
        string st_ViodeLastTime = GlobalParaMgr.St_ViodeLastTime;
        int in_StrengthReceiveNum = GlobalParaMgr.In_StrengthReceiveNum;
        string st_StrengthLastTime = GlobalParaMgr.St_StrengthLastTime;
        string st_UnlockMaxLastTime = GlobalParaMgr.St_UnlockMaxLastTime;
        // The two ArrayLists are handed on as GlobalParaMgr holds them. Whatever elements it has
        // put in them reach the serializer together with the rest of the object.
        System.Collections.ArrayList arry_FinishIndex = GlobalParaMgr.Arry_FinishIndex;
        System.Collections.ArrayList arry_GodSikll = GlobalParaMgr.Arry_GodSikll;
        GodSkillOpenState en_GodSkillState = GlobalParaMgr.GodSkillState;
        bool bln_Permission = GlobalParaMgr.Is_Permission;
        bool bln_StartCG = GlobalParaMgr.Is_StartCG;
        bool bln_AudioBG = GlobalParaMgr.Is_AudioBG;
        bool bln_DataInstan = GlobalParaMgr.Is_DataInstan;
        bool bln_LoadingData = GlobalParaMgr.Is_LoadingData;
        bool bln_UnlockMax = GlobalParaMgr.Is_UnlockMax;
        bool bln_Guide_TimeReward = GlobalParaMgr.Is_Guide_TimeReward;
        bool bln_TimeReward = GlobalParaMgr.Is_TimeReward;
        bool bln_FarmingTimeCD = GlobalParaMgr.Is_FarmingTimeCD;
        bool bln_FarmingDialog = GlobalParaMgr.Is_FarmingDialog;
        bool bln_FarmingGuide = GlobalParaMgr.Is_FarmingGuide;
        bool bln_TipsDevour = GlobalParaMgr.Is_TipsDevour;
        bool bln_PumpkinEnableToLevel = GlobalParaMgr.Is_PumpkinEnableToLevel;
        bool bln_DurianEnableToLevel = GlobalParaMgr.Is_DurianEnableToLevel;
        bool bln_PitayaEnableToLevel = GlobalParaMgr.Is_PitayaEnableToLevel;
        bool bln_BromelEnableToLevel = GlobalParaMgr.Is_BromelEnableToLevel;
        bool bln_MangoEnableToLevel = GlobalParaMgr.Is_MangoEnableToLevel;
        bool bln_LongcaoEnableToLevel = GlobalParaMgr.Is_LongcaoEnableToLevel;
        bool bln_FlowerEnableToLevel = GlobalParaMgr.Is_FlowerEnableToLevel;
        bool bln_OfflineTime = GlobalParaMgr.Is_OfflineTime;

        // From here on the flags follow the constructor's grouping: the Enable flags, the Tips
        // flags, the Polt dialog flags, the Leve flags, the guide flags and finally the Btn flags.
        bool bln_Is_LucidumEnable = GlobalParaMgr.Is_LucidumEnable;
        bool bln_Is_GinsengEnable = GlobalParaMgr.Is_GinsengEnable;
        bool bln_Is_LitchiEnable = GlobalParaMgr.Is_LitchiEnable;
        bool bln_Is_PumpkinEnable = GlobalParaMgr.Is_PumpkinEnable;
        bool bln_Is_DurianEnable = GlobalParaMgr.Is_DurianEnable;
        bool bln_Is_PitayaEnable = GlobalParaMgr.Is_PitayaEnable;
        bool bln_Is_BromelEnable = GlobalParaMgr.Is_BromelEnable;
        bool bln_Is_MangoEnable = GlobalParaMgr.Is_MangoEnable;
        bool bln_Is_LongcaoEnable = GlobalParaMgr.Is_LongcaoEnable;
        bool bln_Is_FlowerEnable = GlobalParaMgr.Is_FlowerEnable;
        bool bln_GinsengTips = GlobalParaMgr.Is_GinsengTips;
        bool bln_LitchiTips = GlobalParaMgr.Is_LitchiTips;
        bool bln_PumpkinTips = GlobalParaMgr.Is_PumpkinTips;
        bool bln_DurianTips = GlobalParaMgr.Is_DurianTips;
        bool bln_PitayaTips = GlobalParaMgr.Is_PitayaTips;
        bool bln_BromelTips = GlobalParaMgr.Is_BromelTips;
        bool bln_MangoTips = GlobalParaMgr.Is_MangoTips;
        bool bln_LongcaoTips = GlobalParaMgr.Is_LongcaoTips;
        bool bln_FlowerTips = GlobalParaMgr.Is_FlowerTips;
        bool bln_GodSikllEdit = GlobalParaMgr.Is_GodSikllEdit;
        bool bln_Is_PoltLeveDialog = GlobalParaMgr.Is_PoltLeveDialog;
        bool bln_Is_PoltSecnesDialog = GlobalParaMgr.Is_PoltSecnesDialog;
        // The Leve flags are fixed per level: Leve1 has 02_1, 02_2 and 03 to 08, while Leve2 and
        // Leve3 each have 01 to 10. That gives 28 flags, and each one must line up with
        // GlobalParameterData.
        bool bln_Is_Leve1_02_1 = GlobalParaMgr.Is_Leve1_02_1;
        bool bln_Is_Leve1_02_2 = GlobalParaMgr.Is_Leve1_02_2;
        bool bln_Is_Leve1_03 = GlobalParaMgr.Is_Leve1_03;
        bool bln_Is_Leve1_04 = GlobalParaMgr.Is_Leve1_04;
        bool bln_Is_Leve1_05 = GlobalParaMgr.Is_Leve1_05;
        bool bln_Is_Leve1_06 = GlobalParaMgr.Is_Leve1_06;
        bool bln_Is_Leve1_07 = GlobalParaMgr.Is_Leve1_07;
        bool bln_Is_Leve1_08 = GlobalParaMgr.Is_Leve1_08;
        bool bln_Is_Leve2_01 = GlobalParaMgr.Is_Leve2_01;
        bool bln_Is_Leve2_02 = GlobalParaMgr.Is_Leve2_02;
        bool bln_Is_Leve2_03 = GlobalParaMgr.Is_Leve2_03;
        bool bln_Is_Leve2_04 = GlobalParaMgr.Is_Leve2_04;
        bool bln_Is_Leve2_05 = GlobalParaMgr.Is_Leve2_05;
        bool bln_Is_Leve2_06 = GlobalParaMgr.Is_Leve2_06;
        bool bln_Is_Leve2_07 = GlobalParaMgr.Is_Leve2_07;
        bool bln_Is_Leve2_08 = GlobalParaMgr.Is_Leve2_08;
        bool bln_Is_Leve2_09 = GlobalParaMgr.Is_Leve2_09;
        bool bln_Is_Leve2_10 = GlobalParaMgr.Is_Leve2_10;
        bool bln_Is_Leve3_01 = GlobalParaMgr.Is_Leve3_01;
        bool bln_Is_Leve3_02 = GlobalParaMgr.Is_Leve3_02;
        bool bln_Is_Leve3_03 = GlobalParaMgr.Is_Leve3_03;
        bool bln_Is_Leve3_04 = GlobalParaMgr.Is_Leve3_04;
        bool bln_Is_Leve3_05 = GlobalParaMgr.Is_Leve3_05;
        bool bln_Is_Leve3_06 = GlobalParaMgr.Is_Leve3_06;
        bool bln_Is_Leve3_07 = GlobalParaMgr.Is_Leve3_07;
        bool bln_Is_Leve3_08 = GlobalParaMgr.Is_Leve3_08;
        bool bln_Is_Leve3_09 = GlobalParaMgr.Is_Leve3_09;
        bool bln_Is_Leve3_10 = GlobalParaMgr.Is_Leve3_10;
        bool bln_Is_BattleGuide = GlobalParaMgr.Is_BattleGuide;
        bool bln_Is_SpeedGuide = GlobalParaMgr.Is_SpeedGuide;
        bool bln_Is_XiuLianGuide = GlobalParaMgr.Is_XiuLianGuide;
        bool bln_Is_XiuLianToLeve = GlobalParaMgr.Is_XiuLianToLeve;
        bool bln_Is_XiuLianUI = GlobalParaMgr.Is_XiuLianUI;
        bool bln_Is_SkillGuide = GlobalParaMgr.Is_SkillGuide;
        bool bln_Is_DevourCD = GlobalParaMgr.Is_DevourCD;
        bool bln_Is_DevourGuide = GlobalParaMgr.Is_DevourGuide;
        bool bln_Is_TimeCD = GlobalParaMgr.Is_TimeCD;
        bool bln_Is_CloseCD = GlobalParaMgr.Is_CloseCD;
        bool bln_Is_NeedVitality = GlobalParaMgr.Is_NeedVitality;
        bool bln_Is_JulingGuide = GlobalParaMgr.Is_JulingGuide;
        bool bln_Is_Btn_Farming = GlobalParaMgr.Is_Btn_Farming;
        bool bln_Is_Btn_Spirit = GlobalParaMgr.Is_Btn_Spirit;
        bool bln_Is_Btn_Devour = GlobalParaMgr.Is_Btn_Devour;
        bool bln_Is_Btn_Plot = GlobalParaMgr.Is_Btn_Plot;
        bool bln_Is_Btn_Practice = GlobalParaMgr.Is_Btn_Practice;
        bool bln_Is_Btn_Right_Practice = GlobalParaMgr.Is_Btn_Right_Practice;
        bool bln_Is_Btn_Skills = GlobalParaMgr.Is_Btn_Skills;

        // GlobalParameterData takes every value positionally, scene enum first and player name
        // second. An added or reordered field has to change in the same position here, in both
        // reset methods and as an assignment in ReadFromXML_GlobalParaData. Because most arguments
        // are bools, a flag placed in the wrong slot still compiles and quietly swaps two
        // settings.
        GlobalParameterData GlobalParameterData = new GlobalParameterData(en_NextScenesName, st_PlayerName, en_NextChapterScenes, en_NextLeveScenes, en_TaskState, flo_CountTime, st_BattleLastTime, in_OfflineTime_Second,
                                                                in_OfflineTime_Minute, in_OfflineTime_Hour, flo_FarmingCountTime, in_FarmingClearCDNum, in_FarmingViodeReward,
                                                                st_ViodeLastTime, in_StrengthReceiveNum, st_StrengthLastTime, st_UnlockMaxLastTime, arry_FinishIndex, arry_GodSikll, en_GodSkillState,
                                                                bln_Permission, bln_StartCG, bln_AudioBG, bln_DataInstan, bln_LoadingData, bln_UnlockMax, bln_Guide_TimeReward, bln_TimeReward,
                                                                bln_FarmingTimeCD, bln_FarmingDialog, bln_FarmingGuide, bln_TipsDevour, bln_PumpkinEnableToLevel, bln_DurianEnableToLevel, bln_PitayaEnableToLevel,
                                                                bln_BromelEnableToLevel, bln_MangoEnableToLevel, bln_LongcaoEnableToLevel, bln_FlowerEnableToLevel, bln_OfflineTime,
                                                                bln_Is_LucidumEnable, bln_Is_GinsengEnable, bln_Is_LitchiEnable, bln_Is_PumpkinEnable, bln_Is_DurianEnable, bln_Is_PitayaEnable,
                                                                bln_Is_BromelEnable, bln_Is_MangoEnable, bln_Is_LongcaoEnable, bln_Is_FlowerEnable, bln_GinsengTips, bln_LitchiTips, bln_PumpkinTips,
                                                                bln_DurianTips, bln_PitayaTips, bln_BromelTips, bln_MangoTips, bln_LongcaoTips, bln_FlowerTips, bln_GodSikllEdit, bln_Is_PoltLeveDialog, bln_Is_PoltSecnesDialog,
                                                                bln_Is_Leve1_02_1, bln_Is_Leve1_02_2, bln_Is_Leve1_03, bln_Is_Leve1_04, bln_Is_Leve1_05, bln_Is_Leve1_06, bln_Is_Leve1_07, bln_Is_Leve1_08,
                                                                bln_Is_Leve2_01, bln_Is_Leve2_02, bln_Is_Leve2_03, bln_Is_Leve2_04, bln_Is_Leve2_05, bln_Is_Leve2_06, bln_Is_Leve2_07, bln_Is_Leve2_08, bln_Is_Leve2_09, bln_Is_Leve2_10,
                                                                bln_Is_Leve3_01, bln_Is_Leve3_02, bln_Is_Leve3_03, bln_Is_Leve3_04, bln_Is_Leve3_05, bln_Is_Leve3_06, bln_Is_Leve3_07, bln_Is_Leve3_08, bln_Is_Leve3_09, bln_Is_Leve3_10,
                                                                bln_Is_BattleGuide, bln_Is_SpeedGuide, bln_Is_XiuLianGuide, bln_Is_XiuLianToLeve, bln_Is_XiuLianUI, bln_Is_SkillGuide, bln_Is_DevourCD, bln_Is_DevourGuide, bln_Is_TimeCD, bln_Is_CloseCD, bln_Is_NeedVitality, bln_Is_JulingGuide,
                                                                bln_Is_Btn_Farming, bln_Is_Btn_Spirit, bln_Is_Btn_Devour, bln_Is_Btn_Plot, bln_Is_Btn_Practice, bln_Is_Btn_Right_Practice, bln_Is_Btn_Skills);


        // XmlOperation first turns the object into an XML string and then writes it as a file. The
        // serialization runs even when the path check below fails.
        string xmlString = XmlOperation.GetInstance().SerializeObject(GlobalParameterData, typeof(GlobalParameterData));
        // Writes only when a path is set. On an empty path the serialized text is dropped, and the
        // only trace is the log line below, which would then print an empty path.
        if (!string.IsNullOrEmpty(_FileNameByGlobalParameterData))
        {
            XmlOperation.GetInstance().CreateXML(_FileNameByGlobalParameterData, xmlString);
        }
        // Records the path through Log.Write rather than the Unity console. Among the four Store
        // methods only this one logs after writing.
        Log.Write(GetType() + "/StoreTOXML_GlobalParaData()/xml Path=" + _FileNameByGlobalParameterData);
   }

    /// <summary>
    ///  将数据存入xml文件当中
    /// </summary>
    private void StoreTOXML_KernalData()
    {
        // Reads through the cached _PlayerKernalDataProxy field that SaveGameProcess has just
        // assigned. Reached any other way, this line would dereference null.
        float flo_Health = _PlayerKernalDataProxy.Health;
        float fo_Attack = _PlayerKernalDataProxy.Attack;
        float flo_MaxHealth = _PlayerKernalDataProxy.MaxHealth;

        // The five P and five X skill levels pair with the five P and five X multipliers below.
        // The constructor receives all ten levels before any multiplier.
        int in_SkillLevel_P1_Quan = _PlayerKernalDataProxy.SkillLevel_P1_Quan;
        int in_SkillLevel_P2_Jiao = _PlayerKernalDataProxy.SkillLevel_P2_Jiao;
        int in_SkillLevel_P3_Tou = _PlayerKernalDataProxy.SkillLevel_P3_Tou;
        int in_SkillLevel_P4_XianYu = _PlayerKernalDataProxy.SkillLevel_P4_XianYu;
        int in_SkillLevel_P5_Majie = _PlayerKernalDataProxy.SkillLevel_P5_Majie;
        int in_SkillLevel_X1_Yujian = _PlayerKernalDataProxy.SkillLevel_X1_Yujian;
        int in_SkillLevel_X2 = _PlayerKernalDataProxy.SkillLevel_X2;
        int in_SkillLevel_X3 = _PlayerKernalDataProxy.SkillLevel_X3;
        int in_SkillLevel_X4 = _PlayerKernalDataProxy.SkillLevel_X4;
        int in_SkillLevel_X5 = _PlayerKernalDataProxy.SkillLevel_X5;

        float flo_MulSkill_P1 = _PlayerKernalDataProxy.MulSkill_P1;
        float flo_MulSkill_P2 = _PlayerKernalDataProxy.MulSkill_P2;
        float flo_MulSkill_P3 = _PlayerKernalDataProxy.MulSkill_P3;
        float flo_MulSkill_P4 = _PlayerKernalDataProxy.MulSkill_P4;
        float flo_MulSkill_P5 = _PlayerKernalDataProxy.MulSkill_P5;
        float flo_MulSkill_X1 = _PlayerKernalDataProxy.MulSkill_X1;
        float flo_MulSkill_X2 = _PlayerKernalDataProxy.MulSkill_X2;
        float flo_MulSkill_X3 = _PlayerKernalDataProxy.MulSkill_X3;
        float flo_MulSkill_X4 = _PlayerKernalDataProxy.MulSkill_X4;
        float flo_MulSkill_X5 = _PlayerKernalDataProxy.MulSkill_X5;

        // Argument order is health, maximum health, then attack, which differs from the order the
        // locals were read in. The constructor's parameter order is what counts, and
        // ResetTOXML_KernalData passes its values in this same order.
        PlayerKernalData kernalData = new PlayerKernalData(flo_Health, flo_MaxHealth, fo_Attack, in_SkillLevel_P1_Quan, in_SkillLevel_P2_Jiao, in_SkillLevel_P3_Tou, in_SkillLevel_P4_XianYu, in_SkillLevel_P5_Majie, 
                                                            in_SkillLevel_X1_Yujian, in_SkillLevel_X2, in_SkillLevel_X3, in_SkillLevel_X4, in_SkillLevel_X5, flo_MulSkill_P1, flo_MulSkill_P2, flo_MulSkill_P3, flo_MulSkill_P4,
                                                            flo_MulSkill_P5, flo_MulSkill_X1, flo_MulSkill_X2, flo_MulSkill_X3, flo_MulSkill_X4, flo_MulSkill_X5);
        // Serialized as PlayerKernalData and written over the previous kernal file in a single
        // CreateXML call.
        string xmlString = XmlOperation.GetInstance().SerializeObject(kernalData, typeof(PlayerKernalData));
        if(!string.IsNullOrEmpty(_FileNameByKernalData))
        {
            XmlOperation.GetInstance().CreateXML(_FileNameByKernalData, xmlString);
        }
    }

    /// <summary>
    ///  将数据存入xml文件当中--属性数据
    /// </summary>
    private void StoreTOXML_ExtenalData()
    {
        // Collects the five PlayerExtanlDataProxy values. Level, money and strength are ints, and
        // the two vitality values are floats.
        int MyLevel = _PlayerExtanlDataProxy.Level;
        float VitalityNum = _PlayerExtanlDataProxy.VitalityNum;
        float VitalityADDNum = _PlayerExtanlDataProxy.VitalityADDNum;
        int in_MoneyNum = _PlayerExtanlDataProxy.MoneyNum;
        int in_Strength = _PlayerExtanlDataProxy.Strength;
        // Constructor order is level, vitality, vitality increment, money, strength.
        // ReadFromXML_PlayerExtenalData copies the same five properties back.
        PlayerExtanlData extenalData = new PlayerExtanlData(MyLevel, VitalityNum, VitalityADDNum, in_MoneyNum, in_Strength);
        string xmlString = XmlOperation.GetInstance().SerializeObject(extenalData, typeof(PlayerExtanlData));
        if (!string.IsNullOrEmpty(_FileNameByExtenalData))
        {
            XmlOperation.GetInstance().CreateXML(_FileNameByExtenalData, xmlString);
        }
    }

    /// <summary>
    ///  将数据存入xml文件当中-- 修炼数据
    /// </summary>
    private void StoreTOXML_FamingData()
    {
        // DevourNum travels with the farming data rather than the kernal or extanl data. It is
        // therefore saved, reset and loaded together with the ten plant groups below.
        int in_Devourob = _PlayerFamingDataProxy.DevourNum;

        // Each of the ten groups reads the same six values in the same order: consume, produce,
        // year, title year, speed and index. The constructor expects the groups in this order,
        // with these six values in each.
        float Lucidum_Consume = _PlayerFamingDataProxy.LucidumConsume;
        float Lucidum_Produce = _PlayerFamingDataProxy.LucidumProduce;
        int Lucidum_Year = _PlayerFamingDataProxy.LucidumYear;
        string Lucidum_TitleYear = _PlayerFamingDataProxy.LucidumTitleYear;
        float Lucidum_Speed = _PlayerFamingDataProxy.LucidumSpeed;
        int Lucidum_Index = _PlayerFamingDataProxy.LucidumIndex;

        float Ginseng_Consume = _PlayerFamingDataProxy.GinsengConsume;
        float Ginseng_Produce = _PlayerFamingDataProxy.GinsengProduce;
        int Ginseng_Year = _PlayerFamingDataProxy.GinsengYear;
        string Ginseng_TitleYear = _PlayerFamingDataProxy.GinsengTitleYear;
        float Ginseng_Speed = _PlayerFamingDataProxy.GinsengSpeed;
        int Ginseng_Index = _PlayerFamingDataProxy.GinsengIndex;

        float Litchi_Consume = _PlayerFamingDataProxy.LitchiConsume;
        float Litchi_Produce = _PlayerFamingDataProxy.LitchiProduce;
        int Litchi_Year = _PlayerFamingDataProxy.LitchiYear;
        string Litchi_TitleYear = _PlayerFamingDataProxy.LitchiTitleYear;
        float Litchi_Speed = _PlayerFamingDataProxy.LitchiSpeed;
        int Litchi_Index = _PlayerFamingDataProxy.LitchiIndex;

        float Pumpkin_Consume = _PlayerFamingDataProxy.PumpkinConsume;
        float Pumpkin_Produce = _PlayerFamingDataProxy.PumpkinProduce;
        int Pumpkin_Year = _PlayerFamingDataProxy.PumpkinYear;
        string Pumpkin_TitleYear = _PlayerFamingDataProxy.PumpkinTitleYear;
        float Pumpkin_Speed = _PlayerFamingDataProxy.PumpkinSpeed;
        int Pumpkin_Index = _PlayerFamingDataProxy.PumpkinIndex;

        float Durian_Consume = _PlayerFamingDataProxy.DurianConsume;
        float Durian_Produce = _PlayerFamingDataProxy.DurianProduce;
        int Durian_Year = _PlayerFamingDataProxy.DurianYear;
        string Durian_TitleYear = _PlayerFamingDataProxy.DurianTitleYear;
        float Durian_Speed = _PlayerFamingDataProxy.DurianSpeed;
        int Durian_Index = _PlayerFamingDataProxy.DurianIndex;

        float Pitaya_Consume = _PlayerFamingDataProxy.PitayaConsume;
        float Pitaya_Produce = _PlayerFamingDataProxy.PitayaProduce;
        int Pitaya_Year = _PlayerFamingDataProxy.PitayaYear;
        string Pitaya_TitleYear = _PlayerFamingDataProxy.PitayaTitleYear;
        float Pitaya_Speed = _PlayerFamingDataProxy.PitayaSpeed;
        int Pitaya_Index = _PlayerFamingDataProxy.PitayaIndex;

        float Bromel_Consume = _PlayerFamingDataProxy.BromelConsume;
        float Bromel_Produce = _PlayerFamingDataProxy.BromelProduce;
        int Bromel_Year = _PlayerFamingDataProxy.BromelYear;
        string Bromel_TitleYear = _PlayerFamingDataProxy.BromelTitleYear;
        float Bromel_Speed = _PlayerFamingDataProxy.BromelSpeed;
        int Bromel_Index = _PlayerFamingDataProxy.BromelIndex;

        float Mango_Consume = _PlayerFamingDataProxy.MangoConsume;
        float Mango_Produce = _PlayerFamingDataProxy.MangoProduce;
        int Mango_Year = _PlayerFamingDataProxy.MangoYear;
        string Mango_TitleYear = _PlayerFamingDataProxy.MangoTitleYear;
        float Mango_Speed = _PlayerFamingDataProxy.MangoSpeed;
        int Mango_Index = _PlayerFamingDataProxy.MangoIndex;

        float Longcao_Consume = _PlayerFamingDataProxy.LongcaoConsume;
        float Longcao_Produce = _PlayerFamingDataProxy.LongcaoProduce;
        int Longcao_Year = _PlayerFamingDataProxy.LongcaoYear;
        string Longcao_TitleYear = _PlayerFamingDataProxy.LongcaoTitleYear;
        float Longcao_Speed = _PlayerFamingDataProxy.LongcaoSpeed;
        int Longcao_Index = _PlayerFamingDataProxy.LongcaoIndex;

        float Flower_Consume = _PlayerFamingDataProxy.FlowerConsume;
        float Flower_Produce = _PlayerFamingDataProxy.FlowerProduce;
        int Flower_Year = _PlayerFamingDataProxy.FlowerYear;
        string Flower_TitleYear = _PlayerFamingDataProxy.FlowerTitleYear;
        float Flower_Speed = _PlayerFamingDataProxy.FlowerSpeed;
        int Flower_Index = _PlayerFamingDataProxy.FlowerIndex;

        // Takes 61 positional values: the devour count, then ten groups of six. Moving a group, or
        // a value inside a group, shifts every later argument. Neighbouring consume and produce
        // values are both floats, so such a slip still compiles.
        PlayerFarmingData playerFamingData = new PlayerFarmingData(in_Devourob, Lucidum_Consume, Lucidum_Produce, Lucidum_Year, Lucidum_TitleYear, Lucidum_Speed, Lucidum_Index, Ginseng_Consume, Ginseng_Produce, Ginseng_Year, Ginseng_TitleYear, Ginseng_Speed, Ginseng_Index, 
                                                                Litchi_Consume, Litchi_Produce, Litchi_Year, Litchi_TitleYear, Litchi_Speed, Litchi_Index, Pumpkin_Consume, Pumpkin_Produce, Pumpkin_Year, Pumpkin_TitleYear, Pumpkin_Speed, Pumpkin_Index, 
                                                                Durian_Consume, Durian_Produce, Durian_Year, Durian_TitleYear, Durian_Speed, Durian_Index, Pitaya_Consume, Pitaya_Produce, Pitaya_Year, Pitaya_TitleYear, Pitaya_Speed, Pitaya_Index, 
                                                                Bromel_Consume, Bromel_Produce, Bromel_Year, Bromel_TitleYear, Bromel_Speed, Bromel_Index, Mango_Consume, Mango_Produce, Mango_Year, Mango_TitleYear, Mango_Speed, Mango_Index, 
                                                                Longcao_Consume, Longcao_Produce, Longcao_Year, Longcao_TitleYear, Longcao_Speed, Longcao_Index, Flower_Consume, Flower_Produce, Flower_Year, Flower_TitleYear, Flower_Speed, Flower_Index);
        // Serialized and written in the same way as the other three files.
        string xmlString = XmlOperation.GetInstance().SerializeObject(playerFamingData, typeof(PlayerFarmingData));
        if (!string.IsNullOrEmpty(_FileNameByFamingData))
        {
            XmlOperation.GetInstance().CreateXML(_FileNameByFamingData, xmlString);
        }
    }
    /// <summary>
    ///  从xml文件读取数据
    /// </summary>
    public bool LoadingGame_GlobalParameter()
    {
        // Global parameters are restored before the player data, so GlobalParaMgr already holds
        // the loaded values when the three player files are read.
        this.ReadFromXML_GlobalParaData();
        this.LoadingGame_PlayerData();
        // Returns the constant true. A file that failed to load and was overwritten with defaults
        // is not reported to the caller.
        return true;
    }

    /// <summary>
    ///    从xml文件读取数据
    /// </summary>
    public bool LoadingGame_PlayerData()
    {
        // Reads the three player files independently. A failure in one resets only that file, and
        // the other two still load.
        this.ReadFromXML_PlayerKernalData();
        this.ReadFromXML_PlayerExtenalData();
        this.ReadFromXML_PlayerFarmingData();
        return true;
    }

    /// <summary>
    /// Copies every property of the stored GlobalParameterData into GlobalParaMgr. On any failure
    /// it rewrites the file with the automatic-reset values instead.
    /// </summary>
    private void ReadFromXML_GlobalParaData()
    {
        // Without a path there is nothing to read, so it logs to the Unity console and returns.
        // GlobalParaMgr is left untouched and no file is written.
        if(string.IsNullOrEmpty(_FileNameByGlobalParameterData))
        {
            Debug.LogError(GetType() + "/ReadFromXML_GlobalParaData()/_FileNameByGlobalParameterData is null!!");
            return;
        }
        // The try covers loading, deserializing and every assignment, so an exception from any of
        // them ends in the reset below. That includes an exception thrown by a property setter.
        try
        {
            string xmlString = XmlOperation.GetInstance().LoadXML(_FileNameByGlobalParameterData);
            // The as cast yields null when the deserialized object is not a GlobalParameterData.
            // The next line then throws a NullReferenceException, which the catch turns into a
            // reset.
            GlobalParameterData globalParaData = XmlOperation.GetInstance().DeserializeObject(xmlString, typeof(GlobalParameterData)) as GlobalParameterData;
            // Each assignment here mirrors a constructor argument in StoreTOXML_GlobalParaData. A
            // value saved there but not assigned here is written to disk and never restored.
            GlobalParaMgr.PlayerName = globalParaData.PlayerName;
            GlobalParaMgr.NextScenesName = globalParaData.NextScenesName;
            GlobalParaMgr.NextChapterScenes = globalParaData.NextChapterScenes;
            GlobalParaMgr.NextLeveScenes = globalParaData.NextLeveScenes;
            GlobalParaMgr.TaskState = globalParaData.TaskState;
            GlobalParaMgr.Flo_CountTime = globalParaData.Flo_CountTime;
            GlobalParaMgr.St_DevourCDLastTime = globalParaData.St_DevourCDLastTime;
            GlobalParaMgr.In_OfflineTime_Second = globalParaData.In_OfflineTime_Second;
            GlobalParaMgr.In_OfflineTime_Minute = globalParaData.In_OfflineTime_Minute;
            GlobalParaMgr.In_OfflineTime_Hour = globalParaData.In_OfflineTime_Hour;
            GlobalParaMgr.Flo_FarmingCountTime = globalParaData.Flo_FarmingCountTime;
            GlobalParaMgr.In_FarmingClearCDNum = globalParaData.In_FarmingClearCDNum;
            GlobalParaMgr.In_FarmingViodeReward = globalParaData.In_FarmingViodeReward;
            GlobalParaMgr.St_ViodeLastTime = globalParaData.St_ViodeLastTime;
            GlobalParaMgr.In_StrengthReceiveNum = globalParaData.In_StrengthReceiveNum;
            GlobalParaMgr.St_StrengthLastTime = globalParaData.St_StrengthLastTime;
            GlobalParaMgr.St_UnlockMaxLastTime = globalParaData.St_UnlockMaxLastTime;
            // The loaded ArrayLists replace GlobalParaMgr's lists outright rather than being
            // merged into them.
            GlobalParaMgr.Arry_FinishIndex = globalParaData.Arry_FinishIndex;
            GlobalParaMgr.Arry_GodSikll = globalParaData.Arry_GodSikll;
            GlobalParaMgr.GodSkillState = globalParaData.GodSkillState;
            GlobalParaMgr.Is_Permission = globalParaData.Is_Permission;
            GlobalParaMgr.Is_StartCG = globalParaData.Is_StartCG;
            GlobalParaMgr.Is_AudioBG = globalParaData.Is_AudioBG;
            GlobalParaMgr.Is_DataInstan = globalParaData.Is_DataInstan;
            GlobalParaMgr.Is_LoadingData = globalParaData.Is_LoadingData;
            GlobalParaMgr.Is_UnlockMax = globalParaData.Is_UnlockMax;
            GlobalParaMgr.Is_Guide_TimeReward = globalParaData.Is_Guide_TimeReward;
            GlobalParaMgr.Is_TimeReward = globalParaData.Is_TimeReward;
            GlobalParaMgr.Is_FarmingTimeCD = globalParaData.Is_FarmingTimeCD;
            GlobalParaMgr.Is_FarmingDialog = globalParaData.Is_FarmingDialog;
            GlobalParaMgr.Is_FarmingGuide = globalParaData.Is_FarmingGuide;
            GlobalParaMgr.Is_TipsDevour = globalParaData.Is_TipsDevour;
            GlobalParaMgr.Is_PumpkinEnableToLevel = globalParaData.Is_PumpkinEnableToLevel;
            GlobalParaMgr.Is_DurianEnableToLevel = globalParaData.Is_DurianEnableToLevel;
            GlobalParaMgr.Is_PitayaEnableToLevel = globalParaData.Is_PitayaEnableToLevel;
            GlobalParaMgr.Is_BromelEnableToLevel = globalParaData.Is_BromelEnableToLevel;
            GlobalParaMgr.Is_MangoEnableToLevel = globalParaData.Is_MangoEnableToLevel;
            GlobalParaMgr.Is_LongcaoEnableToLevel = globalParaData.Is_LongcaoEnableToLevel;
            GlobalParaMgr.Is_FlowerEnableToLevel = globalParaData.Is_FlowerEnableToLevel;
            GlobalParaMgr.Is_OfflineTime = globalParaData.Is_OfflineTime;

            GlobalParaMgr.Is_LucidumEnable = globalParaData.Is_LucidumEnable;
            GlobalParaMgr.Is_GinsengEnable = globalParaData.Is_GinsengEnable;
            GlobalParaMgr.Is_LitchiEnable = globalParaData.Is_LitchiEnable;
            GlobalParaMgr.Is_PumpkinEnable = globalParaData.Is_PumpkinEnable;
            GlobalParaMgr.Is_DurianEnable = globalParaData.Is_DurianEnable;
            GlobalParaMgr.Is_PitayaEnable = globalParaData.Is_PitayaEnable;
            GlobalParaMgr.Is_BromelEnable = globalParaData.Is_BromelEnable;
            GlobalParaMgr.Is_MangoEnable = globalParaData.Is_MangoEnable;
            GlobalParaMgr.Is_LongcaoEnable = globalParaData.Is_LongcaoEnable;
            GlobalParaMgr.Is_FlowerEnable = globalParaData.Is_FlowerEnable;
            GlobalParaMgr.Is_GinsengTips = globalParaData.Is_GinsengTips;
            GlobalParaMgr.Is_LitchiTips = globalParaData.Is_LitchiTips;
            GlobalParaMgr.Is_PumpkinTips = globalParaData.Is_PumpkinTips;
            GlobalParaMgr.Is_DurianTips = globalParaData.Is_DurianTips;
            GlobalParaMgr.Is_PitayaTips = globalParaData.Is_PitayaTips;
            GlobalParaMgr.Is_BromelTips = globalParaData.Is_BromelTips;
            GlobalParaMgr.Is_MangoTips = globalParaData.Is_MangoTips;
            GlobalParaMgr.Is_LongcaoTips = globalParaData.Is_LongcaoTips;
            GlobalParaMgr.Is_FlowerTips = globalParaData.Is_FlowerTips;
            GlobalParaMgr.Is_GodSikllEdit = globalParaData.Is_GodSikllEdit;
            GlobalParaMgr.Is_PoltLeveDialog = globalParaData.Is_PoltLeveDialog;
            GlobalParaMgr.Is_PoltSecnesDialog = globalParaData.Is_PoltSecnesDialog;
            GlobalParaMgr.Is_Leve1_02_1 = globalParaData.Is_Leve1_02_1;
            GlobalParaMgr.Is_Leve1_02_2 = globalParaData.Is_Leve1_02_2;
            GlobalParaMgr.Is_Leve1_03 = globalParaData.Is_Leve1_03;
            GlobalParaMgr.Is_Leve1_04 = globalParaData.Is_Leve1_04;
            GlobalParaMgr.Is_Leve1_05 = globalParaData.Is_Leve1_05;
            GlobalParaMgr.Is_Leve1_06 = globalParaData.Is_Leve1_06;
            GlobalParaMgr.Is_Leve1_07 = globalParaData.Is_Leve1_07;
            GlobalParaMgr.Is_Leve1_08 = globalParaData.Is_Leve1_08;
            GlobalParaMgr.Is_Leve2_01 = globalParaData.Is_Leve2_01;
            GlobalParaMgr.Is_Leve2_02 = globalParaData.Is_Leve2_02;
            GlobalParaMgr.Is_Leve2_03 = globalParaData.Is_Leve2_03;
            GlobalParaMgr.Is_Leve2_04 = globalParaData.Is_Leve2_04;
            GlobalParaMgr.Is_Leve2_05 = globalParaData.Is_Leve2_05;
            GlobalParaMgr.Is_Leve2_06 = globalParaData.Is_Leve2_06;
            GlobalParaMgr.Is_Leve2_07 = globalParaData.Is_Leve2_07;
            GlobalParaMgr.Is_Leve2_08 = globalParaData.Is_Leve2_08;
            GlobalParaMgr.Is_Leve2_09 = globalParaData.Is_Leve2_09;
            GlobalParaMgr.Is_Leve2_10 = globalParaData.Is_Leve2_10;
            GlobalParaMgr.Is_Leve3_01 = globalParaData.Is_Leve3_01;
            GlobalParaMgr.Is_Leve3_02 = globalParaData.Is_Leve3_02;
            GlobalParaMgr.Is_Leve3_03 = globalParaData.Is_Leve3_03;
            GlobalParaMgr.Is_Leve3_04 = globalParaData.Is_Leve3_04;
            GlobalParaMgr.Is_Leve3_05 = globalParaData.Is_Leve3_05;
            GlobalParaMgr.Is_Leve3_06 = globalParaData.Is_Leve3_06;
            GlobalParaMgr.Is_Leve3_07 = globalParaData.Is_Leve3_07;
            GlobalParaMgr.Is_Leve3_08 = globalParaData.Is_Leve3_08;
            GlobalParaMgr.Is_Leve3_09 = globalParaData.Is_Leve3_09;
            GlobalParaMgr.Is_Leve3_10 = globalParaData.Is_Leve3_10;
            GlobalParaMgr.Is_BattleGuide = globalParaData.Is_BattleGuide;
            GlobalParaMgr.Is_SpeedGuide = globalParaData.Is_SpeedGuide;
            GlobalParaMgr.Is_XiuLianGuide = globalParaData.Is_XiuLianGuide;
            GlobalParaMgr.Is_XiuLianToLeve = globalParaData.Is_XiuLianToLeve;
            GlobalParaMgr.Is_XiuLianUI = globalParaData.Is_XiuLianUI;
            GlobalParaMgr.Is_SkillGuide = globalParaData.Is_SkillGuide;
            GlobalParaMgr.Is_DevourCD = globalParaData.Is_DevourCD;
            GlobalParaMgr.Is_DevourGuide = globalParaData.Is_DevourGuide;
            GlobalParaMgr.Is_TimeCD = globalParaData.Is_TimeCD;
            GlobalParaMgr.Is_CloseCD = globalParaData.Is_CloseCD;
            GlobalParaMgr.Is_NeedVitality = globalParaData.Is_NeedVitality;
            GlobalParaMgr.Is_JulingGuide = globalParaData.Is_JulingGuide;
            GlobalParaMgr.Is_Btn_Farming = globalParaData.Is_Btn_Farming;
            GlobalParaMgr.Is_Btn_Spirit = globalParaData.Is_Btn_Spirit;
            GlobalParaMgr.Is_Btn_Devour = globalParaData.Is_Btn_Devour;
            GlobalParaMgr.Is_Btn_Plot = globalParaData.Is_Btn_Plot;
            GlobalParaMgr.Is_Btn_Practice = globalParaData.Is_Btn_Practice;
            GlobalParaMgr.Is_Btn_Right_Practice = globalParaData.Is_Btn_Right_Practice;
            GlobalParaMgr.Is_Btn_Skills = globalParaData.Is_Btn_Skills;

        }
        catch
        {
            // Rewrites the global file with the automatic-reset values but does not assign them to
            // GlobalParaMgr. Properties copied before the failure keep their loaded values and the
            // rest keep what they held. The defaults take effect only when the file is next
            // loaded.
            this.ResetTOXML_GlobalParaData();
        }
    }

    /// <summary>
    /// Restores the kernal proxy from its file, or writes the kernal defaults to the file when that
    /// fails.
    /// </summary>
    private void ReadFromXML_PlayerKernalData()
    {
        PlayerKernalData kernalData = null;
        // An empty path logs an error and leaves both the proxy and the file unchanged.
        if(string.IsNullOrEmpty(_FileNameByKernalData))
        {
            Debug.LogError(GetType() + "/ReadFromXML_PlayerKernalData()/_FileNameByKernalData is null!!");
            return;
        }
        try
        {
            string xmlString = XmlOperation.GetInstance().LoadXML(_FileNameByKernalData);
            // A document of the wrong root type becomes null through the as cast. It then fails on
            // the next line, which sends control to the reset.
            kernalData = XmlOperation.GetInstance().DeserializeObject(xmlString, typeof(PlayerKernalData)) as PlayerKernalData;
            // Writes go to PlayerKernalDataProxy._Instant directly rather than through
            // GetInstance. If that static is still null when loading runs, the first assignment
            // throws and the kernal file is reset instead of read.
            PlayerKernalDataProxy._Instant.Health = kernalData.Health;
            PlayerKernalDataProxy._Instant.Attack = kernalData.Attack;
            PlayerKernalDataProxy._Instant.MaxHealth = kernalData.MaxHealth;
            PlayerKernalDataProxy._Instant.SkillLevel_P1_Quan = kernalData.SkillLevel_P1_Quan;
            PlayerKernalDataProxy._Instant.SkillLevel_P2_Jiao = kernalData.SkillLevel_P2_Jiao;
            PlayerKernalDataProxy._Instant.SkillLevel_P3_Tou = kernalData.SkillLevel_P3_Tou;
            PlayerKernalDataProxy._Instant.SkillLevel_P4_XianYu = kernalData.SkillLevel_P4_XianYu;
            PlayerKernalDataProxy._Instant.SkillLevel_P5_Majie = kernalData.SkillLevel_P5_Majie;
            PlayerKernalDataProxy._Instant.SkillLevel_X1_Yujian = kernalData.SkillLevel_X1_Yujian;
            PlayerKernalDataProxy._Instant.SkillLevel_X2 = kernalData.SkillLevel_X2;
            PlayerKernalDataProxy._Instant.SkillLevel_X3 = kernalData.SkillLevel_X3;
            PlayerKernalDataProxy._Instant.SkillLevel_X4 = kernalData.SkillLevel_X4;
            PlayerKernalDataProxy._Instant.SkillLevel_X5 = kernalData.SkillLevel_X5;
            PlayerKernalDataProxy._Instant.MulSkill_P1 = kernalData.MulSkill_P1;
            PlayerKernalDataProxy._Instant.MulSkill_P2 = kernalData.MulSkill_P2;
            PlayerKernalDataProxy._Instant.MulSkill_P3 = kernalData.MulSkill_P3;
            PlayerKernalDataProxy._Instant.MulSkill_P4 = kernalData.MulSkill_P4;
            PlayerKernalDataProxy._Instant.MulSkill_P5 = kernalData.MulSkill_P5;
            PlayerKernalDataProxy._Instant.MulSkill_X1 = kernalData.MulSkill_X1;
            PlayerKernalDataProxy._Instant.MulSkill_X2 = kernalData.MulSkill_X2;
            PlayerKernalDataProxy._Instant.MulSkill_X3 = kernalData.MulSkill_X3;
            PlayerKernalDataProxy._Instant.MulSkill_X4 = kernalData.MulSkill_X4;
            PlayerKernalDataProxy._Instant.MulSkill_X5 = kernalData.MulSkill_X5;
        }catch
        {
            // Only the file is rewritten; the proxy keeps any values assigned before the failure.
            this.ResetTOXML_KernalData();
        }
        
    }

    /// <summary>
    /// Follows the same pattern as the kernal reader, for the five extanl values.
    /// </summary>
    private void ReadFromXML_PlayerExtenalData()
    {
        PlayerExtanlData extenalData = null;
        if (string.IsNullOrEmpty(_FileNameByExtenalData))
        {
            Debug.LogError(GetType() + "/ReadFromXML_PlayerExtenalData()/_FileNameByExtenalData is null!!");
            return;
        }
        try
        {
            string xmlString = XmlOperation.GetInstance().LoadXML(_FileNameByExtenalData);
            // A document that deserializes to another type leaves extenalData null, and the first
            // property read throws into the catch.
            extenalData = XmlOperation.GetInstance().DeserializeObject(xmlString, typeof(PlayerExtanlData)) as PlayerExtanlData;
            // Like the kernal reader, this targets the proxy's _Instant static, so it depends on
            // that instance existing before loading.
            PlayerExtanlDataProxy._Instant.Level = extenalData.Level;
            PlayerExtanlDataProxy._Instant.VitalityNum = extenalData.VitalityNum;
            PlayerExtanlDataProxy._Instant.VitalityADDNum = extenalData.VitalityADDNum;
            PlayerExtanlDataProxy._Instant.MoneyNum = extenalData.MoneyNum;
            PlayerExtanlDataProxy._Instant.Strength = extenalData.Strength;
        }
        catch
        {
            // Overwrites the extanl file with the reset values: level 0, vitality 80, vitality
            // increment 0, money 1000 and strength 50.
            this.ResetTOXML_ExtenalData();
        }
    }

    /// <summary>
    /// Restores the farming proxy. Unlike the two readers above, it resolves the proxy through
    /// GetInstance on every assignment.
    /// </summary>
    private void ReadFromXML_PlayerFarmingData()
    {
        PlayerFarmingData PlayerFarmingData = null;
        if (string.IsNullOrEmpty(_FileNameByFamingData))
        {
            Debug.LogError(GetType() + "/ReadFromXML_PlayerPackageData()/_FileNameByPackageData is null!!");
            return;
        }
        try
        {
            string xmlString = XmlOperation.GetInstance().LoadXML(_FileNameByFamingData);
            // Deserialized as PlayerFarmingData. A null result from the as cast throws at the next
            // line and leads to the reset.
            PlayerFarmingData = XmlOperation.GetInstance().DeserializeObject(xmlString, typeof(PlayerFarmingData)) as PlayerFarmingData;
            // Values are assigned per plant as consume, produce, year, title year and speed.
            // DevourNum and the ten Index values follow after all the groups. Each of the 61 saved
            // fields has exactly one matching assignment.
            PlayerFamingDataProxy.GetInstance().LucidumConsume = PlayerFarmingData.LucidumConsume;
            PlayerFamingDataProxy.GetInstance().LucidumProduce = PlayerFarmingData.LucidumProduce;
            PlayerFamingDataProxy.GetInstance().LucidumYear = PlayerFarmingData.LucidumYear;
            PlayerFamingDataProxy.GetInstance().LucidumTitleYear = PlayerFarmingData.LucidumTitleYear;
            PlayerFamingDataProxy.GetInstance().LucidumSpeed = PlayerFarmingData.LucidumSpeed;
            PlayerFamingDataProxy.GetInstance().GinsengConsume = PlayerFarmingData.GinsengConsume;
            PlayerFamingDataProxy.GetInstance().GinsengProduce = PlayerFarmingData.GinsengProduce;
            PlayerFamingDataProxy.GetInstance().GinsengYear = PlayerFarmingData.GinsengYear;
            PlayerFamingDataProxy.GetInstance().GinsengTitleYear = PlayerFarmingData.GinsengTitleYear;
            PlayerFamingDataProxy.GetInstance().GinsengSpeed = PlayerFarmingData.GinsengSpeed;
            PlayerFamingDataProxy.GetInstance().LitchiConsume = PlayerFarmingData.LitchiConsume;
            PlayerFamingDataProxy.GetInstance().LitchiProduce = PlayerFarmingData.LitchiProduce;
            PlayerFamingDataProxy.GetInstance().LitchiYear = PlayerFarmingData.LitchiYear;
            PlayerFamingDataProxy.GetInstance().LitchiTitleYear = PlayerFarmingData.LitchiTitleYear;
            PlayerFamingDataProxy.GetInstance().LitchiSpeed = PlayerFarmingData.LitchiSpeed;
            PlayerFamingDataProxy.GetInstance().PumpkinConsume = PlayerFarmingData.PumpkinConsume;
            PlayerFamingDataProxy.GetInstance().PumpkinProduce = PlayerFarmingData.PumpkinProduce;
            PlayerFamingDataProxy.GetInstance().PumpkinYear = PlayerFarmingData.PumpkinYear;
            PlayerFamingDataProxy.GetInstance().PumpkinTitleYear = PlayerFarmingData.PumpkinTitleYear;
            PlayerFamingDataProxy.GetInstance().PumpkinSpeed = PlayerFarmingData.PumpkinSpeed;
            PlayerFamingDataProxy.GetInstance().DurianConsume = PlayerFarmingData.DurianConsume;
            PlayerFamingDataProxy.GetInstance().DurianProduce = PlayerFarmingData.DurianProduce;
            PlayerFamingDataProxy.GetInstance().DurianYear = PlayerFarmingData.DurianYear;
            PlayerFamingDataProxy.GetInstance().DurianTitleYear = PlayerFarmingData.DurianTitleYear;
            PlayerFamingDataProxy.GetInstance().DurianSpeed = PlayerFarmingData.DurianSpeed;
            PlayerFamingDataProxy.GetInstance().PitayaConsume = PlayerFarmingData.PitayaConsume;
            PlayerFamingDataProxy.GetInstance().PitayaProduce = PlayerFarmingData.PitayaProduce;
            PlayerFamingDataProxy.GetInstance().PitayaYear = PlayerFarmingData.PitayaYear;
            PlayerFamingDataProxy.GetInstance().PitayaTitleYear = PlayerFarmingData.PitayaTitleYear;
            PlayerFamingDataProxy.GetInstance().PitayaSpeed = PlayerFarmingData.PitayaSpeed;
            PlayerFamingDataProxy.GetInstance().BromelConsume = PlayerFarmingData.BromelConsume;
            PlayerFamingDataProxy.GetInstance().BromelProduce = PlayerFarmingData.BromelProduce;
            PlayerFamingDataProxy.GetInstance().BromelYear = PlayerFarmingData.BromelYear;
            PlayerFamingDataProxy.GetInstance().BromelTitleYear = PlayerFarmingData.BromelTitleYear;
            PlayerFamingDataProxy.GetInstance().BromelSpeed = PlayerFarmingData.BromelSpeed;
            PlayerFamingDataProxy.GetInstance().MangoConsume = PlayerFarmingData.MangoConsume;
            PlayerFamingDataProxy.GetInstance().MangoProduce = PlayerFarmingData.MangoProduce;
            PlayerFamingDataProxy.GetInstance().MangoYear = PlayerFarmingData.MangoYear;
            PlayerFamingDataProxy.GetInstance().MangoTitleYear = PlayerFarmingData.MangoTitleYear;
            PlayerFamingDataProxy.GetInstance().MangoSpeed = PlayerFarmingData.MangoSpeed;
            PlayerFamingDataProxy.GetInstance().LongcaoConsume = PlayerFarmingData.LongcaoConsume;
            PlayerFamingDataProxy.GetInstance().LongcaoProduce = PlayerFarmingData.LongcaoProduce;
            PlayerFamingDataProxy.GetInstance().LongcaoYear = PlayerFarmingData.LongcaoYear;
            PlayerFamingDataProxy.GetInstance().LongcaoTitleYear = PlayerFarmingData.LongcaoTitleYear;
            PlayerFamingDataProxy.GetInstance().LongcaoSpeed = PlayerFarmingData.LongcaoSpeed;
            PlayerFamingDataProxy.GetInstance().FlowerConsume = PlayerFarmingData.FlowerConsume;
            PlayerFamingDataProxy.GetInstance().FlowerProduce = PlayerFarmingData.FlowerProduce;
            PlayerFamingDataProxy.GetInstance().FlowerYear = PlayerFarmingData.FlowerYear;
            PlayerFamingDataProxy.GetInstance().FlowerTitleYear = PlayerFarmingData.FlowerTitleYear;
            PlayerFamingDataProxy.GetInstance().FlowerSpeed = PlayerFarmingData.FlowerSpeed;
            PlayerFamingDataProxy.GetInstance().DevourNum = PlayerFarmingData.DevourNum;
            PlayerFamingDataProxy.GetInstance().LucidumIndex = PlayerFarmingData.LucidumIndex;
            PlayerFamingDataProxy.GetInstance().GinsengIndex = PlayerFarmingData.GinsengIndex;
            PlayerFamingDataProxy.GetInstance().LitchiIndex = PlayerFarmingData.LitchiIndex;
            PlayerFamingDataProxy.GetInstance().PumpkinIndex = PlayerFarmingData.PumpkinIndex;
            PlayerFamingDataProxy.GetInstance().DurianIndex = PlayerFarmingData.DurianIndex;
            PlayerFamingDataProxy.GetInstance().PitayaIndex = PlayerFarmingData.PitayaIndex;
            PlayerFamingDataProxy.GetInstance().BromelIndex = PlayerFarmingData.BromelIndex;
            PlayerFamingDataProxy.GetInstance().MangoIndex = PlayerFarmingData.MangoIndex;
            PlayerFamingDataProxy.GetInstance().LongcaoIndex = PlayerFarmingData.LongcaoIndex;
            PlayerFamingDataProxy.GetInstance().FlowerIndex = PlayerFarmingData.FlowerIndex;
        }
        catch
        {
            // Rewrites the farming file with the starting values from ResetTOXML_FamingData. The
            // proxy itself is not reset here.
            this.ResetTOXML_FamingData();
        }
    }

    /// <summary>
    ///  重置游戏
    /// </summary>
    public void ResetGameProcess()
    {
        // The reset writers below use only literal values and never read these cached fields.
        _PlayerKernalDataProxy = PlayerKernalDataProxy.GetInstance();
        _PlayerExtanlDataProxy = PlayerExtanlDataProxy.GetInstance();
        _PlayerFamingDataProxy = PlayerFamingDataProxy.GetInstance();
        // Uses the manual global reset, not the automatic one the readers fall back on. The two
        // differ only in the starting scene and the DataInstan flag.
        this.ResetManualTOXML_GlobalParaData();
        this.ResetTOXML_KernalData();
        this.ResetTOXML_ExtenalData();
        // Only the files change here. GlobalParaMgr and the proxies keep their current values
        // until the files are loaded again.
        this.ResetTOXML_FamingData();
    }

    /// <summary>
    ///  将数据存入xml文件当中--自动重置使用，将guide相关参数全部激活
    /// </summary>
    private void ResetTOXML_GlobalParaData()
    {
        // Every value is a literal, so the written file does not depend on current game state. It
        // differs from the manual reset only in starting at Fighting and in setting DataInstan to
        // true.
        string st_PlayerName = "";
        ScenesEnum en_NextScenesName = ScenesEnum.Fighting;
        ChapterScenes en_NextChapterScenes = ChapterScenes.Chapter1;
        LeveScenes en_NextLeveScenes = LeveScenes.Leve1;
        TaskStateStep en_TaskState = TaskStateStep.Task1;
        // Sets the count timer to 7200 and the farming count timer to 3600, the same values as the
        // manual reset.
        float flo_CountTime = 7200f;
        // The four last-time strings start as null, not as empty strings.
        string st_DevourCDLastTime = null;
        int in_OfflineTime_Second = 0;
        int in_OfflineTime_Minute = 0;
        int in_OfflineTime_Hour = 0;
        float flo_FarmingCountTime = 3600f;
        int in_FarmingClearCDNum = 0;
        int in_FarmingViodeReward = 0;
        string st_ViodeLastTime = null;
        int in_StrengthReceiveNum = 0;
        string st_StrengthLastTime = null;
        string st_UnlockMaxLastTime = null;
        // Fresh empty ArrayLists, so a reset file carries no finished indices and no god skill
        // entries.
        System.Collections.ArrayList arry_FinishIndex = new System.Collections.ArrayList();
        System.Collections.ArrayList arry_GodSikll = new System.Collections.ArrayList();
        GodSkillOpenState en_GodSkillState = GodSkillOpenState.None;
        // In this first group Permission, StartCG, AudioBG, DataInstan and LoadingData start true,
        // and the rest start false.
        bool bln_Permission = true;
        bool bln_StartCG = true;
        bool bln_AudioBG = true;
        bool bln_DataInstan = true;
        bool bln_LoadingData = true;
        bool bln_UnlockMax = false;
        bool bln_Guide_TimeReward = false;
        bool bln_TimeReward = false;
        bool bln_FarmingTimeCD = false;
        bool bln_FarmingDialog = true;
        bool bln_FarmingGuide = true;
        bool bln_TipsDevour = false;
        bool bln_PumpkinEnableToLevel = false;
        bool bln_DurianEnableToLevel = false;
        bool bln_PitayaEnableToLevel = false;
        bool bln_BromelEnableToLevel = false;
        bool bln_MangoEnableToLevel = false;
        bool bln_LongcaoEnableToLevel = false;
        bool bln_FlowerEnableToLevel = false;
        bool bln_OfflineTime = false;

        // Only Lucidum starts enabled, matching the farming reset, where Lucidum alone has year,
        // index and produce set to 1. Every Tips flag starts false.
        bool bln_Is_LucidumEnable = true;
        bool bln_Is_GinsengEnable = false;
        bool bln_Is_LitchiEnable = false;
        bool bln_Is_PumpkinEnable = false;
        bool bln_Is_DurianEnable = false;
        bool bln_Is_PitayaEnable = false;
        bool bln_Is_BromelEnable = false;
        bool bln_Is_MangoEnable = false;
        bool bln_Is_LongcaoEnable = false;
        bool bln_Is_FlowerEnable = false;
        bool bln_GinsengTips = false;
        bool bln_LitchiTips = false;
        bool bln_PumpkinTips = false;
        bool bln_DurianTips = false;
        bool bln_PitayaTips = false;
        bool bln_BromelTips = false;
        bool bln_MangoTips = false;
        bool bln_LongcaoTips = false;
        bool bln_FlowerTips = false;
        bool bln_GodSikllEdit = false;
        // Both dialog flags, all 28 Leve flags and the guide flags start true. DevourCD, TimeCD
        // and CloseCD start false.
        bool bln_Is_PoltLeveDialog = true;
        bool bln_Is_PoltSecnesDialog = true;
        bool bln_Is_Leve1_02_1 = true;
        bool bln_Is_Leve1_02_2 = true;
        bool bln_Is_Leve1_03 = true;
        bool bln_Is_Leve1_04 = true;
        bool bln_Is_Leve1_05 = true;
        bool bln_Is_Leve1_06 = true;
        bool bln_Is_Leve1_07 = true;
        bool bln_Is_Leve1_08 = true;
        bool bln_Is_Leve2_01 = true;
        bool bln_Is_Leve2_02 = true;
        bool bln_Is_Leve2_03 = true;
        bool bln_Is_Leve2_04 = true;
        bool bln_Is_Leve2_05 = true;
        bool bln_Is_Leve2_06 = true;
        bool bln_Is_Leve2_07 = true;
        bool bln_Is_Leve2_08 = true;
        bool bln_Is_Leve2_09 = true;
        bool bln_Is_Leve2_10 = true;
        bool bln_Is_Leve3_01 = true;
        bool bln_Is_Leve3_02 = true;
        bool bln_Is_Leve3_03 = true;
        bool bln_Is_Leve3_04 = true;
        bool bln_Is_Leve3_05 = true;
        bool bln_Is_Leve3_06 = true;
        bool bln_Is_Leve3_07 = true;
        bool bln_Is_Leve3_08 = true;
        bool bln_Is_Leve3_09 = true;
        bool bln_Is_Leve3_10 = true;
        bool bln_Is_BattleGuide = true;
        bool bln_Is_SpeedGuide = true;
        bool bln_Is_XiuLianGuide = true;
        bool bln_Is_XiuLianToLeve = true;
        bool bln_Is_XiuLianUI = true;
        bool bln_Is_SkillGuide = true;
        bool bln_Is_DevourCD = false;
        bool bln_Is_DevourGuide = true;
        bool bln_Is_TimeCD = false;
        bool bln_Is_CloseCD = false;
        bool bln_Is_NeedVitality = true;
        bool bln_Is_JulingGuide = true;
        // Of the seven Btn flags, only Farming and Plot start true.
        bool bln_Is_Btn_Farming = true;
        bool bln_Is_Btn_Spirit = false;
        bool bln_Is_Btn_Devour = false;
        bool bln_Is_Btn_Plot = true;
        bool bln_Is_Btn_Practice = false;
        bool bln_Is_Btn_Right_Practice = false;
        bool bln_Is_Btn_Skills = false;

        // Uses the same positional argument list as the Store call and the manual-reset call. All
        // three must stay identical in order.
        GlobalParameterData globalParameterData = new GlobalParameterData(en_NextScenesName, st_PlayerName, en_NextChapterScenes, en_NextLeveScenes, en_TaskState, flo_CountTime, st_DevourCDLastTime, in_OfflineTime_Second,
                                                                in_OfflineTime_Minute, in_OfflineTime_Hour, flo_FarmingCountTime, in_FarmingClearCDNum, in_FarmingViodeReward,
                                                                st_ViodeLastTime, in_StrengthReceiveNum, st_StrengthLastTime, st_UnlockMaxLastTime, arry_FinishIndex, arry_GodSikll, en_GodSkillState,
                                                                bln_Permission, bln_StartCG, bln_AudioBG, bln_DataInstan, bln_LoadingData, bln_UnlockMax, bln_Guide_TimeReward, bln_TimeReward,
                                                                bln_FarmingTimeCD, bln_FarmingDialog, bln_FarmingGuide, bln_TipsDevour, bln_PumpkinEnableToLevel, bln_DurianEnableToLevel, bln_PitayaEnableToLevel,
                                                                bln_BromelEnableToLevel, bln_MangoEnableToLevel, bln_LongcaoEnableToLevel, bln_FlowerEnableToLevel, bln_OfflineTime,
                                                                bln_Is_LucidumEnable, bln_Is_GinsengEnable, bln_Is_LitchiEnable, bln_Is_PumpkinEnable, bln_Is_DurianEnable, bln_Is_PitayaEnable,
                                                                bln_Is_BromelEnable, bln_Is_MangoEnable, bln_Is_LongcaoEnable, bln_Is_FlowerEnable, bln_GinsengTips, bln_LitchiTips, bln_PumpkinTips,
                                                                bln_DurianTips, bln_PitayaTips, bln_BromelTips, bln_MangoTips, bln_LongcaoTips, bln_FlowerTips, bln_GodSikllEdit, bln_Is_PoltLeveDialog, bln_Is_PoltSecnesDialog,
                                                                bln_Is_Leve1_02_1, bln_Is_Leve1_02_2, bln_Is_Leve1_03, bln_Is_Leve1_04, bln_Is_Leve1_05, bln_Is_Leve1_06, bln_Is_Leve1_07, bln_Is_Leve1_08,
                                                                bln_Is_Leve2_01, bln_Is_Leve2_02, bln_Is_Leve2_03, bln_Is_Leve2_04, bln_Is_Leve2_05, bln_Is_Leve2_06, bln_Is_Leve2_07, bln_Is_Leve2_08, bln_Is_Leve2_09, bln_Is_Leve2_10,
                                                                bln_Is_Leve3_01, bln_Is_Leve3_02, bln_Is_Leve3_03, bln_Is_Leve3_04, bln_Is_Leve3_05, bln_Is_Leve3_06, bln_Is_Leve3_07, bln_Is_Leve3_08, bln_Is_Leve3_09, bln_Is_Leve3_10,
                                                                bln_Is_BattleGuide, bln_Is_SpeedGuide, bln_Is_XiuLianGuide, bln_Is_XiuLianToLeve, bln_Is_XiuLianUI, bln_Is_SkillGuide, bln_Is_DevourCD, bln_Is_DevourGuide, bln_Is_TimeCD, bln_Is_CloseCD, bln_Is_NeedVitality, bln_Is_JulingGuide,
                                                                bln_Is_Btn_Farming, bln_Is_Btn_Spirit, bln_Is_Btn_Devour, bln_Is_Btn_Plot, bln_Is_Btn_Practice, bln_Is_Btn_Right_Practice, bln_Is_Btn_Skills);
        // Written through the same serialize-and-write path as a normal save.
        string xmlString = XmlOperation.GetInstance().SerializeObject(globalParameterData, typeof(GlobalParameterData));
        if (!string.IsNullOrEmpty(_FileNameByGlobalParameterData))
        {
            XmlOperation.GetInstance().CreateXML(_FileNameByGlobalParameterData, xmlString);
        }
        Log.Write(GetType() + "/ResetTOXML_GlobalParaData()/xml Path=" + _FileNameByGlobalParameterData);
    }


    /// <summary>
    ///  将数据存入xml文件当中--手动重置使用
    /// </summary>
    private void ResetManualTOXML_GlobalParaData()
    {
        // Produces the starting global state written by ResetGameProcess. Apart from the scene and
        // DataInstan, it matches ResetTOXML_GlobalParaData value for value.
        string st_PlayerName = "";
        // Starts at StartScenes, where the automatic reset starts at Fighting.
        ScenesEnum en_NextScenesName = ScenesEnum.StartScenes;
        ChapterScenes en_NextChapterScenes = ChapterScenes.Chapter1;
        LeveScenes en_NextLeveScenes = LeveScenes.Leve1;
        TaskStateStep en_TaskState = TaskStateStep.Task1;
        float flo_CountTime = 7200f;
        string st_DevourCDLastTime = null;
        int in_OfflineTime_Second = 0;
        int in_OfflineTime_Minute = 0;
        int in_OfflineTime_Hour = 0;
        float flo_FarmingCountTime = 3600f;
        int in_FarmingClearCDNum = 0;
        int in_FarmingViodeReward = 0;
        string st_ViodeLastTime = null;
        int in_StrengthReceiveNum = 0;
        string st_StrengthLastTime = null;
        string st_UnlockMaxLastTime = null;
        System.Collections.ArrayList arry_FinishIndex = new System.Collections.ArrayList();
        System.Collections.ArrayList arry_GodSikll = new System.Collections.ArrayList();
        GodSkillOpenState en_GodSkillState = GodSkillOpenState.None;
        bool bln_Permission = true;
        bool bln_StartCG = true;
        bool bln_AudioBG = true;
        // DataInstan starts false here and true in the automatic reset; every other flag below
        // matches.
        bool bln_DataInstan = false;
        bool bln_LoadingData = true;
        bool bln_UnlockMax = false;
        bool bln_Guide_TimeReward = false;
        bool bln_TimeReward = false;
        bool bln_FarmingTimeCD = false;
        bool bln_FarmingDialog = true;
        bool bln_FarmingGuide = true;
        bool bln_TipsDevour = false;
        bool bln_PumpkinEnableToLevel = false;
        bool bln_DurianEnableToLevel = false;
        bool bln_PitayaEnableToLevel = false;
        bool bln_BromelEnableToLevel = false;
        bool bln_MangoEnableToLevel = false;
        bool bln_LongcaoEnableToLevel = false;
        bool bln_FlowerEnableToLevel = false;
        bool bln_OfflineTime = false;

        bool bln_Is_LucidumEnable = true;
        bool bln_Is_GinsengEnable = false;
        bool bln_Is_LitchiEnable = false;
        bool bln_Is_PumpkinEnable = false;
        bool bln_Is_DurianEnable = false;
        bool bln_Is_PitayaEnable = false;
        bool bln_Is_BromelEnable = false;
        bool bln_Is_MangoEnable = false;
        bool bln_Is_LongcaoEnable = false;
        bool bln_Is_FlowerEnable = false;
        bool bln_GinsengTips = false;
        bool bln_LitchiTips = false;
        bool bln_PumpkinTips = false;
        bool bln_DurianTips = false;
        bool bln_PitayaTips = false;
        bool bln_BromelTips = false;
        bool bln_MangoTips = false;
        bool bln_LongcaoTips = false;
        bool bln_FlowerTips = false;
        bool bln_GodSikllEdit = false;
        bool bln_Is_PoltLeveDialog = true;
        bool bln_Is_PoltSecnesDialog = true;
        bool bln_Is_Leve1_02_1 = true;
        bool bln_Is_Leve1_02_2 = true;
        bool bln_Is_Leve1_03 = true;
        bool bln_Is_Leve1_04 = true;
        bool bln_Is_Leve1_05 = true;
        bool bln_Is_Leve1_06 = true;
        bool bln_Is_Leve1_07 = true;
        bool bln_Is_Leve1_08 = true;
        bool bln_Is_Leve2_01 = true;
        bool bln_Is_Leve2_02 = true;
        bool bln_Is_Leve2_03 = true;
        bool bln_Is_Leve2_04 = true;
        bool bln_Is_Leve2_05 = true;
        bool bln_Is_Leve2_06 = true;
        bool bln_Is_Leve2_07 = true;
        bool bln_Is_Leve2_08 = true;
        bool bln_Is_Leve2_09 = true;
        bool bln_Is_Leve2_10 = true;
        bool bln_Is_Leve3_01 = true;
        bool bln_Is_Leve3_02 = true;
        bool bln_Is_Leve3_03 = true;
        bool bln_Is_Leve3_04 = true;
        bool bln_Is_Leve3_05 = true;
        bool bln_Is_Leve3_06 = true;
        bool bln_Is_Leve3_07 = true;
        bool bln_Is_Leve3_08 = true;
        bool bln_Is_Leve3_09 = true;
        bool bln_Is_Leve3_10 = true;
        bool bln_Is_BattleGuide = true;
        bool bln_Is_SpeedGuide = true;
        bool bln_Is_XiuLianGuide = true;
        bool bln_Is_XiuLianToLeve = true;
        bool bln_Is_XiuLianUI = true;
        bool bln_Is_SkillGuide = true;
        bool bln_Is_DevourCD = false;
        bool bln_Is_DevourGuide = true;
        bool bln_Is_TimeCD = false;
        bool bln_Is_CloseCD = false;
        bool bln_Is_NeedVitality = true;
        bool bln_Is_JulingGuide = true;
        bool bln_Is_Btn_Farming = true;
        bool bln_Is_Btn_Spirit = false;
        bool bln_Is_Btn_Devour = false;
        bool bln_Is_Btn_Plot = true;
        bool bln_Is_Btn_Practice = false;
        bool bln_Is_Btn_Right_Practice = false;
        bool bln_Is_Btn_Skills = false;

        // Uses the same positional order as the other two GlobalParameterData constructions.
        GlobalParameterData globalParameterData = new GlobalParameterData(en_NextScenesName, st_PlayerName, en_NextChapterScenes, en_NextLeveScenes, en_TaskState, flo_CountTime, st_DevourCDLastTime, in_OfflineTime_Second,
                                                                in_OfflineTime_Minute, in_OfflineTime_Hour, flo_FarmingCountTime, in_FarmingClearCDNum, in_FarmingViodeReward,
                                                                st_ViodeLastTime, in_StrengthReceiveNum, st_StrengthLastTime, st_UnlockMaxLastTime, arry_FinishIndex, arry_GodSikll, en_GodSkillState,
                                                                bln_Permission, bln_StartCG, bln_AudioBG, bln_DataInstan, bln_LoadingData, bln_UnlockMax, bln_Guide_TimeReward, bln_TimeReward,
                                                                bln_FarmingTimeCD, bln_FarmingDialog, bln_FarmingGuide, bln_TipsDevour, bln_PumpkinEnableToLevel, bln_DurianEnableToLevel, bln_PitayaEnableToLevel,
                                                                bln_BromelEnableToLevel, bln_MangoEnableToLevel, bln_LongcaoEnableToLevel, bln_FlowerEnableToLevel, bln_OfflineTime,
                                                                bln_Is_LucidumEnable, bln_Is_GinsengEnable, bln_Is_LitchiEnable, bln_Is_PumpkinEnable, bln_Is_DurianEnable, bln_Is_PitayaEnable,
                                                                bln_Is_BromelEnable, bln_Is_MangoEnable, bln_Is_LongcaoEnable, bln_Is_FlowerEnable, bln_GinsengTips, bln_LitchiTips, bln_PumpkinTips,
                                                                bln_DurianTips, bln_PitayaTips, bln_BromelTips, bln_MangoTips, bln_LongcaoTips, bln_FlowerTips, bln_GodSikllEdit, bln_Is_PoltLeveDialog, bln_Is_PoltSecnesDialog,
                                                                bln_Is_Leve1_02_1, bln_Is_Leve1_02_2, bln_Is_Leve1_03, bln_Is_Leve1_04, bln_Is_Leve1_05, bln_Is_Leve1_06, bln_Is_Leve1_07, bln_Is_Leve1_08,
                                                                bln_Is_Leve2_01, bln_Is_Leve2_02, bln_Is_Leve2_03, bln_Is_Leve2_04, bln_Is_Leve2_05, bln_Is_Leve2_06, bln_Is_Leve2_07, bln_Is_Leve2_08, bln_Is_Leve2_09, bln_Is_Leve2_10,
                                                                bln_Is_Leve3_01, bln_Is_Leve3_02, bln_Is_Leve3_03, bln_Is_Leve3_04, bln_Is_Leve3_05, bln_Is_Leve3_06, bln_Is_Leve3_07, bln_Is_Leve3_08, bln_Is_Leve3_09, bln_Is_Leve3_10,
                                                                bln_Is_BattleGuide, bln_Is_SpeedGuide, bln_Is_XiuLianGuide, bln_Is_XiuLianToLeve, bln_Is_XiuLianUI, bln_Is_SkillGuide, bln_Is_DevourCD, bln_Is_DevourGuide, bln_Is_TimeCD, bln_Is_CloseCD, bln_Is_NeedVitality, bln_Is_JulingGuide,
                                                                bln_Is_Btn_Farming, bln_Is_Btn_Spirit, bln_Is_Btn_Devour, bln_Is_Btn_Plot, bln_Is_Btn_Practice, bln_Is_Btn_Right_Practice, bln_Is_Btn_Skills);
        string xmlString = XmlOperation.GetInstance().SerializeObject(globalParameterData, typeof(GlobalParameterData));
        if (!string.IsNullOrEmpty(_FileNameByGlobalParameterData))
        {
            XmlOperation.GetInstance().CreateXML(_FileNameByGlobalParameterData, xmlString);
        }
        // Logs under the same method tag as the automatic reset.
        Log.Write(GetType() + "/ResetTOXML_GlobalParaData()/xml Path=" + _FileNameByGlobalParameterData);
    }

    /// <summary>
    /// Writes the starting kernal values: health 1, attack 6, maximum health 300, every skill level
    /// 1, and fixed multipliers.
    /// </summary>
    private void ResetTOXML_KernalData()
    {
        // Health starts at 1 while maximum health is 300. Both are written as given, with no check
        // between them.
        float flo_Health = 1;
        float fo_Attack = 6;
        float flo_MaxHealth = 300;
        int in_SkillLevel_P1_Quan = 1;
        int in_SkillLevel_P2_Jiao = 1;
        int in_SkillLevel_P3_Tou = 1;
        int in_SkillLevel_P4_XianYu = 1;
        int in_SkillLevel_P5_Majie = 1;
        int in_SkillLevel_X1_Yujian = 1;
        int in_SkillLevel_X2 = 1;
        int in_SkillLevel_X3 = 1;
        int in_SkillLevel_X4 = 1;
        int in_SkillLevel_X5 = 1;

        // The multipliers differ per skill: P1 to P5 are 1.2, 2, 2.4, 9.4 and 4.5, X1 is 6.2, and
        // X2 to X5 all share 10.
        float flo_MulSkill_P1 = 1.2f;
        float flo_MulSkill_P2 = 2f;
        float flo_MulSkill_P3 = 2.4f;
        float flo_MulSkill_P4 = 9.4f;
        float flo_MulSkill_P5 = 4.5f;
        float flo_MulSkill_X1 = 6.2f;
        float flo_MulSkill_X2 = 10;
        float flo_MulSkill_X3 = 10;
        float flo_MulSkill_X4 = 10;
        float flo_MulSkill_X5 = 10;

        // Passed as health, maximum health, attack, matching the order StoreTOXML_KernalData uses.
        PlayerKernalData kernalData = new PlayerKernalData(flo_Health, flo_MaxHealth, fo_Attack, in_SkillLevel_P1_Quan, in_SkillLevel_P2_Jiao, in_SkillLevel_P3_Tou, in_SkillLevel_P4_XianYu, in_SkillLevel_P5_Majie, 
                                                            in_SkillLevel_X1_Yujian, in_SkillLevel_X2, in_SkillLevel_X3, in_SkillLevel_X4, in_SkillLevel_X5, flo_MulSkill_P1, flo_MulSkill_P2, flo_MulSkill_P3, flo_MulSkill_P4,
                                                            flo_MulSkill_P5, flo_MulSkill_X1, flo_MulSkill_X2, flo_MulSkill_X3, flo_MulSkill_X4, flo_MulSkill_X5);
        string xmlString = XmlOperation.GetInstance().SerializeObject(kernalData, typeof(PlayerKernalData));
        if (!string.IsNullOrEmpty(_FileNameByKernalData))
        {
            XmlOperation.GetInstance().CreateXML(_FileNameByKernalData, xmlString);
        }
    }

    private void ResetTOXML_ExtenalData()
    {
        // Level starts at 0, while every kernal skill level starts at 1.
        int MyLevel = 0;
        float VitalityNum = 80;
        float VitalityADDNum = 0;
        int in_MoneyNum = 1000;
        int in_Strength = 50;
        PlayerExtanlData extenalData = new PlayerExtanlData(MyLevel, VitalityNum, VitalityADDNum, in_MoneyNum, in_Strength);
        string xmlString = XmlOperation.GetInstance().SerializeObject(extenalData, typeof(PlayerExtanlData));
        if (!string.IsNullOrEmpty(_FileNameByExtenalData))
        {
            XmlOperation.GetInstance().CreateXML(_FileNameByExtenalData, xmlString);
        }
    }

    private void ResetTOXML_FamingData()
    {
        // The devour count starts at 1.
        int in_devourOb =1;

        // Lucidum is the only group started in use: its year, index and produce are 1. Every other
        // group starts those three at 0.
        float Lucidum_Consume = 5.7f;
        float Lucidum_Produce = 1;
        int Lucidum_Year = 1;
        // Every group starts with the same title year string.
        string Lucidum_TitleYear = "幼草";
        float Lucidum_Speed = 0.012f;
        int Lucidum_Index = 1;

        // Consume grows roughly tenfold to twelvefold from one group to the next, for example 60
        // to 700 and 700 to 8600, up to 26000000000. Speed falls step by step from 0.012 to
        // 0.0015.
        float Ginseng_Consume = 60;
        float Ginseng_Produce = 0;
        int Ginseng_Year = 0;
        string Ginseng_TitleYear = "幼草";
        float Ginseng_Speed = 0.009f;
        int Ginseng_Index = 0;

        float Litchi_Consume = 700;
        float Litchi_Produce = 0;
        int Litchi_Year = 0;
        string Litchi_TitleYear = "幼草";
        float Litchi_Speed = 0.008f;
        int Litchi_Index = 0;

        float Pumpkin_Consume = 8600;
        float Pumpkin_Produce = 0;
        int Pumpkin_Year = 0;
        string Pumpkin_TitleYear = "幼草";
        float Pumpkin_Speed = 0.007f;
        int Pumpkin_Index = 0;

        float Durian_Consume = 100000;
        float Durian_Produce = 0;
        int Durian_Year = 0;
        string Durian_TitleYear = "幼草";
        float Durian_Speed = 0.006f;
        int Durian_Index = 0;

        float Pitaya_Consume = 1250000;
        float Pitaya_Produce = 0;
        int Pitaya_Year = 0;
        string Pitaya_TitleYear = "幼草";
        float Pitaya_Speed = 0.005f;
        int Pitaya_Index = 0;

        float Bromel_Consume = 15000000;
        float Bromel_Produce = 0;
        int Bromel_Year = 0;
        string Bromel_TitleYear = "幼草";
        float Bromel_Speed = 0.0045f;
        int Bromel_Index = 0;

        float Mango_Consume = 180000000;
        float Mango_Produce = 0;
        int Mango_Year = 0;
        string Mango_TitleYear = "幼草";
        float Mango_Speed = 0.0035f;
        int Mango_Index = 0;

        float Longcao_Consume = 2150000000;
        float Longcao_Produce = 0;
        int Longcao_Year = 0;
        string Longcao_TitleYear = "幼草";
        float Longcao_Speed = 0.0025f;
        int Longcao_Index = 0;

        // These consume values are float literals, so beyond about seven significant digits they
        // are stored rounded. 2150000000 and 26000000000 are not held exactly.
        float Flower_Consume = 26000000000;
        float Flower_Produce = 0;
        int Flower_Year = 0;
        string Flower_TitleYear = "幼草";
        float Flower_Speed = 0.0015f;
        int Flower_Index = 0;

        // Uses the same 61-argument order as StoreTOXML_FamingData.
        PlayerFarmingData playerFamingData = new PlayerFarmingData(in_devourOb, Lucidum_Consume, Lucidum_Produce, Lucidum_Year, Lucidum_TitleYear, Lucidum_Speed, Lucidum_Index, Ginseng_Consume, Ginseng_Produce, Ginseng_Year, Ginseng_TitleYear, Ginseng_Speed, Ginseng_Index, 
                                                                Litchi_Consume, Litchi_Produce, Litchi_Year, Litchi_TitleYear, Litchi_Speed, Litchi_Index, Pumpkin_Consume, Pumpkin_Produce, Pumpkin_Year, Pumpkin_TitleYear, Pumpkin_Speed, Pumpkin_Index, 
                                                                Durian_Consume, Durian_Produce, Durian_Year, Durian_TitleYear, Durian_Speed, Durian_Index, Pitaya_Consume, Pitaya_Produce, Pitaya_Year, Pitaya_TitleYear, Pitaya_Speed, Pitaya_Index, 
                                                                Bromel_Consume, Bromel_Produce, Bromel_Year, Bromel_TitleYear, Bromel_Speed, Bromel_Index, Mango_Consume, Mango_Produce, Mango_Year, Mango_TitleYear, Mango_Speed, Mango_Index, 
                                                                Longcao_Consume, Longcao_Produce, Longcao_Year, Longcao_TitleYear, Longcao_Speed, Longcao_Index, Flower_Consume, Flower_Produce, Flower_Year, Flower_TitleYear, Flower_Speed, Flower_Index);
        // Serialized and written like a save; the farming proxy is not updated.
        string xmlString = XmlOperation.GetInstance().SerializeObject(playerFamingData, typeof(PlayerFarmingData));
        if (!string.IsNullOrEmpty(_FileNameByFamingData))
        {
            XmlOperation.GetInstance().CreateXML(_FileNameByFamingData, xmlString);
        }
    }
    
}
}
