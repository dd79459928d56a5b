/*
 * The player's battle actions. Sits on the Player-tagged object next to its Ctrl_BaseProperty;
 * _Instance is set in Awake. The wheel's results (View_TurntableAnim) call Attack_* / Magic_*:
 * each plays the player's attack child and hits the enemy with the skill damage from the player's
 * data (PlayerKernalDataProxy.DisplayATKSkill_*, attack × skill multiplier). The god skills
 * (Ctrl_GodSkill) reach the enemy through ToEnemyHurt / ToEnemyPoisoning and shield the player
 * through Skill_Invincibleo. The player's health comes from the player's data at Start. The guide
 * hooks show and close the objects tagged Tag_GuideSikll0N / Tag_GuideDialogSikll0N /
 * Tag_LeveDialog3_1, which are found while active at Start.
 * Children used (the same ones BaseControl's hurt uses): 0 normal attack, 2 independent (magic)
 * attack.
 */
using System.Collections;
using UnityEngine;
using Global;
using Model;
using View;

namespace Control
{
    /// <summary>
    /// 玩家战斗动作：攻击、神技和引导
    /// </summary>
    public class Ctrl_PlayerAnimation : BaseControl
    {
        public static Ctrl_PlayerAnimation _Instance;

        //攻击提升(转盘攻图标): 下一次攻击的伤害倍率
        public float FloBufMul = 2f;
        //暴体(加速模式)期间的伤害倍率
        public float FloBaoqiMul = 2f;
        //中毒: 伤害分几次打出, 每次的间隔
        public int IntPoisoningTimes = 5;
        public float FloPoisoningTime = 1f;

        private Ctrl_BaseProperty _PlayerProperty;
        private Ctrl_EnemyBaseProperty _EnemyProperty;

        /// <summary>
        /// 无敌: 神技2打开, 敌人的下一次攻击后 (Ctrl_EnemyBaseProperty) 或 CloesInvincibleo 关闭
        /// </summary>
        private bool _IsInvincible;
        public bool IsInvincible
        {
            get { return _IsInvincible; }
        }

        private bool _IsBuf;
        private bool _IsLeveDialog3_1;

        //引导对象, 下标即神技编号 02-05
        private string[] _TagGuideSikll = { null, null, Tag.Tag_GuideSikll02, Tag.Tag_GuideSikll03, Tag.Tag_GuideSikll04, Tag.Tag_GuideSikll05 };
        private string[] _TagGuideDialog = { null, null, Tag.Tag_GuideDialogSikll02, Tag.Tag_GuideDialogSikll03, Tag.Tag_GuideDialogSikll04, Tag.Tag_GuideDialogSikll05 };
        private GameObject[] _GoGuideSikll = new GameObject[6];
        private GameObject[] _GoGuideDialog = new GameObject[6];
        /// <summary>
        /// True while a guide waits for its OpenGuideGodSikll0N, which the trigger object calls on
        /// every frame while its flag is on; the open runs once per showing. 02 and 04 wait only
        /// once brought out; 03 and 05 have no call that brings them out, so where the scene has
        /// them they are shown from the start.
        /// </summary>
        private bool[] _IsGuideWaiting = { false, false, false, true, false, true };
        private GameObject _GoLeveDialog3_1;

        void Awake()
        {
            _Instance = this;
            _PlayerProperty = GetComponent<Ctrl_BaseProperty>();
        }

        void Start()
        {
            //玩家的血量来自玩家数据
            _PlayerProperty.MaxHealth = PlayerKernalDataProxy.GetInstance().GetMaxHealth();
            _PlayerProperty.RunMethodInChilden();

            for (int i = 2; i < _GoGuideSikll.Length; i++)
            {
                _GoGuideSikll[i] = GameObject.FindGameObjectWithTag(_TagGuideSikll[i]);
                _GoGuideDialog[i] = GameObject.FindGameObjectWithTag(_TagGuideDialog[i]);
            }
            // 02 and 04 wait hidden until GuideGodSikll_02 / GuideGodSikll_04_ToOut bring them out.
            DisplayGuide(2, false);
            DisplayGuide(4, false);
            _GoLeveDialog3_1 = GameObject.FindGameObjectWithTag(Tag.Tag_LeveDialog3_1);
            if (_GoLeveDialog3_1 != null)
            {
                _GoLeveDialog3_1.SetActive(false);
            }
        }

        /// <summary>
        /// 重新查找敌人 (敌人可能已经换过)
        /// </summary>
        public void GetEnemyProperty()
        {
            GameObject goEnemy = GameObject.FindGameObjectWithTag(Tag.Tag_Enemys);
            _EnemyProperty = goEnemy != null ? goEnemy.GetComponent<Ctrl_EnemyBaseProperty>() : null;
        }

        #region 转盘结果: 攻击
        public void Attack_Quan()
        {
            StartCoroutine(PlayerAttack(MeState.MoveAttack, PlayerKernalDataProxy.GetInstance().DisplayATKSkill_P1_Quan(), 1));
        }

        public void Attack_Jiao()
        {
            StartCoroutine(PlayerAttack(MeState.MoveAttack, PlayerKernalDataProxy.GetInstance().DisplayATKSkill_P2_Jiao(), 1));
        }

        public void Attack_Tou()
        {
            StartCoroutine(PlayerAttack(MeState.MoveAttack, PlayerKernalDataProxy.GetInstance().DisplayATKSkill_P3_Tou(), 1));
        }

        public void Magic_Majie()
        {
            StartCoroutine(PlayerAttack(MeState.MagicAttack, PlayerKernalDataProxy.GetInstance().DisplayATKSkill_P5_Majie(), 1));
        }

        public void Magic_Xianyu()
        {
            StartCoroutine(PlayerAttack(MeState.MagicAttack, PlayerKernalDataProxy.GetInstance().DisplayATKSkill_P4_XianYu(), 1));
        }

        /// <summary>
        /// 口水、石头、灵石没有自己的技能倍率, 按玩家攻击力打
        /// </summary>
        public void Magic_Koushui()
        {
            StartCoroutine(PlayerAttack(MeState.MagicAttack, PlayerKernalDataProxy.GetInstance().GetCurrentATK(), 1));
        }

        public void Magic_Shitou()
        {
            StartCoroutine(PlayerAttack(MeState.MagicAttack, PlayerKernalDataProxy.GetInstance().GetCurrentATK(), 1));
        }

        public void Magic_Lingshi()
        {
            StartCoroutine(PlayerAttack(MeState.MagicAttack, PlayerKernalDataProxy.GetInstance().GetCurrentATK(), 1));
        }

        /// <summary>
        /// 御剑: 可以连续攻击两次
        /// </summary>
        public void Magic_Yujian()
        {
            StartCoroutine(PlayerAttack(MeState.MagicAttack, PlayerKernalDataProxy.GetInstance().DisplayATKSkill_X1_Yujian(), 2));
        }

        /// <summary>
        /// 攻击力提升: 下一次攻击乘 FloBufMul
        /// </summary>
        public void Attack_Buf()
        {
            _IsBuf = true;
            StartCoroutine(PlayerState(MeState.Buf));
        }

        /// <summary>
        /// 暴体: 加速模式开始时; 加速期间的攻击乘 FloBaoqiMul
        /// </summary>
        public void Attack_Baoqi()
        {
            StartCoroutine(PlayerState(MeState.Baoqi));
        }

        /// <summary>
        /// Shows the attack child (0 for a move attack, 2 for a magic attack), lands each hit half a
        /// second apart, then goes back to Idle. The multipliers are taken when the attack starts.
        /// </summary>
        private IEnumerator PlayerAttack(MeState state, float floHit, int times)
        {
            float floMul = 1f;
            if (_IsBuf)
            {
                floMul *= FloBufMul;
                _IsBuf = false;
            }
            if (View_BattleSpecialSpeed._Instance.ToIsSpeed)
            {
                floMul *= FloBaoqiMul;
            }
            _PlayerProperty.CurrentState = state;
            GameObject goAttack = transform.GetChild(state == MeState.MoveAttack ? 0 : 2).gameObject;
            goAttack.SetActive(true);
            for (int i = 0; i < times; i++)
            {
                yield return new WaitForSeconds(0.5f);
                ToEnemyHurt(floHit * floMul);
            }
            yield return new WaitForSeconds(0.5f);
            goAttack.SetActive(false);
            if (_PlayerProperty.CurrentState == state)
            {
                _PlayerProperty.CurrentState = MeState.Idle;
            }
        }

        private IEnumerator PlayerState(MeState state)
        {
            _PlayerProperty.CurrentState = state;
            yield return new WaitForSeconds(1f);
            if (_PlayerProperty.CurrentState == state)
            {
                _PlayerProperty.CurrentState = MeState.Idle;
            }
        }
        #endregion

        #region 速度
        public void Add_Speed(float Value)
        {
            _PlayerProperty.AddSpeed(Value);
        }

        public void Decrease_Speed(float Value)
        {
            _PlayerProperty.DecreaseSpeed(Value);
        }
        #endregion

        #region 神技的作用
        /// <summary>
        /// 敌人掉血
        /// </summary>
        public void ToEnemyHurt(float floHit)
        {
            GetEnemyProperty();
            if (_EnemyProperty != null)
            {
                _EnemyProperty.OnHurt(floHit);
            }
        }

        /// <summary>
        /// 敌人中毒: floHit 分 IntPoisoningTimes 次, 每 FloPoisoningTime 秒一次
        /// </summary>
        public void ToEnemyPoisoning(float floHit)
        {
            StartCoroutine(EnemyPoisoning(floHit));
        }

        private IEnumerator EnemyPoisoning(float floHit)
        {
            for (int i = 0; i < IntPoisoningTimes; i++)
            {
                yield return new WaitForSeconds(FloPoisoningTime);
                ToEnemyHurt(floHit / IntPoisoningTimes);
            }
        }

        public void Skill_Invincibleo()
        {
            _IsInvincible = true;
        }

        public void CloesInvincibleo()
        {
            _IsInvincible = false;
        }
        #endregion

        #region 战斗引导
        /// <summary>
        /// 1_4: 玩家濒死时叫出第二神技的引导 (Ctrl_BaseProperty 每秒调用, 战斗已停)
        /// </summary>
        public void GuideGodSikll_02()
        {
            DisplayGuide(2, true);
        }

        /// <summary>
        /// 2_8: 等 floTime 秒叫出第四神技的引导
        /// </summary>
        public void GuideGodSikll_04_ToOut(float floTime)
        {
            StartCoroutine(GuideToOut(4, floTime));
        }

        private IEnumerator GuideToOut(int intSikll, float floTime)
        {
            yield return new WaitForSeconds(floTime);
            DisplayGuide(intSikll, true);
        }

        /// <summary>
        /// 引导播完: 解锁第二神技, 关掉引导, 救回玩家的血并继续战斗
        /// </summary>
        public void OpenGuideGodSikll02()
        {
            if (OpenGuide(2))
            {
                _PlayerProperty.RunMethodInChilden();
                View_TurntableAnim._Instance.IsStartAndOverBattle(true);
            }
        }

        public void OpenGuideGodSikll03()
        {
            OpenGuide(3);
        }

        public void OpenGuideGodSikll04()
        {
            OpenGuide(4);
        }

        public void OpenGuideGodSikll05()
        {
            OpenGuide(5);
        }

        /// <summary>
        /// 3_1 输赢事件: 停下战斗, 显示 3_1 的对话 (每帧调用, 只做一次)
        /// </summary>
        public void LeveDialog3_1()
        {
            if (_IsLeveDialog3_1)
            {
                return;
            }
            _IsLeveDialog3_1 = true;
            View_TurntableAnim._Instance.IsStartAndOverBattle(false);
            View_BattleSpecialSpeed._Instance.StopSpeedTime();
            if (_GoLeveDialog3_1 != null)
            {
                _GoLeveDialog3_1.SetActive(true);
            }
        }

        private void DisplayGuide(int intSikll, bool isDisplay)
        {
            if (isDisplay)
            {
                _IsGuideWaiting[intSikll] = true;
            }
            if (_GoGuideSikll[intSikll] != null)
            {
                _GoGuideSikll[intSikll].SetActive(isDisplay);
            }
            if (_GoGuideDialog[intSikll] != null)
            {
                _GoGuideDialog[intSikll].SetActive(isDisplay);
            }
        }

        /// <summary>
        /// Unlocks the god skill and closes its guide, once per showing; false when already done.
        /// </summary>
        private bool OpenGuide(int intSikll)
        {
            if (!_IsGuideWaiting[intSikll])
            {
                return false;
            }
            _IsGuideWaiting[intSikll] = false;
            DisplayGuide(intSikll, false);
            switch (intSikll)
            {
                case 2:
                    Ctrl_GodSkill._Instance.UnlockGodSikll_02();
                    break;
                case 3:
                    Ctrl_GodSkill._Instance.UnlockGodSikll_03();
                    break;
                case 4:
                    Ctrl_GodSkill._Instance.UnlockGodSikll_04();
                    break;
                case 5:
                    Ctrl_GodSkill._Instance.UnlockGodSikll_05();
                    break;
            }
            return true;
        }
        #endregion
    }
}
