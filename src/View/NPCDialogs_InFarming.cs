/*
 * Runs a scripted first-time farming tutorial as a linear state machine over DialogStateStep. Taps
 * on the dialog background only raise a flag. CheckCondition reports that flag, and RunOperation
 * clears it and does the work of the current step: it swaps a portrait, shows a numbered dialog
 * line, switches the voice clip, toggles arrows and overlays, and usually advances with
 * EnterNextState. At some steps the background clicks are unregistered, so progress waits on a
 * dedicated button handler, which advances the state itself and then calls RunOperation, sometimes
 * after a coroutine delay. RunOperation returns true only when the final step runs.
 */
using Control;
using Global;
using Kernal;
using Model;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections;

namespace View
{
    /// <summary>
    /// Implements IGuideTrigger through CheckCondition and RunOperation, which are meant to be used
    /// as a pair: the first asks whether a background tap is pending, the second consumes it and
    /// runs one step.
    /// </summary>
    public class NPCDialogs_InFarming : MonoBehaviour, IGuideTrigger
    {
        /// <summary>
        /// Assigned in Awake, so it refers to whichever instance woke last.
        /// </summary>
        public static NPCDialogs_InFarming Instance;

        /// <summary>
        /// The step RunOperation will execute next. Start sets it to Step1, and it only moves
        /// forward through EnterNextState.
        /// </summary>
        public DialogStateStep _DialogState;
        
        /// <summary>
        /// 点击事件
        /// </summary>
        private Image _ImgBGDialogs;

        /// <summary>
        /// 是否存在下一个回话标记
        /// </summary>
        private bool _IsExistNextDialogsRecorder;

        /// <summary>
        /// 背景
        /// </summary>
        public GameObject GoBackground;

        /// <summary>
        /// 黑色背景
        /// </summary>
        public GameObject GoDialogBG;

        /// <summary>
        /// Shown together with go_GIF1 at Step6 and hidden at Step7.
        /// </summary>
        public GameObject goChaCha;
        /// <summary>
        /// 幸运符数量
        /// </summary>
        public GameObject goFWC;

        /// <summary>
        /// 箭头
        /// </summary>
        public GameObject goEfc_GuideEfc;

        /// <summary>
        /// 任务箭头
        /// </summary>
        public GameObject goEfc_Guide_Task;

        /// <summary>
        /// 奖励箭头
        /// </summary>
        public GameObject goEfc_Guide_Reward;

        /// <summary>
        /// 元气等级
        /// </summary>
        public GameObject goEfc_GetViality;

        /// <summary>
        /// Toggled by Update only while Is_open is true. It is shown whenever the ginseng year is
        /// still 0.
        /// </summary>
        public GameObject go_Guide_Ginseng;

        public GameObject go_Guide_Litchi;

        /// <summary>
        /// go_GIF1 is shown for Step6 only. go_GIF2 is shown at Step8 and hidden at Step9.
        /// </summary>
        public GameObject go_GIF1;

        public GameObject go_GIF2;

        /// <summary>
        /// 幸运符按钮
        /// </summary>
        public Button Btn_FWC;

        /// <summary>
        /// Seed guide button. Its handler ClickGuide continues the tutorial after Step12 has hidden
        /// the dialog.
        /// </summary>
        public Button Btn_Guide;

        /// <summary>
        /// 目标
        /// </summary>
        public Button Btn_Guide_Task;

        /// <summary>
        /// 领取目标
        /// </summary>
        public Button Btn_Guide_Reward;

        /// <summary>
        /// Button on the reward tip. Its handler BtnTips grants the vitality and resumes the dialog
        /// at Step14.
        /// </summary>
        public Button Btn_Tips;

        /// <summary>
        /// 幸运符text
        /// </summary>
        public Text Txt_FWC;

        /// <summary>
        /// 滚动
        /// </summary>
        public ScrollRect SRmianScorll;

        /// <summary>
        /// 点击次数
        /// </summary>
        int ClickNumber;

        /// <summary>
        /// Becomes true at Step16 and is never reset here. Until then Update does nothing.
        /// </summary>
        bool Is_open;

        /// <summary>
        /// Runs before Start, so Instance is available to other components during their own Start.
        /// </summary>
        private void Awake() { Instance = this; }

        // Use this for initialization
        private void Start()
        {
            // Start shows dialog 1 directly, so the state must begin at Step1. EnterNextState then
            // moves it to Step2, which the first background tap will run.
            _DialogState = DialogStateStep.Step1_PersonDialog;

            _ImgBGDialogs = transform.parent.Find("UI_Background").GetComponent<Image>();

            // The click handler must be attached before the first dialog appears, or the first tap
            // would be lost.
            RigisterDialogos();

            // Dialog 1 is shown here instead of from RunOperation. The voice started on the next
            // line is stopped by the Step2 case.
            DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, 1);
            AudioRoleManager.instance.Zhujiao_1_Sound.Play();
            EnterNextState();

            // Each button handler is subscribed once here. Later steps only show or hide the
            // buttons and arrows.
            RigisterBtn();

            Is_open = false;


        }

        // Update is called once per frame
        private void Update()
        {
            // Checks only once every five frames. For example, frames 5, 10 and 15 run the check
            // and frame 7 does not.
            if (Time.frameCount % 5 == 0)
            {
                if (Is_open)
                {
                    int LitchiYear = PlayerFamingDataProxy.GetInstance().DisplayLitchiYear();
                    int GinsengYear = PlayerFamingDataProxy.GetInstance().DisplayGinsengYear();

                    // Ginseng comes first. With ginseng year 0 only the ginseng arrow changes and
                    // the litchi arrow is left as it is. With ginseng 2 and litchi 0, the ginseng
                    // arrow hides and the litchi arrow shows. Once both years are nonzero, both
                    // arrows are hidden.
                    if (GinsengYear == 0)
                    {
                        go_Guide_Ginseng.SetActive(true);
                    }
                    else
                    {
                        go_Guide_Ginseng.SetActive(false);
                        if (LitchiYear == 0)
                        {
                            go_Guide_Litchi.SetActive(true);
                        }
                        else
                        {
                            go_Guide_Litchi.SetActive(false);
                        }
                    }
                }
               
            }
        }

    #region 对话
        /// <summary>
        /// 注册点击事件
        /// </summary>
        public void RigisterDialogos()
        {
            // Does nothing if the background image was not found. Steps 14, 17 and 20 call this
            // again to resume click-driven dialog after a button phase.
            if (_ImgBGDialogs != null)
            {
                EventTriggerListener.Get(_ImgBGDialogs.gameObject).onClick += DisplayNextDialogRecord;
            }
        }

        /// <summary>
        /// 取消注册点击事件
        /// </summary>
        private void UnRigisterDialogos()
        {
            if (_ImgBGDialogs != null)
            {
                EventTriggerListener.Get(_ImgBGDialogs.gameObject).onClick -= DisplayNextDialogRecord;
            }
        }

        /// <summary>
        /// Only records the click. The step itself runs later, in RunOperation.
        /// </summary>
        private void DisplayNextDialogRecord(GameObject go)
        {
            Log.Write(this.GetType() + "/DisplayNextDialogRecord");
            // Ignores clicks routed from any other object, so only the background image can set
            // the flag.
            if (go == _ImgBGDialogs.gameObject)
            {
                _IsExistNextDialogsRecorder = true;
            }
        }
    #endregion

    /// <summary>
    /// 检查条件（如果为第2次到第N次点击则进入回话）
    /// </summary>
    /// <returns></returns>
        public bool CheckCondition()
        {
            // Reads the flag without clearing it. Clearing happens in RunOperation.
            Log.Write(this.GetType() + "/CheckCondition");
            if (_IsExistNextDialogsRecorder )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs the case for the current _DialogState once. Most cases stop the previous step's
        /// voice, set up visuals, call DisplayNextDialog with the dialog number for that step,
        /// start the new voice and advance the state. Cases that do not advance leave the state for
        /// a button handler to move on. Returns true only for Step21.
        /// </summary>
        public bool RunOperation()
        {
            Log.Write(this.GetType() + "/RunOperation");

            bool isueSccess = false;
            bool b = false;
            // Cleared before the switch, so a tap that arrives while this step runs is treated as
            // a new request.
            _IsExistNextDialogsRecorder = false;
            // Dialog numbers mostly track the steps, with a shift later on. Step14 shows dialog
            // 12, Step14_1 shows 1201, Step15 shows 13, Step17 shows 14, and Step20 shows 15.
            switch (_DialogState)
            {
                case DialogStateStep.Step2_PersonDialog:
                    // Every voice case stops the clip started by the previous step first, so two
                    // voices never overlap across a normal transition.
                    AudioRoleManager.instance.Zhujiao_1_Sound.Stop();
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Xiaoyao_yihuo", true);
                    b = DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, 2);
                    AudioRoleManager.instance.Xiaoyao_2_Sound.Play();
                    EnterNextState();
                    break;
                case DialogStateStep.Step3_PersonDialog:
                    AudioRoleManager.instance.Xiaoyao_2_Sound.Stop();
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_mengbi", true);
                    b = DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, 3);
                    AudioRoleManager.instance.Zhujiao_3_Sound.Play();
                    EnterNextState();
                    break;
                case DialogStateStep.Step4_SystemDialog:
                    AudioRoleManager.instance.Zhujiao_3_Sound.Stop();
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Xitong", true);
                    AudioRoleManager.instance.Xitong_4_Sound.Play();
                    b = DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, 4);
                    EnterNextState();
                    break;
                case DialogStateStep.Step5_SystemDialog:
                    AudioRoleManager.instance.Xitong_4_Sound.Stop();
                    b = DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, 5);
                    AudioRoleManager.instance.Zhujiao_5_Sound.Play();
                    EnterNextState();
                    break;
                case DialogStateStep.Step6_SystemDialog:
                    AudioRoleManager.instance.Zhujiao_5_Sound.Stop();
                    // Shows the animated overlay and plays the surprise effect, unless that effect
                    // is already playing, alongside dialog 6.
                    goChaCha.SetActive(true);
                    go_GIF1.SetActive(true);
                    if (!AudioFxManager.instance.JingyaSound.isPlaying) { AudioFxManager.instance.JingyaSound.Play(); }                    
                    b = DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, 6);
                    AudioRoleManager.instance.Xitong_6_Sound.Play();
                    EnterNextState();
                    break;
                // Shows the charm button and its counter text and leaves the state at Step7.
                // Further background taps just rerun this case. Progress comes from AddFWC, which
                // advances on the third charm tap.
                case DialogStateStep.Step7_SystemDialog:
                    AudioRoleManager.instance.Xitong_6_Sound.Stop();
                    go_GIF1.SetActive(false);
                    goChaCha.SetActive(false);
                    goFWC.SetActive(true);
                    Btn_FWC.image.enabled = true;
                    Txt_FWC.enabled = true;
                    b = DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, 7);
                    // Voice 7 is started only when the stamp effect is not already playing.
                    if (!AudioFxManager.instance.GaizhangSound.isPlaying)
                    {
                        AudioRoleManager.instance.Xitong_7_Sound.Play();
                    }
                    
                    break;
                // Reached by the fourth charm tap in AddFWC, after the third tap has already
                // advanced the state.
                case DialogStateStep.Step8_SystemDialog:
                    AudioRoleManager.instance.Xitong_7_Sound.Stop();
                    goFWC.SetActive(false);
                    go_GIF2.SetActive(true);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_qifeng", true);
                    b = DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, 8);
                    AudioRoleManager.instance.Zhujiao_8_Sound.Play();
                    EnterNextState();
                    break;
                case DialogStateStep.Step9_SystemDialog:
                    AudioRoleManager.instance.Zhujiao_8_Sound.Stop();
                    go_GIF2.SetActive(false);
                    b = DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, 9);
                    AudioRoleManager.instance.Xitong_9_Sound.Play();
                    EnterNextState();
                    break;
                case DialogStateStep.Step10_SystemDialog:
                    AudioRoleManager.instance.Xitong_9_Sound.Stop();
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Lingzhi_weixiao", true);
                    b = DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, 10);
                    AudioRoleManager.instance.Lingzhi_10_Sound.Play();
                    EnterNextState();
                    break;
                case DialogStateStep.Step11_SystemDialog:
                    AudioRoleManager.instance.Lingzhi_10_Sound.Stop();
                    b = DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, 11);
                    AudioRoleManager.instance.Lingzhi_11_Sound.Play();
                    EnterNextState();
                    break;
                // Ends the first dialog block. It hides the dark background, stops listening to
                // background taps, shows the seed arrow and freezes the scroll view. The state
                // stays at Step12 until ClickGuide advances it.
                case DialogStateStep.Step12_SystemDialog:
                    AudioRoleManager.instance.Lingzhi_11_Sound.Stop();
                    GoDialogBG.SetActive(false);
                    // Unsubscribing here keeps stray background taps from rerunning this case
                    // while the player is supposed to press the seed guide.
                    UnRigisterDialogos();
                    goEfc_GuideEfc.SetActive(true);
                    SRmianScorll.enabled = false;
                    break;

                // Reached three seconds after ClickGuide. It shows the vitality tip and leaves the
                // state at Step13, so BtnTips has to advance it.
                case DialogStateStep.Step13_SystemDialog:
                    GoBackground.SetActive(false);
                    View_Farming._Instance.DisplayTipsGoods("获得元气 X 1000");                   
                    break;

                // Reached 0.5 seconds after BtnTips. It reattaches background clicks and brings
                // the dialog layer back for dialog 12.
                case DialogStateStep.Step14_SystemDialog:
                    RigisterDialogos();
                    GoBackground.SetActive(true);
                    GoDialogBG.SetActive(true);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_daxiao", true);
                    b = DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, 12);
                    AudioRoleManager.instance.Zhujiao_12_Sound.Play();
                    EnterNextState();
                    break;
                // Uses dialog number 1201, a sub-step between 12 and 13, which matches the extra
                // Step14_1 enum member.
                case DialogStateStep.Step14_1_SystemDialog:
                    AudioRoleManager.instance.Zhujiao_12_Sound.Stop();
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Lingzhi_weixiao", true);
                    b = DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, 1201);
                    EnterNextState();
                    AudioRoleManager.instance.Lingzhi_12_1_Sound.Play();
                    break;

                case DialogStateStep.Step15_SystemDialog:
                    AudioRoleManager.instance.Lingzhi_12_1_Sound.Stop();
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Lingzhi_weixiao", true);
                    b = DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, 13);
                    AudioRoleManager.instance.Lingzhi_13_Sound.Play();
                    EnterNextState();
                    break;
                // Hides the background and turns on the planting arrows in Update. This case does
                // not advance the state, so running it again only reapplies these settings.
                case DialogStateStep.Step16_SystemDialog:
                    AudioRoleManager.instance.Lingzhi_13_Sound.Stop();
                    Is_open = true;
                    GoBackground.SetActive(false);
                    
                    break;
                // Starts its voice before showing the dialog and registers background clicks again
                // before dialog 14.
                case DialogStateStep.Step17_SystemDialog:
                    AudioRoleManager.instance.Lingzhi_14_Sound.Play();
                    RigisterDialogos();
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Lingzhi_weixiao", true);
                    b = DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, 14);
                    EnterNextState();
                    break;
                // Hides the dialog and stops taking background clicks, then shows the task arrow.
                // The state stays at Step18 until ClickGuideTask advances it and runs Step19.
                case DialogStateStep.Step18_SystemDialog:
                    AudioRoleManager.instance.Lingzhi_14_Sound.Stop();
                    GoDialogBG.SetActive(false);
                    UnRigisterDialogos();                    
                    goEfc_Guide_Task.SetActive(true);
                                      
                    break;
                // Only shows the reward arrow. ClickGuideReward advances past it.
                case DialogStateStep.Step19_SystemDialog:
                    goEfc_Guide_Reward.SetActive(true);
                    break;
                // Reached 0.2 seconds after ClickGuideReward. It restores the dialog layer and
                // background clicks for the last line, dialog 15.
                case DialogStateStep.Step20_SystemDialog:
                    print("20");
                    GoBackground.SetActive(true);
                    GoDialogBG.SetActive(true);
                    RigisterDialogos();
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Lingzhi_weixiao", true);
                    b = DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, 15);
                    AudioRoleManager.instance.Lingzhi_15_Sound.Play();
                    EnterNextState();
                    break;
                // Runs on the tap after dialog 15. It hides the background and reports completion.
                case DialogStateStep.Step21_SystemDialog:
                    AudioRoleManager.instance.Lingzhi_15_Sound.Stop();
                    GoBackground.SetActive(false);                   
                    isueSccess = true;
                    
                    break;
                case DialogStateStep.None:
                    break;
            }
            // Stays false for every case except Step21, including None.
            return isueSccess;
        }

        /// <summary>
        /// Moves exactly one step forward. Step21 and None have no case, so calling this at the end
        /// leaves the state unchanged. The enum's numeric values are never used for the ordering.
        /// </summary>
        private void EnterNextState()
        {
            switch (_DialogState)
            {
                case DialogStateStep.Step1_PersonDialog:
                    _DialogState = DialogStateStep.Step2_PersonDialog;
                    break;
                case DialogStateStep.Step2_PersonDialog:
                    _DialogState = DialogStateStep.Step3_PersonDialog;
                    break;
                case DialogStateStep.Step3_PersonDialog:
                    _DialogState = DialogStateStep.Step4_SystemDialog;
                    break;
                case DialogStateStep.Step4_SystemDialog:
                    _DialogState = DialogStateStep.Step5_SystemDialog;
                    break;
                case DialogStateStep.Step5_SystemDialog:
                    _DialogState = DialogStateStep.Step6_SystemDialog;
                    break;
                case DialogStateStep.Step6_SystemDialog:
                    _DialogState = DialogStateStep.Step7_SystemDialog;
                    break;
                case DialogStateStep.Step7_SystemDialog:
                    _DialogState = DialogStateStep.Step8_SystemDialog;
                    break;
                case DialogStateStep.Step8_SystemDialog:
                    _DialogState = DialogStateStep.Step9_SystemDialog;
                    break;
                case DialogStateStep.Step9_SystemDialog:
                    _DialogState = DialogStateStep.Step10_SystemDialog;
                    break;
                case DialogStateStep.Step10_SystemDialog:
                    _DialogState = DialogStateStep.Step11_SystemDialog;
                    break;
                case DialogStateStep.Step11_SystemDialog:
                    _DialogState = DialogStateStep.Step12_SystemDialog;
                    break;
                case DialogStateStep.Step12_SystemDialog:
                    _DialogState = DialogStateStep.Step13_SystemDialog;
                    break;
                case DialogStateStep.Step13_SystemDialog:
                    _DialogState = DialogStateStep.Step14_SystemDialog;
                    break;
                case DialogStateStep.Step14_SystemDialog:
                    _DialogState = DialogStateStep.Step14_1_SystemDialog;
                    break;
                case DialogStateStep.Step14_1_SystemDialog:
                    _DialogState = DialogStateStep.Step15_SystemDialog;
                    break;
                case DialogStateStep.Step15_SystemDialog:
                    _DialogState = DialogStateStep.Step16_SystemDialog;
                    break;
                case DialogStateStep.Step16_SystemDialog:
                    _DialogState = DialogStateStep.Step17_SystemDialog;
                    break;
                case DialogStateStep.Step17_SystemDialog:
                    _DialogState = DialogStateStep.Step18_SystemDialog;
                    break;
                case DialogStateStep.Step18_SystemDialog:
                    _DialogState = DialogStateStep.Step19_SystemDialog;
                    break;
                case DialogStateStep.Step19_SystemDialog:
                    _DialogState = DialogStateStep.Step20_SystemDialog;
                    break;
                case DialogStateStep.Step20_SystemDialog:
                    _DialogState = DialogStateStep.Step21_SystemDialog;
                    break;
                  
            }
        }
        #region 特殊逻辑
        /// <summary>
        /// Each button is checked for null separately, so a missing button only drops its own
        /// handler.
        /// </summary>
        private void RigisterBtn()
        {
            if(Btn_FWC != null)
            {
                EventTriggerListener.Get(Btn_FWC.gameObject).onClick += AddFWC;
            }

            if(Btn_Guide != null)
            {
                EventTriggerListener.Get(Btn_Guide.gameObject).onClick += ClickGuide;
            }

            if(Btn_Guide_Task!= null)
            {
                EventTriggerListener.Get(Btn_Guide_Task.gameObject).onClick += ClickGuideTask;
            }

            if(Btn_Guide_Reward != null)
            {
                EventTriggerListener.Get(Btn_Guide_Reward.gameObject).onClick += ClickGuideReward;
            }
            if(Btn_Tips!= null)
            {
                EventTriggerListener.Get(Btn_Tips.gameObject).onClick += BtnTips;
            }


        }

        /// <summary>
        /// 幸运符
        /// </summary>
        /// <param name="go"></param>
        private void AddFWC(GameObject go)
        {
            // Counts only clicks on the charm button itself while it is interactable.
            if(go == Btn_FWC.gameObject && Btn_FWC.interactable == true)
            {
                AudioFxManager.instance.Ui_BtnSound.Play();
                // Worked sequence: taps 1 and 2 only change the text. Tap 3 shows the completion
                // text and advances Step7 to Step8 without running it. Tap 4 hides the button and
                // runs Step8. From tap 5 on, the count matches no branch and nothing more happens.
                ClickNumber++;
                if (ClickNumber == 1)
                {
                    Txt_FWC.text = "1次，加油哦" ;
                }
                else if (ClickNumber == 2)
                {
                    Txt_FWC.text = "2次，刚把爹！" ;
                }
                else if (ClickNumber == 3)
                {
                    Txt_FWC.text = "任务完成";
                    // Advancing here, and not inside the Step7 case, is what lets the charm taps
                    // gate the dialog.
                    EnterNextState();
                }
                else if (ClickNumber == 4)
                {
                    Btn_FWC.image.enabled = false;
                    Txt_FWC.enabled = false;
                    // The return value is discarded here. That is enough because only Step21
                    // returns true.
                    RunOperation();
                }
            }
        }

        /// <summary>
        /// 目标
        /// </summary>
        /// <param name="go"></param>
        private void ClickGuideTask(GameObject go)
        {
            // Called while the state is Step18. It advances to Step19 first, so the RunOperation
            // right after shows the reward arrow.
            View_TargetAndBtn.Instance.DisplayTask();
            EnterNextState();
            RunOperation();
            goEfc_Guide_Task.SetActive(false);
        }

        /// <summary>
        /// 领取目标
        /// </summary>
        /// <param name="go"></param>
        private void ClickGuideReward(GameObject go)
        {
            // Advances Step19 to Step20 and lets the scroll view move again. The short delay then
            // runs Step20's final dialog.
            View_TargetAndBtn.Instance.AddRewards();
            goEfc_Guide_Reward.SetActive(false);
            SRmianScorll.enabled = true;
            EnterNextState();
            StartCoroutine(WaitTimeDialog(0.2f));
        }

        /// <summary>
        /// 种子
        /// </summary>
        /// <param name="go"></param>
        private void ClickGuide(GameObject go)
        {
            // Called while the state is Step12. It clears every overlay, unlocks scrolling and
            // enables the item via View_Farming, then advances to Step13.
            if (_DialogState != DialogStateStep.Step12_SystemDialog)
            {
                return;
            }
            GoBackground.SetActive(false);
            goEfc_GuideEfc.SetActive(false);
            SRmianScorll.enabled = true;
            View_Farming._Instance.Enable_Lucidum_Item();
            GoDialogBG.SetActive(false);
            EnterNextState();
            // After a three-second pause, RunOperation runs Step13 and shows the vitality tip.
            StartCoroutine(WaitTimeDialog(3f));
            
        }
        
        /// <summary>
        /// Called while the state is Step13. It closes the tip and grants the vitality, then
        /// advances to Step14.
        /// </summary>
        private void BtnTips(GameObject go)
        {
            View_Farming._Instance.CloseTipsGoods();
            // The same amount is shown in the tip text displayed at Step13.
            Control.Ctrl_Farming.Instance.Add_Vitality(1000f);
            StartCoroutine(DisplayAniTipsUI());
            EnterNextState();
            AudioFxManager.instance.Ui_HuoDeSound.Play();
            // The 0.5-second delay lets the reward sound and effect begin before Step14 brings the
            // dialog back. The 2-second effect coroutine keeps running alongside it.
            StartCoroutine(WaitTimeDialog(0.5f));
        }

        /// <summary>
        /// 延迟改变等级
        /// </summary>
        /// <returns></returns>
        private IEnumerator DisplayAniTipsUI()
        {
            // Shows the vitality effect for two seconds and then hides it. It does not touch the
            // dialog state.
            goEfc_GetViality.SetActive(true);            
            yield return new WaitForSeconds(2f);
            goEfc_GetViality.SetActive(false);
        }

        /// <summary>
        /// Waits the given number of seconds, then runs whatever step is current at that moment.
        /// The handlers therefore call EnterNextState before starting it.
        /// </summary>
        private IEnumerator WaitTimeDialog(float TimeNum)
        {
            yield return new WaitForSeconds(TimeNum);
            RunOperation();
            
        }

        /// <summary>
        /// Only reactivates the background. It neither registers clicks nor changes the state.
        /// </summary>
        public void DisplayDialogBG()
        {
            GoBackground.SetActive(true);           
        }
       
        #endregion

        /// <summary>
        /// Order of the tutorial steps. None (0) has an empty case in RunOperation and no case in
        /// EnterNextState.
        /// </summary>
        public enum DialogStateStep
        {
            None = 0,
            Step1_PersonDialog = 1,
            Step2_PersonDialog = 2,
            Step3_PersonDialog = 3,
            Step4_SystemDialog = 4,
            Step5_SystemDialog = 5,
            Step6_SystemDialog = 6,
            Step7_SystemDialog = 7,
            Step8_SystemDialog = 8,
            Step9_SystemDialog = 9,
            Step10_SystemDialog = 10,
            
            Step11_SystemDialog = 11,
            Step12_SystemDialog = 12,
            Step13_SystemDialog = 13,
            Step14_SystemDialog = 14,
            /// <summary>
            /// Inserting Step14_1 at 15 shifts every later value one above its name. For example,
            /// Step15_SystemDialog is 16 and Step21_SystemDialog is 22.
            /// </summary>
            Step14_1_SystemDialog = 15,
            Step15_SystemDialog = 16,
            Step16_SystemDialog = 17,
            Step17_SystemDialog = 18,
            Step18_SystemDialog = 19,
            Step19_SystemDialog = 20,
            Step20_SystemDialog = 21,
            Step21_SystemDialog = 22,
           
        }
    }
}
