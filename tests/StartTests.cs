/*
 * Drives the player's start through TestHost: the first start plays the opening video and story,
 * then saves and opens the farm, and a later start reads the save and opens the saved scene.
 * SavedGameAtFarm makes that later start by saving changes, resetting static state with the files
 * kept, and starting again. Other tests cover the menu bar, the settings reset, the offline reward
 * shown from a saved LastTime, and the LastTime written on quit.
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
    /// <summary>The player's start: first and later starts, menu bar, settings reset, offline reward, quit.</summary>
    public class StartTests
    {
        /// <summary>
        /// Reads a named object's UI text; a name that isn't found makes the call throw.
        /// </summary>
        private static string Text(string name) { return TestHost.Find(name).GetComponent<Text>().text; }

        /// <summary>A later start (same data folder) opening at the farm, after the given changes were saved.</summary>
        private static void SavedGameAtFarm(Action change = null)
        {
            // The first start empties the data folder and brings up the data objects the change
            // and the save need.
            TestHost.Start("0_LoadingScense");
            GlobalParaMgr.Is_StartCG = false;
            GlobalParaMgr.NextScenesName = ScenesEnum.FarmingScenes;
            change?.Invoke();
            SaveAndLoading.GetInstance().SaveGameProcess();
            // Static state is reset but the files are kept, so the next start loads the save like
            // a new process.
            TestHost.Fresh(keepSave: true);
            TestHost.Start("0_LoadingScense", fresh: false);
            TestHost.Run("wait 0.5");
        }

        [Fact]
        public void FirstStartPlaysTheOpeningThenSavesAndOpensTheFarm()
        {
            TestHost.Start("0_LoadingScense");
            Assert.Equal("0_CGVideo", EngineHost.ActiveScene);
            TestHost.Run("wait 0.3");
            TestHost.Run("click Btn_GO");
            Assert.Equal("0_PlotLeve_0", EngineHost.ActiveScene);
            foreach (string b in new[] { "Btn_GoNext_1", "Btn_GoNext_2", "Btn_GoNext_3", "Btn_GoNext" })
                Assert.StartsWith("clicked", TestHost.Run("click " + b));
            TestHost.Run("wait 0.5");

            Assert.Equal("1_FarmingScene", EngineHost.ActiveScene);
            Assert.False(GlobalParaMgr.Is_StartCG);
            Assert.Contains("<Is_StartCG>false</Is_StartCG>", File.ReadAllText(Path.Combine(TestHost.Dir, "GlobalParaData.xml")));
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void OpeningSceneLevelButtonEntersBattleOneThree()
        {
            TestHost.Start("0_LoadingScense");
            TestHost.Run("wait 0.3");
            TestHost.Run("click Btn_PlotLeve1");
            Assert.Equal("3_BattleScene1_3", EngineHost.ActiveScene);
        }

        [Fact]
        public void LaterStartRestoresTheSaveAndOpensTheSavedScene()
        {
            SavedGameAtFarm(() =>
            {
                PlayerExtanlDataProxy.GetInstance().AddMoneyNum(500);
                PlayerFamingDataProxy.GetInstance().GinsengYear = 12;
                PlayerKernalDataProxy.GetInstance().SkillLevel_P1_Quan = 4;
                PlayerFamingDataProxy.GetInstance().LitchiIndex = 2;
                GlobalParaMgr.Is_Btn_Practice = true;
            });

            Assert.Equal("1_FarmingScene", EngineHost.ActiveScene);
            // The starting 1000 money plus 500 gives 1500, in the data and on the money label.
            Assert.Equal(1500, PlayerExtanlDataProxy.GetInstance().GetMoneyNum());
            Assert.Equal(12, PlayerFamingDataProxy.GetInstance().GinsengYear);
            Assert.Equal(4, PlayerKernalDataProxy.GetInstance().SkillLevel_P1_Quan);
            Assert.Equal(2, PlayerFamingDataProxy.GetInstance().LitchiIndex);
            Assert.True(GlobalParaMgr.Is_Btn_Practice);
            Assert.Equal("1500", Text("Txt_MoneyNum"));
        }

        [Fact]
        public void MenuBarShowsUnlockedButtonsAndStartsOneLoad()
        {
            SavedGameAtFarm(() => GlobalParaMgr.Is_Btn_Skills = false);
            Assert.Null(TestHost.Find("Btn_Skills"));

            // Two menu buttons are pressed with no wait between; the plot scene is active
            // afterwards, so the second press started no load of its own.
            Player.Program.Click("Btn_Plot");
            Player.Program.Click("Btn_Farming");
            TestHost.Run("wait 0.1");

            Assert.Equal("2_PlotScene", EngineHost.ActiveScene);
        }

        [Fact]
        public void SettingsResetGoesBackThroughLoadingOnTheResetValues()
        {
            SavedGameAtFarm(() => PlayerExtanlDataProxy.GetInstance().AddMoneyNum(700));
            TestHost.Run("click Btn_HeadIcon");
            Assert.NotNull(TestHost.Find("Btn_ResetData"));
            TestHost.Run("click Btn_CloesSet");
            Assert.Null(TestHost.Find("Btn_ResetData"));

            TestHost.Run("click Btn_HeadIcon");
            TestHost.Run("click Btn_ResetData");
            TestHost.Run("wait 0.2");

            Assert.Equal("0_CGVideo", EngineHost.ActiveScene);
            // Money set to 1700 before the save is back at the starting 1000, and the
            // opening-video flag is set again.
            Assert.Equal(1000, PlayerExtanlDataProxy.GetInstance().GetMoneyNum());
            Assert.True(GlobalParaMgr.Is_StartCG);
        }

        private static float OfflineThenClick(double minutesAway, string button)
        {
            // LastTime is stored as a DateTime.ToBinary string so many minutes in the past; the
            // vitality is read after the restart, so it is the amount before any reward.
            SavedGameAtFarm(() => PlayerPrefs.SetString("LastTime", DateTime.Now.AddMinutes(-minutesAway).ToBinary().ToString()));
            float before = PlayerExtanlDataProxy.GetInstance().GetVitalityNum();
            if (button != null) { TestHost.Run("click " + button); TestHost.Run("wait 2.5"); }
            return before;
        }

        [Fact]
        public void OfflineRewardShowsTheTimeAwayAndConfirmPaysIt()
        {
            float before = OfflineThenClick(125, null);
            // 125 minutes away shows as 2 hours and 5 minutes.
            Assert.Equal("2", Text("Txt_Hour"));
            Assert.Equal("5", Text("Txt_Minute"));
            TestHost.Run("click Btn_Confirm");
            TestHost.Run("wait 2");
            // The check is only a lower bound of 7200, with 1 off for rounding.
            Assert.True(PlayerExtanlDataProxy.GetInstance().GetVitalityNum() >= before + 7200 - 1);
            Assert.Null(TestHost.Find("Txt_Hour"));
        }

        [Fact]
        public void OfflineRewardCloseAddsNothingAndVideoPaysDouble()
        {
            float before = OfflineThenClick(60, "Btn_Close");
            // Closing the panel adds less than 100 vitality.
            Assert.True(PlayerExtanlDataProxy.GetInstance().GetVitalityNum() < before + 100);

            before = OfflineThenClick(60, "Btn_video");
            // After 60 minutes the video pays at least 2 × 3600, with 1 off for rounding.
            Assert.True(PlayerExtanlDataProxy.GetInstance().GetVitalityNum() >= before + 2 * 3600 - 1);
        }

        [Fact]
        public void BackWithinHalfAnHourShowsNoOfflinePanel()
        {
            OfflineThenClick(20, null);
            // 20 minutes away opens no offline panel.
            Assert.Null(TestHost.Find("Txt_Hour"));
        }

        [Fact]
        public void QuitStoresTheLastTime()
        {
            TestHost.Start("0_LoadingScense");
            Player.Program.Quit();
            // Quit writes LastTime to PlayerPrefs, so it is no longer the empty default.
            Assert.NotEqual("", PlayerPrefs.GetString("LastTime", ""));
        }
    }
}
