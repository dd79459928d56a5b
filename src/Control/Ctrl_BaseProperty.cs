/*
 * Holds a player's attack, speed and health values and checks health once per second while the
 * component is enabled. When health drops to one percent of the maximum or lower, it stops the
 * turntable and the speed timer. It then either runs a scripted god-skill step in one named scene
 * or starts a single battle settlement. The settlement resets god skills, clears bullets, shows
 * the lose frame, restores health and state, then destroys the object. OnHurt, AddSpeed and
 * DecreaseSpeed change the shared health and speed fields directly.
 */
using UnityEngine;
using System.Collections;
using Global;
using View;
using UnityEngine.UI;

namespace Control
{
    public class Ctrl_BaseProperty : BaseControl
    {
        public float ATK;
        public float _FloAddSpeed;
        public int MaxSpeed;
        public float MaxHealth;
        public float _FloCurrenHealth;
        MeState _CurrentState;
        bool _IsAccounting;
        public MeState CurrentState
        {
            get { return _CurrentState; }
            set { _CurrentState = value; }
        }

        void OnEnable()
        {
            // Started by name so OnDisable can stop it with the same string; enabling again starts
            // a fresh loop.
            StartCoroutine("CheckLifeContinue");
        }
        void OnDisable()
        {
            StopCoroutine("CheckLifeContinue");
        }

        public void RunMethodInChilden()
        {
            _FloCurrenHealth = MaxHealth;
        }

        IEnumerator CheckLifeContinue()
        {
            while (true)
            {
                yield return new WaitForSeconds(1f);
                // With MaxHealth 200, health at 2 or below triggers this, and while health stays
                // that low the stop calls repeat every tick.
                if (_FloCurrenHealth <= (MaxHealth * 0.01))
                {
                    View_TurntableAnim._Instance.IsStartAndOverBattle(false);
                    View_BattleSpecialSpeed._Instance.StopSpeedTime();
                    // The settlement flag is never set on this path, so the guide call repeats
                    // every second until health rises above the threshold.
                    if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "3_BattleScene1_4")
                    {
                        Ctrl_PlayerAnimation._Instance.GuideGodSikll_02();
                    }
                    else if (!_IsAccounting)
                    {
                        _IsAccounting = true;
                        _CurrentState = MeState.Death;
                        // Started by string name, so the same name is needed to stop it. Health
                        // stays low until the reset near the end, so later ticks skip it while it
                        // runs.
                        StartCoroutine("BattleAccount");
                    }
                }
            }
        }

        /// <summary>
        /// 玩家 加速
        /// </summary>
        public void AddSpeed(float Value)
        {
            Value = Mathf.Abs(Value);
            // The cap is checked before adding, so the total can pass 110: at 105, adding 20 gives
            // 125.
            if (Value > 0 && _FloAddSpeed < 110)
            {
                _FloAddSpeed += Value;
            }
        }

        /// <summary>
        /// 玩家 减速度
        /// </summary>
        public void DecreaseSpeed(float Value)
        {
            Value = Mathf.Abs(Value);
            if (Value > 0)
            {
                // Nothing bounds this from below, so speed can go negative.
                _FloAddSpeed -= Value;
            }
        }

        /// <summary>
        /// 掉血
        /// </summary>
        public void OnHurt(int hurtValue)
        {
            int currentHurtValue = 0;
            currentHurtValue = Mathf.Abs(hurtValue);
            // The state becomes Hurt even when the damage is zero.
            _CurrentState = MeState.Hurt;
            if (currentHurtValue > 0)
            {
                _FloCurrenHealth -= currentHurtValue;
            }
        }

        /// <summary>
        /// 恢复
        /// </summary>
        IEnumerator RecoverMe()
        {
            yield return new WaitForSeconds(3f);
            _FloCurrenHealth = MaxHealth;
            _CurrentState = MeState.Idle;
        }

        /// <summary>
        /// 战斗结束结算
        /// </summary>
        IEnumerator BattleAccount()
        {
            #region 战斗结束
            //重置神技
            if (Ctrl_GodSkill._Instance != null)
            {
                Ctrl_GodSkill._Instance.ResetAllGodSkill();
                Ctrl_GodSkill._Instance.RemoveRigisterBtn();
            }

            //清除子弹
            GameObject Parent_Bullet = GameObject.FindGameObjectWithTag(Tag.Tag_BallParent);
            if (Parent_Bullet != null)
            {
                int count = Parent_Bullet.gameObject.transform.childCount;
                for (int i = 0; i < count; i++)
                {
                    // Destroy takes effect at the end of the frame, so child indices stay valid
                    // during the loop.
                    GameObject.Destroy(Parent_Bullet.transform.GetChild(i).GetComponent<Image>().gameObject);
                }
            }
            yield return new WaitForSeconds(1.4f);
            //战斗结算
            Ctrl_LeveFrame._Instance.DisplayLoseFrame();
            #endregion
            yield return new WaitForSeconds(0.15f);
            //重置初始值
            _FloCurrenHealth = MaxHealth;
            
            _CurrentState = MeState.Idle;
            // Clearing the flag lets a later low-health tick start settlement again before the
            // delayed destroy runs.
            _IsAccounting = false;

            yield return new WaitForSeconds(0.01f);
            GameObject.Destroy(this.gameObject, 1f);
        }
    }
}
