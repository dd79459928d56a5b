/*
 * Runs a Unity skill-upgrade screen: clicking one of ten skill images fills a shared panel, and
 * one button spends vitality and money to raise the chosen skill. Start wires the click handlers,
 * selects X_Skill_1 and fills the panel; DisplaySkillContent stores the next cost in NeedVitality
 * and NeedMoney. On even frames Update compares the player's resources with those costs and
 * enables or disables the button, except for locked skills. A click runs UpgradeOperation, which
 * charges the stored costs, raises level and power through PlayerKernalDataProxy and refreshes the
 * panel, then DisplayEffcet shows a half-second effect.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using Global;
using Kernal;

namespace Control
{
    /// <summary>
    /// State is carried between methods in fields: _CurrentSkillName says which skill the panel
    /// shows, NeedVitality and NeedMoney hold its next cost, and IsAuto and IsEnable pass the
    /// button state from Update to the click handler.
    /// </summary>
    public class Ctrl_Skill : BaseControl
    {

        #region  成员声明
        //面板图片
        public Image Img_P_Skill_1;
        /// <summary>
        /// Each skill image is both the click target for its skill and the anchor for the selection
        /// marker and the upgrade effect. An image left null gets no handler in RigisterBtnAndImg,
        /// but DisplaySkillContent and DisplayEffcet still read it when that skill is selected.
        /// </summary>
        public Image Img_P_Skill_2;
        public Image Img_P_Skill_3;
        public Image Img_P_Skill_4;
        public Image Img_P_Skill_5;
        public Image Img_X_Skill_1;
        public Image Img_X_Skill_2;
        public Image Img_X_Skill_3;
        public Image Img_X_Skill_4;
        public Image Img_X_Skill_5;
        //道具面板
        public Image Img_MiaoDian;
        /// <summary>
        /// Name, description, level and power texts are written by DisplaySkillContent; the
        /// current-resource texts and the level title are rewritten by Update on even frames.
        /// </summary>
        public Text Tex_SkillName;
        public Text Tex_SkillLeve;
        public Text Tex_SkillCurrent;
        public Text Tex_SkillPower;
        public Text Txt_CurrenVitality;
        public Text Txt_CurrenMoney;
        public Text Txt_NeedVitality;
        public Text Txt_NeedMoney;
        public Text Txt_CurrenLevelTop;
        public Button Btn_Upgrade;
        /// <summary>
        /// Overlay shown over the button whenever it is disabled, whether for a shortage or for a
        /// lock, and hidden again only by EnableSelf.
        /// </summary>
        public GameObject Go_UpgradeBlack;
        public Text Tex_Upgrade;
        /// <summary>
        /// Per-skill factors applied to the vitality part of AListNeed's result; the money part is
        /// never scaled. Example: P_Skill_4 at level 3 needs 300 * 3 * 1.8 = 1620 vitality and 50
        /// money.
        /// </summary>
        private float P1_NeedVitality_Mul = 1.0f;
        private float P2_NeedVitality_Mul = 1.4f;
        private float P3_NeedVitality_Mul = 1.6f;
        private float P4_NeedVitality_Mul = 1.8f;
        private float P5_NeedVitality_Mul = 2.0f;
        /// <summary>
        /// The X factors start at 3.0, above every P factor, so X_Skill_1 at level 1 needs 900
        /// vitality where P_Skill_1 at level 1 needs 300.
        /// </summary>
        private float X1_NeedVitality_Mul = 3.0f;
        private float X2_NeedVitality_Mul = 3.2f;
        private float X3_NeedVitality_Mul = 3.4f;
        private float X4_NeedVitality_Mul = 3.6f;
        private float X5_NeedVitality_Mul = 3.8f;
        //资源显示
        private float CurrenVitalltyNum = 0;
        /// <summary>
        /// Numeric resources refreshed on even frames by GetVitalltyAndMoney; Update and
        /// DisableSelf compare them with the needs below.
        /// </summary>
        private int CurrenMoneyNum = 0;
        /// <summary>
        /// Cost of the next level for the selected skill, written only by the unlocked branches of
        /// DisplaySkillContent. A locked selection leaves the previous skill's values here.
        /// UpgradeOperation charges exactly these amounts.
        /// </summary>
        private float NeedVitality = 0;
        private int NeedMoney = 0;
        //当前内容
        public SkillName _CurrentSkillName;
        //设置升级按钮状态
        private bool IsAuto = true;
        /// <summary>
        /// IsAuto, above, is true only for unlocked skills; it lets Update drive the button and
        /// lets a click start the effect. IsEnable keeps Update's last affordability verdict and is
        /// the only gate CilckUpgrade checks. While IsAuto is false, Update stops writing IsEnable,
        /// so it keeps the value from the last unlocked skill.
        /// </summary>
        private bool IsEnable = false;
        //升级特效
        public GameObject Efc_UpgradeLeve;
        //文档提示呢
        public GameObject Tips_ShengJi;

        /// <summary>
        /// Guide object switched on in Awake when the global guide flag is set.
        /// </summary>
        public GameObject _GoGyude1;
        #endregion
        #region 成员方法

        /// <summary>
        /// The global flag is cleared right after the guide is shown, so the guide appears only on
        /// the first wake after the flag was set.
        /// </summary>
        void Awake() {

            Ctrl_KeepModeData.Instance.GetMainDataUI();
            if (GlobalParaMgr.Is_SkillGuide == true) {
                _GoGyude1.SetActive(true);
                GlobalParaMgr.Is_SkillGuide = false;
            }



        }
        // Use this for initialization
        void Start()
        {
            //rigistbtn
            RigisterBtnAndImg();
            // The screen opens on X_Skill_1. DisplaySkillContent has to run here so that
            // NeedVitality and NeedMoney hold real costs before Update first compares them; left
            // at 0, any resource amount would pass.
            _CurrentSkillName = SkillName.X_Skill_1;
            DisplaySkillContent();
        }

        // Update is called once per frame
        void Update()
        {
            //检查按钮是否可以点击
            if (Time.frameCount % 2 == 0)
            {
                //刷新备用面板
                Txt_CurrenVitality.text = Model.PlayerExtanlDataProxy.GetInstance().GetLastVitalityNum();
                Txt_CurrenMoney.text = Model.PlayerExtanlDataProxy.GetInstance().GetLastMoneyNum();
                Txt_CurrenLevelTop.text = Model.PlayerExtanlDataProxy.GetInstance().GetLevelText();

                // The numeric values are read here, separately from the display strings above, and
                // must be current before the comparison below.
                GetVitalltyAndMoney();
                if (IsAuto == true)
                {
                    // Example: with 850 vitality and 100 money, P_Skill_2 at level 1 needs 300 *
                    // 1.4 = 420 vitality and 50 money, so the button is enabled. Equal amounts
                    // also pass because the test is >=.
                    if (CurrenVitalltyNum >= NeedVitality && CurrenMoneyNum >= NeedMoney)
                    {
                        // EnableSelf or DisableSelf runs again on every even frame while the state
                        // holds, rewriting the same labels and colours.
                        EnableSelf();
                        IsEnable = true;
                    }
                    else
                    {
                        DisableSelf();
                        IsEnable = false;
                    }
                }
            }        // if(Time.frameCount%2)
            //升级进度条

            UpgradeVitalityProduce();
        }//void update
        /// <summary>
        /// 给所有的按钮和图片赋予事件
        /// </summary>
        void RigisterBtnAndImg()
        {
            // Each image gets its own fixed selection handler; a missing image is skipped, so the
            // screen still builds with fewer slots.
            if (Img_P_Skill_1 != null)
            {
                EventTriggerListener.Get(Img_P_Skill_1.gameObject).onClick += Display_PutongSkill_1;
            }
            if (Img_P_Skill_2 != null)
            {
                EventTriggerListener.Get(Img_P_Skill_2.gameObject).onClick += Display_PutongSkill_2;
            }
            if (Img_P_Skill_3 != null)
            {
                EventTriggerListener.Get(Img_P_Skill_3.gameObject).onClick += Display_PutongSkill_3;
            }
            if (Img_P_Skill_4 != null)
            {
                EventTriggerListener.Get(Img_P_Skill_4.gameObject).onClick += Display_PutongSkill_4;
            }
            if (Img_P_Skill_5 != null)
            {
                EventTriggerListener.Get(Img_P_Skill_5.gameObject).onClick += Display_PutongSkill_5;
            }
            if (Img_X_Skill_1 != null)
            {
                EventTriggerListener.Get(Img_X_Skill_1.gameObject).onClick += Display_XianFaSkill_1;
            }
            if (Img_X_Skill_2 != null)
            {
                EventTriggerListener.Get(Img_X_Skill_2.gameObject).onClick += Display_XianFaSkill_2;
            }
            if (Img_X_Skill_3 != null)
            {
                EventTriggerListener.Get(Img_X_Skill_3.gameObject).onClick += Display_XianFaSkill_3;
            }
            if (Img_X_Skill_4 != null)
            {
                EventTriggerListener.Get(Img_X_Skill_4.gameObject).onClick += Display_XianFaSkill_4;
            }
            if (Img_X_Skill_5 != null)
            {
                EventTriggerListener.Get(Img_X_Skill_5.gameObject).onClick += Display_XianFaSkill_5;
            }
            if (Btn_Upgrade != null)
            {
                // The upgrade button goes through EventTriggerListener like the images, and
                // CilckUpgrade checks IsEnable itself before doing anything.
                EventTriggerListener.Get(Btn_Upgrade.gameObject).onClick += CilckUpgrade;
            }
        }
        /// <summary>
        ///点击升级按钮 
        /// </summary>
        void CilckUpgrade(GameObject go)
        {
            // IsEnable comes from the last even-frame check in Update, so a click uses that
            // verdict and does not re-read resources.
            if (IsEnable == true)
            {
                UpgradeOperation();
                if (IsAuto == true)
                {
                    // The effect starts only after the data change and the panel refresh are done.
                    // IsAuto is true only for unlocked skills, which are also the only cases that
                    // have effect code.
                    StartCoroutine("DisplayEffcet");
                }
            }
        }//callback void 
        /// <summary>
        /// 升级特效播放
        /// </summary>
        IEnumerator DisplayEffcet()
        {
            // Each unlocked case plays the sound at once. If the effect object is already active,
            // as after a second click within 0.5 s, the sound plays but the effect is neither
            // moved nor restarted.
            switch (_CurrentSkillName)
            {
                case SkillName.P_Skill_1:

                    AudioFxManager.instance.ShengjiSound.Play();

                    if (Efc_UpgradeLeve.activeInHierarchy == false)
                    {
                        Efc_UpgradeLeve.SetActive(true);

                        Tips_ShengJi.SetActive(true);

                        // This copies the world position, unlike the anchoredPosition copy in
                        // DisplaySkillContent, so the effect and tip land on the image whatever
                        // their parents are.
                        Vector3 pos = Img_P_Skill_1.GetComponent<Transform>().position;
                        Efc_UpgradeLeve.GetComponent<Transform>().position = pos;
                        Tips_ShengJi.GetComponent<Transform>().position = pos;
                        // Both objects are hidden half a second later; if this object is
                        // deactivated or destroyed in between, the coroutine stops and they stay
                        // shown.
                        yield return new WaitForSeconds(0.5f);
                        Efc_UpgradeLeve.SetActive(false);
                        Tips_ShengJi.SetActive(false);
                    }
                    break;
                case SkillName.P_Skill_2:
                    AudioFxManager.instance.ShengjiSound.Play();

                    if (Efc_UpgradeLeve.activeInHierarchy == false)
                    {
                        Efc_UpgradeLeve.SetActive(true);
                        Tips_ShengJi.SetActive(true);

                        Vector3 pos = Img_P_Skill_2.GetComponent<Transform>().position;
                        Efc_UpgradeLeve.GetComponent<Transform>().position = pos;
                        Tips_ShengJi.GetComponent<Transform>().position = pos;
                        yield return new WaitForSeconds(0.5f);
                        Efc_UpgradeLeve.SetActive(false);
                        Tips_ShengJi.SetActive(false);

                    }
                    break;
                case SkillName.P_Skill_3:
                    AudioFxManager.instance.ShengjiSound.Play();

                    if (Efc_UpgradeLeve.activeInHierarchy == false)
                    {
                        Efc_UpgradeLeve.SetActive(true);
                        Tips_ShengJi.SetActive(true);


                        Vector3 pos = Img_P_Skill_3.GetComponent<Transform>().position;
                        Efc_UpgradeLeve.GetComponent<Transform>().position = pos;
                        Tips_ShengJi.GetComponent<Transform>().position = pos;
                        yield return new WaitForSeconds(0.5f);
                        Efc_UpgradeLeve.SetActive(false);
                        Tips_ShengJi.SetActive(false);
                    }
                    break;
                case SkillName.P_Skill_4:
                    AudioFxManager.instance.ShengjiSound.Play();

                    if (Efc_UpgradeLeve.activeInHierarchy == false)
                    {
                        Efc_UpgradeLeve.SetActive(true);
                        Tips_ShengJi.SetActive(true);


                        Vector3 pos = Img_P_Skill_4.GetComponent<Transform>().position;
                        Efc_UpgradeLeve.GetComponent<Transform>().position = pos;
                        Tips_ShengJi.GetComponent<Transform>().position = pos;
                        yield return new WaitForSeconds(0.5f);
                        Efc_UpgradeLeve.SetActive(false);
                        Tips_ShengJi.SetActive(false);
                    }
                    break;
                case SkillName.P_Skill_5:
                    AudioFxManager.instance.ShengjiSound.Play();

                    if (Efc_UpgradeLeve.activeInHierarchy == false)
                    {
                        Efc_UpgradeLeve.SetActive(true);
                        Tips_ShengJi.SetActive(true);


                        Vector3 pos = Img_P_Skill_5.GetComponent<Transform>().position;
                        Efc_UpgradeLeve.GetComponent<Transform>().position = pos;
                        Tips_ShengJi.GetComponent<Transform>().position = pos;
                        yield return new WaitForSeconds(0.5f);
                        Efc_UpgradeLeve.SetActive(false);
                        Tips_ShengJi.SetActive(false);
                    }
                    break;
                case SkillName.X_Skill_1:
                    AudioFxManager.instance.ShengjiSound.Play();

                    if (Efc_UpgradeLeve.activeInHierarchy == false)
                    {
                        Efc_UpgradeLeve.SetActive(true);
                        Tips_ShengJi.SetActive(true);
                        Vector3 pos = Img_X_Skill_1.GetComponent<Transform>().position;
                        Efc_UpgradeLeve.GetComponent<Transform>().position = pos;
                        Tips_ShengJi.GetComponent<Transform>().position = pos;
                        yield return new WaitForSeconds(0.5f);
                        Efc_UpgradeLeve.SetActive(false);
                        Tips_ShengJi.SetActive(false);
                    }
                    break;
                // Locked X skills play no sound and show no effect.
                case SkillName.X_Skill_2:
                    break;
                case SkillName.X_Skill_3:
                    break;
                case SkillName.X_Skill_4:
                    break;
                case SkillName.X_Skill_5:
                    break;
            }//switch

        }
        #region 升级函数
        /// <summary>
        ///升级函数 
        /// </summary>
        public void UpgradeOperation()
        {

            // Charges NeedVitality and NeedMoney as DisplaySkillContent last computed them, that
            // is, at the current level; only after the level rises does DisplaySkillContent
            // compute the next cost. Example: P_Skill_1 at level 2 charges 600 vitality and 50
            // money, then the panel shows 900 and 50 for level 3.
            switch (_CurrentSkillName)
            {
                case SkillName.P_Skill_1:

                    // This public method deducts without checking amounts itself, so any caller
                    // must confirm affordability first, as CilckUpgrade does through IsEnable.
                    Model.PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    Model.PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    print("NeedMoney" + NeedMoney);

                    Model.PlayerKernalDataProxy.GetInstance().AddSkillLevel_P1_Quan();
                    // Each upgrade adds 0.02 to the power multiplier, which Tex_SkillPower shows
                    // with two decimals.
                    Model.PlayerKernalDataProxy.GetInstance().AddMulSkill_P1(0.02f);
                    DisplaySkillContent();
                    break;
                case SkillName.P_Skill_2:
                    Model.PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    Model.PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    Model.PlayerKernalDataProxy.GetInstance().AddSkillLevel_P2_Jiao();
                    Model.PlayerKernalDataProxy.GetInstance().AddMulSkill_P2(0.02f);
                    DisplaySkillContent();
                    break;
                case SkillName.P_Skill_3:
                    Model.PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    Model.PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    Model.PlayerKernalDataProxy.GetInstance().AddSkillLevel_P3_Tou();
                    Model.PlayerKernalDataProxy.GetInstance().AddMulSkill_P3(0.02f);
                    DisplaySkillContent();
                    break;
                case SkillName.P_Skill_4:
                    Model.PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    Model.PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    Model.PlayerKernalDataProxy.GetInstance().AddSkillLevel_P4_XianYu();
                    Model.PlayerKernalDataProxy.GetInstance().AddMulSkill_P4(0.02f);
                    DisplaySkillContent();
                    break;
                case SkillName.P_Skill_5:
                    Model.PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    Model.PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    Model.PlayerKernalDataProxy.GetInstance().AddSkillLevel_P5_Majie();
                    Model.PlayerKernalDataProxy.GetInstance().AddMulSkill_P5(0.02f);
                    DisplaySkillContent();
                    break;
                case SkillName.X_Skill_1:
                    Model.PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    Model.PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    Model.PlayerKernalDataProxy.GetInstance().AddSkillLevel_X1_Yujian();
                    Model.PlayerKernalDataProxy.GetInstance().AddMulSkill_X1(0.02f);
                    DisplaySkillContent();
                    break;
                // Locked skills change no data, so a click while one is selected does nothing
                // here.
                case SkillName.X_Skill_2:
                    break;
                case SkillName.X_Skill_3:
                    break;
                case SkillName.X_Skill_4:
                    break;
                case SkillName.X_Skill_5:
                    break;
            }

        }
        #endregion

        #region 显示技能详情
        /// <summary>
        /// 显示技能详情
        /// </summary>
        void Display_PutongSkill_1(GameObject go)
        {
            // Selection handlers ignore the clicked object; each handler is bound to one fixed
            // skill and only sets the selection and refreshes the panel.
            _CurrentSkillName = SkillName.P_Skill_1;
            DisplaySkillContent();

        }//callback func
        void Display_PutongSkill_2(GameObject go)
        {
            _CurrentSkillName = SkillName.P_Skill_2;
            DisplaySkillContent();

        }//callback func
        void Display_PutongSkill_3(GameObject go)
        {
            _CurrentSkillName = SkillName.P_Skill_3;
            DisplaySkillContent();

        }//callback func
        void Display_PutongSkill_4(GameObject go)
        {
            _CurrentSkillName = SkillName.P_Skill_4;
            DisplaySkillContent();

        }//callback func
        void Display_PutongSkill_5(GameObject go)
        {
            _CurrentSkillName = SkillName.P_Skill_5;
            DisplaySkillContent();
        }//callback func
        /// <summary>
        /// X handlers work the same way; for X_Skill_2 to X_Skill_5 the refresh takes the locked
        /// branch.
        /// </summary>
        void Display_XianFaSkill_1(GameObject go)
        {
            _CurrentSkillName = SkillName.X_Skill_1;
            DisplaySkillContent();

        }//callback func
        void Display_XianFaSkill_2(GameObject go)
        {
            _CurrentSkillName = SkillName.X_Skill_2;
            DisplaySkillContent();

        }//callback func
        void Display_XianFaSkill_3(GameObject go)
        {
            _CurrentSkillName = SkillName.X_Skill_3;
            DisplaySkillContent();

        }//callback func
        void Display_XianFaSkill_4(GameObject go)
        {
            _CurrentSkillName = SkillName.X_Skill_4;
            DisplaySkillContent();

        }//callback func
        void Display_XianFaSkill_5(GameObject go)
        {
            _CurrentSkillName = SkillName.X_Skill_5;
            DisplaySkillContent();

        }//callback func
        /// <summary>
        /// Every listed case moves Img_MiaoDian onto the selected image and rewrites all panel
        /// texts. Unlocked cases set IsAuto true and compute the next cost; locked cases set it
        /// false and disable the button directly. A value with no case leaves the panel unchanged.
        /// </summary>
        void DisplaySkillContent()
        {
            switch (_CurrentSkillName)
            {
                case SkillName.P_Skill_1:
                    IsAuto = true;
                    // anchoredPosition is measured from each object's own parent and anchors, so
                    // the marker lines up with the image only when both share the same parent and
                    // anchor setup.
                    Vector2 pos = Img_P_Skill_1.GetComponent<RectTransform>().anchoredPosition;
                    Img_MiaoDian.GetComponent<RectTransform>().anchoredPosition = pos;

                    Tex_SkillName.text = "<小拳拳>";
                    Tex_SkillCurrent.text = "小拳拳，锤死你哦！挥舞着拳头朝着敌人的脸就砸过去！~基础的小技能！";
                    Tex_SkillLeve.text = Model.PlayerKernalDataProxy.GetInstance().DisplaySkillLevel_P1_Quan().ToString();
                    Tex_SkillPower.text = Model.PlayerKernalDataProxy.GetInstance().DisplayMulSkill_P1().ToString("0.00");

                    // The level is read a second time for the cost; this cost is what
                    // UpgradeOperation charges to go from this level to the next.
                    int skillLevel_P1 = Model.PlayerKernalDataProxy.GetInstance().DisplaySkillLevel_P1_Quan();

                    // AListNeed returns the vitality as a boxed float at index 0 and the money as
                    // a boxed int at index 1. The casts below must match those exact types, or
                    // unboxing throws InvalidCastException.
                    ArrayList AL_P1 = AListNeed(skillLevel_P1);

                    // Example: at level 1 AListNeed gives 300, times 1.0, so NeedVitality is 300;
                    // NeedMoney is 50 at every level.
                    NeedVitality = (float)AL_P1[0] * P1_NeedVitality_Mul;
                    NeedMoney = (int)AL_P1[1];
                    Txt_NeedVitality.text = NeedVitality.ToString();
                    Txt_NeedMoney.text = NeedMoney.ToString();

                    break;
                case SkillName.P_Skill_2:
                    IsAuto = true;
                    Vector2 pos1 = Img_P_Skill_2.GetComponent<RectTransform>().anchoredPosition;
                    Img_MiaoDian.GetComponent<RectTransform>().anchoredPosition = pos1;
                    Tex_SkillName.text = "<香港脚>";
                    Tex_SkillCurrent.text = "香港脚！回旋踢，吃我一记飞腿，基础技能，攻击力一般！";
                    Tex_SkillLeve.text = Model.PlayerKernalDataProxy.GetInstance().DisplaySkillLevel_P2_Jiao().ToString();
                    Tex_SkillPower.text = Model.PlayerKernalDataProxy.GetInstance().DisplayMulSkill_P2().ToString("0.00");

                    int skillLevel_P2 = Model.PlayerKernalDataProxy.GetInstance().DisplaySkillLevel_P2_Jiao();

                    ArrayList AL_P2 = AListNeed(skillLevel_P2);

                    NeedVitality = (float)AL_P2[0] * P2_NeedVitality_Mul;
                    NeedMoney = (int)AL_P2[1];
                    Txt_NeedVitality.text = NeedVitality.ToString();
                    Txt_NeedMoney.text = NeedMoney.ToString();
                    break;
                case SkillName.P_Skill_3:
                    IsAuto = true;
                    Vector2 pos2 = Img_P_Skill_3.GetComponent<RectTransform>().anchoredPosition;
                    Img_MiaoDian.GetComponent<RectTransform>().anchoredPosition = pos2;
                    Tex_SkillName.text = "<大头飞击>";
                    Tex_SkillCurrent.text = "用头部撞击敌人，因为头很硬，所以攻击力还行，技能用多了容易秃头！~";
                    Tex_SkillLeve.text = Model.PlayerKernalDataProxy.GetInstance().DisplaySkillLevel_P3_Tou().ToString();
                    Tex_SkillPower.text = Model.PlayerKernalDataProxy.GetInstance().DisplayMulSkill_P3().ToString("0.00");

                    int skillLevel_P3 = Model.PlayerKernalDataProxy.GetInstance().DisplaySkillLevel_P3_Tou();

                    ArrayList AL_P3 = AListNeed(skillLevel_P3);

                    NeedVitality = (float)AL_P3[0] * P3_NeedVitality_Mul;
                    NeedMoney = (int)AL_P3[1];
                    Txt_NeedVitality.text = NeedVitality.ToString();
                    Txt_NeedMoney.text = NeedMoney.ToString();
                    break;
                case SkillName.P_Skill_4:
                    IsAuto = true;
                    Vector2 pos3 = Img_P_Skill_4.GetComponent<RectTransform>().anchoredPosition;
                    Img_MiaoDian.GetComponent<RectTransform>().anchoredPosition = pos3;
                    Tex_SkillName.text = "<我大咸鱼>";
                    Tex_SkillCurrent.text = "咸鱼术，随便找了一块又大又扁的咸鱼，当作武器丢向敌人！";
                    Tex_SkillLeve.text = Model.PlayerKernalDataProxy.GetInstance().DisplaySkillLevel_P4_XianYu().ToString();
                    Tex_SkillPower.text = Model.PlayerKernalDataProxy.GetInstance().DisplayMulSkill_P4().ToString("0.00");

                    int skillLevel_P4 = Model.PlayerKernalDataProxy.GetInstance().DisplaySkillLevel_P4_XianYu();

                    ArrayList AL_P4 = AListNeed(skillLevel_P4);

                    NeedVitality = (float)AL_P4[0] * P4_NeedVitality_Mul;
                    NeedMoney = (int)AL_P4[1];
                    Txt_NeedVitality.text = NeedVitality.ToString();
                    Txt_NeedMoney.text = NeedMoney.ToString();
                    break;
                case SkillName.P_Skill_5:
                    IsAuto = true;
                    Vector2 pos4 = Img_P_Skill_5.GetComponent<RectTransform>().anchoredPosition;
                    Img_MiaoDian.GetComponent<RectTransform>().anchoredPosition = pos4;
                    Tex_SkillName.text = "<骂街术>";
                    Tex_SkillCurrent.text = "骂街是最原始的技能，不用说你懂得!";
                    Tex_SkillLeve.text = Model.PlayerKernalDataProxy.GetInstance().DisplaySkillLevel_P5_Majie().ToString();
                    Tex_SkillPower.text = Model.PlayerKernalDataProxy.GetInstance().DisplayMulSkill_P5().ToString("0.00");

                    int skillLevel_P5 = Model.PlayerKernalDataProxy.GetInstance().DisplaySkillLevel_P5_Majie();

                    ArrayList AL_P5 = AListNeed(skillLevel_P5);

                    NeedVitality = (float)AL_P5[0] * P5_NeedVitality_Mul;
                    NeedMoney = (int)AL_P5[1];
                    Txt_NeedVitality.text = NeedVitality.ToString();
                    Txt_NeedMoney.text = NeedMoney.ToString();
                    break;
                case SkillName.X_Skill_1:
                    IsAuto = true;
                    Vector2 pos5 = Img_X_Skill_1.GetComponent<RectTransform>().anchoredPosition;
                    Img_MiaoDian.GetComponent<RectTransform>().anchoredPosition = pos5;
                    Tex_SkillName.text = "<骂街术>";

                    // The name is written twice in a row; only this second value is shown.
                    Tex_SkillName.text = "<御剑>";
                    Tex_SkillCurrent.text = "逍遥老师，传授的御剑杀敌术，很实用的仙法，攻击力也很高，可以连续攻击两次哦！~";
                        Tex_SkillLeve.text = Model.PlayerKernalDataProxy.GetInstance().DisplaySkillLevel_X1_Yujian().ToString();
                    Tex_SkillPower.text = Model.PlayerKernalDataProxy.GetInstance().DisplayMulSkill_X1().ToString("0.00");
                
                    int skillLevel_X1 = Model.PlayerKernalDataProxy.GetInstance().DisplaySkillLevel_X1_Yujian();

                    ArrayList AL_X1 = AListNeed(skillLevel_X1);

                    // Example: X_Skill_1 at level 2 needs 600 * 3.0 = 1800 vitality and 50 money.
                    NeedVitality = (float)AL_X1[0] * X1_NeedVitality_Mul;
                    NeedMoney = (int)AL_X1[1];
                    Txt_NeedVitality.text = NeedVitality.ToString();
                    Txt_NeedMoney.text = NeedMoney.ToString();
                    break;
                case SkillName.X_Skill_2:
                    Vector2 pos6 = Img_X_Skill_2.GetComponent<RectTransform>().anchoredPosition;
                    Img_MiaoDian.GetComponent<RectTransform>().anchoredPosition = pos6;
                    Tex_SkillName.text = "<未解锁>";
                    Tex_SkillCurrent.text = "未解锁的仙法?????！！！";
                    Tex_SkillLeve.text = "<????>";
                    Tex_SkillPower.text = "????";
                    Txt_NeedVitality.text = "????";
                    Txt_NeedMoney.text = "????";
                    // With IsAuto false, Update no longer switches the button back on and
                    // CilckUpgrade does not start the effect; NeedVitality and NeedMoney keep
                    // their previous values.
                    IsAuto = false;
                    // DisableUnlocked greys the level and power texts but leaves the resource text
                    // colours as the previous state set them.
                    DisableUnlocked();
                    break;
                case SkillName.X_Skill_3:
                    Vector2 pos7 = Img_X_Skill_3.GetComponent<RectTransform>().anchoredPosition;
                    Img_MiaoDian.GetComponent<RectTransform>().anchoredPosition = pos7;
                    Tex_SkillName.text = "<未解锁>";
                    Tex_SkillCurrent.text = "未解锁的仙法?????！！！";
                    Tex_SkillLeve.text = "<????>";
                    Tex_SkillPower.text = "????";
                    Txt_NeedVitality.text = "????";
                    Txt_NeedMoney.text = "????";
                    IsAuto = false;
                    DisableUnlocked();
                    break;
                case SkillName.X_Skill_4:
                    Vector2 pos8 = Img_X_Skill_4.GetComponent<RectTransform>().anchoredPosition;
                    Img_MiaoDian.GetComponent<RectTransform>().anchoredPosition = pos8;
                    Tex_SkillName.text = "<未解锁>";
                    Tex_SkillCurrent.text = "未解锁的仙法?????！！！";
                    Tex_SkillLeve.text = "<????>";
                    Tex_SkillPower.text = "????";
                    Txt_NeedVitality.text = "????";
                    Txt_NeedMoney.text = "????";
                    IsAuto = false;
                    DisableUnlocked();
                    break;
                case SkillName.X_Skill_5:
                    Vector2 pos9 = Img_X_Skill_5.GetComponent<RectTransform>().anchoredPosition;
                    Img_MiaoDian.GetComponent<RectTransform>().anchoredPosition = pos9;
                    Tex_SkillName.text = "<未解锁>";
                    Tex_SkillCurrent.text = "未解锁的仙法?????！！！";
                    Tex_SkillLeve.text = "<????>";
                    Tex_SkillPower.text = "????";
                    Txt_NeedVitality.text = "????";
                    Txt_NeedMoney.text = "????";
                    IsAuto = false;
                    DisableUnlocked();
                    break;


            }
        }


        #endregion
        /// <summary>
        /// Vitality cost grows linearly at 300 per level (100 * 3), while money is a flat 50. Level
        /// 0 gives 0 vitality, and a negative level gives a negative cost. Callers multiply index 0
        /// by their own factor.
        /// </summary>
        public ArrayList AListNeed(int Level)
        {

            float NeedVit = 0;
            int NeedMon = 0;
            float mul = 3;
            ArrayList AL = new ArrayList();

            NeedVit = (100 * mul) * Level;
            NeedMon = 50;

            AL.Add(NeedVit);
            AL.Add(NeedMon);

            return AL;
        }//return Arraylist
        private void GetVitalltyAndMoney()
        {

            // These numeric getters are separate from the string getters Update uses for the
            // texts; only these values take part in the comparisons.
            CurrenVitalltyNum = Model.PlayerExtanlDataProxy.GetInstance().GetVitalityNum();
            CurrenMoneyNum = Model.PlayerExtanlDataProxy.GetInstance().GetMoneyNum();
        }
        /// <summary>
        /// Restores the colours that DisableSelf and DisableUnlocked change. DisableSelf also turns
        /// the level and power texts orange again after a locked skill greyed them.
        /// </summary>
        public void EnableSelf()
        {
            Go_UpgradeBlack.SetActive(false);
            // Runs on every even frame while the selected unlocked skill is affordable, so these
            // writes repeat until the state changes.
            Btn_Upgrade.interactable = true;
            Tex_Upgrade.text = "升级";
            Txt_CurrenVitality.color = new Color32(37, 81, 1, 255);
            Txt_CurrenMoney.color = new Color32(37, 81, 1, 255);
            Tex_SkillLeve.color = new Color32(233, 77, 0, 255);
            Tex_SkillPower.color = new Color32(233, 77, 0, 255);
        }
        public void DisableSelf()
        {
            // A shortage label replaces the button text; DisableUnlocked uses a different label
            // for locked skills, and EnableSelf restores the normal one.
            Go_UpgradeBlack.SetActive(true);
            Btn_Upgrade.interactable = false;
            Tex_Upgrade.text = "材料不足";
            Tex_SkillLeve.color = new Color32(233, 77, 0, 255);
            Tex_SkillPower.color = new Color32(233, 77, 0, 255);
            // This uses < to match the >= that Update enables the button on. With exactly enough
            // of one resource, that resource's text is not turned red.
            if (CurrenVitalltyNum < NeedVitality)
            {
                // Text is only turned red here, never back. A resource that becomes enough while
                // the other is still short keeps its red until EnableSelf runs.
                Txt_CurrenVitality.color = new Color32(164, 0, 0, 255);
            }
            if (CurrenMoneyNum < NeedMoney)
            {
                Txt_CurrenMoney.color = new Color32(164, 0, 0, 255);
            }
        }
        public void DisableUnlocked()
        {
            // Called from DisplaySkillContent once per locked selection and not from Update, so
            // this state lasts until another skill is chosen.
            print("未解锁");
            Go_UpgradeBlack.SetActive(true);
            Btn_Upgrade.interactable = false;
            Tex_Upgrade.text = "未解锁";
            Tex_SkillLeve.color = new Color32(102, 102, 102, 255);
            Tex_SkillPower.color = new Color32(102, 102, 102, 255);
        }

        #endregion
    }
}
