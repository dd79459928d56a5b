/*
 * Parts that several scenes share: the top bar whose Texts Ctrl_KeepModeData finds by tag, the
 * menu bar (GlobalGotoScene) and the settings panel (View_SetInterface).
 */
using UnityEngine;
using UnityEngine.UI;
using Global;

namespace Player
{
    public static partial class Scenes
    {
        /// <summary>The top bar: vitality, its growth, money, level, power, stamina and its slider.</summary>
        public static GameObject TopBar()
        {
            GameObject bar = Obj("TopBar");
            Obj<Text>("Txt_VitalityNum", bar.transform, Tag.Tag_VitalityNum);
            Obj<Text>("Txt_VitalityProduce", bar.transform, Tag.Tag_VitalityADDNum);
            Obj<Text>("Txt_MoneyNum", bar.transform, Tag.Tag_MoneyNum);
            Obj<Text>("Txt_LeveState", bar.transform, Tag.Tag_Level);
            Obj<Text>("Txt_Power", bar.transform, Tag.Tag_Power);
            Obj<Text>("Txt_Strength", bar.transform, Tag.Tag_Strength);
            Obj<Text>("Txt_StrengthLevel", bar.transform, Tag.Tag_StrengthLevelTex);
            Obj<Slider>("Sli_Strength", bar.transform, Tag.Tag_SL_Strength);
            GameObject tips = Obj("Img_RemakeTips", bar.transform, Tag.Tag_RemakeTips);
            Image tipsImage = Obj<Image>("Img_RemakeTipsBG", tips.transform);
            Obj<Text>("Txt_RemakeTips", tipsImage.transform, Tag.Tag_RemakeTipsTex);
            tipsImage.gameObject.SetActive(false);
            return bar;
        }

        /// <summary>The menu bar; GlobalGotoScene shows only the unlocked buttons.</summary>
        public static GlobalGotoScene MenuBar()
        {
            return Obj<GlobalGotoScene>("MenuBar");
        }

        /// <summary>The settings panel, opened by the head icon; close and reset sit inside it.</summary>
        public static View_SetInterface Settings()
        {
            View_SetInterface set = Obj<View_SetInterface>("SetInterface");
            set.Btn_CloesSet.transform.SetParent(set.Go_SetItem.transform);
            set.Btn_ResetData.transform.SetParent(set.Go_SetItem.transform);
            set.Go_SetItem.SetActive(false);
            return set;
        }
    }
}
