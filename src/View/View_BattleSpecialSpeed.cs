/*
 * Switches the battle between normal pace and a speed-boost mode. StartSpeedTime enters the mode:
 * it swaps the battle music for the boost sounds, shows the boost visuals and slider, destroys
 * every child of the ball container and sets Time.timeScale to 2.6. While the mode is on, Update
 * drains the player's extra speed every tenth frame and mirrors it on the slider. Once that speed
 * falls to 2% of the maximum, CloseSpecialSpeedState restores the visuals and music, and timeScale
 * drops to 1.3. StopSpeedTime is a separate exit that other code can call.
 */
using UnityEngine;
using Global;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

namespace View
{
    public class View_BattleSpecialSpeed : MonoBehaviour
    {
        public static View_BattleSpecialSpeed _Instance;
        public GameObject goSpeed_BG;                   //背景图片                       
        public GameObject goScreenLight;                //灯光
        public GameObject goSpeed_Effct;                //速度激光
        public Slider _UISlider;
        public bool _isSpeed;
        public Text Tex_AttackBtn;                       //加速按钮显示
        public Text Tex_GuajiBtn;                       //挂机按钮
        public Button TestBtn;
        public Button TestSpeed;
        public Image ImgGuajiClose;
       
        private float _FloCurrentSpeed;
        private float _FloMaxSpeed;
        private GameObject _GoPlayer;                   //玩家
        private GameObject _GoBallParent;               //灵气球容器父对象

        /// <summary>
        /// Mirrors every value this class writes to Time.timeScale: 1.35 or 1.7 at start, 2.6 while
        /// boosting and 1.3 after leaving.
        /// </summary>
        public float mySpeed = 1f;
        private bool IsBool;
        /// <summary>
        /// Set when boosting starts while the hang-up close image is visible; it tells the exits to
        /// call GetHangUp again, and is then cleared.
        /// </summary>
        private bool IsGuaji;


        private void Awake()
        {
            _Instance = this;
        }
        public bool ToIsSpeed
        {
            get
            {
                return _isSpeed;
            }
            set
            {
                _isSpeed = value;
            }
        }
        // Use this for initialization
        void Start()
        {
            DefaultGameTime();
            //加速时间的测试按钮
            if (TestBtn != null)
            {
                Kernal.EventTriggerListener.Get(TestBtn.gameObject).onClick += Test_Btn;
            }
            if (TestSpeed != null)
            {
                Kernal.EventTriggerListener.Get(TestSpeed.gameObject).onClick += Test_Speed;
            }

            // The player and ball container are looked up by tag only once; Update and
            // StartSpeedTime depend on both.
            _GoPlayer = GameObject.FindGameObjectWithTag(Tag.Player);
            _GoBallParent = GameObject.FindGameObjectWithTag(Tag.Tag_BallParent);
        }

        /// <summary>
        /// 默认游戏速度
        /// </summary>
        private void DefaultGameTime()
        {
            if (SceneManager.GetActiveScene().name != "3_BattleScene3_3")
            {
                mySpeed = 1.35f;
                Time.timeScale = mySpeed;
            }
            else  //灭世邪蟒关卡的游戏节奏
            {
                mySpeed = 1.7f;
                Time.timeScale = mySpeed;
            }
        }

        /// <summary>
        /// 测试按钮加速
        /// </summary>
        /// <param name="go"></param>
        private void Test_Btn(GameObject go)
        {
            // Test path into the boost: it sets the same visuals, flag and timeScale as
            // StartSpeedTime, but changes no audio, clears no balls and skips the hang-up
            // handling.
            DisplaySpecialSpeedState();
            _isSpeed = true;
            StartCoroutine(View_TurntableAnim._Instance.StartTurntableIncreaseSpeed());

            mySpeed = 2.6f;
            Time.timeScale = mySpeed;
            Control.Ctrl_PlayerAnimation._Instance.Attack_Baoqi();
        }

        /// <summary>
        /// 测试按钮暴体
        /// </summary>
        /// <param name="go"></param>
        private void Test_Speed(GameObject go)
        {
            Control.Ctrl_PlayerAnimation._Instance.Add_Speed(90f);
        }

        /// <summary>
        /// 加速时间进行速度切换倍速
        /// </summary>
        public void StartSpeedTime()
        {
            if (ImgGuajiClose.gameObject.activeInHierarchy)
            {
                ImgGuajiClose.gameObject.SetActive(false);
                IsGuaji = true;
            }
            AudioFxManager.instance.BattleBG.Stop();
            AudioFxManager.instance.JiasuSound.Play();
            AudioFxManager.instance.JiasuBGSound.Play();
            DisplaySpecialSpeedState();
            _isSpeed = true;
            View_TurntableAnim._Instance.SpeedTimeOnAndOff(true);
            StartCoroutine(View_TurntableAnim._Instance.StartTurntableIncreaseSpeed());
            print("删除所有速度灵气球");
            // The count is read once. Destroy takes effect at the end of the frame, so every index
            // below childCount stays valid for the whole loop.
            int childCount = _GoBallParent.gameObject.transform.childCount;
            for (int i = 0; i < childCount; i++)
            {
                Destroy(_GoBallParent.transform.GetChild(i).GetComponent<Image>().gameObject);
            }
            mySpeed = 2.6f;
            Time.timeScale = mySpeed;
            Control.Ctrl_PlayerAnimation._Instance.Attack_Baoqi();
        }

        /// <summary>
        /// 加速时间停止倍速时间进行切换
        /// </summary>
        public void StopSpeedTime()
        {
            // Unlike CloseSpecialSpeedState, this exit leaves the hang-up button text, the speed
            // effect and the music pitch as they are, and sets timeScale itself.
            if (IsGuaji)
            {
                View_TurntableAnim._Instance.GetHangUp();
                IsGuaji = false;
            }
            AudioFxManager.instance.JiasuSound.Stop();
            AudioFxManager.instance.JiasuBGSound.Stop();
            if (!AudioFxManager.instance.BattleBG.isPlaying)
            {
                AudioFxManager.instance.BattleBG.Play();
            }

            Tex_AttackBtn.text = "攻 击";
            goSpeed_BG.SetActive(false);
            goScreenLight.SetActive(false);
            _UISlider.gameObject.SetActive(false);
            View_TurntableAnim._Instance.SpeedTimeOnAndOff(false);
            _isSpeed = false;
            mySpeed = 1.3f;
            Time.timeScale = mySpeed;
            Control.PlayerSpeedBar._Instance.ColseSliderFullImg();
        }

        /// <summary>
        /// 进入特殊速度状态
        /// </summary>
        private void DisplaySpecialSpeedState()
        {
            goSpeed_BG.SetActive(true);
            goScreenLight.SetActive(true);
            _UISlider.gameObject.SetActive(true);
            goSpeed_Effct.SetActive(true);
            Tex_AttackBtn.text = "加速中!";
            Tex_GuajiBtn.text = "加速中!";
        }

        private void CloseSpecialSpeedState()
        {
            if (IsGuaji)
            {
                View_TurntableAnim._Instance.GetHangUp();
                IsGuaji = false;
            }
            AudioFxManager.instance.JiasuSound.Stop();
            AudioFxManager.instance.JiasuBGSound.Stop();
            if (!AudioFxManager.instance.BattleBG.isPlaying)
            {
                AudioFxManager.instance.BattleBG.Play();
            }
            AudioFxManager.instance.BattleBG.pitch = 1;
            Tex_AttackBtn.text = "攻 击";
            Tex_GuajiBtn.text = "挂 机";
            goSpeed_BG.SetActive(false);
            goScreenLight.SetActive(false);
            _UISlider.gameObject.SetActive(false);
            goSpeed_Effct.SetActive(false);
            View_TurntableAnim._Instance.SpeedTimeOnAndOff(false);
            _isSpeed = false;
            Control.PlayerSpeedBar._Instance.ColseSliderFullImg();
        }

        // Update is called once per frame
        void Update()
        {
            // Any exception here, such as a missing player or Ctrl_BaseProperty, is caught and
            // dropped, which silently ends that frame's update.
            try
            {
                // Work runs on even frames only. The drain below fires on frames divisible by 10,
                // all of which are even, so speed drops once every ten frames: by 1.2 on Android
                // and iPhone, and by 0.4 elsewhere.
                if (Time.frameCount % 2 == 0)
                {
                    if (_isSpeed)
                    {
                        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
                        {
                            if (Time.frameCount % 10 == 0)
                                Control.Ctrl_PlayerAnimation._Instance.Decrease_Speed(1.2f);
                        }
                        else
                        {
                            if (Time.frameCount % 10 == 0)
                                Control.Ctrl_PlayerAnimation._Instance.Decrease_Speed(0.4f);
                        }
                    }
                    // The slider shows extra speed over maximum speed; with a maximum of 100, a
                    // value of 50 shows half full.
                    _FloCurrentSpeed = _GoPlayer.gameObject.GetComponent<Control.Ctrl_BaseProperty>()._FloAddSpeed;
                    _FloMaxSpeed = _GoPlayer.gameObject.GetComponent<Control.Ctrl_BaseProperty>().MaxSpeed;
                    _UISlider.value = _FloCurrentSpeed / _FloMaxSpeed;
                    // While boosting, once the player's speed falls to 2% of the maximum the mode
                    // ends and timeScale goes to 1.3. With a maximum of 100, the threshold is 2.
                    if (_isSpeed && _FloCurrentSpeed <= _FloMaxSpeed * 0.02)                        //速度降至最大值的0.02时直接进行完全退出
                    {
                        CloseSpecialSpeedState();
                        mySpeed = 1.3f;
                        Time.timeScale = mySpeed;
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
    }
}
