/*
 * The story map and story scenes: the map's stage, panel and battle entry, the story
 * dialogs and their guide buttons, the stamina and herb-unlock tips, the god-skill slots, the story
 * scenes and the dialog test scene, each through the player's start and typed input.
 */
using System;
using System.IO;
using Global;
using Model;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Each test builds its own game through TestHost, whose Start empties the data folder and
    /// resets static state by default, so no test sees another's save or flags.
    /// </summary>
    public class PlotTests
    {
        /// <summary>
        /// Reads the UI text of a named object. A name the player can't find makes the GetComponent
        /// call throw a NullReferenceException, so a missing label fails the test instead of
        /// reading as empty.
        /// </summary>
        private static string Text(string name) { return TestHost.Find(name).GetComponent<Text>().text; }
        /// <summary>
        /// Refusal and failure messages are read from the shared tips item's content.
        /// </summary>
        private static string Tip() { return Control.Ctrl_TipsItem.Instance.Tex_TipsContent.text; }
        private static bool Shown(string name) { return TestHost.Find(name) != null; }
        /// <summary>
        /// Fetched on every use rather than stored, because TestHost.Fresh clears the game's static
        /// instance fields on each restart and a stored proxy would be the old one.
        /// </summary>
        private static PlayerExtanlDataProxy Player { get { return PlayerExtanlDataProxy.GetInstance(); } }

        /// <summary>A later start at the story map on a stage, after the intro dialog, with the given changes saved.</summary>
        private static void AtMap(ChapterScenes chapter, LeveScenes leve, Action change = null)
        {
            // The first start empties the data folder and brings up the data objects, so the flags
            // and proxies below can be set and saved.
            TestHost.Start("0_LoadingScense");
            // These flags steer the next start: skip the opening video, open the story map at the
            // given chapter and stage, and save both dialog flags false so the intro dialog
            // doesn't play.
            GlobalParaMgr.Is_StartCG = false;
            GlobalParaMgr.NextScenesName = ScenesEnum.PlotScenes;
            GlobalParaMgr.NextChapterScenes = chapter;
            GlobalParaMgr.NextLeveScenes = leve;
            GlobalParaMgr.Is_PoltLeveDialog = false;
            GlobalParaMgr.Is_PoltSecnesDialog = false;
            // The change runs before the save, so whatever it sets is what the later start loads.
            change?.Invoke();
            SaveAndLoading.GetInstance().SaveGameProcess();
            // Static state is reset but the files are kept, so the second start acts like a new
            // process reading an existing save.
            TestHost.Fresh(keepSave: true);
            TestHost.Start("0_LoadingScense", fresh: false);
            TestHost.Run("wait 0.5");
            Assert.Equal("2_PlotScene", EngineHost.ActiveScene);
        }

        /// <summary>Runs a command that loads a scene and gives the scene asked for (another helper's scene may not be built yet).</summary>
        private static string LoadBy(string command)
        {
            TestHost.Run(command);
            return EngineHost.ActiveScene;
        }

        private static void Tap(int times)
        {
            // Each tap is followed by 0.6 s so the dialog has stepped before the next tap; Tap(3)
            // takes 1.8 s.
            for (int i = 0; i < times; i++) { TestHost.Run("click UI_Background"); TestHost.Run("wait 0.6"); }
        }

        /// <summary>Opens the stamina tips by pressing battle with 10 stamina (1-1).</summary>
        private static void StaminaTips(Action change = null)
        {
            // Taking 40 from the starting stamina leaves the 10 the refusal tests assert, below
            // the 20 a battle spends (50 to 30 in the battle test).
            AtMap(ChapterScenes.Chapter1, LeveScenes.Leve1, () => { Player.DecreaseStrengthNum(40); change?.Invoke(); });
            TestHost.Run("click Btn_LeveAttack");
            TestHost.Run("click Btn_LeveBattle");
            Assert.True(Shown("Go_StrengthTips"));
        }

        /// <summary>Opens the herb-unlock tips of a stage's herb, with enough vitality to unlock it.</summary>
        private static void UnlockTips(LeveScenes leve)
        {
            // Clearing the 1-8 flag makes attack open the panel instead of the stage's dialog, as
            // in the default-skills test, and the large vitality keeps the unlock from being
            // refused for lack of it.
            AtMap(ChapterScenes.Chapter1, leve, () => { GlobalParaMgr.Is_Leve1_08 = false; Player.AddVitalityNum(1e9f); });
            TestHost.Run("click Btn_LeveAttack");
            TestHost.Run("click Btn_LeveBattle");
            Assert.True(Shown("Go_UnlockGrassTips"));
        }

        [Fact]
        public void MapShowsTheStageRunsItsOneTimeRewardAndSaves()
        {
            AtMap(ChapterScenes.Chapter1, LeveScenes.Leve6);

            Assert.Equal("第一章：来修仙啦！", Text("Tex_LeveTips"));
            // The one-time reward for 1-6 is checked as a lower bound of 1,000,000 vitality, not
            // an exact sum.
            Assert.True(Player.GetVitalityNum() >= 1000000);
            Assert.Equal("奖励灵气", Text("Tex_Gassyear"));
            Assert.False(GlobalParaMgr.Is_Leve1_06);
            // The cleared flag reaches the save file only after the wait, not at once.
            TestHost.Run("wait 1.5");
            Assert.Contains("<Is_Leve1_06>false</Is_Leve1_06>", File.ReadAllText(Path.Combine(TestHost.Dir, "GlobalParaData.xml")));
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void StageTwoOneRaisesEveryHerbsProduceByTenPercent()
        {
            float before = 0;
            // Read inside the change, before the save and restart, so it is the produce without
            // stage 2-1's bonus.
            AtMap(ChapterScenes.Chapter2, LeveScenes.Leve1, () => before = PlayerFamingDataProxy.GetInstance().DisplayLucidumProduce());

            // Ten percent over the earlier value to 3 decimal places: a produce of 10 before must
            // read 11 after.
            Assert.Equal(before * 1.1f, PlayerFamingDataProxy.GetInstance().DisplayLucidumProduce(), 3);
            Assert.Equal("全体仙草", Text("Tex_Gassyear"));
        }

        [Fact]
        public void AttackOpensTheStagePanelWithUnmetNeedsInRedAndCloseClosesIt()
        {
            AtMap(ChapterScenes.Chapter1, LeveScenes.Leve5);

            TestHost.Run("click Btn_LeveAttack");
            Assert.Equal("<1-5>:后山测试-1", Text("Tex_TipsContent"));
            Assert.Equal("645", Text("Tex_EnemyPowerNum"));
            Assert.Equal("凡人", Text("Tex_MeStateLeve"));
            Assert.Equal("进入条件：<练气期：五 层>", Text("Tex_Levellimit"));
            // The unmet level need is drawn in Color32 (171, 0, 0, 255), converted to a Color for
            // the comparison.
            Assert.Equal((Color)new Color32(171, 0, 0, 255), TestHost.Find("Tex_Levellimit").GetComponent<Text>().color);
            Assert.Equal("需要解锁：<南瓜果>", Text("Tex_UnlockGrass"));
            TestHost.Run("click Btn_LeveContentClose");
            Assert.False(Shown("Go_LeveContentBG"));
        }

        [Fact]
        public void OnAStoryStageTheDialogRunsBeforeThePanel()
        {
            AtMap(ChapterScenes.Chapter2, LeveScenes.Leve2);

            // On story stage 2-2, attack shows the dialog backdrop first, and the panel appears
            // only after three taps end the dialog.
            TestHost.Run("click Btn_LeveAttack");
            Assert.True(Shown("GoBackground"));
            Assert.False(Shown("Go_LeveContentBG"));
            Tap(3);
            Assert.True(Shown("Go_LeveContentBG"));
            Assert.False(Shown("GoBackground"));
        }

        [Fact]
        public void BattleGoesThroughTheStagesStorySceneToItsBattleSpendingTwentyStamina()
        {
            // Five levels meet 1-7's level need; the level-too-low test uses the same stage
            // without them.
            AtMap(ChapterScenes.Chapter1, LeveScenes.Leve7, () => { for (int i = 0; i < 5; i++) Player.AddLevel(); });

            TestHost.Run("click Btn_LeveAttack");
            // Battle first loads the stage's story scene and spends 20 stamina, from 50 to 30.
            LoadBy("click Btn_LeveBattle");
            Assert.Equal(30, Player.GetStrengthNum());
            // The story scene then moves on by itself, so after 0.3 s the 1-7 battle scene is
            // active.
            Assert.Equal("3_BattleScene1_7", LoadBy("wait 0.3"));
        }

        [Fact]
        public void BattleIsRefusedWhenStaminaIsShort()
        {
            StaminaTips();

            // A refused battle leaves the map loaded and the 10 stamina untouched.
            Assert.Equal("2_PlotScene", EngineHost.ActiveScene);
            Assert.Equal(10, Player.GetStrengthNum());
        }

        [Fact]
        public void BattleIsRefusedWhenTheLevelIsTooLow()
        {
            AtMap(ChapterScenes.Chapter1, LeveScenes.Leve7);

            TestHost.Run("click Btn_LeveAttack");
            TestHost.Run("click Btn_LeveBattle");
            Assert.Equal("2_PlotScene", EngineHost.ActiveScene);
            Assert.Equal("等级未达到，请前往修炼哦！", Tip());
            // The refusal spends none of the 50 stamina.
            Assert.Equal(50, Player.GetStrengthNum());
        }

        [Fact]
        public void BattleIsRefusedWhenTheNeededHerbIsNotOwned()
        {
            // With stamina to spare, 1-8 is refused because its herb isn't owned, and the herb
            // tips name the herb.
            UnlockTips(LeveScenes.Leve8);

            Assert.Equal("2_PlotScene", EngineHost.ActiveScene);
            Assert.Equal("<火龙花>", Text("Tex_Grass"));
            Assert.Equal(50, Player.GetStrengthNum());
        }

        [Fact]
        public void IntroDialogStepsOnTapsWithPortraitsAndVoices()
        {
            // Started straight at the map with no save, the intro dialog plays; AtMap avoids this
            // by saving its flags false.
            TestHost.Start("2_PlotScene");
            TestHost.Run("wait 0.3");
            Assert.Equal("Lingzhi", Text("Tex_PersonName"));
            Assert.True(Shown("Img_NPC_Right"));

            // One tap passes to the second speaker with portrait and voice; five more end the
            // dialog and bring up the guide backdrop.
            Tap(1);
            Assert.Equal("Zhujiao", Text("Tex_PersonName"));
            Assert.True(Shown("Img_Hero"));
            Assert.True(AudioRoleManager.instance.Zhujiao_17_Sound.gameObject.activeSelf);
            Tap(5);
            Assert.False(Shown("GoBackground"));
            Assert.True(Shown("Guide_BackBG"));
        }

        [Fact]
        public void GuideButtonAtTheDialogsEndSetsItsFlagsAndLoadsItsScene()
        {
            // The 1-8 flag keeps its first value here, so the map opens on that stage's dialog,
            // which shows the devour guide button after two taps.
            AtMap(ChapterScenes.Chapter1, LeveScenes.Leve8);

            Tap(2);
            Assert.True(Shown("Btn_Guide_Devour"));
            // The guide button loads its scene, sets its menu flag and clears the stage flag.
            Assert.Equal("6_Devour", LoadBy("click Btn_Guide_Devour"));
            Assert.True(GlobalParaMgr.Is_Btn_Devour);
            Assert.False(GlobalParaMgr.Is_Leve1_08);
        }

        [Fact]
        public void BufuButtonGoesOnToThePracticeGuide()
        {
            AtMap(ChapterScenes.Chapter1, LeveScenes.Leve2);

            Tap(1);
            TestHost.Run("wait 10");
            TestHost.Run("click Btn_Bufu");
            Tap(2);
            Assert.Equal("4_Practice", LoadBy("click Btn_Guide_Xiulian"));
            Assert.True(GlobalParaMgr.Is_Btn_Practice);
            Assert.False(GlobalParaMgr.Is_Leve1_02_1);
        }

        [Fact]
        public void StaminaIsBoughtWithVitality()
        {
            // The price is 300 times the vitality add amount read after the restart; an add amount
            // of 5 would cost 1500.
            StaminaTips(() => Player.AddVitalityNum(1e6f));
            float vitality = Player.GetVitalityNum(), price = Player.GetVitalityAddNum() * 300;

            // Buying adds 20 stamina, from 10 to 30, and takes exactly the price, to 1 decimal
            // place.
            TestHost.Run("click Btn_Free");
            Assert.Equal(30, Player.GetStrengthNum());
            Assert.Equal(vitality - price, Player.GetVitalityNum(), 1);
        }

        [Fact]
        public void BuyingStaminaIsRefusedWhenVitalityIsShort()
        {
            // With 0 vitality the purchase is refused and stamina stays at 10.
            StaminaTips(() => Player.DecreaseVitalityNum(Player.GetVitalityNum()));

            TestHost.Run("click Btn_Free");
            Assert.Equal("当前灵气不足，体力领取失败！", Tip());
            Assert.Equal(10, Player.GetStrengthNum());
        }

        [Fact]
        public void AWatchedVideoRefillsStamina()
        {
            StaminaTips();

            // The wait lets the video finish; the refill brings stamina from 10 to 50 and counts
            // one daily claim.
            TestHost.Run("click Btn_Video");
            TestHost.Run("wait 1");
            Assert.Equal(50, Player.GetStrengthNum());
            Assert.Equal(1, GlobalParaMgr.In_StrengthReceiveNum);
        }

        [Fact]
        public void VideoRefillIsRefusedAfterFiveADay()
        {
            // With 5 claims already made, the panel shows the used-up text before any press.
            StaminaTips(() => GlobalParaMgr.In_StrengthReceiveNum = 5);
            Assert.Equal("当前体力领取次数以用完", Text("Tex_receiveContent"));

            TestHost.Run("click Btn_Video");
            TestHost.Run("wait 1");
            Assert.Equal("开启，每10分钟自动恢复10点体力。", Tip());
            Assert.Equal(10, Player.GetStrengthNum());
        }

        [Fact]
        public void AnUnwatchedVideoGivesNoStamina()
        {
            StaminaTips();
            // Set after StaminaTips, because TestHost.Fresh, run by each start inside it, puts
            // WatchToEnd back to true.
            ByteDance.Union.RewardVideoPlayer.WatchToEnd = false;

            TestHost.Run("click Btn_Video");
            TestHost.Run("wait 1");
            Assert.Equal("广告领取失败，请稍后再试试！", Tip());
            Assert.Equal(10, Player.GetStrengthNum());
        }

        [Fact]
        public void AHerbIsUnlockedDirectlyAndTheFarmOpens()
        {
            UnlockTips(LeveScenes.Leve8);

            // Stage 1-8's herb unlocks without a video and loads the farm at once.
            Assert.Equal("1_FarmingScene", LoadBy("click Btn_Unlock"));
            TestHost.Run("wait 1");
            Assert.True(GlobalParaMgr.Is_PitayaEnable);
            Assert.True(PlayerFamingDataProxy.GetInstance().DisplayPitayaYear() > 0);
        }

        [Fact]
        public void DurianIsUnlockedAfterAWatchedVideo()
        {
            UnlockTips(LeveScenes.Leve6);

            // Stage 1-6's herb goes through a video first, so the farm is loaded only after the
            // wait.
            TestHost.Run("click Btn_Unlock");
            Assert.Equal("1_FarmingScene", LoadBy("wait 1.5"));
            Assert.True(GlobalParaMgr.Is_DurianEnable);
        }

        [Fact]
        public void AnUnwatchedUnlockVideoShowsTheFailureTip()
        {
            UnlockTips(LeveScenes.Leve6);
            ByteDance.Union.RewardVideoPlayer.WatchToEnd = false;

            TestHost.Run("click Btn_Unlock");
            TestHost.Run("wait 1");
            Assert.Equal("广告领取失败，请稍后再试试！", Tip());
            Assert.False(GlobalParaMgr.Is_DurianEnableToLevel);
            Assert.Equal("2_PlotScene", EngineHost.ActiveScene);
        }

        [Fact]
        public void ASkillDraggedOntoAFreeSlotIsStoredShownAndRevoked()
        {
            AtMap(ChapterScenes.Chapter3, LeveScenes.Leve2);
            TestHost.Run("click Btn_LeveAttack");
            TestHost.Run("click Btn_Edit");
            Assert.True(Shown("GodSikllUI"));

            TestHost.Run("drag Img_GodSkill_04 Img_GoalPosition");
            // A slot is stored in the shared list as two entries, the slot number and then the
            // skill object's name.
            Assert.Equal(new object[] { "1", "Img_GodSkill_04" }, GlobalParaMgr.Arry_GodSikll.ToArray());
            TestHost.Run("wait 0.3");
            TestHost.Run("click Btn_EditSikll");
            TestHost.Run("wait 0.1");
            // Revoking in edit mode removes both entries.
            TestHost.Run("click Img_Revoke_04");
            Assert.Empty(GlobalParaMgr.Arry_GodSikll);

            TestHost.Run("drag Img_GodSkill_04 Img_GoalPosition");
            // After a new drag and a close, slot 1's label shows the skill's name.
            TestHost.Run("click Btn_Close");
            Assert.Equal("女装大佬术", Text("Tex_Cao_1"));
            TestHost.Run("click Img_GodSkill_04");
            Assert.True(Shown("Img_GodSkill_04_Info"));
        }

        [Fact]
        public void ADragPastThreeSkillsOrOffASlotSnapsBack()
        {
            // Two skills are saved beforehand, so the list holds 4 entries.
            AtMap(ChapterScenes.Chapter3, LeveScenes.Leve2, () => GlobalParaMgr.Arry_GodSikll.AddRange(new[] { "2", "Img_GodSkill_02", "3", "Img_GodSkill_03" }));
            TestHost.Run("click Btn_LeveAttack");
            TestHost.Run("click Btn_Edit");
            Vector3 home = TestHost.Find("Img_GodSkill_04").transform.position;

            // Dropped on the panel rather than the goal, the skill isn't stored and returns to its
            // start.
            TestHost.Run("drag Img_GodSkill_04 Img_GodSikllPanel");
            Assert.Equal(4, GlobalParaMgr.Arry_GodSikll.Count);
            Assert.Equal(home, TestHost.Find("Img_GodSkill_04").transform.position);

            // A third pair makes 6 entries, so the next drag onto the goal is refused and snaps
            // back.
            GlobalParaMgr.Arry_GodSikll.AddRange(new[] { "1", "Img_GodSkill_01" });
            TestHost.Run("drag Img_GodSkill_04 Img_GoalPosition");
            Assert.Equal(6, GlobalParaMgr.Arry_GodSikll.Count);
            Assert.Equal(home, TestHost.Find("Img_GodSkill_04").transform.position);
        }

        [Fact]
        public void DefaultSkillsFollowStoryProgress()
        {
            AtMap(ChapterScenes.Chapter1, LeveScenes.Leve8, () => GlobalParaMgr.Is_Leve1_08 = false);

            TestHost.Run("click Btn_LeveAttack");
            // Attack on 1-8 with its flag cleared fills three default slots, each stored as a slot
            // number then a name.
            Assert.Equal(new object[] { "1", "Img_GodSkill_01", "2", "Img_GodSkill_02", "3", "Img_GodSkill_03" }, GlobalParaMgr.Arry_GodSikll.ToArray());
            Assert.Equal("毒尊", Text("Tex_Cao_3"));
            Assert.True(Shown("Img_GodSkill_03"));
        }

        [Fact]
        public void AStorySceneSavesAndGoesOnByItself()
        {
            TestHost.Start("3_PlotLeve_2_2");
            Assert.Equal("3_PlotLeve_2_2", EngineHost.ActiveScene);

            // After 0.3 s the story scene hands on to the map by itself and writes the save on the
            // way.
            TestHost.Run("wait 0.3");
            Assert.Equal("2_PlotScene", EngineHost.ActiveScene);
            Assert.Contains("<Is_StartCG>false</Is_StartCG>", File.ReadAllText(Path.Combine(TestHost.Dir, "GlobalParaData.xml")));
        }

        [Fact]
        public void AStorySceneLevelButtonLoadsItsScene()
        {
            TestHost.Start("3_PlotLeve_1_7_1");

            // The level button loads the map and sets the next scene to the plot scenes.
            TestHost.Run("click Btn_ToLevel");
            Assert.Equal("2_PlotScene", EngineHost.ActiveScene);
            Assert.Equal(ScenesEnum.PlotScenes, GlobalParaMgr.NextScenesName);
        }

        [Fact]
        public void DialogTestSceneStepsItsSectionAndLogsItsEnd()
        {
            TestHost.Start("100_TestDialogsScenes");
            Assert.Equal("Zhujiao 1-1", Text("Tex_DialogContent"));

            // The section's end is written to standard error, so Console.Error is swapped for a
            // StringWriter and put back in finally even if the click throws.
            TextWriter err = Console.Error;
            StringWriter log = new StringWriter();
            Console.SetError(log);
            try { TestHost.Run("click Btn_NextDialog"); }
            finally { Console.SetError(err); }
            Assert.Contains("对话结束", log.ToString());
        }
    }
}
