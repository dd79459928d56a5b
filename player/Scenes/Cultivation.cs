/*
 * Scenes of cultivation: the practice screen (breakthroughs), the skill screen, the juling task
 * list and the devour screen, each with the top bar, the menu bar and the settings panel. A hint
 * guide sits under its screen's guide object: the tap catcher UI_Background (also the guide's
 * background, holding the step images) and, beside it, the guide component.
 */
using UnityEngine;
using UnityEngine.UI;
using Control;
using Global;
using View;

namespace Player
{
    public static partial class Scenes
    {
        private static void Register_Cultivation()
        {
            Register(Practice, "4_Practice");
            Register(Skill, "5_Skill");
            Register(Juling, "7_Juling");
            Register(Devour, "6_Devour");
        }

        /// <summary>The breakthrough screen; its guide's last image holds Btn_GoLevel (to the story map).</summary>
        private static void Practice()
        {
            TopBar();
            GlobalGotoScene menu = MenuBar();
            Settings();
            // Its menu-bar buttons are the menu bar's own.
            Ctrl_Practice practice = Obj("Practice").AddComponent<Ctrl_Practice>();
            practice.Btn_Practice = menu.Btn_Practice;
            practice.Btn_Devour = menu.Btn_Devour;
            practice.Btn_Skills = menu.Btn_Skills;
            Fill(practice);
            practice.Efc_UpgradeLeve.SetActive(false);
            View_PracticeGuideStep guide = Guide<View_PracticeGuideStep>(practice._GoGyude1);
            guide.GoSetp1_IMG.transform.SetParent(guide.GoBackground.transform);
            guide.GoSetp2_IMG.transform.SetParent(guide.GoBackground.transform);
            guide.GoSetp3_IMG.transform.SetParent(guide.GoBackground.transform);
            guide.GoSetp4_IMG.transform.SetParent(guide.GoBackground.transform);
            guide.GoSetp5_IMG.transform.SetParent(guide.GoBackground.transform);
            guide.Btn_GoLevel.transform.SetParent(guide.GoSetp5_IMG.transform);
            guide.GoSetp4_IMG.SetActive(false);
            guide.GoSetp5_IMG.SetActive(false);
        }

        /// <summary>The skill screen: ten skill icons, the detail panel and the upgrade button.</summary>
        private static void Skill()
        {
            TopBar();
            MenuBar();
            Settings();
            Ctrl_Skill skill = Obj<Ctrl_Skill>("Skill");
            skill.Efc_UpgradeLeve.SetActive(false);
            skill.Tips_ShengJi.SetActive(false);
            View_SkillGuideStep guide = Guide<View_SkillGuideStep>(skill._GoGyude1);
            guide.GoSetp1_IMG.transform.SetParent(guide.GoBackground.transform);
            guide.GoSetp2_IMG.transform.SetParent(guide.GoBackground.transform);
            guide.GoSetp3_IMG.transform.SetParent(guide.GoBackground.transform);
        }

        /// <summary>The juling task list (rows are the prefab Prafab/UI/Img_Tiao_BG) and the reward notice.</summary>
        private static void Juling()
        {
            TopBar();
            MenuBar();
            Settings();
            Obj("JulingList", null, Tag.Tag_JulingList);
            Obj<View_TipsReward>("TipsReward").Go_TipsReward.SetActive(false);
            Ctrl_Juling juling = Obj<Ctrl_Juling>("Juling");
            juling.Efc_ConsumeV.SetActive(false);
            View_GuideStep guide = Guide<View_GuideStep>(juling.GoGuide);
            guide.IS_GoSetp1 = guide.IS_GoSetp2 = guide.IS_GoSetp3 = true;
            guide.GoSetp1_IMG.transform.SetParent(guide.GoBackground.transform);
            guide.GoSetp2_IMG.transform.SetParent(guide.GoBackground.transform);
            guide.GoSetp3_IMG.transform.SetParent(guide.GoBackground.transform);
        }

        /// <summary>The devour screen has no code of its own in src: the top bar and the menu bar.</summary>
        private static void Devour()
        {
            TopBar();
            MenuBar();
        }

        /// <summary>
        /// A guide under its (hidden) guide object: UI_Background, which takes the taps and is the
        /// guide's background, and the guide component beside it, its other fields filled.
        /// </summary>
        private static T Guide<T>(GameObject root) where T : MonoBehaviour
        {
            root.SetActive(false);
            GameObject background = Obj<Image>("UI_Background", root.transform).gameObject;
            T guide = Obj(typeof(T).Name, root.transform).AddComponent<T>();
            typeof(T).GetField("GoBackground").SetValue(guide, background);
            Fill(guide);
            return guide;
        }
    }
}
