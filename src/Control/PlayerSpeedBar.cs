/*
 * The player's speed bar in battle. Every other frame it shows the player's extra speed over the
 * maximum (Ctrl_BaseProperty._FloAddSpeed / MaxSpeed). Once the bar is full outside the speed
 * mode, the full image shows and the speed mode starts (View_BattleSpecialSpeed); the mode's exits
 * close the image again through ColseSliderFullImg.
 */
using UnityEngine;
using UnityEngine.UI;
using Global;
using View;

namespace Control
{
    /// <summary>
    /// 玩家速度条：满了开启加速模式
    /// </summary>
    public class PlayerSpeedBar : MonoBehaviour
    {
        public static PlayerSpeedBar _Instance;

        public Slider Slider_Speed;                 //速度条
        public Image Img_SliderFull;                //速度满的提示图, 速度满时进入暴体加速

        private Ctrl_BaseProperty _PlayerProperty;

        void Awake()
        {
            _Instance = this;
        }

        void Start()
        {
            _PlayerProperty = GameObject.FindGameObjectWithTag(Tag.Player).GetComponent<Ctrl_BaseProperty>();
            Img_SliderFull.gameObject.SetActive(false);
        }

        void Update()
        {
            if (Time.frameCount % 2 == 0 && _PlayerProperty != null)
            {
                Slider_Speed.value = _PlayerProperty._FloAddSpeed / _PlayerProperty.MaxSpeed;
                if (_PlayerProperty._FloAddSpeed >= _PlayerProperty.MaxSpeed && !View_BattleSpecialSpeed._Instance.ToIsSpeed)
                {
                    Img_SliderFull.gameObject.SetActive(true);
                    View_BattleSpecialSpeed._Instance.StartSpeedTime();
                }
            }
        }

        /// <summary>
        /// 关闭速度满的提示图
        /// </summary>
        public void ColseSliderFullImg()
        {
            Img_SliderFull.gameObject.SetActive(false);
        }
    }
}
