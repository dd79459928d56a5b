/*
 * The battle jobs (3_BattleScene*), through the player's start, scene builder, clicks and waits:
 * stage and dialog, wheel attacks and the enemy's answer, win and lose, auto battle, god skills,
 * speed mode, the guides of 1-1 and 1-2 and the skill-2 guide of 1-4. The wheel is random: the
 * tests read what it stopped on.
 */
using System;
using System.Reflection;
using Control;
using Global;
using Model;
using UnityEngine;
using UnityEngine.UI;
using View;
using Xunit;

namespace Game.Tests
{
    /// <summary>The battles: stage and dialog, wheel attacks, win and lose, auto battle, god skills, speed mode, guides.</summary>
    public class BattleTests
    {
        private static Ctrl_EnemyBaseProperty Enemy() { return GameObject.FindGameObjectWithTag(Tag.Tag_Enemys).GetComponent<Ctrl_EnemyBaseProperty>(); }
        private static Ctrl_BaseProperty Player() { return GameObject.FindGameObjectWithTag(Tag.Player).GetComponent<Ctrl_BaseProperty>(); }
        /// <summary>
        /// Shown treats any non-null TestHost.Find result as shown. Text reads that object's Text
        /// component, so only call it for names that Find returns.
        /// </summary>
        private static bool Shown(string name) { return TestHost.Find(name) != null; }
        private static string Text(string name) { return TestHost.Find(name).GetComponent<Text>().text; }

        /// <summary>A fresh game entering a battle, with god skill 1 chosen and the battle guide already seen unless asked.</summary>
        private static void Enter(string scene, bool guide = false)
        {
            // The god-skill entries are added between Fresh and Start, so they are in place when
            // the scene builds. They pair the id "1" with the image name "Img_GodSkill_01", which
            // later tests click.
            TestHost.Fresh();
            GlobalParaMgr.Arry_GodSikll.Add("1");
            GlobalParaMgr.Arry_GodSikll.Add("Img_GodSkill_01");
            GlobalParaMgr.Is_BattleGuide = guide;
            TestHost.Start(scene, false);
            TestHost.Run("wait 0.5");
        }

        /// <summary>What the wheel stopped on last.</summary>
        private static string WheelResult()
        {
            // Reads the private NormlResultTag field of the wheel's singleton by reflection. If
            // the field is renamed, GetField gives null and GetValue throws.
            return (string)typeof(View_TurntableAnim).GetField("NormlResultTag", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(View_TurntableAnim._Instance);
        }

        /// <summary>Damage of one plain wheel result from the player's data (null for speed, power and chains).</summary>
        private static float? Damage(string tag)
        {
            // Yujian counts twice its displayed value, for example a display of 3 expects 6.
            // Koushui, Shitou and Money hit for the player's current ATK. Every other tag gives
            // null so the caller can skip that spin.
            PlayerKernalDataProxy p = PlayerKernalDataProxy.GetInstance();
            if (tag == Tag.Tag_Icon_Quan) return p.DisplayATKSkill_P1_Quan();
            if (tag == Tag.Tag_Icon_Jiao) return p.DisplayATKSkill_P2_Jiao();
            if (tag == Tag.Tag_Icon_Tou) return p.DisplayATKSkill_P3_Tou();
            if (tag == Tag.Tag_Icon_Xianyu) return p.DisplayATKSkill_P4_XianYu();
            if (tag == Tag.Tag_Icon_Majie) return p.DisplayATKSkill_P5_Majie();
            if (tag == Tag.Tag_Icon_Yujian) return 2 * p.DisplayATKSkill_X1_Yujian();
            if (tag == Tag.Tag_Icon_Koushui || tag == Tag.Tag_Icon_Shitou || tag == Tag.Tag_Icon_Money) return p.GetCurrentATK();
            return null;
        }

        /// <summary>Auto battle until a result panel shows.</summary>
        private static void FightToTheEnd()
        {
            // Waits one second at a time, up to 120 times, and stops early once either result
            // button shows. If neither shows, it returns quietly and the caller's asserts fail.
            TestHost.Run("click But_HangUp");
            for (int i = 0; i < 120 && !Shown("Btn_Win") && !Shown("Btn_Lose"); i++) TestHost.Run("wait 1");
        }

        [Fact]
        public void EnteringALevelLoadsItsStageAndDialogThenAutoBattleAndGodSkills()
        {
            // With guide left false, the battle opens on its dialog rather than the guide. The
            // god-skill icon must stay hidden while the dialog runs.
            Enter("3_BattleScene1_3");
            Assert.Equal("UI/BattleScene/B_03_Leve1_1_BG_T", TestHost.Find("Go_Sence_BG").GetComponent<Image>().overrideSprite.name);
            Assert.Equal(60f, Enemy().MaxHealth);
            Assert.Equal("我来试试！~", Text("Text_Me"));
            Assert.False(Shown("Img_GodSkill_01"));

            // After skipping the dialog, auto battle starts by itself: its button reads "取消挂机",
            // while 759 shows "自动战斗" once it is off. The second wait checks that the dialog does
            // not return.
            TestHost.Run("click Btn_skip");
            Assert.False(Shown("Go_MeDiaslog"));
            TestHost.Run("wait 4");
            Assert.True(Shown("Img_GodSkill_01"));
            Assert.Equal("取消挂机", Text("Txet_HangUp"));
            TestHost.Run("wait 4");
            Assert.False(Shown("Go_MeDiaslog"));
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void AttackSpinsTheWheelAndItsIconHitsTheEnemyWhoStrikesBack()
        {
            // The wheel is random, so up to ten fresh battles are tried, and the first spin that
            // lands on a plain attack is checked. A speed, power or chain result gives null and
            // starts over.
            for (int i = 0; i < 10; i++)
            {
                Enter("3_BattleScene1_1");
                float enemyBefore = Enemy()._FloCurrenHealth, playerBefore = Player()._FloCurrenHealth;
                TestHost.Run("click But_Attack");
                // The attack button must be disabled while the wheel spins.
                Assert.False(TestHost.Find("But_Attack").GetComponent<Button>().interactable);
                TestHost.Run("wait 8");
                float? hit = Damage(WheelResult());
                if (hit == null) continue;
                // The enemy loses exactly the icon's damage, compared to three decimal places. The
                // player loses the enemy's ATK once in return.
                Assert.Equal(enemyBefore - hit.Value, Enemy()._FloCurrenHealth, 3);
                Assert.Equal(playerBefore - Enemy().ATK, Player()._FloCurrenHealth);
                Assert.Empty(EngineHost.Errors);
                return;
            }
            Assert.Fail("the wheel gave no plain attack in ten spins");
        }

        [Fact]
        public void DeadEnemyShowsTheWinPanelAndWinPaysAndGoesToTheMap()
        {
            Enter("3_BattleScene1_3");
            FightToTheEnd();
            Assert.Equal(EnemyState.Death, Enemy().CurrentState);
            Assert.Equal("x100", Text("Txt_Reward_Num"));

            TestHost.Run("wait 1");
            TestHost.Run("click Btn_Win");
            TestHost.Run("wait 0.5");
            Assert.Equal(1100, PlayerExtanlDataProxy.GetInstance().GetMoneyNum());
            Assert.Equal(ChapterScenes.Chapter1, GlobalParaMgr.NextChapterScenes);
            Assert.Equal(LeveScenes.Leve4, GlobalParaMgr.NextLeveScenes);
            Assert.Equal("2_PlotScene", EngineHost.ActiveScene);
            Assert.Empty(EngineHost.Errors);
        }

        [Theory]
        [InlineData(true, 1200)]
        [InlineData(false, 1100)]
        public void WinRewardVideoPaysTheDoubleOnlyWhenWatched(bool watched, int money)
        {
            Enter("3_BattleScene2_1");
            ByteDance.Union.RewardVideoPlayer.WatchToEnd = watched;
            FightToTheEnd();
            TestHost.Run("wait 1");
            TestHost.Run("click Btn_WinReward");
            TestHost.Run("wait 3");
            Assert.Equal(money, PlayerExtanlDataProxy.GetInstance().GetMoneyNum());
            // A win in 2-1 moves on to chapter 2, level 2.
            Assert.Equal(LeveScenes.Leve2, GlobalParaMgr.NextLeveScenes);
            Assert.Equal(ChapterScenes.Chapter2, GlobalParaMgr.NextChapterScenes);
        }

        [Fact]
        public void DeadPlayerShowsTheLosePanelAndLoseGoesBackUnpaid()
        {
            Enter("3_BattleScene1_8");
            // At 4 health the player must outlast 1.2 s, while at 3 health the lose panel must
            // show within the next 3 s and the player object must be gone.
            Player()._FloCurrenHealth = 4;
            TestHost.Run("wait 1.2");
            Assert.False(Shown("Btn_Lose"));
            Player()._FloCurrenHealth = 3;
            TestHost.Run("wait 3");
            Assert.True(Shown("Btn_Lose"));
            Assert.Null(GameObject.FindGameObjectWithTag(Tag.Player));
            TestHost.Run("wait 1");
            TestHost.Run("click Btn_Lose");
            TestHost.Run("wait 0.5");
            // A loss pays nothing, so money stays at 1000, and the level stays at 1.
            Assert.Equal(1000, PlayerExtanlDataProxy.GetInstance().GetMoneyNum());
            Assert.Equal(LeveScenes.Leve1, GlobalParaMgr.NextLeveScenes);
            Assert.Equal("2_PlotScene", EngineHost.ActiveScene);
        }

        [Fact]
        public void LevelTwoFourCountsALossAsAWin()
        {
            // In 2-4 a loss pays 100 and moves to level 5, just as a win would.
            Enter("3_BattleScene2_4");
            Player()._FloCurrenHealth = 3;
            TestHost.Run("wait 4");
            TestHost.Run("click Btn_Lose");
            TestHost.Run("wait 0.5");
            Assert.Equal(1100, PlayerExtanlDataProxy.GetInstance().GetMoneyNum());
            Assert.Equal(LeveScenes.Leve5, GlobalParaMgr.NextLeveScenes);
        }

        [Fact]
        public void HangUpSpinsByItselfUntilToggledOff()
        {
            Enter("3_BattleScene1_1");
            // A speed bar filled by the last spin would start the speed mode, which attacks by itself.
            Player().MaxSpeed = int.MaxValue;
            TestHost.Run("click But_HangUp");
            Assert.Equal("取消挂机", Text("Txet_HangUp"));
            TestHost.Run("wait 1");
            // ImgBlack shows one second after auto battle starts. Sixteen seconds of auto spins
            // must then have hurt the enemy.
            Assert.True(Shown("ImgBlack"));
            TestHost.Run("wait 16");
            Assert.True(Enemy()._FloCurrenHealth < Enemy().MaxHealth);

            TestHost.Run("click But_HangUp");
            Assert.Equal("自动战斗", Text("Txet_HangUp"));
            // The 4 s wait lets a spin already under way finish. Then 8 s with no change in health
            // shows that no new spin starts.
            TestHost.Run("wait 4");
            float health = Enemy()._FloCurrenHealth;
            TestHost.Run("wait 8");
            Assert.Equal(health, Enemy()._FloCurrenHealth);
        }

        [Fact]
        public void GodSkillRefusesDuringItsCooldownAndHitsTheEnemyWhenReady()
        {
            Enter("3_BattleScene1_2");
            TestHost.Run("wait 1");
            Assert.True(Shown("Img_GodSkill_01"));
            // A click in the first seconds falls in the cooldown and must leave the enemy at full
            // health.
            TestHost.Run("click Img_GodSkill_01");
            TestHost.Run("wait 3");
            Assert.Equal(Enemy().MaxHealth, Enemy()._FloCurrenHealth);

            TestHost.Run("wait 12");
            Assert.True(Shown("GO_GodSkill_01_Finish"));
            TestHost.Run("click Img_GodSkill_01");
            TestHost.Run("wait 5");
            // Once GO_GodSkill_01_Finish shows, the skill lands for 6 × 2.4 = 14.4, compared to
            // three decimal places.
            Assert.Equal(Enemy().MaxHealth - 6 * 2.4f, Enemy()._FloCurrenHealth, 3);
            Assert.True(Shown("GO_GodSkill_01_Black"));
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void LevelOneFourNearDeathOpensGodSkillTwoWhichShieldsThePlayer()
        {
            Enter("3_BattleScene1_4");
            TestHost.Run("click Btn_skip");
            // Two health is low enough to open the skill-2 guide within 1.5 s. The loop then waits
            // up to 4 s for the guide to close, after which skill 2 shows and health is back to at
            // least 240.
            Player()._FloCurrenHealth = 2;
            TestHost.Run("wait 1.5");
            Assert.True(Shown("GuideSikll02"));
            Assert.False(Shown("Img_GodSkill_02"));
            for (int i = 0; i < 40 && Shown("GuideSikll02"); i++) TestHost.Run("wait 0.1");
            Assert.True(Shown("Img_GodSkill_02"));
            Assert.True(Player()._FloCurrenHealth >= 240f);

            for (int i = 0; i < 40 && !Shown("GO_GodSkill_02_Finish"); i++) TestHost.Run("wait 1");
            TestHost.Run("click Img_GodSkill_02");
            // The test waits up to 40 s for skill 2 to be ready, up to 5 s for the shield, then up
            // to 20 s for the shield to end. Unchanged health means no hit got through.
            for (int i = 0; i < 50 && !Ctrl_PlayerAnimation._Instance.IsInvincible; i++) TestHost.Run("wait 0.1");
            Assert.True(Ctrl_PlayerAnimation._Instance.IsInvincible);
            float health = Player()._FloCurrenHealth;
            for (int i = 0; i < 200 && Ctrl_PlayerAnimation._Instance.IsInvincible; i++) TestHost.Run("wait 0.1");
            Assert.Equal(health, Player()._FloCurrenHealth);
        }

        [Fact]
        public void AShieldRaisedAfterAHitLandedStaysForTheNextAttack()
        {
            Enter("3_BattleScene1_1");
            TestHost.Run("click Btn_skip");
            // A million health keeps the battle from ending. Auto battle runs until the player is
            // first hit, waiting up to 30 s, and the shield is raised right after.
            Enemy()._FloCurrenHealth = 1e6f;
            float before = Player()._FloCurrenHealth;
            TestHost.Run("click But_HangUp");
            for (int i = 0; i < 300 && Player()._FloCurrenHealth == before; i++) TestHost.Run("wait 0.1");
            Ctrl_PlayerAnimation._Instance.Skill_Invincibleo();
            float health = Player()._FloCurrenHealth;

            for (int i = 0; i < 300 && Ctrl_PlayerAnimation._Instance.IsInvincible; i++) TestHost.Run("wait 0.1");

            // The player's fifth child carries the hit text. It must read "-Miss" once the shield
            // has ended, and health must be unchanged.
            Assert.Equal("-Miss", Player().transform.GetChild(4).GetComponent<Text>().text);
            Assert.Equal(health, Player()._FloCurrenHealth);
        }

        [Fact]
        public void AFullSpeedBarStartsSpeedModeWhichDrainsAndEnds()
        {
            Enter("3_BattleScene1_1");
            // A hundred points fill the speed bar. Within 0.1 s speed mode is on: time runs at
            // 2.6, the attack button reads "加速中!", and the player is in Baoqi.
            Ctrl_PlayerAnimation._Instance.Add_Speed(100f);
            TestHost.Run("wait 0.1");
            Assert.True(View_BattleSpecialSpeed._Instance.ToIsSpeed);
            Assert.Equal(2.6f, Time.timeScale);
            Assert.Equal("加速中!", Text("Tex_AttackBtn"));
            Assert.Equal(MeState.Baoqi, Player().CurrentState);

            // After 18 s speed mode has drained; time drops to 1.3 and the button reads "攻 击"
            // again.
            TestHost.Run("wait 18");
            Assert.False(View_BattleSpecialSpeed._Instance.ToIsSpeed);
            Assert.Equal(1.3f, Time.timeScale);
            Assert.Equal("攻 击", Text("Tex_AttackBtn"));
        }

        [Fact]
        public void LevelOneOneGuideStepsOnTapsThenPlaysTheOpeningDialog()
        {
            Enter("3_BattleScene1_1", guide: true);
            Assert.True(Shown("GoSetp1_IMG"));
            foreach (string step in new[] { "GoSetp2_IMG", "GoSetp2_1_IMG", "GoSetp3_IMG" })
            {
                // Each tap on UI_Background shows the next step 0.6 s later. The fourth tap closes
                // the guide, starts the enemy's dialog and clears Is_BattleGuide.
                TestHost.Run("click UI_Background");
                TestHost.Run("wait 0.6");
                Assert.True(Shown(step));
            }
            TestHost.Run("click UI_Background");
            TestHost.Run("wait 0.6");
            Assert.False(Shown("UI_Background"));
            Assert.Equal("上一位同学测试结果，练气八段哦！你要加油", Text("Text_Enemy"));
            Assert.False(GlobalParaMgr.Is_BattleGuide);
        }

        [Fact]
        public void LevelOneTwoGuideStartsAutoBattleOnATapThenCastsTheReadySkill()
        {
            // The guide is left false, yet step 5 shows, so the 1-2 guide does not wait on
            // Is_BattleGuide.
            Enter("3_BattleScene1_2");
            Assert.True(Shown("GoSetp5_IMG"));
            TestHost.Run("click UI_Background");
            // A tap closes the guide and starts auto battle. About 8 s later step 6 asks the
            // player to cast the new skill.
            TestHost.Run("wait 4");
            Assert.False(Shown("UI_Background"));
            Assert.Equal("取消挂机", Text("Txet_HangUp"));
            TestHost.Run("wait 8");
            Assert.True(Shown("GoSetp6_IMG"));
            Assert.Equal("点击新神通，释放技能吧！~", Text("Tex_Diaslog"));
            TestHost.Run("click UI_Background");
            TestHost.Run("wait 0.6");
            Assert.False(Shown("UI_Background"));
            TestHost.Run("wait 1.5");
            Assert.True(Shown("Go_GodSkill_01_Ani"));
            // The tap casts skill 1. Its animation shows with timeScale at 0, so game time stands
            // still while it plays.
            Assert.Equal(0f, Time.timeScale);
        }
    }
}
