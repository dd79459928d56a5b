/*
 * Scenes of the story: the story map (2_PlotScene: the stage map and its panel, the story dialogs,
 * the god-skill slots and picker, the stamina and herb-unlock tips, the reward tip), the story
 * scenes 3_PlotLeve_* (each goes on by itself to its next scene, or by its level button) and the
 * dialog test scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Control;
using Global;
using Kernal;
using View;

namespace Player
{
    public static partial class Scenes
    {
        /// <summary>Each story scene and the scene it goes on to: the stage's battle before it, the map after it.</summary>
        private static readonly (string name, ScenesEnum next)[] plotLeves =
        {
            ("3_PlotLeve_1", ScenesEnum.BattleScene1_3),
            ("3_PlotLeve_1_6", ScenesEnum.BattleScene1_6),
            ("3_PlotLeve_1_7", ScenesEnum.BattleScene1_7),
            ("3_PlotLeve_1_7_1", ScenesEnum.PlotScenes),
            ("3_PlotLeve_2", ScenesEnum.BattleScene1_8),
            ("3_PlotLeve_2_1", ScenesEnum.BattleScene2_1),
            ("3_PlotLeve_2_2", ScenesEnum.PlotScenes),
            ("3_PlotLeve_3", ScenesEnum.PlotScenes),
            ("3_PlotLeve_4", ScenesEnum.PlotScenes),
            ("3_PlotLeve_2_4", ScenesEnum.BattleScene2_4),
            ("3_PlotLeve_2_4_1", ScenesEnum.PlotScenes),
            ("3_PlotLeve_2_5", ScenesEnum.BattleScene2_5),
            ("3_PlotLeve_2_8", ScenesEnum.BattleScene2_8),
            ("3_PlotLeve_2_8_1", ScenesEnum.PlotScenes),
            ("3_PlotLeve_2_9", ScenesEnum.BattleScene2_9),
            ("3_PlotLeve_2_10", ScenesEnum.PlotScenes),
            ("3_PlotLeve_3_1", ScenesEnum.PlotScenes),
            ("3_PlotLeve_3_2", ScenesEnum.BattleScene3_2),
            ("3_PlotLeve_3_2_1", ScenesEnum.PlotScenes),
            ("3_PlotLeve_3_4", ScenesEnum.BattleScene3_4),
            ("3_PlotLeve_3_5", ScenesEnum.BattleScene3_5),
            ("3_PlotLeve_3_7", ScenesEnum.BattleScene3_7),
            ("3_PlotLeve_3_7_1", ScenesEnum.PlotScenes),
            ("3_PlotLeve_3_10", ScenesEnum.BattleScene3_10),
            ("3_PlotLeve_3_10_1", ScenesEnum.PlotScenes),
            ("3_PlotLeve_3_9", ScenesEnum.PlotScenes),
        };

        /// <summary>
        /// Registers every scene of the story under its scene name: the map, each entry of
        /// plotLeves, and the dialog test scene.
        /// </summary>
        private static void Register_Plot()
        {
            Register(PlotMap, "2_PlotScene");
            // The foreach variable is fresh on each pass, so each lambda keeps its own p; for
            // example, "3_PlotLeve_2_1" builds with BattleScene2_1 and "3_PlotLeve_2_2" with
            // PlotScenes, not all with the last entry's next.
            foreach (var p in plotLeves) Register(() => PlotLeve(p.next), p.name);
            Register(TestDialogs, "100_TestDialogsScenes");
        }

        /// <summary>A story scene: its level button and its last node, which goes on by itself.</summary>
        private static void PlotLeve(ScenesEnum next)
        {
            // The level button and the last node get the same next scene, so tapping the button
            // and letting the story run out both lead to the same place.
            Obj<Button>("Btn_ToLevel").gameObject.AddComponent<PlotBtnTo_Leve>().CurrentScenesEnum = next;
            Obj<PlotCGLeve_Go>("Go").CurrentScenesEnum = next;
        }

        /// <summary>The dialog box and the test screen; a tap on Btn_NextDialog shows the next line (its OnClick).</summary>
        private static void TestDialogs()
        {
            // The dialog box is built before TestDialogUI, which then has it to write into.
            Obj<DialogUIMgr>("DialogUIMgr");
            TestDialogUI test = Obj<TestDialogUI>("TestDialogUI");
            // The handler is added with +=, so it runs alongside any other click handlers on the
            // button; the lambda keeps test, so each tap shows the line after the last one shown.
            EventTriggerListener.Get(Obj<Button>("Btn_NextDialog").gameObject).onClick += go => test.DisplayNextDialogInfo();
        }

        /// <summary>The story map.</summary>
        private static void PlotMap()
        {
            // The picker is built first because Ctrl_PlotLeve takes it as Go_GodSikllUI further
            // down; it comes back inactive.
            GameObject picker = GodSikllPicker();
            TopBar();
            MenuBar();
            Settings();

            View_PlotLeve map = Obj<View_PlotLeve>("PlotLeve");
            // The panel's parts are moved under Go_LeveContentBG so that the SetActive(false)
            // below hides all of them together; each field named here must already hold an object,
            // or its transform cannot be read.
            Under(map.Go_LeveContentBG, map.Btn_LeveContentClose, map.Btn_LeveBattle, map.Tex_TipsContent, map.Tex_MePowerNum,
                map.Tex_MeStateLeve, map.Tex_EnemyPowerNum, map.Tex_EnemyStateLeve, map.Img_EnemyIcon, map.Tex_Levellimit, map.Tex_UnlockGrass);
            map.Go_LeveContentBG.SetActive(false);
            map.Guide_BackBG.SetActive(false);

            GameObject dialogs = Obj("PlotDialogs");
            NPCDialogs_InPlotLeve npc = Obj<NPCDialogs_InPlotLeve>("NPCDialogs", dialogs.transform);
            Obj<Image>("UI_Background", dialogs.transform);
            DialogUIMgr ui = Obj<DialogUIMgr>("DialogUIMgr");
            // This makes a chain of parents: the speaker pictures and texts go under the dialog
            // box, and the box goes under the background, so hiding GoBackground also hides the
            // whole dialog.
            npc.GoDialogBG.transform.SetParent(npc.GoBackground.transform);
            Under(npc.GoDialogBG, ui.Img_Hero, ui.Img_NPC_Right, ui.Tex_PersonName, ui.Tex_DialogContent);
            // Each tip text and each guide button goes under its own panel, so it shows and hides
            // with that panel.
            Under(npc.Go_Tishi_Kuang, npc.Text_Tishi);
            Under(npc.GoGuide_Xiulian, npc.Btn_Guide_Xiulian);
            Under(npc.GoGuide_Skill, npc.Btn_Guide_Skill);
            Under(npc.GoGuide_Devour, npc.Btn_Guide_Devour);
            Under(npc.GoGuide_Juling, npc.Btn_Guide_Juling);
            Under(npc.GoGuide_Farming, npc.Btn_Guide_Farming);
            // The background, the guide panels, the GIF and joke objects, the tip box and the Bufu
            // button all start hidden; the children placed under them above are hidden with them.
            foreach (GameObject go in new[] { npc.GoBackground, npc.GoGaoxiao2, npc.GoGuide_Xiulian, npc.Raw_GIF2_Jianjiao, npc.GaoGai1_Bujige,
                npc.Raw_GIF1_Jingya, npc.GaoGai3_Zhangshu, npc.Go_Tishi_Kuang, npc.Btn_Bufu.gameObject, npc.GoGuide_Skill, npc.GoGuide_Devour,
                npc.GoGuide_Juling, npc.GoGuide_Farming })
                go.SetActive(false);

            // The god-skill slots on the map: icons (new mark, close area, description), the three slots, the edit button.
            GameObject ctrlGo = Obj("PlotLeveCtrl");
            Ctrl_PlotLeve ctrl = ctrlGo.AddComponent<Ctrl_PlotLeve>();
            ctrl.Go_GodSikllUI = picker;
            ctrl.Go_GodSikll = Obj("Go_GodSikll", ctrlGo.transform);
            // This loop makes five icons named Img_GodSkill_01 to Img_GodSkill_05; for i = 3, the
            // marks are Img_GodSkill_03_New, _Close and _Info. The marks and then the icon itself
            // start hidden.
            for (int i = 1; i <= 5; i++)
            {
                GameObject icon = Obj<Image>("Img_GodSkill_0" + i, ctrl.Go_GodSikll.transform).gameObject;
                foreach (string part in new[] { "_New", "_Close", "_Info" }) Obj<Image>(icon.name + part, icon.transform).gameObject.SetActive(false);
                icon.SetActive(false);
            }
            // The 3 given to Children matches the three slots the picker fills.
            GameObject slots = Obj("GodSikllKong", ctrlGo.transform, Tag.Tag_GodSikllKong);
            Children(slots, 3, typeof(Image));
            // Fill runs after Go_GodSikllUI and Go_GodSikll are set by hand. Btn_Edit and
            // Go_NewGodSillGuide are only read after this call.
            Fill(ctrl);
            Children(ctrl.Btn_Edit.gameObject, 3, typeof(Image));
            ctrl.Btn_Edit.gameObject.SetActive(false);
            ctrl.Go_NewGodSillGuide.SetActive(false);

            // Each tip panel takes its buttons and texts as children, and then the panel and the
            // strength effect start hidden.
            Ctrl_TipsItem tips = Obj<Ctrl_TipsItem>("TipsItem");
            Under(tips.Go_StrengthTips, tips.Btn_Video, tips.Btn_Free, tips.Btn_Close, tips.Tex_receiveNum, tips.Tex_receiveContent, tips.Tex_consumeNum);
            Under(tips.Go_CommonTips, tips.Tex_TipsContent, tips.Img_Tips);
            Under(tips.Go_UnlockGrassTips, tips.Btn_Unlock, tips.Btn_CloseUnlock, tips.Img_UnlockWhiteBlack, tips.Img_Grass, tips.Tex_Grass, tips.Tex_VitalityNum, tips.Img_Ads);
            foreach (GameObject go in new[] { tips.Go_StrengthTips, tips.Go_CommonTips, tips.Efc_GetStrength, tips.Go_UnlockGrassTips }) go.SetActive(false);

            // The reward tip holds its icon, count, herb-year text and Tisheng text, and starts
            // hidden.
            View_TipsReward reward = Obj<View_TipsReward>("TipsReward");
            Under(reward.Go_TipsReward, reward.Img_RewarIcon, reward.Tex_RewardNum, reward.Tex_Gassyear, reward.Text_Tisheng);
            reward.Go_TipsReward.SetActive(false);
        }

        /// <summary>
        /// The god-skill picker (inactive until Btn_Edit): its panel (children 8 and 9 are the guide
        /// pictures), the five skill icons (label, revoke button), the three slots (label named after
        /// the slot number) and the icons' home holes.
        /// </summary>
        private static GameObject GodSikllPicker()
        {
            GameObject go = Obj("GodSikllUI");
            View_ChioceGodSikll picker = go.AddComponent<View_ChioceGodSikll>();
            picker.Go_GodSikll_Canvas = go;
            GameObject panel = Obj<Image>("Img_GodSikllPanel", go.transform).gameObject;
            // There are ten Image children, indices 0 to 9, so GetChild(8) and GetChild(9) below
            // are the last two.
            Children(panel, 10, typeof(Image));
            panel.transform.GetChild(8).gameObject.SetActive(false);
            panel.transform.GetChild(9).gameObject.SetActive(false);

            picker.Go_GodSikll = Obj("Go_GodSikll", go.transform);
            GameObject home = Obj("GodSikllHome", go.transform, Tag.Tag_GodSikllKong_Chioce_Or);
            for (int i = 1; i <= 5; i++)
            {
                GameObject icon = Obj<Image>("Img_GodSkill_0" + i, picker.Go_GodSikll.transform).gameObject;
                icon.AddComponent<CanvasGroup>();
                icon.AddComponent<Test_ChoiceGodSkill>();
                // The icons are placed along one row at x = 100, 200, 300, 400, 500.
                icon.transform.position = new Vector3(100 * i, 0, 0);
                Obj<Text>("Tex_GodSkill_0" + i, icon.transform).text = "神通" + i;
                Obj<Image>("Img_Revoke_0" + i, icon.transform).gameObject.SetActive(false);
                // Each home hole has its icon's name and starting position; for i = 2, that is
                // "Img_GodSkill_02" at (200, 0, 0), the spot the icon belongs in.
                Obj<Image>(icon.name, home.transform).transform.position = icon.transform.position;
            }
            picker.Go_Kong = Obj("GodSikllKong_Chioce", go.transform, Tag.Tag_GodSikllKong_Chioce);
            for (int i = 1; i <= 3; i++)
            {
                GameObject slot = Obj<Image>("Img_GoalPosition", picker.Go_Kong.transform).gameObject;
                // The three slots sit in a row above the icons, at (100, 300), (200, 300) and
                // (300, 300); each one's label is named "1", "2" or "3".
                slot.transform.position = new Vector3(100 * i, 300, 0);
                Obj<Text>(i.ToString(), slot.transform);
            }
            Fill(picker);
            picker.Btn_EditSikll.gameObject.SetActive(false);
            picker.Btn_Confirm.gameObject.SetActive(false);
            // Buttons are hidden first and then the whole picker root, so it stays out of sight
            // until it is opened.
            go.SetActive(false);
            return go;
        }

        /// <summary>Puts the parts under a panel.</summary>
        private static void Under(GameObject panel, params Component[] parts)
        {
            // SetParent without a second argument keeps each part's world position, so moving a
            // part under a panel does not move it on screen.
            foreach (Component c in parts) c.transform.SetParent(panel.transform);
        }
    }
}
