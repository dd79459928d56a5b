/*
 * Tests of the cultivation screens (4_Practice, 5_Skill, 7_Juling) through the player: the
 * breakthrough, skill upgrades, juling tasks and the hint guides, then their refusal paths.
 */
using System.Linq;
using Global;
using Model;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Each test drives a scene through TestHost. Setup mixes direct proxy calls with typed
    /// commands such as click and wait, and the results are read back from the player proxies and
    /// on-screen labels.
    /// </summary>
    public class CultivationTests
    {
        /// <summary>
        /// Finds a scene object by name and returns its Text component. If Find returns null, the
        /// call throws instead of returning null.
        /// </summary>
        private static Text Txt(string name) { return TestHost.Find(name).GetComponent<Text>(); }

        /// <summary>
        /// Read again on every access, so it follows the live balance while values copied into
        /// locals such as v0 stay fixed.
        /// </summary>
        private static float Vitality { get { return PlayerExtanlDataProxy.GetInstance().GetVitalityNum(); } }

        private static Button[] JulingButtons()
        {
            // Buttons come back in hierarchy order, so index 0 is the top row of the list.
            return TestHost.Find("JulingList").GetComponentsInChildren<Button>();
        }

        /// <summary>The juling screen at a later start, with the first tasks finished and vitality added before the save.</summary>
        private static void JulingAfterARestart(int finished, float vitality)
        {
            TestHost.Start("0_LoadingScense");
            // Ids 1 to finished are stored as floats, the type the tests read back through
            // Cast<float>(). For example, finished 20 marks tasks 1 through 20.
            for (int id = 1; id <= finished; id++) GlobalParaMgr.Arry_FinishIndex.Add((float)id);
            PlayerExtanlDataProxy.GetInstance().AddVitalityNum(vitality);
            // Saving and then making a fresh start that keeps the save means the juling scene
            // loads the finished ids and the vitality from disk, not from this session.
            SaveAndLoading.GetInstance().SaveGameProcess();
            TestHost.Fresh(keepSave: true);
            TestHost.Start("7_Juling", false);
            // One second lets the list build before callers count its rows.
            TestHost.Run("wait 1");
        }

        [Fact]
        public void BreakthroughPaysAndRaisesTheLevel()
        {
            TestHost.Start("4_Practice");
            PlayerExtanlDataProxy.GetInstance().AddVitalityNum(100f);
            TestHost.Run("wait 0.6");
            // Captured after the wait, so the start value already includes whatever the scene did
            // on opening.
            float v0 = Vitality;

            TestHost.Run("click Btn_Breach");

            // The breakthrough to level 1 costs 100 vitality. The window accepts a balance between
            // exactly 100 less and one unit above that.
            Assert.InRange(Vitality, v0 - 100f, v0 - 99f);
            // Stones go from the starting 1000 to 990, so level 1 costs 10.
            Assert.Equal(990, PlayerExtanlDataProxy.GetInstance().GetMoneyNum());
            Assert.Equal(1, PlayerExtanlDataProxy.GetInstance().GetLevel());
            Assert.Equal(350f, PlayerKernalDataProxy.GetInstance().GetMaxHealth());
            Assert.Equal(7f, PlayerKernalDataProxy.GetInstance().GetCurrentATK());
            Assert.Equal("UI/Practice/Pra_00_Show_2", TestHost.Find("Img_Show").GetComponent<Image>().overrideSprite.name);
            Assert.Equal("练气：一层", Txt("Txt_CurrenLevel").text);
            Assert.Equal("504", Txt("Txt_CurrenPower").text);
            Assert.Equal("504", Txt("Txt_Power").text);
            // 50.00 is the stone price of level 2, which the next test pays.
            Assert.Equal("50.00", Txt("Txt_NeedMoney").text);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void LaterVisitsChargeEachLevelsOwnPricePastLevelFive()
        {
            TestHost.Fresh();
            // Unlike the guide test, both practice flags are cleared before the scene starts.
            GlobalParaMgr.Is_XiuLianUI = false;
            GlobalParaMgr.Is_XiuLianGuide = false;
            TestHost.Start("4_Practice", false);
            PlayerExtanlDataProxy.GetInstance().AddVitalityNum(1000f);
            TestHost.Run("wait 0.6");
            TestHost.Run("click Btn_Breach");
            TestHost.Run("wait 1");
            TestHost.Run("click Btn_Breach");

            Assert.Equal(2, PlayerExtanlDataProxy.GetInstance().GetLevel());
            // 1000 minus 10 for level 1 and 50 for level 2 leaves 940.
            Assert.Equal(940, PlayerExtanlDataProxy.GetInstance().GetMoneyNum());
            Assert.Equal("100.00", Txt("Txt_NeedMoney").text);

            PlayerExtanlDataProxy.GetInstance().AddVitalityNum(10000f);
            PlayerExtanlDataProxy.GetInstance().AddMoneyNum(1000);
            for (int i = 0; i < 5; i++) { TestHost.Run("wait 1"); TestHost.Run("click Btn_Breach"); }
            TestHost.Run("wait 1");

            Assert.Equal(7, PlayerExtanlDataProxy.GetInstance().GetLevel());
            // Adding 1000 stones gives 1940. The five breakthroughs to levels 3 through 7 then
            // cost 100, 200, 300, 300 and 100, which leaves 940.
            Assert.Equal(1940 - 100 - 200 - 300 - 300 - 100, PlayerExtanlDataProxy.GetInstance().GetMoneyNum());
            // 6000.00 is the vitality asked for level 8, read after the final wait has let the
            // screen refresh.
            Assert.Equal("6000.00", Txt("Txt_NeedVitality").text);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void BreakthroughRefusedWhenShortOfVitalityOrStones()
        {
            TestHost.Start("4_Practice");
            TestHost.Run("wait 0.6");
            // With no vitality added, the button is disabled and shows the shortage label, so the
            // click below changes nothing.
            Assert.Equal("材料不足", Txt("Tex_Breach").text);
            Assert.False(TestHost.Find("Btn_Breach").GetComponent<Button>().interactable);
            TestHost.Run("click Btn_Breach");
            Assert.Equal(0, PlayerExtanlDataProxy.GetInstance().GetLevel());

            PlayerExtanlDataProxy.GetInstance().AddVitalityNum(1000f);
            // Leaves 5 stones, below the 10 that level 1 costs. Enough vitality alone does not
            // pass the check.
            PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(995);
            TestHost.Run("click Btn_Breach");

            Assert.Equal("材料不足", Txt("Tex_Breach").text);
            Assert.Equal(0, PlayerExtanlDataProxy.GetInstance().GetLevel());
            // The 5 stones are still there, so the refused breakthrough charged none.
            Assert.Equal(5, PlayerExtanlDataProxy.GetInstance().GetMoneyNum());
        }

        [Fact]
        public void LevelFiveDuringThePracticeGuideLeadsToTheStoryMap()
        {
            TestHost.Start("4_Practice");
            PlayerExtanlDataProxy.GetInstance().AddVitalityNum(1000f);
            TestHost.Run("wait 0.6");
            // The five breakthroughs cost 10, 50, 100, 200 and 300 stones, which leaves the 340
            // checked below.
            for (int i = 0; i < 5; i++) { TestHost.Run("click Btn_Breach"); TestHost.Run("wait 1"); }

            Assert.Equal(5, PlayerExtanlDataProxy.GetInstance().GetLevel());
            Assert.Equal(340, PlayerExtanlDataProxy.GetInstance().GetMoneyNum());
            // At level 5 the guide's step 5 prompt is present, and its button opens the story
            // scene.
            Assert.NotNull(TestHost.Find("GoSetp5_IMG"));
            TestHost.Run("click Btn_GoLevel");
            TestHost.Run("wait 0.1");

            Assert.Equal("2_PlotScene", EngineHost.ActiveScene);
        }

        [Fact]
        public void SkillUpgradePaysAndRaisesLevelAndMultiplier()
        {
            TestHost.Start("5_Skill");
            PlayerExtanlDataProxy.GetInstance().AddVitalityNum(1000f);
            TestHost.Run("click Img_P_Skill_2");
            // Selecting the second P skill shows its name and an upgrade price of 420 vitality
            // from level 1.
            Assert.Equal("<香港脚>", Txt("Tex_SkillName").text);
            Assert.Equal("420", Txt("Txt_NeedVitality").text);
            float v0 = Vitality;

            TestHost.Run("click Btn_Upgrade");

            Assert.InRange(Vitality, v0 - 420f, v0 - 419f);
            // The upgrade also costs 50 stones, taking 1000 down to 950.
            Assert.Equal(950, PlayerExtanlDataProxy.GetInstance().GetMoneyNum());
            Assert.Equal(2, PlayerKernalDataProxy.GetInstance().DisplaySkillLevel_P2_Jiao());
            Assert.Equal("2", Txt("Tex_SkillLeve").text);
            Assert.Equal("1.52", Txt("Tex_SkillPower").text);
            // After the upgrade the price doubles, from 420 to 840.
            Assert.Equal("840", Txt("Txt_NeedVitality").text);
        }

        [Fact]
        public void SkillUpgradeRefusedWhenShortOrLocked()
        {
            TestHost.Start("5_Skill");
            TestHost.Run("wait 0.1");
            Assert.Equal("材料不足", Txt("Tex_Upgrade").text);
            TestHost.Run("click Btn_Upgrade");
            // With no vitality added, the click leaves the default skill at level 1.
            Assert.Equal(1, PlayerKernalDataProxy.GetInstance().DisplaySkillLevel_X1_Yujian());

            PlayerExtanlDataProxy.GetInstance().AddVitalityNum(5000f);
            // The third X skill is locked, so even with 5000 vitality the upgrade button is
            // disabled.
            TestHost.Run("click Img_X_Skill_3");
            float v0 = Vitality;
            TestHost.Run("click Btn_Upgrade");

            Assert.Equal("未解锁", Txt("Tex_Upgrade").text);
            Assert.False(TestHost.Find("Btn_Upgrade").GetComponent<Button>().interactable);
            // Neither vitality nor stones are spent on a locked skill. The window only allows a
            // small gain.
            Assert.InRange(Vitality, v0, v0 + 1f);
            Assert.Equal(1000, PlayerExtanlDataProxy.GetInstance().GetMoneyNum());
        }

        [Fact]
        public void JulingTaskPaysGivesItsBoostAndIsReplaced()
        {
            TestHost.Start("7_Juling");
            PlayerExtanlDataProxy.GetInstance().AddVitalityNum(1000f);
            TestHost.Run("wait 1");
            // Ten rows are listed. With 1000 vitality the first row is affordable and the fourth
            // is not.
            Assert.Equal(10, TestHost.Find("JulingList").transform.childCount);
            Assert.True(JulingButtons()[0].interactable);
            Assert.False(JulingButtons()[3].interactable);
            float v0 = Vitality;

            TestHost.Run("click Btn_Juling");

            // The first task costs 500 vitality.
            Assert.InRange(Vitality, v0 - 500f, v0 - 499f);
            // Lucidum produce rises from its starting 1 to 1.03.
            Assert.Equal(1.03f, PlayerFamingDataProxy.GetInstance().DisplayLucidumProduce(), 4);
            Assert.Contains(1f, GlobalParaMgr.Arry_FinishIndex.Cast<float>());
            Transform list = TestHost.Find("JulingList").transform;
            Assert.Equal(10, list.childCount);
            // The finished row is removed and the list refills with tasks 2 through 11, so it
            // keeps ten rows.
            Assert.EndsWith("_002", list.GetChild(0).name);
            Assert.EndsWith("_0011", list.GetChild(9).name);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void JulingRowsCostingMoreThanTheVitalityAreLocked()
        {
            TestHost.Start("7_Juling");
            TestHost.Run("wait 1");
            // With no vitality added every row is locked, so the click below finishes nothing.
            Assert.All(JulingButtons(), b => Assert.False(b.interactable));
            Assert.NotNull(TestHost.Find("Img_Lock"));

            TestHost.Run("click Btn_Juling");

            Assert.Empty(GlobalParaMgr.Arry_FinishIndex);
            Assert.Equal(10, TestHost.Find("JulingList").transform.childCount);
        }

        [Fact]
        public void FinishedJulingTasksStayFinishedAfterARestart()
        {
            // Twenty finished tasks and six million vitality. The list starts at task 21, the
            // first row is affordable and the third is not.
            JulingAfterARestart(20, 6000000f);

            Transform list = TestHost.Find("JulingList").transform;
            Assert.Equal(10, list.childCount);
            Assert.EndsWith("_0021", list.GetChild(0).name);
            Assert.True(JulingButtons()[0].interactable);
            Assert.False(JulingButtons()[2].interactable);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void TwoQuickTapsSpendNoMoreThanTheVitalityHeld()
        {
            TestHost.Start("7_Juling");
            PlayerExtanlDataProxy.GetInstance().AddVitalityNum(1120f);
            TestHost.Run("wait 1");
            while (Time.frameCount % 30 != 0) EngineHost.Step();

            TestHost.Run("click Btn_Juling");
            // The second click follows the first with no wait between them.
            TestHost.Run("click Btn_Juling");

            // Only task 1 ends up finished, and ginseng produce is untouched. Adding 1120 to the
            // starting 80 gives 1200, and one 500 payment leaves 700, with two units of slack.
            Assert.Equal(new[] { 1f }, GlobalParaMgr.Arry_FinishIndex.Cast<float>());
            Assert.Equal(0f, PlayerFamingDataProxy.GetInstance().DisplayGinsengProduce());
            Assert.InRange(Vitality, 700f, 702f);
        }

        [Fact]
        public void WithFewerThanTenTasksLeftTheListShowsTheRestAndEmptiesWithoutError()
        {
            JulingAfterARestart(30, 20000000f);
            // Thirty of the tasks are finished, so only three rows are listed instead of ten.
            Assert.Equal(3, TestHost.Find("JulingList").transform.childCount);

            // Each click finishes the top row, and the wait lets the list rebuild before the next
            // click.
            for (int i = 0; i < 3; i++) { TestHost.Run("click Btn_Juling"); TestHost.Run("wait 0.6"); }
            TestHost.Run("wait 1");

            Assert.Equal(0, TestHost.Find("JulingList").transform.childCount);
            // The 30 restored ids plus the 3 new ones make 33.
            Assert.Equal(33, GlobalParaMgr.Arry_FinishIndex.Count);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void HintGuidesStepOnTapsAndClose()
        {
            // Each guide closes after its own number of background taps: 4 on the practice screen
            // and 3 on the other two screens.
            foreach (var (scene, taps) in new[] { ("4_Practice", 4), ("5_Skill", 3), ("7_Juling", 3) })
            {
                TestHost.Start(scene);
                TestHost.Run("wait 0.3");
                Assert.NotNull(TestHost.Find("GoSetp1_IMG"));
                for (int i = 0; i < taps; i++)
                {
                    // Run returns text beginning with clicked when the tap reached the object.
                    Assert.StartsWith("clicked", TestHost.Run("click UI_Background"));
                    TestHost.Run("wait 0.6");
                }
                // After the last tap both the background and the step 3 prompt are gone.
                Assert.Null(TestHost.Find("UI_Background"));
                Assert.Null(TestHost.Find("GoSetp3_IMG"));
                Assert.Empty(EngineHost.Errors);
            }
        }
    }
}
