/*
 * Holds a fixed set of string names as public static fields of one class, so other code can refer
 * to a field instead of repeating the literal. Nothing here reads or compares the names; the class
 * is only a shared table of them. Every value equals its field name except Tag_Icon_X2. The
 * UnityEngine import is not used in this file.
 */
using UnityEngine;

namespace Global
{
    /// <summary>
    /// A plain class rather than a static one, so it can be instantiated, though all its members
    /// are static and need no instance.
    /// </summary>
    public class Tag
    {
        /// <summary>
        /// The fields are static but neither const nor readonly, so any code may reassign one at
        /// runtime and every later reader sees the new string.
        /// </summary>
        public static string Tag_KeepData = "Tag_KeepData";
        public static string Tag_AudiosBG   = "Tag_AudiosBG";
        public static string Tag_Enemys     = "Tag_Enemys";
        /// <summary>
        /// Player and Pets drop the Tag_ prefix; their values are exactly the field names, so
        /// callers must not add the prefix.
        /// </summary>
        public static string Player         = "Player";
        public static string Pets           = "Pets";
        #region 不同游戏状态下的对象
        public static string Tag_TipsUI             = "Tag_TipsUI";
        public static string Tag_VitalityNum        = "Tag_VitalityNum";
        public static string Tag_VitalityADDNum     = "Tag_VitalityADDNum";
        public static string Tag_MoneyNum           = "Tag_MoneyNum";
        public static string Tag_Level              = "Tag_Level";

        public static string Tag_Power              = "Tag_Power";
        public static string Tag_Strength           = "Tag_Strength";
        public static string Tag_StrengthLevelTex   = "Tag_StrengthLevelTex";
        public static string Tag_SL_Strength        = "Tag_SL_Strength";
        public static string Tag_RemakeTips         = "Tag_RemakeTips";
        public static string Tag_RemakeTipsTex      = "Tag_RemakeTipsTex";
        public static string Tag_LucidumItem        = "Tag_LucidumItem";
        public static string Tag_GinsengItem        = "Tag_GinsengItem";
        public static string Tag_LitchiItem         = "Tag_LitchiItem";
        public static string Tag_PumpkinItem        = "Tag_PumpkinItem";
        public static string Tag_DurianItem         = "Tag_DurianItem";
        public static string Tag_PitayaItem         = "Tag_PitayaItem";
        public static string Tag_BromelItem         = "Tag_BromelItem";
        public static string Tag_MangoItem          = "Tag_MangoItem";
        public static string Tag_LongcaoItem        = "Tag_LongcaoItem";
        public static string Tag_FlowerItem         = "Tag_FlowerItem";
        public static string Tag_CtrlFarming        = "Tag_CtrlFarming";
        public static string Tag_Tex_CDFarming      = "Tag_Tex_CDFarming";
        public static string Tag_SpeedUp            = "Tag_SpeedUp";
        public static string Tag_SpeedIcon          = "Tag_SpeedIcon";
        public static string Tag_BallParent         = "Tag_BallParent";
        public static string Tag_BallGuide          = "Tag_BallGuide";
        /// <summary>
        /// TurnIcon also has no Tag_ prefix, unlike the icon names around it.
        /// </summary>
        public static string TurnIcon        = "TurnIcon";
        public static string Tag_Icon_Quan          = "Tag_Icon_Quan";
        public static string Tag_Icon_Jiao          = "Tag_Icon_Jiao";
        public static string Tag_Icon_Tou           = "Tag_Icon_Tou";
        public static string Tag_Icon_Majie         = "Tag_Icon_Majie";
        public static string Tag_Icon_Koushui       = "Tag_Icon_Koushui";
        public static string Tag_Icon_Shitou        = "Tag_Icon_Shitou";
        public static string Tag_Icon_Xianyu        = "Tag_Icon_Xianyu";
        public static string Tag_Icon_Speed         = "Tag_Icon_Speed";
        public static string Tag_Icon_Power         = "Tag_Icon_Power";
        public static string Tag_Icon_Money         = "Tag_Icon_Money";
        public static string Tag_Icon_Yujian        = "Tag_Icon_Yujian";
        /// <summary>
        /// The value ends in lowercase x2, while the field name and the X4 field below use
        /// uppercase; ordinal string comparisons treat these as different, so the exact value is
        /// what must match.
        /// </summary>
        public static string Tag_Icon_X2            = "Tag_Icon_x2";
        public static string Tag_Icon_X4            = "Tag_Icon_X4";

        public static string Tag_JulingList         = "Tag_JulingList";



        public static string Tag_Btn_Win            = "Tag_Btn_Win";
        public static string Tag_Btn_Lose           = "Tag_Btn_Lose";

        public static string Tag_Tex_CD             = "Tag_Tex_CD";

        /// <summary>
        /// The spelling Sikll is part of the string values here and in the guide names below, so
        /// any text matched against them must keep it.
        /// </summary>
        public static string Tag_GodSikllKong            = "Tag_GodSikllKong";
        public static string Tag_GodSikllKong_Chioce     = "Tag_GodSikllKong_Chioce";
        public static string Tag_GodSikllKong_Chioce_Or  = "Tag_GodSikllKong_Chioce_Or";

        //GuideDialogUI 
        public static string Tag_GuideSikll02 = "Tag_GuideSikll02";
        public static string Tag_GuideSikll03 = "Tag_GuideSikll03";
        public static string Tag_GuideSikll04 = "Tag_GuideSikll04";
        public static string Tag_GuideSikll05 = "Tag_GuideSikll05";


        public static string Tag_GuideDialogSikll02 = "Tag_GuideDialogSikll02";
        public static string Tag_GuideDialogSikll03 = "Tag_GuideDialogSikll03";
        public static string Tag_GuideDialogSikll04 = "Tag_GuideDialogSikll04";
        /// <summary>
        /// Tag_LeveDialog3_1 and Tag_EnemySpecialPos sit among the guide dialog names but do not
        /// follow their Sikll numbering.
        /// </summary>
        public static string Tag_LeveDialog3_1 = "Tag_LeveDialog3_1";
        public static string Tag_EnemySpecialPos = "Tag_EnemySpecialPos";
        public static string Tag_GuideDialogSikll05 = "Tag_GuideDialogSikll05";

        #endregion
    }
}
