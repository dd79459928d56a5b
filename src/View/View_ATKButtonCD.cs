/*
 * The attack button's cooldown. A press of View_TurntableAnim's But_Attack (while it can be
 * pressed) or ResponseBtnClick (the auto battle's press) starts it: until _FloCDTime seconds of
 * game time have passed the button cannot be pressed and the wheel's black cover (ImgBlack) is
 * shown, its fill running down; then both come back. The auto battle waits for that cover to go
 * before its next press. The spin itself is View_TurntableAnim's. The lock starts on the next
 * frame, so the same press still reaches View_TurntableAnim's click.
 */
using UnityEngine;
using UnityEngine.UI;
using Kernal;

namespace View
{
    /// <summary>
    /// 攻击按钮冷却
    /// </summary>
    public class View_ATKButtonCD : MonoBehaviour
    {
        public static View_ATKButtonCD _Instance;

        //攻击按钮的冷却时间 (秒)
        public float _FloCDTime = 4.0f;

        private Button _BtnAttack;
        private Image _ImgBlack;
        private bool _IsStartCD;
        private float _FloTimeCD;

        void Awake()
        {
            _Instance = this;
        }

        void Start()
        {
            _BtnAttack = View_TurntableAnim._Instance.But_Attack;
            _ImgBlack = View_TurntableAnim._Instance.ImgBlack;
            EventTriggerListener.Get(_BtnAttack.gameObject).onClick += ClickAttack;
        }

        private void ClickAttack(GameObject go)
        {
            if (_BtnAttack.interactable)
            {
                ResponseBtnClick();
            }
        }

        /// <summary>
        /// 攻击按钮按下: 开始冷却
        /// </summary>
        public void ResponseBtnClick()
        {
            _IsStartCD = true;
            _FloTimeCD = 0.0f;
        }

        void Update()
        {
            if (_IsStartCD)
            {
                _FloTimeCD += Time.deltaTime;
                if (_FloTimeCD < _FloCDTime)
                {
                    _BtnAttack.interactable = false;
                    _ImgBlack.gameObject.SetActive(true);
                    _ImgBlack.fillAmount = 1 - _FloTimeCD / _FloCDTime;
                }
                else
                {
                    _IsStartCD = false;
                    _FloTimeCD = 0.0f;
                    _ImgBlack.fillAmount = 1;
                    _ImgBlack.gameObject.SetActive(false);
                    _BtnAttack.interactable = true;
                }
            }
        }
    }
}
