/*
 * The battle scenes 3_BattleScene1_1 … 3_BattleScene3_10: the player (Ctrl_BaseProperty,
 * Ctrl_PlayerAnimation), the stage frame with its win and lose panels, the battle dialog, the
 * wheel with its attack cooldown, the speed mode and bar, the god skills, the camera shake, the
 * guide of levels 1-1 and 1-2 and the god-skill guides, and last the level's own config (its
 * Awake loads the stage, so everything it calls is made first). Levels 1-1 … 1-5 have their own
 * config classes; 1-6 has Ctrl_LeverConfig_SetUp, the others Ctrl_LeverConfig_SetUpModify, with
 * the level, its dialog and the next chapter and stage as Inspector values.
 * Clip stands in for the animation clips whose last key sets a flag (god-skill animations,
 * god-skill guides): the first key clears it when the object shows, the last one sets it after
 * the clip's length of real time (the god-skill clips run while the game time is stopped).
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Control;
using Global;
using View;

namespace Player
{
    public static partial class Scenes
    {
        private static void Register_Battle()
        {
            for (int c = 1; c <= 3; c++)
                for (int l = 1; l <= (c == 1 ? 8 : 10); l++)
                {
                    int chapter = c, leve = l;
                    Register(() => Battle(chapter, leve), "3_BattleScene" + c + "_" + l);
                }
        }

        /// <summary>Stands in for an animation clip: clears its flag when shown, sets it after Length seconds.</summary>
        public class Clip : MonoBehaviour
        {
            public float Length = 2f;
            public Action Begin, End;
            private float time;

            void OnEnable() { time = 0; Begin?.Invoke(); }

            void Update()
            {
                if (time < Length && (time += EngineHost.FrameSeconds) >= Length) End?.Invoke();
            }
        }

        private static Clip AddClip(GameObject go, float length, Action begin, Action end)
        {
            Clip clip = go.AddComponent<Clip>();
            clip.Length = length;
            clip.Begin = begin;
            clip.End = end;
            return clip;
        }

        private static void Battle(int chapter, int leve)
        {
            string name = chapter + "_" + leve;
            LeveConfig config = (LeveConfig)Enum.Parse(typeof(LeveConfig), "Leve" + name);

            // 玩家: children 0 attack, 1 -, 2 magic attack, 3 hit effect, 4 damage number
            GameObject player = Obj("Player", null, Tag.Player);
            Children(player, 4, typeof(Image));
            Obj<Text>("Txt_PlayerHurt", player.transform);
            Ctrl_BaseProperty property = Add<Ctrl_BaseProperty>(player);
            property.MaxSpeed = 100;
            Add<Ctrl_PlayerAnimation>(player);
            for (int i = 0; i < 5; i++) player.transform.GetChild(i).gameObject.SetActive(false);

            // 关卡框: backgrounds, enemy place, win and lose panels
            Ctrl_LeveFrame frame = Obj<Ctrl_LeveFrame>("LeveFrame");
            foreach (GameObject go in new[] { frame.Go_Sence_BG, frame.Go_Sence_Qian, frame.Go_Reward_Icon }) go.AddComponent<Image>();
            frame._GoGyude.SetActive(false);
            frame.Txt_Reward_Num.transform.SetParent(frame.Go_Win.transform);
            frame.Go_Reward_Icon.transform.SetParent(frame.Go_Win.transform);
            Button btnWin = Obj<Button>("Btn_Win", frame.Go_Win.transform, Tag.Tag_Btn_Win);
            Button btnReward = Obj<Button>("Btn_WinReward", frame.Go_Win.transform);
            GameObject efReward = Obj("Ef_Reward", frame.Go_Win.transform);
            Text texX2 = Obj<Text>("Tex_Rewardx2", frame.Go_Win.transform);
            texX2.text = "x2";
            texX2.gameObject.SetActive(false);
            Button btnLose = Obj<Button>("Btn_Lose", frame.Go_Lose.transform, Tag.Tag_Btn_Lose);
            frame.Go_Win.SetActive(false);
            frame.Go_Lose.SetActive(false);

            // 对话
            Ctrl_BattleDiaslog dialog = Obj<Ctrl_BattleDiaslog>("BattleDiaslog");
            dialog.Text_Me.transform.SetParent(dialog.Go_MeDiaslog.transform);
            dialog.Text_Enemy.transform.SetParent(dialog.Go_EnemyDiaslog.transform);
            dialog.Go_MeDiaslog.SetActive(false);
            dialog.Go_EnemyDiaslog.SetActive(false);
            dialog.Btn_skip.gameObject.SetActive(false);
            dialog.Go_GuideDiaslog3_3.SetActive(false);

            // 转盘: the icons in their order on the wheel, the attack button and its cooldown
            GameObject wheel = Obj("TurnIcon", null, Tag.TurnIcon);
            string[] icons = { Tag.Tag_Icon_Quan, Tag.Tag_Icon_Jiao, Tag.Tag_Icon_Tou, Tag.Tag_Icon_Majie, Tag.Tag_Icon_Koushui, Tag.Tag_Icon_Shitou,
                Tag.Tag_Icon_Xianyu, Tag.Tag_Icon_X2, Tag.Tag_Icon_Speed, Tag.Tag_Icon_Power, Tag.Tag_Icon_X4, Tag.Tag_Icon_Money, Tag.Tag_Icon_Yujian };
            for (int i = 0; i < icons.Length; i++)
            {
                Obj<Image>("Icon_" + i, wheel.transform, icons[i]);
                ((RectTransform)wheel.transform.GetChild(i)).anchoredPosition = new Vector2((float)Math.Cos(i * 0.48), (float)Math.Sin(i * 0.48));
            }
            View_TurntableAnim turn = Obj<View_TurntableAnim>("TurntableAnim");
            foreach (GameObject go in new[] { turn.ResultIcon, turn.ResultIconx_2_1, turn.ResultIconx_2_2, turn.ResultIconx_2_3, turn.ResultIconx_2_4, turn.Go_LianjiIMG }) go.AddComponent<Image>();
            foreach (GameObject go in new[] { turn.Go_ZhanAinm, turn.ResultAni, turn.ResultAni_x2_1, turn.ResultAni_x2_2, turn.ResultAni_x2_3, turn.ResultAni_x2_4, turn.Go_SpeedEffect, turn.Go_LianjiIMG })
                go.SetActive(false);
            turn.ImgBlack.gameObject.SetActive(false);
            turn.ImgClose.gameObject.SetActive(false);
            turn.IMG_NoLight.gameObject.SetActive(false);
            Text texAttack = Obj<Text>("Tex_AttackBtn", turn.But_Attack.transform);
            texAttack.text = "攻 击";
            turn.Txet_HangUp.transform.SetParent(turn.But_HangUp.transform);
            turn.Txet_HangUp.text = "自动战斗";
            Obj<View_ATKButtonCD>("ATKButtonCD");

            // 加速
            Obj("BallParent", null, Tag.Tag_BallParent);
            NoTestButtons("BattleSpecialSpeed", turn, texAttack);
            Obj<PlayerSpeedBar>("PlayerSpeedBar");

            // 神技: slots (Tag_GodSikllKong) and the five skill buttons, each with its animation
            GameObject slots = Obj("GodSikllKong", null, Tag.Tag_GodSikllKong);
            Children(slots, 3, typeof(Image));
            Ctrl_GodSkill god = Obj<Ctrl_GodSkill>("GodSkill");
            for (int i = 1; i <= 5; i++)
            {
                int n = i;
                Button btn = (Button)typeof(Ctrl_GodSkill).GetField("Btn_GodSkill_0" + n).GetValue(god);
                btn.gameObject.name = "Img_GodSkill_0" + n;
                btn.transform.SetParent(god.Go_GodSikll.transform);
                foreach (string f in new[] { "GO_GodSkill_0{0}_Black", "GO_GodSkill_0{0}_Finish", "GO_GodSkill_0{0}_BtnEffct", "ImgCircle_0{0}" })
                {
                    object v = typeof(Ctrl_GodSkill).GetField(string.Format(f, n)).GetValue(god);
                    GameObject go = v as GameObject ?? ((Component)v).gameObject;
                    go.transform.SetParent(btn.transform);
                    go.SetActive(false);
                }
                GameObject ani = (GameObject)typeof(Ctrl_GodSkill).GetField("Go_GodSkill_0" + n + "_Ani").GetValue(god);
                ani.AddComponent<Animator>();
                Ctrl_GodSkillATKToOBJ atk = ani.AddComponent<Ctrl_GodSkillATKToOBJ>();
                System.Reflection.FieldInfo flag = typeof(Ctrl_GodSkillATKToOBJ).GetField("Is_GodSkill_0" + n);
                AddClip(ani, 1.5f, () => flag.SetValue(atk, false), () => flag.SetValue(atk, true));
                ani.SetActive(false);
                ((GameObject)typeof(Ctrl_GodSkill).GetField("Go_GodSkill_0" + n + "_ATK_Ani").GetValue(god)).SetActive(false);
                btn.gameObject.SetActive(false);
            }
            Ctrl_CamShock shock = Obj<Ctrl_CamShock>("CamShock");
            shock.breakDuration = 0.3f;

            // 新手引导 (1-1, 1-2): the tap area UI_Background beside the guide is its background, holding the pictures and the dialog
            if (config == LeveConfig.Leve1_1 || config == LeveConfig.Leve1_2)
            {
                GameObject guideRoot = Obj("BattleGuide");
                GameObject background = Obj<Image>("UI_Background", guideRoot.transform).gameObject;
                View_BattleGuideStep guide = Obj("BattleGuideStep", guideRoot.transform).AddComponent<View_BattleGuideStep>();
                guide.GoBackground = background;
                Fill(guide);
                guide.Tex_Diaslog.transform.SetParent(guide.GoDiaslogFrame.transform);
                Obj<Image>("Img_GodSkill_Guide", guide.GoSetp6_IMG.transform);
                foreach (GameObject go in new[] { guide.GoSetp1_IMG, guide.GoSetp2_IMG, guide.GoSetp2_1_IMG, guide.GoSetp3_IMG, guide.GoSetp4_IMG, guide.GoSetp5_IMG, guide.GoSetp6_IMG, guide.GoDiaslogFrame, guide.GoXitong })
                {
                    go.transform.SetParent(background.transform);
                    go.SetActive(go == guide.GoXitong);
                }
            }

            // 神技引导: 1-4 skill 2 when the player nears death, 2-8 skill 4; the clip opens the skill
            if (config == LeveConfig.Leve1_4 || config == LeveConfig.Leve2_8)
            {
                int n = config == LeveConfig.Leve1_4 ? 2 : 4;
                GameObject guide = Obj("GuideSikll0" + n, null, n == 2 ? Tag.Tag_GuideSikll02 : Tag.Tag_GuideSikll04);
                Obj<Text>("Txt_GuideSikll", guide.transform).text = "神技0" + n;
                Ctrl_BattleGuideTriggerToOBJ trigger = guide.AddComponent<Ctrl_BattleGuideTriggerToOBJ>();
                System.Reflection.FieldInfo flag = typeof(Ctrl_BattleGuideTriggerToOBJ).GetField("Is_GuideGodSkill_0" + n);
                AddClip(guide, 2f, () => flag.SetValue(trigger, false), () => flag.SetValue(trigger, true));
            }

            // 关卡配置
            if (leve <= 5 && chapter == 1)
            {
                Type t = Type.GetType("Control.Ctrl_LeverConfig1_" + leve + ", Game");
                GameObject go = Obj("LeverConfig");
                Component c = go.AddComponent(t);
                t.GetField("Btn_Win").SetValue(c, btnWin);
                t.GetField("Btn_Lose").SetValue(c, btnLose);
                t.GetField("Btn_WinReward").SetValue(c, btnReward);
                t.GetField("Ef_Reward").SetValue(c, efReward);
                t.GetField("Tex_Rewardx2").SetValue(c, texX2);
                return;
            }
            // the next stage: the following level, or the first of the next chapter
            ChapterScenes next = (ChapterScenes)(leve == (chapter == 1 ? 8 : 10) ? chapter + 1 : chapter);
            LeveScenes nextLeve = leve == (chapter == 1 ? 8 : 10) ? LeveScenes.Leve1 : (LeveScenes)(leve + 1);
            GameObject cfg = Obj("LeverConfig");
            cfg.SetActive(false);
            if (config == LeveConfig.Leve1_6)
            {
                Ctrl_LeverConfig_SetUp setUp = cfg.AddComponent<Ctrl_LeverConfig_SetUp>();
                setUp._CurrentLeveConfig = config;
                setUp._CurrentLeveDiaslogConfig = (LeveDiaslogConfig)(int)config;
                setUp._CurrentChapterScenes = next;
                setUp._CurrentLeveScenes = nextLeve;
                setUp.Btn_WinReward = btnReward;
                setUp.Ef_Reward = efReward;
                setUp.Tex_Rewardx2 = texX2;
            }
            else
            {
                Ctrl_LeverConfig_SetUpModify modify = cfg.AddComponent<Ctrl_LeverConfig_SetUpModify>();
                modify._CurrentLeveConfig = config;
                modify._CurrentLeveDiaslogConfig = (LeveDiaslogConfig)(int)config;
                modify._GoChapterScenes = next;
                modify._GoLeveScenes = nextLeve;
                modify._GoScenesEnum = ScenesEnum.PlotScenes;
                modify.Btn_WinReward = btnReward;
                modify.Ef_Reward = efReward;
                modify.Tex_Rewardx2 = texX2;
            }
            cfg.SetActive(true);
        }

        /// <summary>The speed mode, sharing the wheel's hang-up texts and image; a shipped scene has no test buttons (TestBtn, TestSpeed).</summary>
        private static void NoTestButtons(string name, View_TurntableAnim turn, Text texAttack)
        {
            GameObject go = Obj(name);
            go.SetActive(false);
            View_BattleSpecialSpeed speed = go.AddComponent<View_BattleSpecialSpeed>();
            speed.ImgGuajiClose = turn.ImgClose;
            speed.Tex_AttackBtn = texAttack;
            speed.Tex_GuajiBtn = turn.Txet_HangUp;
            Fill(speed);
            UnityEngine.Object.Destroy(speed.TestBtn.gameObject);
            UnityEngine.Object.Destroy(speed.TestSpeed.gameObject);
            speed.TestBtn = null;
            speed.TestSpeed = null;
            speed._UISlider.gameObject.SetActive(false);
            speed.goSpeed_BG.SetActive(false);
            speed.goScreenLight.SetActive(false);
            speed.goSpeed_Effct.SetActive(false);
            go.SetActive(true);
        }
    }
}
