/*
 * The farm screen: watering, unlocks, decade bonus, max watering and its video unlock,
 * income and autosave, the first-visit tutorial, the quest panel, the bag's time and video
 * rewards, the plant bubbles and the celebration, each through the player's start and typed input;
 * then the refusal paths (not enough vitality, daily caps, unwatched videos).
 */
using System;
using System.IO;
using Global;
using Model;
using UnityEngine;
using UnityEngine.UI;
using View;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Every test reaches the farm through AtFarm. Results are read from the proxies, the
    /// View_Farming instance and named labels, and timed effects are checked by waiting or by
    /// stepping frames.
    /// </summary>
    public class FarmingTests
    {
        /// <summary>
        /// Reads the static instance on each access, so it refers to the farm view that is loaded
        /// now.
        /// </summary>
        private static View_Farming Farm { get { return View_Farming._Instance; } }
        private static PlayerExtanlDataProxy Player { get { return PlayerExtanlDataProxy.GetInstance(); } }
        private static PlayerFamingDataProxy Herbs { get { return PlayerFamingDataProxy.GetInstance(); } }
        private static string Text(string name) { return TestHost.Find(name).GetComponent<Text>().text; }
        /// <summary>
        /// True when Find returns an object, so anything Find does not return counts as hidden.
        /// </summary>
        private static bool Shown(string name) { return TestHost.Find(name) != null; }
        /// <summary>
        /// Year, month and day joined without zero padding. Tests use this to seed and compare the
        /// stored unlock and stamina days.
        /// </summary>
        private static string Today { get { DateTime d = DateTime.Now; return d.Year.ToString() + d.Month + d.Day; } }

        /// <summary>The farm reached from the player's start (tutorial off unless asked), with the given flags set first.</summary>
        private static void AtFarm(Action change = null, bool dialog = false)
        {
            // Fresh runs first so that the flags set after it, including those from change,
            // survive into the loading scene. Because change runs last, it can override the
            // defaults set here.
            TestHost.Fresh();
            GlobalParaMgr.Is_StartCG = false;
            // With the opening cutscene off and the next scene set to the farm, the loading scene
            // goes on to 1_FarmingScene, which the assertion confirms.
            GlobalParaMgr.NextScenesName = ScenesEnum.FarmingScenes;
            GlobalParaMgr.Is_FarmingDialog = dialog;
            change?.Invoke();
            TestHost.Start("0_LoadingScense", false);
            TestHost.Run("wait 0.5");
            Assert.Equal("1_FarmingScene", EngineHost.ActiveScene);
        }

        private static void Tap(int times)
        {
            // Each background tap is followed by 0.6 seconds so the next dialog line is in place.
            for (int i = 0; i < times; i++) { TestHost.Run("click UI_Background"); TestHost.Run("wait 0.6"); }
        }

        [Fact]
        public void WateringOnceSpendsTheCostAndRaisesTheHerb()
        {
            AtFarm();
            Assert.Equal("5.70", Farm.Tex_LucidumConsume.text);

            TestHost.Run("click But_Lucidum");

            // The starting 80 less the 5.70 watering cost leaves 74.30.
            Assert.Equal(74.3f, Player.GetVitalityNum(), 3);
            Assert.Equal("74.30", Text("Txt_VitalityNum"));
            Assert.Equal(2, Herbs.DisplayLucidumYear());
            Assert.Equal("2", Farm.Tex_LucidumYear.text);
            // Produce now equals the year, 2, and the next watering costs 6.99.
            Assert.Equal("2.00", Farm.Tex_LucidumProduce.text);
            Assert.Equal("6.99", Farm.Tex_LucidumConsume.text);
            Assert.Equal("幼草·", Farm.Tex_LucidumTitleYear.text);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void AHerbCostingMoreThanTheVitalityIsGreyAndIgnoresClicks()
        {
            AtFarm();
            // At 80 vitality litchi is greyed out and disabled, so the click leaves vitality, its
            // year and its enable flag unchanged.
            Assert.True(Farm.Go_LitchiWhiteBlack.activeSelf);
            Assert.False(Farm.But_Litchi.interactable);

            TestHost.Run("click But_Litchi");

            Assert.Equal(80f, Player.GetVitalityNum());
            Assert.Equal(0, Herbs.DisplayLitchiYear());
            Assert.False(GlobalParaMgr.Is_LitchiEnable);
        }

        [Fact]
        public void FirstWateringUnlocksGinsengAndShowsItsTipOnce()
        {
            AtFarm();
            Assert.Equal("未解锁", Text("Txt_GinsengUnlock"));

            TestHost.Run("click But_Ginseng");

            Assert.False(Farm.Go_GinsengBlack_BG.activeSelf);
            Assert.False(Farm.Txt_GinsengUnlock.enabled);
            Assert.Equal("恭喜,解锁：新仙草 <人参>", Text("Tex_Gassyear"));
            // Unlocking ginseng takes 60 of the starting 80 and sets its produce to 13.
            Assert.Equal(20f, Player.GetVitalityNum());
            Assert.Equal(13f, Herbs.DisplayGinsengProduce());
            TestHost.Run("wait 3");
            Assert.False(Shown("Go_TipsReward"));

            // Calling the unlock again directly does not bring the tip back.
            Farm.Enable_Ginseng_Item();
            TestHost.Run("wait 0.1");
            Assert.False(Shown("Go_TipsReward"));
        }

        [Fact]
        public void ReachingTenYearsShowsTheRewardAndRaisesProduceByItsPercent()
        {
            AtFarm();
            Player.AddVitalityNum(1000);
            // Eight waterings take lucidum from year 1 to year 9, just short of the ten-year
            // reward.
            for (int i = 0; i < 8; i++) TestHost.Run("click But_Lucidum");
            Assert.False(Shown("Go_TipsReward"));

            TestHost.Run("click But_Lucidum");

            Assert.Equal("一十年·灵芝", Text("Tex_Gassyear"));
            Assert.Equal("+2%", Text("Tex_RewardNum"));
            // The ninth watering reaches year 10, and produce 10 raised by 2% gives 10.2.
            Assert.Equal(10.2f, Herbs.DisplayLucidumProduce(), 3);
            Assert.Equal("一十年·", Farm.Tex_LucidumTitleYear.text);
        }

        [Fact]
        public void MaxWateringAppliesEveryAffordableWateringAcrossTens()
        {
            AtFarm(() => GlobalParaMgr.Is_UnlockMax = true);
            TestHost.Run("click But_Max");
            TestHost.Run("wait 0.1");
            Assert.Equal("最大", Text("Text_Max"));
            // The label holds how many waterings Max will apply at the current vitality.
            int count = int.Parse(Farm.Tex_LucidumNum.text);
            // Taking 0.01 off makes the bound strictly lower than the balance, so the batch must
            // spend something.
            float total = Player.GetVitalityNum() - 0.01f;

            TestHost.Run("click But_Lucidum");

            Assert.Equal(1 + count, Herbs.DisplayLucidumYear());
            Assert.InRange(Player.GetVitalityNum(), 0f, total);
            // The title is still the young-herb one, which shows the batch stayed below year 10.
            Assert.Equal("幼草·", Herbs.DisplayLucidumTitleYear());
            // With 1000 more, the second batch crosses year 10 into the twenties, and the reward
            // tip appears.
            Player.AddVitalityNum(1000);
            TestHost.Run("wait 0.1");
            int more = int.Parse(Farm.Tex_LucidumNum.text);
            TestHost.Run("click But_Lucidum");
            Assert.Equal(1 + count + more, Herbs.DisplayLucidumYear());
            Assert.Equal("二十年·", Herbs.DisplayLucidumTitleYear());
            Assert.True(Shown("Go_TipsReward"));
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void MaxWateringFromATenThatStopsShortOfTheNextGivesNoBonus()
        {
            AtFarm(() => GlobalParaMgr.Is_UnlockMax = true);
            // Setting the year directly leaves produce at its starting 1. That is why produce
            // below equals 1 plus count.
            Herbs.LucidumYear = 10;
            Player.AddVitalityNum(20);
            TestHost.Run("click But_Max");
            TestHost.Run("wait 0.1");
            int count = int.Parse(Farm.Tex_LucidumNum.text);
            // With 20 vitality added the batch is 2 to 9 waterings, which ends between years 12
            // and 19, before year 20.
            Assert.InRange(count, 2, 9);

            TestHost.Run("click But_Lucidum");

            Assert.Equal(10 + count, Herbs.DisplayLucidumYear());
            Assert.False(Shown("Go_TipsReward"));
            Assert.Equal(1 + count, Herbs.DisplayLucidumProduce(), 3);
        }

        [Fact]
        public void BackToSingleWateringTheGreyStateFollowsTheVitalityAgain()
        {
            AtFarm(() => GlobalParaMgr.Is_UnlockMax = true);
            TestHost.Run("click But_Max");
            TestHost.Run("wait 0.1");
            TestHost.Run("click But_Lucidum");
            TestHost.Run("wait 0.1");
            // Max spent the vitality down, so the button is disabled.
            Assert.False(Farm.But_Lucidum.interactable);
            // Switching back to x1 makes the disabled state follow vitality again, and the 1000
            // added below then enables the button.
            TestHost.Run("click But_Max");
            Assert.Equal("x1", Text("Text_Max"));
            int year = Herbs.DisplayLucidumYear();

            Player.AddVitalityNum(1000);
            TestHost.Run("wait 0.1");
            TestHost.Run("click But_Lucidum");

            Assert.Equal(year + 1, Herbs.DisplayLucidumYear());
        }

        [Fact]
        public void AThousandYearTitleKeepsTheWholeNumber()
        {
            AtFarm();
            // From year 999 one watering reaches 1000, which the title must show as a whole
            // thousand.
            Herbs.LucidumYear = 999;

            TestHost.Run("click But_Lucidum");

            Assert.Equal("一千年·", Herbs.DisplayLucidumTitleYear());
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void AWatchedVideoUnlocksMaxWateringForTheDay()
        {
            AtFarm();
            TestHost.Run("click But_Max");
            // Without the unlock, tapping Max shows the daily-unlock tip instead of switching
            // mode.
            Assert.Equal("每日可解锁一次，得到最大灌溉", Text("Txt_written"));

            TestHost.Run("click Btn_VideoMax");
            TestHost.Run("wait 0.7");

            Assert.True(GlobalParaMgr.Is_UnlockMax);
            // The unlock day is stored in Today's form, and the flag is written to
            // GlobalParaData.xml in the test directory.
            Assert.Equal(Today, GlobalParaMgr.St_UnlockMaxLastTime);
            Assert.Contains("<Is_UnlockMax>true", File.ReadAllText(Path.Combine(TestHost.Dir, "GlobalParaData.xml")));
            Assert.Equal("最大", Text("Text_Max"));
            Assert.False(Shown("GoTipsBG"));
            Assert.False(Shown("Btn_UnlockMax"));
        }

        [Fact]
        public void AnUnwatchedVideoClosesTheTipAndUnlocksNothing()
        {
            AtFarm();
            // The reward video player is told not to report the video as watched to the end.
            ByteDance.Union.RewardVideoPlayer.WatchToEnd = false;
            TestHost.Run("click Btn_UnlockMax");

            TestHost.Run("click Btn_VideoMax");
            TestHost.Run("wait 0.7");

            Assert.False(GlobalParaMgr.Is_UnlockMax);
            Assert.False(Shown("GoTipsBG"));
            Assert.Equal("x1", Text("Text_Max"));
        }

        [Fact]
        public void MaxWateringIsLockedAgainTheNextDay()
        {
            // The stored unlock day differs from Today, so loading clears the unlock and shows the
            // unlock button again.
            AtFarm(() => { GlobalParaMgr.Is_UnlockMax = true; GlobalParaMgr.St_UnlockMaxLastTime = "200011"; });

            Assert.False(GlobalParaMgr.Is_UnlockMax);
            Assert.True(Shown("Btn_UnlockMax"));
            TestHost.Run("click But_Max");
            Assert.Equal("x1", Text("Text_Max"));
            Assert.True(Shown("GoTipsBG"));
        }

        [Fact]
        public void IncomeAddsTheHerbsProduceEachTickMovesTheSlidersAndAutosaves()
        {
            AtFarm();
            // Ginseng is unlocked first so that income comes from two herbs.
            TestHost.Run("click But_Ginseng");
            float vitality = Player.GetVitalityNum();
            int frame = Time.frameCount;
            float slider = TestHost.Find("Sli_GinsengProgress").GetComponent<Slider>().value;

            TestHost.Run("wait 61");

            // Income is counted once per 130-frame boundary crossed. For example, from frame 250
            // to frame 520 that is 520/130 - 250/130 = 4 - 1 = 3 ticks.
            int ticks = Time.frameCount / 130 - frame / 130;
            // Each tick adds lucidum's 1 plus ginseng's 13, which is 14.
            Assert.Equal(vitality + 14f * ticks, Player.GetVitalityNum(), 1);
            Assert.NotEqual(slider, TestHost.Find("Sli_GinsengProgress").GetComponent<Slider>().value);
            // During the 61 seconds the save in FamingData.xml picked up ginseng's year of 1.
            Assert.Contains("<GinsengYear>1</GinsengYear>", File.ReadAllText(Path.Combine(TestHost.Dir, "FamingData.xml")));
        }

        [Fact]
        public void TheFirstVisitTutorialRunsToItsEnd()
        {
            AtFarm(dialog: true);
            Assert.Equal("Zhujiao 1-1", Text("Tex_DialogContent"));
            Tap(1);
            Assert.Equal("Xiaoyao", Text("Tex_PersonName"));
            Assert.Equal("UI/Common/00_Xiaoyao_yihuo", DialogUIMgr._Instance.Img_NPC_Right.overrideSprite.name);
            Tap(5);
            Assert.Equal("Xitong 7-1", Text("Tex_DialogContent"));
            // This step moves on with four clicks on Btn_FWC instead of background taps.
            for (int i = 0; i < 4; i++) TestHost.Run("click Btn_FWC");
            Assert.Equal("Zhujiao 8-1", Text("Tex_DialogContent"));
            Tap(4);
            TestHost.Run("click Btn_Guide");
            TestHost.Run("wait 3.1");
            // When the guide ends, the tip offers 1000 vitality.
            Assert.Equal("获得元气 X 1000", Text("Txt_TipsIcon_1"));
            TestHost.Run("click Btn_Tips");
            TestHost.Run("wait 0.6");
            Assert.Equal("Zhujiao 12-1", Text("Tex_DialogContent"));
            Tap(3);
            Assert.False(Shown("UI_Background"));

            TestHost.Run("click But_Ginseng");
            TestHost.Run("click But_Litchi");
            TestHost.Run("wait 0.3");
            Assert.Equal("Lingzhi 14-1", Text("Tex_DialogContent"));
            Tap(1);
            TestHost.Run("click Btn_Guide_Task");
            TestHost.Run("click Btn_Guide_Reward");
            TestHost.Run("wait 0.3");
            Assert.Equal("Lingzhi 15-1", Text("Tex_DialogContent"));
            Tap(1);

            Assert.False(Shown("UI_Background"));
            // The quest reward takes stones from 1000 to 1100 and moves the quest state to Task2.
            Assert.Equal(1100, Player.GetMoneyNum());
            Assert.Equal(TaskStateStep.Task2, GlobalParaMgr.TaskState);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void TheQuestPanelShowsProgressPaysEachTasksRewardOnceAndGoesToUnfinishedTasks()
        {
            AtFarm();
            TestHost.Run("click Btn_DisplayTask");
            Assert.Equal("解锁3枚仙草", Text("Tex_TaskContent"));
            // One of the three herbs is unlocked, so the bar shows a third.
            Assert.Equal(1f / 3f, View_TargetAndBtn.Instance.Sli_TaskBig.value, 3);
            Assert.Equal("前往", Text("Tet_TaskBtnInfo"));
            TestHost.Run("click Btn_Task");
            // Going to an unfinished task closes the quest panel.
            Assert.False(Shown("Go_Task_Item"));

            // The 700 added to the starting 80 covers unlocking ginseng and litchi, which
            // completes the first task.
            Player.AddVitalityNum(700);
            TestHost.Run("click But_Ginseng");
            TestHost.Run("click But_Litchi");
            TestHost.Run("click Btn_DisplayTask");
            TestHost.Run("wait 0.2");
            Assert.Equal("领取奖励", Text("Tet_TaskBtnInfo"));
            TestHost.Run("click Btn_Task");
            TestHost.Run("wait 0.2");
            // The claim pays 100 and shows the next task's 300. A second press, with that task
            // still unfinished, goes to the story scene and pays nothing more.
            Assert.Equal(1100, Player.GetMoneyNum());
            Assert.Equal("x300", Text("Tex_TaskRewardNum"));
            TestHost.Run("click Btn_Task");
            Assert.Equal("2_PlotScene", EngineHost.ActiveScene);
            Assert.Equal(1100, Player.GetMoneyNum());
        }

        [Fact]
        public void TheLastQuestsPayTheirOwnShownRewards()
        {
            // Starts at Task9 with the three level-3 flags cleared.
            AtFarm(() => { GlobalParaMgr.TaskState = TaskStateStep.Task9; GlobalParaMgr.Is_Leve3_04 = GlobalParaMgr.Is_Leve3_05 = GlobalParaMgr.Is_Leve3_06 = false; });
            TestHost.Run("click Btn_DisplayTask");
            TestHost.Run("wait 0.2");
            Assert.Equal("x800", Text("Tex_TaskRewardNum"));
            while (Time.frameCount % 10 != 0) EngineHost.Step();
            TestHost.Run("click Btn_Task");
            TestHost.Run("click Btn_Task");
            // Two presses pay 800 only once: 1000 + 800 = 1800, and the state moves on to Task10.
            Assert.Equal(1800, Player.GetMoneyNum());
            Assert.Equal(TaskStateStep.Task10, GlobalParaMgr.TaskState);

            // Setting the other nine herbs to year 1 completes Task10, and its 1000 brings stones
            // to 2800.
            Herbs.GinsengYear = Herbs.LitchiYear = Herbs.PumpkinYear = Herbs.DurianYear = Herbs.PitayaYear = 1;
            Herbs.BromelYear = Herbs.MangoYear = Herbs.LongcaoYear = Herbs.FlowerYear = 1;
            TestHost.Run("click Btn_DisplayTask");
            TestHost.Run("wait 0.2");
            Assert.Equal("x1000", Text("Tex_TaskRewardNum"));
            TestHost.Run("click Btn_Task");
            Assert.Equal(2800, Player.GetMoneyNum());
        }

        [Fact]
        public void TheTimeRewardPaysAnHourOfIncomeThenCountsDown()
        {
            AtFarm(() => GlobalParaMgr.Is_TimeReward = true);
            TestHost.Run("click Btn_OpenRewardItem");
            // At lucidum's produce of 1, an hour's worth is 3600.
            Assert.Equal("3600.00", Text("Tex_FarmingRewardNum"));

            float vitality = Player.GetVitalityNum();
            int frame = Time.frameCount;

            TestHost.Run("click Btn_RewardReceive");
            TestHost.Run("wait 2");

            // The expected balance is 3600 plus one unit for each 130-frame tick that passed
            // during the wait.
            Assert.Equal(vitality + 3600 + Time.frameCount / 130 - frame / 130, Player.GetVitalityNum(), 1);
            Assert.True(GlobalParaMgr.Is_FarmingTimeCD);
            // Claiming starts a one-hour countdown. Reopening shows the countdown panel with the
            // same text instead of the claim panel.
            Assert.Equal("1:00:00", Text("Tex_FarmingCDTex"));
            TestHost.Run("click Btn_OpenRewardItem");
            TestHost.Run("wait 0.1");
            Assert.True(Shown("Go_RewardItem_CDui"));
            Assert.False(Shown("Go_RewardItem_Rewardui"));
            Assert.Equal(Text("Tex_FarmingCDTex"), Text("Tex_FarmingCDTexToItem"));
        }

        [Fact]
        public void RewardsClaimedJustBeforeLeavingTheFarmArePaid()
        {
            AtFarm(() => GlobalParaMgr.Is_TimeReward = true);
            float vitality = Player.GetVitalityNum();
            TestHost.Run("click Btn_OpenRewardItem");
            TestHost.Run("click Btn_RewardReceive");
            TestHost.Run("click Btn_OpenViodeReward");
            TestHost.Run("click Btn_GetReward");
            TestHost.Run("wait 0.6");

            TestHost.Run("click Btn_Plot");
            TestHost.Run("wait 2");

            Assert.Equal("2_PlotScene", EngineHost.ActiveScene);
            // At least 3600 and 1500 were added. Income during the waits can only raise the
            // balance further.
            Assert.True(Player.GetVitalityNum() >= vitality + 3600 + 1500);
        }

        [Fact]
        public void TheBagVideoPaysFiveTimesADayThenShowsTheCap()
        {
            AtFarm();
            TestHost.Run("click Btn_OpenViodeReward");
            Assert.Equal("1500.00", Text("Tex_RewardVitalityNum"));
            for (int i = 1; i <= 5; i++)
            {
                TestHost.Run("click Btn_GetReward");
                TestHost.Run("wait 2.5");
                // The counter label shows the number of claims used for the first four and is
                // empty after the fifth.
                Assert.Equal(i < 5 ? i.ToString() : "", Text("Tex_ViodeRewardNum"));
            }
            // The starting 80 plus five rewards of 1500, with any income on top.
            Assert.True(Player.GetVitalityNum() >= 80 + 5 * 1500);
            Assert.Equal("今日奖励次数已用完", Text("Tex_ViodeReward"));

            TestHost.Run("click Btn_GetReward");

            // A sixth claim is refused with the cap tip, and the count stays at 5.
            Assert.Equal("收益领取失败，次数用完啦！", Text("Tex_TipsContent"));
            Assert.Equal("今日奖励次数已用完", Text("Tex_ViodeReward"));
            Assert.Equal(5, GlobalParaMgr.In_FarmingViodeReward);
        }

        [Fact]
        public void ClosingTheBagBeforeTheVideoEndsDoesNotLetASecondClaimPassTheCap()
        {
            // Starting from 4 uses, the bag is closed and reopened before the first video ends and
            // claimed again, yet the count stops at 5.
            AtFarm(() => GlobalParaMgr.In_FarmingViodeReward = 4);
            TestHost.Run("click Btn_OpenViodeReward");
            TestHost.Run("click Btn_GetReward");
            TestHost.Run("click Btn_CloseViodeReward");
            TestHost.Run("click Btn_OpenViodeReward");
            TestHost.Run("click Btn_GetReward");
            TestHost.Run("wait 2.5");

            Assert.Equal(5, GlobalParaMgr.In_FarmingViodeReward);
        }

        [Fact]
        public void AnUnwatchedBagVideoShowsTheFailureAndPaysNothing()
        {
            AtFarm();
            ByteDance.Union.RewardVideoPlayer.WatchToEnd = false;
            TestHost.Run("click Btn_OpenViodeReward");

            TestHost.Run("click Btn_GetReward");
            TestHost.Run("wait 1");

            // Nothing is paid: the count stays 0 and vitality stays under 100 from the starting
            // 80.
            Assert.Equal("广告领取失败！", Text("Tex_TipsContent"));
            Assert.Equal(0, GlobalParaMgr.In_FarmingViodeReward);
            Assert.True(Player.GetVitalityNum() < 100);
        }

        [Fact]
        public void AfterThreeStaminaClaimsTenComeByThemselvesAboutFourHundredSecondsLater()
        {
            // Three claims are already recorded for today, and strength is then lowered by 20.
            AtFarm(() => { GlobalParaMgr.St_StrengthLastTime = Today; GlobalParaMgr.In_StrengthReceiveNum = 3; });
            Player.DecreaseStrengthNum(20);
            // Ten strength comes back between 395 and 425 seconds after the drop: 30 before that
            // window and 40 after it.
            TestHost.Run("wait 395");
            Assert.Equal(30, Player.GetStrengthNum());
            TestHost.Run("wait 30");
            Assert.Equal(40, Player.GetStrengthNum());
        }

        [Fact]
        public void PlantBubblesAndTheCelebrationShowOnlyForUnlockedHerbs()
        {
            AtFarm(() => GlobalParaMgr.Is_TipsDevour = true);
            TestHost.Run("wait 1");
            // Only lucidum is unlocked at the start, so it gets an effect and ginseng does not.
            Assert.True(Shown("Go_TipsDevour"));
            TestHost.Run("wait 1.5");
            Assert.True(Shown("Go_LucidumEffct"));
            Assert.False(Shown("Go_GinsengEffct"));

            bool lucidum = false;
            // Polls up to 60 times, 5 seconds apart, for a lucidum bubble, and checks each time
            // that the locked herbs show none.
            for (int i = 0; i < 60 && !lucidum; i++)
            {
                TestHost.Run("wait 5");
                lucidum = Shown("Go_LucidumDialog");
                Assert.False(Shown("Go_GinsengDialog") || Shown("Go_FlowerDialog"));
            }
            Assert.True(lucidum);
            Assert.Contains(Text("Txt_LucidumDialog"), new[] { "多浇水，多灌溉！", "吾辈楷模就是你！" });
        }
    }
}
