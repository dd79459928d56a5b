/*
 * The farm scene (1_FarmingScene): the top bar, menu bar and settings; the herb list with ten herb
 * items that Ctrl_KeepModeData reads by tag and child index (2 title, 4 year, 6 produce, 11 the
 * water button whose child 1 is the cost); the farm view with its tips, the growth sliders, the
 * plant bubbles and the celebration; the first-visit dialog (UI_Background beside
 * NPCDialogs_InFarming, the dialog box and GuideNewManger); the quest panel; the bag's time and
 * video rewards; and the offline-reward panel that OfflineTimeManager refreshes.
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
        private static readonly string[] FarmHerbs = { "Lucidum", "Ginseng", "Litchi", "Pumpkin", "Durian", "Pitaya", "Bromel", "Mango", "Longcao", "Flower" };

        private static void Register_Farming()
        {
            Register(Farming, "1_FarmingScene");
        }

        private static void Farming()
        {
            TopBar();
            MenuBar();
            Settings();

            View_Farming farm = Obj("View_Farming").AddComponent<View_Farming>();
            View_TipsReward tips = Obj("View_TipsReward").AddComponent<View_TipsReward>();
            Farming_Model model = Obj("Farming_Model").AddComponent<Farming_Model>();
            Ctrl_GassDiaslogItem bubbles = Obj("GassDiaslogItem").AddComponent<Ctrl_GassDiaslogItem>();
            Obj<Ctrl_Farming>("Ctrl_Farming");

            // The herb list: per herb its picture, labels, slider, covers, effect, water button and bubble.
            GameObject list = Obj("SR_Main");
            ScrollRect scroll = list.AddComponent<ScrollRect>();
            foreach (string h in FarmHerbs)
            {
                GameObject item = Obj(h + "Item", list.transform, (string)typeof(Tag).GetField("Tag_" + h + "Item").GetValue(null));
                Part(tips, "Go_Anim_" + h, item.transform);
                Part(farm, "Txt_" + h + "Unlock", item.transform).GetComponent<Text>().text = "未解锁";
                Part(farm, "Tex_" + h + "TitleYear", item.transform);
                Part(farm, "Txt_" + h + "NumberUnit", item.transform);
                Part(farm, "Tex_" + h + "Year", item.transform);
                Part(farm, "Txt_" + h + "NumberTxt", item.transform);
                Part(farm, "Tex_" + h + "Produce", item.transform);
                Part(model, "Sli_" + h + "Progress", item.transform);
                GameObject black = Part(farm, "Go_" + h + "Black_BG", item.transform);
                Set(tips, "Go_" + h + "_Black", black);
                Set(bubbles, h + "Dialog_Black", black);
                Part(farm, "Go_" + h + "WhiteBlack", item.transform);
                Part(farm, "Go_Ani_" + h, item.transform).SetActive(false);
                GameObject water = Part(farm, "But_" + h, item.transform);
                Part(farm, "Tex_" + h + "Num", water.transform);
                Part(farm, "Tex_" + h + "Consume", water.transform);
                GameObject bubble = Part(bubbles, "Go_" + h + "Dialog", item.transform);
                Obj<Text>("Txt_" + h + "Dialog", bubble.transform);
                bubble.SetActive(false);
                Part(tips, "Go_" + h + "Effct", item.transform).SetActive(false);
            }

            // The max button, the unlock-max button and the tip with its video button.
            Part(farm, "Text_Max", Part(farm, "But_Max", farm.transform).transform);
            Group(farm, "GoTipsBG", farm.transform, "Img_Icon", "Txt_TipsIcon_1", "Txt_written", "Txt_Tipstex", "Btn_VideoMax");
            // The unlock and decade tip, and the celebration of every unlocked herb.
            Group(tips, "Go_TipsReward", tips.transform, "Img_RewarIcon", "Tex_Gassyear", "Tex_RewardNum", "Text_Tisheng");
            Fill(tips);
            Hide(tips, "Go_TipsDevour", "Go_TipsEffct");
            Fill(model);
            Fill(bubbles);

            // The first-visit dialog: the background taps, the dialog box inside it, the guide arrows.
            GameObject dialog = Part(farm, "GoUI_Dialog", null);
            GameObject background = Obj<Image>("UI_Background", dialog.transform).gameObject;
            GameObject box = Obj("GoDialogBG", background.transform);
            Add<DialogUIMgr>(box);
            NPCDialogs_InFarming npc = Obj("NPCDialogs_InFarming", dialog.transform).AddComponent<NPCDialogs_InFarming>();
            npc.GoBackground = background;
            npc.GoDialogBG = box;
            npc.SRmianScorll = scroll;
            Part(npc, "Btn_Tips", farm.Img_Icon.transform);
            Group(npc, "goFWC", npc.transform, "Btn_FWC", "Txt_FWC");
            Group(npc, "goEfc_GuideEfc", npc.transform, "Btn_Guide");
            Group(npc, "goEfc_Guide_Task", npc.transform, "Btn_Guide_Task");
            Group(npc, "goEfc_Guide_Reward", npc.transform, "Btn_Guide_Reward");
            Fill(npc);
            Hide(npc, "goChaCha", "goEfc_GetViality", "go_Guide_Ginseng", "go_Guide_Litchi", "go_GIF1", "go_GIF2");
            Obj<GuideNewManger>("GuideNewManger", dialog.transform);
            dialog.SetActive(false);
            Fill(farm);
            Hide(farm, "Go_UnlockEffct");

            // The quest panel: the goal slider and its open button outside, the task inside.
            View_TargetAndBtn quest = Obj("View_TargetAndBtn").AddComponent<View_TargetAndBtn>();
            Group(quest, "Go_Task_Item", quest.transform, "Btn_TaskClose", "Sli_TaskBig", "Go_Task_Finish", "Img_TaskPhoto", "Tex_TaskContent", "Img_RewardIcon", "Tex_TaskRewardNum", "Btn_Task");
            Part(quest, "Tet_TaskBtnInfo", quest.Btn_Task.transform);
            Fill(quest);
            Hide(quest, "GO_AniRewardMoney");

            // The bag's time reward: its tab with the countdown, the guide, the panel (countdown or claim).
            Ctrl_TimeReward time = Obj("TimeReward").AddComponent<Ctrl_TimeReward>();
            Group(time, "Go_TimeReward", time.transform, "Btn_OpenRewardItem", "Tex_FarmingCDTex", "Ef_RewardTips");
            time.Tex_FarmingCDTex.gameObject.tag = Tag.Tag_Tex_CDFarming;
            Group(time, "Go_Guide_TimeReward", time.transform, "Img_Guid", "Btn_Guid");
            GameObject timeItem = Group(time, "Go_TimeRewardItem", time.transform, "Btn_CloseRewardItem", "Go_Guide_TimeRewardToItme");
            Group(time, "Go_RewardItem_CDui", timeItem.transform, "Tex_FarmingCDTexToItem");
            Group(time, "Go_RewardItem_Rewardui", timeItem.transform, "Tex_FarmingRewardNum", "Btn_RewardReceive");
            Hide(time, "Go_Guide_TimeRewardToItme");
            Fill(time);
            Hide(time, "Ef_RewardToItem");

            // The bag's video reward: its open button with the animated icon, the panel, the tip.
            Ctrl_ViodeReward video = Obj("ViodeReward").AddComponent<Ctrl_ViodeReward>();
            Part(video, "Go_Icon", Part(video, "Btn_OpenViodeReward", video.transform).transform).AddComponent<Animator>();
            Group(video, "Go_ViodeRewardUi", video.transform, "Tex_ViodeReward", "Tex_ViodeRewardNum", "Tex_RewardVitalityNum", "Btn_GetReward", "Btn_CloseViodeReward");
            Group(video, "Go_TipsItem", video.transform, "Img_Tips", "Tex_TipsContent");
            Fill(video);
            Hide(video, "Ef_RewardToItem");

            // The offline-reward panel.
            View_OfflineTime offline = Obj("OfflineTime").AddComponent<View_OfflineTime>();
            Group(offline, "Go_OfflineTime", offline.transform, "Txt_Hour", "Txt_Minute", "Txt_Second", "Txt_VitalityNum", "Btn_Confirm", "Btn_video", "Btn_Close");
            Fill(offline);
            Hide(offline, "Efc_RewardViality");
        }

        /// <summary>A hidden panel child set into the owner's field, holding the named fields' children.</summary>
        private static GameObject Group(Component owner, string field, Transform parent, params string[] inside)
        {
            GameObject go = Part(owner, field, parent);
            foreach (string f in inside) Part(owner, f, go.transform);
            go.SetActive(false);
            return go;
        }

        /// <summary>Hides the objects of the owner's GameObject fields.</summary>
        private static void Hide(Component owner, params string[] fields)
        {
            foreach (string f in fields) ((GameObject)owner.GetType().GetField(f).GetValue(owner)).SetActive(false);
        }
    }
}
