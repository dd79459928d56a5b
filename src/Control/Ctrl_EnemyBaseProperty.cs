/*
 * The enemy's side of a battle. Sits on the enemy prefab (Prafab/Enemy/GO_*, tagged Tag_Enemys)
 * that Ctrl_LeveFrame spawns; ATK and MaxHealth are the prefab's own values. View_TurntableAnim
 * sets CurrentState to MoveAttack or MagicAttack after the player's attack: the enemy then
 * answers with one attack on the player through BaseControl's player hurt, and goes back to Idle.
 * OnHurt takes the player's damage; at zero health the enemy is dead, the battle stops and
 * Ctrl_LeveFrame shows the win panel.
 * Children, laid out like the player's: 0 normal attack, 2 magic attack, 3 hit effect, 4 damage
 * number (Text).
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Global;
using View;

namespace Control
{
    /// <summary>
    /// 敌人属性：受击、反击和死亡结算
    /// </summary>
    public class Ctrl_EnemyBaseProperty : BaseControl
    {
        public float ATK;
        public float MaxHealth;
        public float _FloCurrenHealth;
        EnemyState _CurrentState;
        public EnemyState CurrentState
        {
            get { return _CurrentState; }
            set { _CurrentState = value; }
        }

        /// <summary>
        /// Set while an attack plays, so that Update starts one attack per order.
        /// </summary>
        private bool _IsAttack;

        void Awake()
        {
            _FloCurrenHealth = MaxHealth;
        }

        void Update()
        {
            if (!_IsAttack && (_CurrentState == EnemyState.MoveAttack || _CurrentState == EnemyState.MagicAttack))
            {
                StartCoroutine("EnemyAttack");
            }
        }

        /// <summary>
        /// 敌人反击: 先等玩家的攻击打完, 再打玩家一次
        /// </summary>
        IEnumerator EnemyAttack()
        {
            _IsAttack = true;
            EnemyState attackState = _CurrentState;
            yield return new WaitForSeconds(1.2f);
            GameObject goPlayer = GameObject.FindGameObjectWithTag(Tag.Player);
            if (_CurrentState != EnemyState.Death && goPlayer != null)
            {
                Ctrl_BaseProperty playerProperty = goPlayer.GetComponent<Ctrl_BaseProperty>();
                GameObject goAttack = transform.GetChild(attackState == EnemyState.MoveAttack ? 0 : 2).gameObject;
                goAttack.SetActive(true);
                bool isShielded = Ctrl_PlayerAnimation._Instance.IsInvincible;
                yield return StartCoroutine(PlayerHurtFuntionToBase((int)ATK, goPlayer, playerProperty));
                goAttack.SetActive(false);
                //无敌只挡一次攻击: 只在这次攻击碰上无敌时关闭
                if (isShielded)
                {
                    Ctrl_PlayerAnimation._Instance.CloesInvincibleo();
                }
            }
            if (_CurrentState != EnemyState.Death)
            {
                _CurrentState = EnemyState.Idle;
            }
            _IsAttack = false;
        }

        /// <summary>
        /// 掉血
        /// </summary>
        public void OnHurt(float hurtValue)
        {
            if (_CurrentState == EnemyState.Death)
            {
                return;
            }
            float currentHurtValue = Mathf.Abs(hurtValue);
            _FloCurrenHealth -= currentHurtValue;
            StartCoroutine(EnemyHurt(currentHurtValue));
            if (_FloCurrenHealth <= 0)
            {
                _FloCurrenHealth = 0;
                _CurrentState = EnemyState.Death;
                StartCoroutine("BattleAccount");
            }
            else if (_CurrentState == EnemyState.Idle)
            {
                _CurrentState = EnemyState.Hurt;
            }
        }

        /// <summary>
        /// 受击显示: 特效和伤害数字
        /// </summary>
        IEnumerator EnemyHurt(float hurtValue)
        {
            if (!AudioFxManager.instance.AttackHitSound.isPlaying)
            {
                AudioFxManager.instance.AttackHitSound.Play();
            }
            GameObject goHit = transform.GetChild(3).gameObject;
            Text goHurtNum = transform.GetChild(4).GetComponent<Text>();
            goHurtNum.text = "-" + (int)hurtValue;
            goHit.SetActive(true);
            goHurtNum.gameObject.SetActive(true);
            yield return new WaitForSeconds(0.6f);
            goHit.SetActive(false);
            goHurtNum.gameObject.SetActive(false);
            if (_CurrentState == EnemyState.Hurt)
            {
                _CurrentState = EnemyState.Idle;
            }
        }

        /// <summary>
        /// 战斗胜利结算
        /// </summary>
        IEnumerator BattleAccount()
        {
            View_TurntableAnim._Instance.IsStartAndOverBattle(false);
            View_BattleSpecialSpeed._Instance.StopSpeedTime();
            if (Ctrl_GodSkill._Instance != null)
            {
                Ctrl_GodSkill._Instance.ResetAllGodSkill();
                Ctrl_GodSkill._Instance.RemoveRigisterBtn();
            }
            yield return new WaitForSeconds(1.4f);
            Ctrl_LeveFrame._Instance.DisplayWinFrame();
        }
    }
}
