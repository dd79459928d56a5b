/*
 * Drives the cultivation breakthrough screen. Each frame it reads the player's vitality and spirit
 * stones from PlayerExtanlDataProxy, compares them with the cost of the next breakthrough, and
 * switches the breach button between its enabled look and its "not enough materials" look. The
 * cost pair comes from AListNeed, keyed by the cached _CurrentLevelName, and is stored in
 * NeedVitality and NeedMoney by InstansUIDisplay or UpgradeUIDisplay. A click that passes both
 * gates runs UpgradeOperation, which pays the cached cost, raises stats and the stored level,
 * redraws the panel and advances the cached level. DisplayEffcet meanwhile plays the effect and
 * locks further clicks for 0.9 seconds. Start fills the cached level and costs before the first
 * Update compares against them.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Global;
using Kernal;
using Model;
using View;

namespace Control
{
    /// <summary>
    /// 修炼界面显示
    /// </summary>
    public class Ctrl_Practice : BaseControl
    {
        /// <summary>
        /// UpgradeUIDisplay swaps this image's overrideSprite to the path passed for each
        /// breakthrough. InstansUIDisplay leaves the image as it was set in the scene.
        /// </summary>
        public Image Img_Show;                          //修炼后的图

        /// <summary>
        /// Update, EnableSelf and DisableSelf rewrite and recolor Txt_CurrenVitality and
        /// Txt_CurrenMoney every frame. The remaining texts change only when InstansUIDisplay or
        /// UpgradeUIDisplay runs.
        /// </summary>
        public Text Txt_CurrenVitality;                 //当前消耗精力    
        public Text Txt_CurrenMoney;                    //当前消耗灵石    
        public Text Txt_CurrenLevelTop;                 //当前修炼界别
        public Text Txt_CurrenPower;                    //当前修炼战力值
        public Text Txt_CurrenLevel;                    //当前修炼界别最新
        public Text Txt_NeedVitality;                       //下次提升修炼精力
        public Text Txt_NeedMoney;                          //下次提升修炼灵石
        public Text Txt_NextPower;                          //修炼提升后的战力值    
        public Text Txt_NextLevel;                          //提升后修炼界别

        /// <summary>
        /// RigisterBtn attaches Btn_Breach's click handler through EventTriggerListener. EnableSelf
        /// or DisableSelf toggles the button's interactable flag, the Tex_Breach label and the
        /// GoBlackBreach overlay every frame.
        /// </summary>
        public Button Btn_Breach;                           //消除残影
        public Text Tex_Breach;                             //显示文字
        public GameObject GoBlackBreach;                    //灰色按钮
        public Button Btn_Practice;                         //炼丹室
        public Button Btn_Devour;                           //灵兽炉
        public Button Btn_Skills;                           //功法
        /// <summary>
        /// DisplayEffcet shows this for 0.9 seconds. While it is already active, the show-and-hide
        /// sequence is skipped.
        /// </summary>
        public GameObject Efc_UpgradeLeve;                  //突破修炼的特效

        /// <summary>
        /// Awake turns this guide object on once when Is_XiuLianGuide is set. UpgradeOperation also
        /// checks it for null before entering its Level_5 guide branch.
        /// </summary>
        public GameObject _GoGyude1;                        //引导1

        /// <summary>
        /// DisplayDiudeBtn hides these four buttons, and nothing in this class shows them again.
        /// </summary>
        public Button Go_Farming;                       //种地按钮
        public Button Go_Spirit;                        //灵兽按钮
        public Button Go_Plot;                          //情节按钮
        public Button Go_Exercise;                      //天赋按钮

        private int[] NeedUpgradeValue;                       //修炼需要的值
        /// <summary>
        /// Cost of the next breakthrough, copied out of AListNeed's list by InstansUIDisplay and
        /// UpgradeUIDisplay. UpgradeOperation deducts exactly these values, so they must hold the
        /// intended cost when a click lands.
        /// </summary>
        private float NeedVitality;                        //下次突破消耗精力值
        private int NeedMoney;                             //下次突破消耗灵石

        /// <summary>
        /// Snapshot of the player's vitality and stones, refreshed every frame by
        /// GetVitalltyAndMoney. Update and DisableSelf compare it with NeedVitality and NeedMoney.
        /// </summary>
        private float CurrenVitalltyNum;                   //当前拥有的魂力值
        private int CurrenMoneyNum;                        //当前拥有的灵石

        /// <summary>
        /// Cached level that selects the cost row in AListNeed and the branch in UpgradeOperation.
        /// Start and both display methods reset it from LevelToEnum, and EnterNextState then moves
        /// it one step on.
        /// </summary>
        private LevelName _CurrentLevelName;            //当前修炼等级

        /// <summary>
        /// Update recomputes this every frame. It is true only when both amounts reach the current
        /// cost.
        /// </summary>
        private bool IsEnable = false;                  //可否突破

        /// <summary>
        /// DisplayEffcet clears this when a breakthrough starts and sets it back after the 0.9
        /// second effect, so clicks during the effect are ignored.
        /// </summary>
        private bool Isbtn = true;                      //按钮点击次数

        /// <summary>
        /// 初始化数据，获取UI数据
        /// </summary>
        void Awake()
        {
            // Awake runs before Start, so this call happens before any of the proxy reads in Start
            // and Update.
            Ctrl_KeepModeData.Instance.GetMainDataUI();
            // The guide shows only on the load after Is_XiuLianGuide was set. Clearing the global
            // flag right away keeps later loads of this screen from showing it again.
            if (GlobalParaMgr.Is_XiuLianGuide)
            {
                _GoGyude1.SetActive(true);
                GlobalParaMgr.Is_XiuLianGuide = false;
            }
        }

        /// <summary>
        /// 刷新显示并检测可否突破
        /// </summary>
        void Update()
        {
            // Any integer modulo 1 is 0, so this block runs every frame and the texts and enable
            // state follow the proxies with no lag.
            if (Time.frameCount % 1 == 0)
            {
                // These texts arrive as strings from the proxy and are written before
                // GetVitalltyAndMoney refreshes the numeric fields. The enable state and colors
                // below depend only on those numbers.
                Txt_CurrenVitality.text = PlayerExtanlDataProxy.GetInstance().GetLastVitalityNum();
                Txt_CurrenMoney.text = PlayerExtanlDataProxy.GetInstance().GetLastMoneyNum();
                Txt_CurrenLevelTop.text = PlayerExtanlDataProxy.GetInstance().GetLevelText();
                // This must come before the comparison below, which reads the fields it fills.
                GetVitalltyAndMoney();
                //开启突破操作
                if (CurrenVitalltyNum >= NeedVitality && CurrenMoneyNum >= NeedMoney)
                {
                    // Example: with 120 vitality, 10 stones and a cost of 100 and 10, both tests
                    // pass and the button turns on. With 9 stones the money test fails and control
                    // falls to DisableSelf.
                    EnableSelf();
                    IsEnable = true;
                }
                else
                {
                    DisableSelf();
                    IsEnable = false;
                }
            }
            // This runs each frame outside the refresh block, after the enable state for this
            // frame is settled.
            UpgradeVitalityProduce();
        }

        /// <summary>
        /// 初始化Ui显示
        /// </summary>
        /// <returns></returns>
        IEnumerator Start()
        {
            //初始化玩家当前魂力的情况
            InstansPlayerExtanl();

            //增加点击按钮监听事件
            RigisterBtn();

            //获取当前修炼的情况
            _CurrentLevelName = LevelToEnum();

            //界面初始化显示
            InstansUIDisplay();
            // A breakthrough pays for the cached level minus one, so later visits advance it here
            // as the first visit does below.
            if (!GlobalParaMgr.Is_XiuLianUI)
            {
                // InstansUIDisplay has already priced NeedVitality and NeedMoney from the
                // unadvanced cached level. Only _CurrentLevelName moves here, and the displayed
                // cost stays as computed.
                EnterNextState();
            }

            //进入金丹时开启按钮
            yield return new WaitForSeconds(0.5f);
            // On a first visit, this branch redraws the panel half a second after the screen
            // opens, using the first breakthrough image.
            if (GlobalParaMgr.Is_XiuLianUI)
            {
                // UpgradeUIDisplay reads the costs from the cached level before EnterNextState on
                // the next line moves it. The displayed cost is therefore what the first click
                // will deduct.
                UpgradeUIDisplay("UI/Practice/Pra_00_Show_1");
                EnterNextState();
                // Clearing the global flag sends later opens of the screen down the non-delayed
                // path above.
                GlobalParaMgr.Is_XiuLianUI = false;
                // Hides the four side buttons, as breakthroughs from Level_0 to Level_4 also do.
                DisplayDiudeBtn();
            }
        }

        /// <summary>
        /// 初始化玩家魂力值消耗情况
        /// </summary>
        public void InstansPlayerExtanl()
        {
            //初始化金币
            PlayerExtanlDataProxy.GetInstance().AddMoneyNum(0);
            //初始化魂力值
            PlayerExtanlDataProxy.GetInstance().AddVitalityNum(0f);
            //初始化魂力增加值
            PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(0f);
            //初始化攻击力
            PlayerKernalDataProxy.GetInstance().IncreaseMaxATK(0f);
        }

        /// <summary>
        /// 增加按钮点击事件
        /// </summary>
        private void RigisterBtn()
        {
            // Start calls this once. Each call adds another handler with +=, so a second call
            // would run CilckBreach twice per click. The null check lets the screen load without a
            // breach button.
            if (Btn_Breach != null)
            {
                EventTriggerListener.Get(Btn_Breach.gameObject).onClick += CilckBreach;
            }
        }

        /// <summary>
        /// 点击突破执行操作
        /// </summary>
        private void CilckBreach(GameObject go)
        {
            // Both gates must hold: IsEnable from this frame's Update, and Isbtn, which stays
            // false while the previous breakthrough's effect plays. The handler checks IsEnable
            // itself instead of relying on the button's interactable flag.
            if (IsEnable && Isbtn)
            {
                // Coroutines are started by name. UpgradeOperation runs synchronously until its
                // first yield, so the cost is deducted and the stored level raised before
                // DisplayEffcet starts on the next line.
                StartCoroutine("UpgradeOperation");
                // DisplayEffcet clears Isbtn in this same frame, before any later click can
                // arrive.
                StartCoroutine("DisplayEffcet");
            }
               
        }


        /// <summary>
        /// 获取魂力值
        /// </summary>
        private void GetVitalltyAndMoney()
        {
            //获取拥有的魂力值
            CurrenVitalltyNum = PlayerExtanlDataProxy.GetInstance().GetVitalityNum();
            //获取拥有的灵石
            CurrenMoneyNum = PlayerExtanlDataProxy.GetInstance().GetMoneyNum();
        }

        /// <summary>
        /// 突破操作
        /// </summary>
        private IEnumerator UpgradeOperation()
        {
            // Each branch deducts the cached cost, adds 50 max health and 1 attack through
            // UpgradeRuleOperation, redraws the panel with that branch's image and advances the
            // cached level. The deduction must come first, because UpgradeUIDisplay then
            // overwrites NeedVitality and NeedMoney with a new row. No branch re-checks the
            // amounts; the IsEnable test in CilckBreach has to hold.
            switch (_CurrentLevelName)
            {
                // Example: with 100 and 10 cached, 100 vitality and 10 stones are removed.
                // UpgradeUIDisplay then prices the row for the cached level, here Level_0's 100
                // and 10, refreshes the cache from LevelToEnum, and EnterNextState moves it one
                // step.
                case Global.LevelName.Level_0:       //练气一层
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_1");
                    EnterNextState();
                    // Level_0 to Level_4 hide the side buttons on every breakthrough. From Level_5
                    // on, this happens only inside the guide branch.
                    DisplayDiudeBtn();
                    // This short wait is the coroutine's only yield. Everything above has already
                    // run in the click's frame.
                    yield return new WaitForSeconds(0.1f);
                    break;
                case Global.LevelName.Level_1:       //练气两层
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_2");
                    EnterNextState();
                    DisplayDiudeBtn();
                    yield return new WaitForSeconds(0.1f);
                    break;
                case Global.LevelName.Level_2:       //练气三层
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_3");
                    EnterNextState();
                    DisplayDiudeBtn();
                    yield return new WaitForSeconds(0.1f);
                    break;
                case Global.LevelName.Level_3:       //练气四层
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_4");
                    EnterNextState();
                    DisplayDiudeBtn();
                    yield return new WaitForSeconds(0.1f);
                    break;
                case Global.LevelName.Level_4:      //练气五层
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_5");
                    EnterNextState();
                    DisplayDiudeBtn();
                    yield return new WaitForSeconds(0.1f);
                    break;
                case Global.LevelName.Level_5:     //练气六层
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_6");
                    //如果引导由49级跳转时
                    if (_GoGyude1 != null && GlobalParaMgr.Is_XiuLianToLeve == true && View_PracticeGuideStep.Instance != null)
                    {
                        // This branch runs only when the guide jumped here and the guide is on
                        // screen. It plays the guide sound, moves the guide to Step6, and clears
                        // the flag so it runs once.
                        AudioRoleManager.instance.Lingzhi_24_2_Sound.Play();
                        DisplayDiudeBtn();
                        // The step is assigned before GetCheckLeveState is called, so that call
                        // runs with Step6 already in place.
                        View_PracticeGuideStep.Instance.CurrentGuideStateStep = GuideStateStep.Step6;
                        View_PracticeGuideStep.Instance.GetCheckLeveState();
                        GlobalParaMgr.Is_XiuLianToLeve = false;
                        // This wait happens only in the guide case, before the cached level is
                        // advanced.
                        yield return new WaitForSeconds(0.1f);
                    }
                    // This runs whether or not the guide branch was taken, after the wait when it
                    // was.
                    EnterNextState();
                    
                    break;
                case Global.LevelName.Level_6:      //练气七层
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_7");
                    // From Level_6 to Level_8 the wait comes before EnterNextState. For 0.1
                    // seconds the cached level still names this branch's level while Update
                    // already compares against the new cost.
                    yield return new WaitForSeconds(0.1f);
                    EnterNextState();
                    break;
                case Global.LevelName.Level_7:      //练气八层
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_8");
                    yield return new WaitForSeconds(0.1f);
                    EnterNextState();
                    break;
                case Global.LevelName.Level_8:      //练气九层
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_9");
                    yield return new WaitForSeconds(0.1f);
                    EnterNextState();
                    break;
                case Global.LevelName.Level_9:      //练气圆满了
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_10");
                    EnterNextState();
                    // Here the wait follows EnterNextState, unlike in the three branches above.
                    yield return new WaitForSeconds(0.1f);
                    break;
                // From Level_10 on there is no yield, so the whole breakthrough finishes inside
                // StartCoroutine during the click.
                case Global.LevelName.Level_10:      //筑基初期
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_11");
                    EnterNextState();
                    break;
                case Global.LevelName.Level_11:      //筑基中期
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    // From here the image paths cycle back through Pra_00_Show_2 onward. The path
                    // only picks the sprite and does not affect costs or stats.
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_2");
                    EnterNextState();
                    break;
                case Global.LevelName.Level_12:      //筑基后期
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_3");
                    EnterNextState();
                    break;
                case Global.LevelName.Level_13:      //筑基圆满
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_4");
                    EnterNextState();
                    break;
                case Global.LevelName.Level_14:      //金丹初期
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_5");
                    EnterNextState();
                    break;
                case Global.LevelName.Level_15:      //金丹中期
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_6");
                    EnterNextState();
                    break;
                case Global.LevelName.Level_16:     //金丹后期
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_7");
                    EnterNextState();
                    break;
                case Global.LevelName.Level_17:     //金丹圆满
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_8");
                    EnterNextState();
                    break;
                case Global.LevelName.Level_18:     //元婴初期
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_9");
                    EnterNextState();
                    break;
                case Global.LevelName.Level_19:     //元婴中期
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_10");
                    EnterNextState();
                    break;
                case Global.LevelName.Level_20:     //元婴后期
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_11");
                    EnterNextState();
                    break;
                // Leve2_1 to Leve2_6 pay and redraw like the other branches. EnterNextState has no
                // case for them, so for these levels the cached level changes only through the
                // LevelToEnum refresh inside UpgradeUIDisplay.
                case Global.LevelName.Leve2_1:    //元婴圆满期
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_2");
                    EnterNextState();
                    break;
                case Global.LevelName.Leve2_2:    //化神初期
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_3");
                    EnterNextState();
                    break;
                case Global.LevelName.Leve2_3:    //化神中期
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_4");
                    EnterNextState();
                    break;
                case Global.LevelName.Leve2_4:    //化神后期
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_5");
                    EnterNextState();
                    break;
                case Global.LevelName.Leve2_5:    //化神圆满
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_6");
                    EnterNextState();
                    break;
                case Global.LevelName.Leve2_6:    //展示界面化神圆满
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(NeedVitality);
                    PlayerExtanlDataProxy.GetInstance().DecreaseMoneyNum(NeedMoney);
                    UpgradeRuleOperation(50f, 1f);
                    UpgradeUIDisplay("UI/Practice/Pra_00_Show_7");
                    EnterNextState();
                    break;
            }
        }

        /// <summary>
        /// 修炼成功时隐藏按钮
        /// </summary>
        private void DisplayDiudeBtn()
        {
            //禁用种地按钮
            Go_Farming.gameObject.SetActive(false);
            //禁用灵兽按钮
            Go_Spirit.gameObject.SetActive(false);
            //禁用情节按钮
            Go_Plot.gameObject.SetActive(false);
            //禁用天赋按钮
            Go_Exercise.gameObject.SetActive(false);
        }

        /// <summary>
        /// 界面切图函数
        /// </summary>
        /// <param name="ShowPath">切换UI路径</param>
        public void UpgradeUIDisplay(string ShowPath)
        {
            //界面修炼需要的魂力值
            ArrayList NeedValueList = AListNeed();
            // ArrayList holds boxed values, so these casts must match the stored types exactly:
            // AListNeed adds a float, then an int. When the cached level has no row, the list is
            // empty and index 0 throws ArgumentOutOfRangeException before anything below runs.
            NeedVitality = (float)NeedValueList[0];
            NeedMoney = (int)NeedValueList[1];
            //获取当前修炼界别
            _CurrentLevelName = LevelToEnum();
            //界面修炼需要的魂力值显示
            Txt_NeedVitality.text = CastString(NeedVitality);
            //界面需要灵石显示
            Txt_NeedMoney.text = CastString(NeedMoney);
            //获取玩家当前攻击力
            PlayerKernalDataProxy.GetInstance().IncreaseMaxATK(0f);
            //战斗力可视化
            float curretnATK = PlayerKernalDataProxy.GetInstance().GetCurrentATK();
            // Power is attack times 72. Example: attack 5 shows 360 now and (5 + 10) × 72 = 1080
            // as the next value.
            float curretnPower = curretnATK * 72f;
            //界面修炼当前的战斗力显示
            Txt_CurrenPower.text = curretnPower.ToString();
            //下次的战斗力显示
            float nextPower = (curretnATK + 10) * 72;
            Txt_NextPower.text = nextPower.ToString();
            //修炼界面显示UI切换
            Img_Show.overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>(ShowPath, true);
            //显示当前修炼界别
            Txt_CurrenLevel.text = PlayerExtanlDataProxy.GetInstance().GetLevelText();
            //显示提升修炼界别
            Txt_NextLevel.text = PlayerExtanlDataProxy.GetInstance().GetNextLevelText();

        }

        /// <summary>
        /// 界面显示
        /// </summary>
        public void InstansUIDisplay()
        {
            //界面修炼需要的魂力值
            ArrayList NeedValueList = AListNeed();
            // Same steps as UpgradeUIDisplay except that Img_Show is left alone, so the image set
            // in the scene stays until a breakthrough redraws it.
            NeedVitality = (float)NeedValueList[0];
            NeedMoney = (int)NeedValueList[1];
            //获取当前修炼界别
            _CurrentLevelName = LevelToEnum();
            //界面修炼需要的魂力值显示
            Txt_NeedVitality.text = CastString(NeedVitality);
            //界面需要灵石显示
            Txt_NeedMoney.text = CastString(NeedMoney);
            //获取玩家当前攻击力
            PlayerKernalDataProxy.GetInstance().IncreaseMaxATK(0f);
            //战斗力可视化
            float curretnATK = PlayerKernalDataProxy.GetInstance().GetCurrentATK();
            float curretnPower = curretnATK * 72f;
            //界面修炼当前的战斗力显示
            Txt_CurrenPower.text = curretnPower.ToString();
            //下次的战斗力显示
            float nextPower = (curretnATK + 10) * 72;
            Txt_NextPower.text = nextPower.ToString();
            //显示当前修炼界别
            Txt_CurrenLevel.text = PlayerExtanlDataProxy.GetInstance().GetLevelText();
            //显示提升修炼界别
            Txt_NextLevel.text = PlayerExtanlDataProxy.GetInstance().GetNextLevelText();
        }

        /// <summary>
        /// 获取下次修炼需要值的列表
        /// </summary>
        /// <returns></returns>
        public ArrayList AListNeed()
        {
            // Returns a two-item list for the cached _CurrentLevelName: the vitality cost as a
            // float, then the stone cost as an int. A level with no case hits default and returns
            // an empty list.
            float InNeedVitality = 0f;
            int InNeedMoney = 0;
            ArrayList NowArrayList = new ArrayList();
            // Each level's costs are written out per case rather than derived, so changing one row
            // affects only that level.
            switch (_CurrentLevelName)
            {
                case Global.LevelName.Level_0:       
                    InNeedVitality = 100f;
                    InNeedMoney = 10;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Level_1:       
                    InNeedVitality = 100f;
                    InNeedMoney = 50;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Level_2:       
                    InNeedVitality = 200;
                    InNeedMoney = 100;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Level_3:       
                    InNeedVitality = 300f;
                    InNeedMoney = 200;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Level_4:      
                    InNeedVitality = 300f;
                    InNeedMoney = 300;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Level_5:    
                    InNeedVitality = 400f;
                    InNeedMoney = 300;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Level_6:     
                    InNeedVitality = 3000f;
                    InNeedMoney = 100;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Level_7:  
                    InNeedVitality = 6000;
                    InNeedMoney = 100;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney); 
                    break;
                case Global.LevelName.Level_8: 
                    InNeedVitality = 50000f;
                    InNeedMoney = 100;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Level_9:  
                    InNeedVitality = 4000000;
                    InNeedMoney = 100;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Level_10:     
                    InNeedVitality = 9000000f;
                    InNeedMoney = 100;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Level_11:     
                    InNeedVitality = 40000000f;
                    InNeedMoney = 100;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Level_12:      
                    InNeedVitality = 90000000f;
                    InNeedMoney = 100;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Level_13:     
                    InNeedVitality = 190000000f;
                    InNeedMoney = 200;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Level_14:     
                    InNeedVitality = 420000000f;
                    InNeedMoney = 300;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Level_15:      
                    InNeedVitality = 990000000f;
                    InNeedMoney = 300;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Level_16:     
                    // Literals beyond the int range, such as this one, are typed uint or long and
                    // convert implicitly to float, which keeps about seven significant digits.
                    InNeedVitality = 4270000000;
                    InNeedMoney = 100;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Level_17:      
                    InNeedVitality = 9570000000f;
                    InNeedMoney = 100;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Level_18:     
                    InNeedVitality = 1870000000;
                    InNeedMoney = 100;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Level_19:     
                    InNeedVitality = 14870000000;
                    InNeedMoney = 100;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Level_20:      
                    InNeedVitality = 45870000000;
                    InNeedMoney = 100;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Leve2_1:      
                    InNeedVitality = 4000000000;
                    InNeedMoney = 100;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Leve2_2:      
                    InNeedVitality = 9000000000;
                    InNeedMoney = 300;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Leve2_3:      
                    InNeedVitality = 19000000000;
                    InNeedMoney = 400;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Leve2_4:     
                    InNeedVitality = 42000000000;
                    InNeedMoney = 300;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Leve2_5:     
                    InNeedVitality = 99000000000;
                    InNeedMoney = 300;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                case Global.LevelName.Leve2_6:      
                    InNeedVitality = 427000000000;
                    InNeedMoney = 300;
                    NowArrayList.Add(InNeedVitality);
                    NowArrayList.Add(InNeedMoney);
                    break;
                // Callers index both slots without checking Count, so an empty list from here
                // makes them throw.
                default:
                    break;

            }
            return NowArrayList;
        }

        /// <summary>
        /// 修炼提升规则
        /// </summary>
        /// <param name="maxhp">提升上线血量</param>
        /// <param name="maxATK">提升攻击力</param>
        private void UpgradeRuleOperation(float maxhp, float maxATK)
        {
            // Every breakthrough branch passes 50 and 1. Max health is raised first so that the
            // heal amount read on the third line is the new maximum. Example: max 200 becomes 250,
            // and 250 is added to current health.
            PlayerKernalDataProxy.GetInstance().IncreaseMaxHealth(maxhp);
            PlayerKernalDataProxy.GetInstance().IncreaseMaxATK(maxATK);
            PlayerKernalDataProxy.GetInstance().IncreaseHealthValues(PlayerKernalDataProxy.GetInstance().GetMaxHealth());
            // The stored level is raised last. UpgradeUIDisplay, called right after in each
            // branch, then reads the level texts and LevelToEnum from the updated store.
            PlayerExtanlDataProxy.GetInstance().AddLevel();
        }


        /// <summary>
        /// 点击进入下一个状态
        /// </summary>
        private void EnterNextState()
        {
            // Moves the cached level one step along Level_0 to Level_20. Level_20 and every Leve2_
            // value hit default and stay put. Only _CurrentLevelName changes, so NeedVitality and
            // NeedMoney keep the values priced before the call.
            switch (_CurrentLevelName)
            {
                case LevelName.Level_0:
                    _CurrentLevelName = Global.LevelName.Level_1;
                    break;
                case LevelName.Level_1:
                    _CurrentLevelName = Global.LevelName.Level_2;
                    break;
                case LevelName.Level_2:
                    _CurrentLevelName = Global.LevelName.Level_3;
                    break;
                case LevelName.Level_3:
                    _CurrentLevelName = Global.LevelName.Level_4;
                    break;
                case LevelName.Level_4:
                    _CurrentLevelName = Global.LevelName.Level_5;
                    break;
                case LevelName.Level_5:
                    _CurrentLevelName = Global.LevelName.Level_6;
                    break;
                case LevelName.Level_6:
                    _CurrentLevelName = Global.LevelName.Level_7;
                    break;
                case LevelName.Level_7:
                    _CurrentLevelName = Global.LevelName.Level_8;
                    break;
                case LevelName.Level_8:
                    _CurrentLevelName = Global.LevelName.Level_9;
                    break;
                case LevelName.Level_9:
                    _CurrentLevelName = Global.LevelName.Level_10;
                    break;
                case LevelName.Level_10:
                    _CurrentLevelName = Global.LevelName.Level_11;
                    break;
                case LevelName.Level_11:
                    _CurrentLevelName = Global.LevelName.Level_12;
                    break;
                case LevelName.Level_12:
                    _CurrentLevelName = Global.LevelName.Level_13;
                    break;
                case LevelName.Level_13:
                    _CurrentLevelName = Global.LevelName.Level_14;
                    break;
                case LevelName.Level_14:
                    _CurrentLevelName = Global.LevelName.Level_15;
                    break;
                case LevelName.Level_15:
                    _CurrentLevelName = Global.LevelName.Level_16;
                    break;
                case LevelName.Level_16:
                    _CurrentLevelName = Global.LevelName.Level_17;
                    break;
                case LevelName.Level_17:
                    _CurrentLevelName = Global.LevelName.Level_18;
                    break;
                case LevelName.Level_18:
                    _CurrentLevelName = Global.LevelName.Level_19;
                    break;
                case LevelName.Level_19:
                    _CurrentLevelName = Global.LevelName.Level_20;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 激活按钮
        /// </summary>
        public void EnableSelf()
        {
            // Update calls this every frame while both amounts suffice, so the overlay, label and
            // colors are reapplied continuously.
            GoBlackBreach.SetActive(false);
            Btn_Breach.interactable = true;
            Tex_Breach.text = "突破";
            // Both amount texts turn dark green because neither falls short.
            Txt_CurrenVitality.color = new Color32(37, 81, 1, 255);
            Txt_CurrenMoney.color = new Color32(37, 81, 1, 255);

        }

        /// <summary>
        /// 失去激活按钮
        /// </summary>
        public void DisableSelf()
        {
            GoBlackBreach.SetActive(true);
            // The button is made non-interactable and the grey overlay shown. CilckBreach still
            // checks IsEnable itself.
            Btn_Breach.interactable = false;
            Tex_Breach.text = "材料不足";

            //变颜色
            if (CurrenVitalltyNum < NeedVitality)
            {
                // Each amount text is colored on its own. Example: with 150 vitality against a
                // cost of 100 and 5 stones against 10, vitality stays dark green and the stone
                // text turns dark red.
                Txt_CurrenVitality.color = new Color32(164, 0, 0, 255);
            }
            else {
                Txt_CurrenVitality.color = new Color32(37, 81, 1, 255);
            }

            // Same test for stones, independent of the vitality result.
            if (CurrenMoneyNum < NeedMoney)
            {
                Txt_CurrenMoney.color = new Color32(164, 0, 0, 255);
            }
            else
            {
                Txt_CurrenMoney.color = new Color32(37, 81, 1, 255);
            }
        }

        /// <summary>
        /// 播放突破特效
        /// </summary>
        /// <returns></returns>
        private IEnumerator DisplayEffcet()
        {
            // Cleared before the effect check, so CilckBreach rejects clicks from this point on.
            Isbtn = false;
            AudioFxManager.instance.ShengjiSound.Play();
            // If the effect object is already active, only the sound plays and the show-and-hide
            // sequence is skipped.
            if (!Efc_UpgradeLeve.activeInHierarchy)
            {
                //播放特效
                Efc_UpgradeLeve.SetActive(true);
                // This 0.9 second wait sets how long clicks stay blocked after a breakthrough.
                yield return new WaitForSeconds(0.9f);
                //再次激活按钮
                Efc_UpgradeLeve.SetActive(false);
                // Reopens CilckBreach's gate. IsEnable still has to pass in Update on the
                // following frames.
                Isbtn = true;
            }
            
        }

    }
}
