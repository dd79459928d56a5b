/*
 * Drives a tap-to-advance dialogue as a state machine over DialogLeveStateStep values. A tap on
 * the UI_Background image under the same parent only sets a flag. The CheckLeveState coroutine
 * polls that flag through the IGuideTrigger methods. When the flag is set, RunOperation performs
 * the current step (portrait, dialogue line, voice object, overlays) and usually calls
 * EnterNextState to move to the following step. Steps that end a segment return true, which
 * removes this object from the polled list until GetLeveDialogCheckState re-adds it. Other steps
 * hand control to guide buttons that load another scene, or to timed coroutines that run later
 * steps directly.
 */
using System.Collections;
using System.Collections.Generic;
using Global;
using Kernal;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
using Control;
namespace View
{
    /// <summary>
    /// Implements IGuideTrigger on itself so the polling loop can treat this component like any
    /// guide trigger: CheckCondition reports whether a tap is pending and RunOperation consumes it.
    /// The whole progression is held in the single _DialogLeveState field, so any code that assigns
    /// that field decides which case of RunOperation runs on the next consumed tap.
    /// </summary>
    public class NPCDialogs_InPlotLeve : MonoBehaviour,IGuideTrigger
    {
        /// <summary>
        /// Assigned in Awake, so the last instance to wake is the one stored. Start and
        /// GetLeveDialogCheckState put this reference, not this, into the trigger list; with a
        /// single component in the scene they are the same object.
        /// </summary>
        public static NPCDialogs_InPlotLeve Instance;
        /// <summary>
        /// 进入下一次对话，全屏響应
        /// </summary>
        private Image _ImgBGDialogs;
        /// <summary>
        /// Current step of the dialogue state machine. RunOperation dispatches on it and
        /// EnterNextState replaces it with the following step; Step10, DisplayGIF_1 and
        /// ClickNextStep also assign it directly. As a public field its starting value comes from
        /// the Inspector; Start overwrites it with Step1 only when Is_PoltSecnesDialog is set.
        /// </summary>
        public DialogLeveStateStep _DialogLeveState = DialogLeveStateStep.Step1_LeveDialog;
        /// <summary>
        /// Root of the whole dialogue overlay. Steps that end a segment deactivate it, and the step
        /// that opens the next segment activates it again; Start activates it only when
        /// GlobalParaMgr.Is_PoltLeveDialog is set.
        /// </summary>
        public GameObject GoBackground;
        /// <summary>
        /// Dialogue panel inside the overlay. It is hidden while a stamp, a hint text or the GIF
        /// sequence is shown, and shown again by the next spoken step.
        /// </summary>
        public GameObject GoDialogBG;
        /// <summary>
        /// Overlay shown by Step10 while the GIF sequence plays and hidden by Step11 when the
        /// dialogue resumes.
        /// </summary>
        public GameObject GoGaoxiao2;
        /// <summary>
        /// Guide panel shown by Step13; its button Btn_Guide_Xiulian loads the practice scene
        /// through ClickGoXiulian.
        /// </summary>
        public GameObject GoGuide_Xiulian;
        /// <summary>
        /// 进匍匐叠加的两个GIF
        /// </summary>
        public GameObject Raw_GIF2_Jianjiao;
        /// <summary>
        /// Stamp overlay shown by Step9 with GaizhangSound and hidden again by Step10.
        /// </summary>
        public GameObject GaoGai1_Bujige;
        /// <summary>
        /// Activated by DisplayGIF_1 two seconds after Step9 starts it, together with JingyaSound.
        /// </summary>
        public GameObject Raw_GIF1_Jingya;
        /// <summary>
        /// Stamp overlay shown by Step22 with GaizhangSound and hidden by Step22_01.
        /// </summary>
        public GameObject GaoGai3_Zhangshu;
        /// <summary>
        /// Hint box that replaces the dialogue panel for narration steps (Step19, StepLeve2_8_01,
        /// StepLeve3_9_01 and StepLeve3_9_02). Text_Tishi receives the narration string, and the
        /// next spoken step hides the box.
        /// </summary>
        public GameObject Go_Tishi_Kuang;
        public Text Text_Tishi;
        /// <summary>
        /// Activated by DisplayBufu 6 s after it starts (3.5 s plus 2.5 s). A click on it calls
        /// ClickNextStep, which resumes the dialogue at Step11.
        /// </summary>
        public Button Btn_Bufu;
        public Button Btn_Guide_Xiulian;
        /// <summary>
        /// Each GoGuide_ panel is shown by the step that hands control to a feature, and the
        /// matching Btn_Guide_ button gets its handler in that same step: skill at StepLeve1_4_02,
        /// devour at StepLeve1_7_03, juling at StepLeve2_1_02 and farming at StepLeve2_8_05. A null
        /// button leaves the panel shown with no handler attached.
        /// </summary>
        public GameObject GoGuide_Skill;
        public Button Btn_Guide_Skill;
        public GameObject GoGuide_Devour;
        public Button Btn_Guide_Devour;
        public GameObject GoGuide_Juling;
        public Button Btn_Guide_Juling;
        public GameObject GoGuide_Farming;
        public Button Btn_Guide_Farming;
        /// <summary>
        /// 异步加载场景
        /// </summary>
        private bool  IsLoading;

        /// <summary>
        /// Gives other components access to the current step. Reading and writing go straight to
        /// _DialogLeveState with no side effects.
        /// </summary>
        public DialogLeveStateStep CurrentDialogLeveStep
        {
            get
            {
                return _DialogLeveState;
            }

            // Assigning a step does not run it and does not re-add this object to the polled list.
            // The step runs on the next consumed tap, so after a segment has ended the caller also
            // needs GetLeveDialogCheckState for taps to be processed.
            set
            {
                _DialogLeveState = value;
            }
        }

        /// <summary>
        /// Triggers that CheckLeveState polls. Only this object is ever added.
        /// GetLeveDialogCheckState adds it only when it is not already in the list.
        /// </summary>
        private List<IGuideTrigger> _LiLeveTrigger = new List<IGuideTrigger>();


        /// <summary>
        /// Publishes the singleton in Awake, so it is set before any Start method, including this
        /// one, runs for objects in the loaded scene.
        /// </summary>
        private void Awake()
        {
            Instance = this;
        }
        /// <summary>
        /// Runs as a coroutine. After a short delay it shows the overlay if requested, hooks the
        /// background tap, optionally plays the first line at once, then registers this object as a
        /// trigger and starts polling.
        /// </summary>
        IEnumerator Start()
        {
            // Defers the rest of Start by 0.05 s of scaled time, so the code below runs in a later
            // frame than the first-frame Start calls of objects active at scene load. With
            // Time.timeScale at 0 this wait does not finish.
            yield return new WaitForSeconds(0.05f);
            // One-shot flag: when it is set, the overlay is shown and the flag is cleared, so it
            // takes effect once per setting.
            if (GlobalParaMgr.Is_PoltLeveDialog)
            {
                GoBackground.SetActive(true);
                GlobalParaMgr.Is_PoltLeveDialog = false;
                print("单次引导对话开关");

            }
            // Transform.Find looks only at direct children of the parent, by exact name. If no
            // such child exists, Find returns null and the GetComponent call throws, ending Start
            // before the trigger is registered.
            _ImgBGDialogs = transform.parent.Find("UI_Background").GetComponent<Image>();
            // Attaches DisplayNextDialogRecord so that, from here on, taps on the background set
            // the pending-tap flag.
            RigisterDialogos();
            // When set, Step1 is played at once instead of waiting for a tap. The portrait and
            // line match the Step1 case of RunOperation, and this branch also switches on the
            // Xiaoyao_16 voice object, which Step2 switches off. EnterNextState then leaves the
            // state at Step2, so the first tap plays Step2.
            if (GlobalParaMgr.Is_PoltSecnesDialog)
            {
                _DialogLeveState = DialogLeveStateStep.Step1_LeveDialog;
                DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Xiaoyao_yihuo");
                DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_1_16_Lingzhi);
                AudioRoleManager.instance.Xiaoyao_16_Sound.gameObject.SetActive(true);
                EnterNextState();
               // Cleared so the immediate Step1 playback happens once per setting of the flag.
               GlobalParaMgr.Is_PoltSecnesDialog = false;
            }
            // Start adds without a Contains check, while GetLeveDialogCheckState checks first. The
            // list is empty at this point unless GetLeveDialogCheckState already ran during the
            // 0.05 s wait.
            IGuideTrigger Novie = Instance;

            _LiLeveTrigger.Add(Novie);
            // First polling run. It is started by its name string, so StopCoroutine with the same
            // string would stop every run started this way.
            StartCoroutine("CheckLeveState");
        }
        //跳转状态调用引导接口
        public void GetLeveDialogCheckState()
        {
            // Re-enables tap processing after a segment. It adds this object back to the polled
            // list if it was removed and starts another run of CheckLeveState. Each call starts
            // one more run alongside any already running; the runs share the single pending-tap
            // flag and RunOperation clears it first, so each tap is consumed by whichever run
            // polls first.
            IGuideTrigger Novie = Instance;

            // The Contains check keeps at most one entry for this object added here, so one pass
            // of a polling run cannot run two steps for one tap.
            if (!_LiLeveTrigger.Contains(Novie))
            {
                _LiLeveTrigger.Add(Novie);
            }
            StartCoroutine("CheckLeveState");
        }



        /// <summary>
        /// Polling loop that runs until this GameObject is deactivated or destroyed. Every 0.5 s it
        /// asks each listed trigger CheckCondition, runs RunOperation on those that return true,
        /// and removes a trigger whose RunOperation reports completion. It keeps looping while the
        /// list is empty.
        /// </summary>
        IEnumerator CheckLeveState()
        {
            Log.Write(GetType() + "/ CheckGuideState");
            // Single 0.2 s delay before the first 0.5 s wait, so the first check happens 0.7 s
            // after the loop starts.
            yield return new WaitForSeconds(0.2f);
            while (true)
            {
                // A tap is handled on the next check, up to 0.5 s later. Two taps inside one
                // interval set the same flag and advance only one step: for example, taps at 0.1 s
                // and 0.3 s after a check are both handled by the check at 0.5 s, which runs one
                // step.
                yield return new WaitForSeconds(0.5f);
                for (int i = 0; i < _LiLeveTrigger.Count; i++)
                {
                    IGuideTrigger Novie = _LiLeveTrigger[i];

                    // && short-circuits, so RunOperation runs only when a tap is pending. Its true
                    // result marks the end of a segment.
                    if (Novie.CheckCondition() && Novie.RunOperation())
                    {
                        Log.Write(GetType() + "/ CheckGuideState()/编号为："+i+"业务逻辑执行完毕，即将移除");
                        // After removal, taps no longer advance the dialogue until
                        // GetLeveDialogCheckState adds the trigger back. The loop itself keeps
                        // running.
                        _LiLeveTrigger.Remove(Novie);
                    }

                }

            }
        }

        /// <summary>
        /// Adds the tap handler to the background's EventTriggerListener. Calling it twice adds the
        /// handler twice: because the handler only sets a flag to true, one tap still yields one
        /// step, but the handler must then be removed twice to stop taps.
        /// </summary>
        public void RigisterDialogos()
        {

            if (_ImgBGDialogs != null)
            {
                EventTriggerListener.Get(_ImgBGDialogs.gameObject).onClick += DisplayNextDialogRecord;
            }
        }
        /// <summary>
        /// Removes one attachment of the tap handler. Steps that hand control to a button or to
        /// timed coroutines call it, so background taps set no flag meanwhile.
        /// </summary>
        private void UnRigisterDialogos()
        {
            if (_ImgBGDialogs != null)
                EventTriggerListener.Get(_ImgBGDialogs.gameObject).onClick -= DisplayNextDialogRecord;
        }
        /// <summary>
        /// 设置全屏响应
        /// </summary>
        /// <param name="go"></param>
        private void DisplayNextDialogRecord(GameObject go)
        {
            Log.Write(GetType() + "/DisplayNextDialogRecord");
            
            // The listener belongs to the background object, so this comparison holds for its
            // clicks. The tap is only recorded here and is acted on by the next poll of
            // CheckLeveState.
            if (go == _ImgBGDialogs.gameObject)
            {
                _IsExistNextDialogsRecorder = true;
            }

        }
        /// <summary>
        /// Pending-tap flag shared by the click handler, which sets it, and RunOperation, which
        /// clears it on entry.
        /// </summary>
        private bool _IsExistNextDialogsRecorder;
        /// <summary>
        /// IGuideTrigger condition: true while a background tap is waiting to be processed. It does
        /// not clear the flag; RunOperation does.
        /// </summary>
        public bool CheckCondition()
        {
            Log.Write(GetType() + "/CheckCondition");
            if (_IsExistNextDialogsRecorder)
            {

                return true;
            }
            return false;

        }

        /// <summary>
        /// Performs the current step and returns true when that step ends a segment, which makes
        /// CheckLeveState drop this trigger. A typical spoken step deactivates the previous step's
        /// voice object, loads a portrait from Resources into slot 0 of SprHero or SprNPC_Right,
        /// shows the dialogue line, activates the new voice object and advances the state.
        /// DisplayGIF_1 and ClickNextStep also call it directly and ignore the return value.
        /// </summary>
        public bool RunOperation()
        {
            // Stays false for every step except those that end a segment. Those cases set it to
            // true and leave the state unchanged, so the same step is still current when polling
            // resumes.
            bool IsComplex = false;

            // Clearing before the switch consumes the tap even for steps that do nothing, such as
            // None. On a direct call from DisplayGIF_1 or ClickNextStep, it also discards a tap
            // recorded before that call.
            _IsExistNextDialogsRecorder = false;
            switch (_DialogLeveState)
            {

                // Reached while the animation after Step10 plays. Taps are consumed here without
                // effect until ClickNextStep sets Step11.
                case DialogLeveStateStep.None:
                    print("DialogLeveStateStep.None:");
                    break;
                // Does the same as the Step1 branch of Start, except that it does not switch on
                // the Xiaoyao_16 voice object; Step2 switches that object off either way.
                case DialogLeveStateStep.Step1_LeveDialog:
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Xiaoyao_yihuo");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_1_16_Lingzhi);
                    EnterNextState();
                    break;
                // Worked example of the common pattern. At Step2 the Xiaoyao_16 voice object from
                // Step1 is switched off, the hero portrait is loaded, the line is shown, and the
                // Zhujiao_17 voice object is switched on. EnterNextState then sets Step3, which
                // the next tap plays.
                case DialogLeveStateStep.Step2_LeveDialog:
                    AudioRoleManager.instance.Xiaoyao_16_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_jingya");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_2_17_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_17_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                case DialogLeveStateStep.Step3_LeveDialog:
                    AudioRoleManager.instance.Zhujiao_17_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Xiaoyao_bishi");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_3_18_Lingzhi);
                    AudioRoleManager.instance.Xiaoyao_18_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                case DialogLeveStateStep.Step4_LeveDialog:
                    AudioRoleManager.instance.Xiaoyao_18_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_yihuo");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_4_19_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_19_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.Step5_LeveDialog:
                    AudioRoleManager.instance.Zhujiao_19_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_daxiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_5_20_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_20_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                case DialogLeveStateStep.Step6_LeveDialog:
                    AudioRoleManager.instance.Zhujiao_20_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Xiaoyao_bishi");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_6_21_Lingzhi);
                    AudioRoleManager.instance.Xiaoyao_21_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                // Ends the first segment by hiding the whole overlay and calling
                // View_PlotLeve.DisplayGuideBG. The state stays Step7: EnterNextState maps Step7
                // to Step8, but this case does not call it, so Step8 runs only after the state is
                // set to it.
                case DialogLeveStateStep.Step7_LeveDialog:
                    AudioRoleManager.instance.Xiaoyao_21_Sound.gameObject.SetActive(false);
                    GoBackground.SetActive(false);
                    IsComplex = true;
                    View_PlotLeve.Instance.DisplayGuideBG();
                    break;
                // Opens the next segment by showing the overlay again. It does not call
                // RigisterDialogos; the handler attached in Start is still in place, since Step1
                // to Step7 never remove it.
                case DialogLeveStateStep.Step8_LeveDialog:
                    GoBackground.SetActive(true);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Xiaoyao_bishi");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_8_22_Lingzhi);
                    AudioRoleManager.instance.Xiaoyao_22_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                // Hands control to timed coroutines: the dialogue panel is hidden and the stamp
                // overlay shown. The state is left at Step9 without EnterNextState, and
                // DisplayGIF_1 sets Step10 itself about 3.5 s later.
                case DialogLeveStateStep.Step9_LeveDialog:
                    AudioRoleManager.instance.Xiaoyao_22_Sound.gameObject.SetActive(false);
                    // With the background handler removed, the flag stays false, so the polling
                    // loop runs nothing while the stamp and GIF play, even though the trigger is
                    // still listed.
                    UnRigisterDialogos();
                    GoDialogBG.SetActive(false);
                    GaoGai1_Bujige.SetActive(true);
                    if (!AudioFxManager.instance.GaizhangSound.isPlaying)
                    {
                        AudioFxManager.instance.GaizhangSound.Play();
                    }
                    StartCoroutine("DisplayGIF_1");
                    break;
                // Runs from DisplayGIF_1, not from a tap, since Step9 removed the tap handler. It
                // reattaches the handler before parking the state at None, so taps during the
                // following animation are consumed by the None case.
                case DialogLeveStateStep.Step10_LeveDialog:
                    RigisterDialogos();
                    // The state is set to None so that a tap does not run this step again.
                    _DialogLeveState = DialogLeveStateStep.None;
                    GoDialogBG.SetActive(false);
                    GoGaoxiao2.SetActive(true);
                    GaoGai1_Bujige.SetActive(false);
                    // DisplayBufu finishes by showing Btn_Bufu, whose click calls ClickNextStep
                    // and leaves the None state.
                    StartCoroutine("DisplayBufu");

                    break;
                // Reached through ClickNextStep after Btn_Bufu is clicked. It swaps GoGaoxiao2
                // back for the dialogue panel and resumes the spoken lines.
                case DialogLeveStateStep.Step11_LeveDialog:
                    GoGaoxiao2.SetActive(false);
                    GoDialogBG.SetActive(true);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_qifeng");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_11_23_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_23_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                case DialogLeveStateStep.Step12_LeveDialog:
                    AudioRoleManager.instance.Zhujiao_23_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Lingzhi_guli");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_12_24_Lingzhi);
                    EnterNextState();
                    AudioRoleManager.instance.Lingzhi_24_Sound.gameObject.SetActive(true);
                    break;
                // Shows the practice guide and switches input from the background to
                // Btn_Guide_Xiulian. EnterNextState moves to Step14 at once, but with the
                // background handler removed no background tap can run Step14; ClickGoXiulian
                // loads another scene instead.
                case DialogLeveStateStep.Step13_LeveDialog:
                    AudioRoleManager.instance.Lingzhi_24_Sound.gameObject.SetActive(false);
                    GoDialogBG.SetActive(true);
                    GoGuide_Xiulian.SetActive(true);
                    if (Btn_Guide_Xiulian != null)
                    {
                        print("修炼按钮注册！~");
                        EventTriggerListener.Get(Btn_Guide_Xiulian.gameObject).onClick += ClickGoXiulian;
                    }
                    UnRigisterDialogos();

                    EnterNextState();
                    break;
                // Ends the segment by hiding the dialogue panel. The state stays Step14 until
                // another part of the code sets it.
                case DialogLeveStateStep.Step14_LeveDialog:
                    GoDialogBG.SetActive(false);
                    IsComplex = true;
                    break;
                // Opens the segment that follows the practice guide: the overlay is shown again
                // and the tap handler is attached.
                case DialogLeveStateStep.Step15_LeveDialog:
                    GoBackground.SetActive(true);
                    // Any handler still registered is removed first, so only one tap handler is
                    // active.
                    UnRigisterDialogos();
                    RigisterDialogos();
                    // Two statements share this line: the hero portrait is loaded first, then the
                    // Step15 line is shown.
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_daxiao"); DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_15_25_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_25_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                case DialogLeveStateStep.Step16_LeveDialog:
                    AudioRoleManager.instance.Zhujiao_25_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Qita_bishi");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_16_26_Tongbanshenxin);
                    AudioRoleManager.instance.TongB_26_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.Step17_LeveDialog:
                    AudioRoleManager.instance.TongB_26_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Xiaoyao_bishi");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_17_27_Lingzhi);
                    AudioRoleManager.instance.Xiaoyao_27_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                // Step17_01 and Step17_02 sit between Step17 and Step18. EnterNextState chains
                // Step17 → Step17_01 → Step17_02 → Step18, so their order comes from that chain,
                // not from the names.
                case DialogLeveStateStep.Step17_01_LeveDialog:
                    AudioRoleManager.instance.Xiaoyao_27_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Xitong");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_1701_27_Xitong);
                    AudioRoleManager.instance.Xitong_27_1_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.Step17_02_LeveDialog:
                    AudioRoleManager.instance.Xitong_27_1_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Lingzhi_guli");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_1702_27_Lingzhi);
                    AudioRoleManager.instance.Lingzhi_27_2_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                // Ends the segment by opening the level content. View_PlotLeve.DisplayLeveContene,
                // Ctrl_PlotLeve.DefaultGodSikll(1) and View_PlotLeve.DecideLevelOpen(2, 2) are
                // called in that order before the overlay is hidden. The state stays Step18 and
                // the trigger is dropped.
                case DialogLeveStateStep.Step18_LeveDialog:
                    AudioRoleManager.instance.Lingzhi_27_2_Sound.gameObject.SetActive(false);
                    View_PlotLeve.Instance.DisplayLeveContene();
                    Ctrl_PlotLeve._Instance.DefaultGodSikll(1);
                    View_PlotLeve.Instance.DecideLevelOpen(2, 2);
                    //关卡2的第二部分剧情
                    GoBackground.SetActive(false);
                    IsComplex = true;

                    break;
                // Reopens after the level. It closes the level content, shows the overlay with a
                // narration line in the hint box instead of the dialogue panel, and attaches the
                // tap handler, so the next tap shows Step20.
                case DialogLeveStateStep.Step19_LeveDialog:
                    View_PlotLeve.Instance.CloseLeveContene();
                    GoBackground.SetActive(true);
                    RigisterDialogos();
                    GoDialogBG.SetActive(false);
                    Go_Tishi_Kuang.SetActive(true);
                    Text_Tishi.text = "<主角递出：仙人给的举荐信>";
                    //背景涂黑、文本显示、递出举荐信【式神融合必要物品】
                    EnterNextState();
                    print("19执行");

                    break;
                // Swaps the hint box back for the dialogue panel and resumes the spoken lines.
                case DialogLeveStateStep.Step20_LeveDialog:
                    print("20执行");
                    GoDialogBG.SetActive(true);
                    Go_Tishi_Kuang.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Xiaoyao_weixiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_20_28_Lingzhi);
                    //玲珑笑着继续语音
                    AudioRoleManager.instance.Xiaoyao_28_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                case DialogLeveStateStep.Step21_LeveDialog:
                    AudioRoleManager.instance.Xiaoyao_28_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Qita_bishi");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_21_29_Tongbanshenxin);
                    AudioRoleManager.instance.TongB_29_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                // Shows the second stamp overlay instead of a line and advances to Step22_01, so
                // the next tap removes the stamp.
                case DialogLeveStateStep.Step22_LeveDialog:
                    AudioRoleManager.instance.TongB_29_Sound.gameObject.SetActive(false);
                    GoDialogBG.SetActive(false);
                    GaoGai3_Zhangshu.SetActive(true);
                    if (!AudioFxManager.instance.GaizhangSound.isPlaying)
                    {
                        AudioFxManager.instance.GaizhangSound.Play();
                    }
                    EnterNextState();
                    break;
                // Ends the segment: the stamp and the overlay are hidden and the state stays
                // Step22_01.
                case DialogLeveStateStep.Step22_01_LeveDialog:
                    GaoGai3_Zhangshu.SetActive(false);
                    GoBackground.SetActive(false);
                    IsComplex = true;
                    break;
                // Opens the next segment, which has six spoken lines (Step23 to Step28) before
                // Step29 opens the level content.
                case DialogLeveStateStep.Step23_LeveDialog:
                    GoBackground.SetActive(true);
                    RigisterDialogos();
                    GoDialogBG.SetActive(true);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Xiaoyao_weixiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_22_30_Lingzhi);
                    AudioRoleManager.instance.Xiaoyao_30_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                case DialogLeveStateStep.Step24_LeveDialog:
                    AudioRoleManager.instance.Xiaoyao_30_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_daxiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_23_31_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_31_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.Step25_LeveDialog:
                    AudioRoleManager.instance.Zhujiao_31_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Banzhang_Mianwu");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_25_32_Qinaisheng);
                    AudioRoleManager.instance.Banzhang_32_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                case DialogLeveStateStep.Step26_LeveDialog:
                    AudioRoleManager.instance.Banzhang_32_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_haipa");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_26_33_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_33_Sound.gameObject.SetActive(true);
                    EnterNextState();


                    break;
                case DialogLeveStateStep.Step27_LeveDialog:
                    AudioRoleManager.instance.Zhujiao_33_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Banzhang_Weixiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_27_34_Qingnaisheng);
                    AudioRoleManager.instance.Banzhang_34_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.Step28_LeveDialog:
                    AudioRoleManager.instance.Banzhang_34_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_daxiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_28_35_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_35_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                // Same level-opening sequence as Step18, with DecideLevelOpen(2, 3).
                // EnterNextState would map Step29 to Step30, which has no case here and falls to
                // default.
                case DialogLeveStateStep.Step29_LeveDialog:
                    AudioRoleManager.instance.Zhujiao_35_Sound.gameObject.SetActive(false);
                    View_PlotLeve.Instance.DisplayLeveContene();
                    Ctrl_PlotLeve._Instance.DefaultGodSikll(1);
                    View_PlotLeve.Instance.DecideLevelOpen(2, 3);//关卡2的第三部分剧情
                    GoBackground.SetActive(false);
                    IsComplex = true;
                    break;

                // Entry step of the StepLeve1_4 group: it shows the overlay, attaches the tap
                // handler and plays the first line. EnterNextState chains this group from
                // StepLeve1_4_01 through StepLeve1_4_06.
                case DialogLeveStateStep.StepLeve1_4_01:
                    GoBackground.SetActive(true);
                    RigisterDialogos();
                    GoDialogBG.SetActive(true);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Xiaoyao_weixiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve1_4_1_36_Lingzhi);
                    AudioRoleManager.instance.Xiaoyao_36_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                // Hands input to Btn_Guide_Skill: the background handler is removed, and the state
                // stays StepLeve1_4_02 until ClickGoSkill advances it to StepLeve1_4_03.
                case DialogLeveStateStep.StepLeve1_4_02:
                    AudioRoleManager.instance.Xiaoyao_36_Sound.gameObject.SetActive(false);
                    UnRigisterDialogos();
                    GoGuide_Skill.SetActive(true);
                    // Without braces, the if guards only the next statement, the handler
                    // attachment.
                    if (Btn_Guide_Skill != null)
                    
                        EventTriggerListener.Get(Btn_Guide_Skill.gameObject).onClick += ClickGoSkill;

                    break;
                // Ends the segment with no visible change. A tap can reach it only after the
                // background handler is attached again while the state is StepLeve1_4_03.
                case DialogLeveStateStep.StepLeve1_4_03:
                    IsComplex = true;
                    break;
                // Resumes the StepLeve1_4 group: the overlay, tap handler and dialogue panel come
                // back for two spoken lines before StepLeve1_4_06 opens the level.
                case DialogLeveStateStep.StepLeve1_4_04:
                    GoBackground.SetActive(true);
                    RigisterDialogos();
                    GoDialogBG.SetActive(true);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Banzhang_Weixiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve1_4_1_37_Qinaisheng);
                    AudioRoleManager.instance.Banzhang_37_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                case DialogLeveStateStep.StepLeve1_4_05:
                    AudioRoleManager.instance.Banzhang_37_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_daxiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_StepLeve1_4_1_38_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_38_Sound.gameObject.SetActive(true);
                    EnterNextState();


                    break;
                // Level-opening end step like Step18, with DecideLevelOpen(2, 4).
                case DialogLeveStateStep.StepLeve1_4_06:
                    AudioRoleManager.instance.Zhujiao_38_Sound.gameObject.SetActive(false);
                    View_PlotLeve.Instance.DisplayLeveContene();
                    //设置技能选项为玩家自主选择
                    Ctrl_PlotLeve._Instance.DefaultGodSikll(1);
                    View_PlotLeve.Instance.DecideLevelOpen(2, 4);
                    GoBackground.SetActive(false);
                    IsComplex = true;
                    break;
                // Entry of the StepLeve1_5 group. Five spoken lines follow, StepLeve1_5_01 through
                // StepLeve1_5_04_01, and then StepLeve1_5_05 hides the overlay without opening a
                // level.
                case DialogLeveStateStep.StepLeve1_5_01:
                    GoBackground.SetActive(true);
                    RigisterDialogos();
                    GoDialogBG.SetActive(true);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_weixiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_StepLeve1_5_1_39_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_39_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                case DialogLeveStateStep.StepLeve1_5_02:
                    AudioRoleManager.instance.Zhujiao_39_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Banzhang_Weixiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve1_5_1_40_Qinaisheng);
                    AudioRoleManager.instance.Banzhang_40_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.StepLeve1_5_03:
                    AudioRoleManager.instance.Banzhang_40_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_daxiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_StepLeve1_5_1_41_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_41_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.StepLeve1_5_04:
                    AudioRoleManager.instance.Zhujiao_41_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Xiaoyao_weixiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve1_5_1_42_Lingzhi);
                    AudioRoleManager.instance.Xiaoyao_42_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                // Follows StepLeve1_5_04 with the same portrait and plays the Xiaoyao_42_1 voice
                // object.
                case DialogLeveStateStep.StepLeve1_5_04_01:
                    AudioRoleManager.instance.Xiaoyao_42_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Xiaoyao_weixiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve1_5_1_4201);
                    AudioRoleManager.instance.Xiaoyao_42_1_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                // Ends the group by hiding the overlay only. No level content is opened, and the
                // state stays StepLeve1_5_05, which EnterNextState does not map further.
                case DialogLeveStateStep.StepLeve1_5_05:
                    AudioRoleManager.instance.Xiaoyao_42_1_Sound.gameObject.SetActive(false);
                    GoBackground.SetActive(false);
                    IsComplex = true;
                    break;
                //关卡7的引导会到
                case DialogLeveStateStep.StepLeve1_7_01:
                    GoBackground.SetActive(true);
                    RigisterDialogos();
                    GoDialogBG.SetActive(true);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Lingzhi_weixiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve1_7_1_43_Lingzhi);
                    //引导来到关卡7
                    AudioRoleManager.instance.Lingzhi_43_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.StepLeve1_7_02:
                    AudioRoleManager.instance.Lingzhi_43_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Lingzhi_weixiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve1_7_1_44_Lingzhi);
                    AudioRoleManager.instance.Lingzhi_44_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                // Same hand-over pattern as StepLeve1_4_02, using Btn_Guide_Devour and
                // ClickGoDevour. ClickGoDevour moves the state to StepLeve1_7_04.
                case DialogLeveStateStep.StepLeve1_7_03:
                    AudioRoleManager.instance.Lingzhi_44_Sound.gameObject.SetActive(false);
                    UnRigisterDialogos();
                    GoGuide_Devour.SetActive(true);
                    if (Btn_Guide_Devour != null)

                        EventTriggerListener.Get(Btn_Guide_Devour.gameObject).onClick += ClickGoDevour;

                    break;
                // Ends the group by hiding the overlay. EnterNextState maps this step to
                // StepLeve1_7_05, which has no case in this switch.
                case DialogLeveStateStep.StepLeve1_7_04:
                    GoBackground.SetActive(false);
                    IsComplex = true;
                    break;
                // Entry of the StepLeve2_1 group: one spoken line, then StepLeve2_1_02 hands input
                // to the juling guide button.
                case DialogLeveStateStep.StepLeve2_1_01:
                    GoBackground.SetActive(true);
                    RigisterDialogos();
                    GoDialogBG.SetActive(true);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Lingzhi_weixiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve2_1_1_45_Lingzhi);
                    AudioRoleManager.instance.Lingzhi_45_Sound.gameObject.SetActive(true);
                    EnterNextState();


                    break;
                // Hand-over to Btn_Guide_Juling. ClickGoJuling moves the state to StepLeve2_1_03.
                case DialogLeveStateStep.StepLeve2_1_02:
                    AudioRoleManager.instance.Lingzhi_45_Sound.gameObject.SetActive(false);
                    UnRigisterDialogos();
                    GoGuide_Juling.SetActive(true);
                    if (Btn_Guide_Juling != null)

                        EventTriggerListener.Get(Btn_Guide_Juling.gameObject).onClick += ClickGoJuling;

                    break;
                // Ends the group by hiding the overlay.
                case DialogLeveStateStep.StepLeve2_1_03:
                    GoBackground.SetActive(false);
                IsComplex = true;
                    break;
                // Entry of the StepLeve2_2 group: three spoken lines before StepLeve2_2_04 opens
                // the level content.
                case DialogLeveStateStep.StepLeve2_2_01:
                    GoBackground.SetActive(true);
                    RigisterDialogos();
                    GoDialogBG.SetActive(true);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Fugui_Xiemei");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve2_2_1_46_Xiemei);
                    AudioRoleManager.instance.Fugui_46_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.StepLeve2_2_02:
                    AudioRoleManager.instance.Fugui_46_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_qifeng");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_StepLeve2_2_1_47_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_47_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.StepLeve2_2_03:
                    AudioRoleManager.instance.Zhujiao_47_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Fugui_Xiemei");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve2_2_1_48_Xiemei);
                    AudioRoleManager.instance.Fugui_48_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                // Level-opening end step; here DefaultGodSikll receives 3 and DecideLevelOpen
                // receives (3, 7).
                case DialogLeveStateStep.StepLeve2_2_04:
                    AudioRoleManager.instance.Fugui_48_Sound.gameObject.SetActive(false);
                    View_PlotLeve.Instance.DisplayLeveContene();
                    //玲珑护仙神技：剑舞龙渊，艺凡式神禁锢技能
                    Ctrl_PlotLeve._Instance.DefaultGodSikll(3);
                    View_PlotLeve.Instance.DecideLevelOpen(3, 7);
                    GoBackground.SetActive(false);
                    IsComplex = true;
                    break;
                // Entry of the StepLeve2_3 group: three spoken lines, then StepLeve2_3_04 makes
                // the same level-opening calls as StepLeve2_2_04, with the same arguments.
                case DialogLeveStateStep.StepLeve2_3_01:
                    GoBackground.SetActive(true);
                    RigisterDialogos();
                    GoDialogBG.SetActive(true);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Zhifa_Yanshu");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve2_3_1_49_Zhifa);
                    AudioRoleManager.instance.Zhifa_49_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                case DialogLeveStateStep.StepLeve2_3_02:
                    AudioRoleManager.instance.Zhifa_49_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Fugui_Haipa");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve2_3_1_50_Fugui);
                    AudioRoleManager.instance.Fugui_50_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.StepLeve2_3_03:
                    AudioRoleManager.instance.Fugui_50_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_fengnv");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_StepLeve2_3_1_51_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_51_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.StepLeve2_3_04:
                    AudioRoleManager.instance.Zhujiao_51_Sound.gameObject.SetActive(false);
                    View_PlotLeve.Instance.DisplayLeveContene();
                    //玲珑护仙神技：剑舞龙渊，艺凡式神禁锢技能
                    Ctrl_PlotLeve._Instance.DefaultGodSikll(3);
                    View_PlotLeve.Instance.DecideLevelOpen(3, 7);
                    GoBackground.SetActive(false);
                    IsComplex = true;
                    break;
                // Reopens after a level the way Step19 does: it closes the level content, attaches
                // the tap handler and shows a narration line in the hint box.
                case DialogLeveStateStep.StepLeve2_8_01:
                    View_PlotLeve.Instance.CloseLeveContene();
                    GoBackground.SetActive(true);
                    RigisterDialogos();
                    GoDialogBG.SetActive(false);
                    Go_Tishi_Kuang.SetActive(true);
                    Text_Tishi.text = "<5天之后······>";
                    EnterNextState();
                    break;
                // Replaces the hint box with the dialogue panel. GoBackground was already
                // activated by StepLeve2_8_01, so activating it again changes nothing.
                case DialogLeveStateStep.StepLeve2_8_02:
                    GoBackground.SetActive(true);
                    Go_Tishi_Kuang.SetActive(false);
                    GoDialogBG.SetActive(true);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_daxiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_StepLeve2_8_1_52_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_52_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                case DialogLeveStateStep.StepLeve2_8_03:
                    AudioRoleManager.instance.Zhujiao_52_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Lingzhi_guli");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve2_8_1_53_Lingzhi);
                    AudioRoleManager.instance.Lingzhi_53_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.StepLeve2_8_04:
                    AudioRoleManager.instance.Lingzhi_53_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_daxiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_StepLeve2_8_1_54_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_54_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                // Hands input to the farming guide button after setting four GlobalParaMgr values
                // (Is_TimeReward, Is_FarmingTimeCD, Is_Guide_TimeReward and Flo_FarmingCountTime).
                // These values are already set when ClickGoFarming loads the farming scene.
                case DialogLeveStateStep.StepLeve2_8_05:
                    AudioRoleManager.instance.Zhujiao_54_Sound.gameObject.SetActive(false);
                    GlobalParaMgr.Is_TimeReward = true;
                    GlobalParaMgr.Is_FarmingTimeCD = false;
                    GlobalParaMgr.Is_Guide_TimeReward = true;
                    GlobalParaMgr.Flo_FarmingCountTime = 1;
                    UnRigisterDialogos();
                    GoGuide_Farming.SetActive(true);
                    if (Btn_Guide_Farming != null)

                        EventTriggerListener.Get(Btn_Guide_Farming.gameObject).onClick += ClickGoFarming;


                    break;
                // Ends the group by hiding the overlay; ClickGoFarming moved the state here from
                // StepLeve2_8_05.
                case DialogLeveStateStep.StepLeve2_8_06:
                    GoBackground.SetActive(false);
                    IsComplex = true;
                    break;
                // Entry of the StepLeve2_9 group. Unlike most entry steps it does not call
                // RigisterDialogos, so taps advance these lines only if a background handler is
                // still attached from an earlier step.
                case DialogLeveStateStep.StepLeve2_9_01:
                    GoBackground.SetActive(true);
                    GoDialogBG.SetActive(true);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Banzhang_Weixiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve2_9_1_55_Qinaisheng);
                    AudioRoleManager.instance.Banzhang_55_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                case DialogLeveStateStep.StepLeve2_9_02:
                    AudioRoleManager.instance.Banzhang_55_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_Nv_fengnv");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_StepLeve2_9_1_56_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_56_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.StepLeve2_9_03:
                    AudioRoleManager.instance.Zhujiao_56_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Banzhang_Weixiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve2_9_1_57_Qinaisheng);
                    AudioRoleManager.instance.Banzhang_57_Sound.gameObject.SetActive(true);
                    EnterNextState();


                    break;
                case DialogLeveStateStep.StepLeve2_9_04:
                    AudioRoleManager.instance.Banzhang_57_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_Nv_yihuo");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_StepLeve2_9_1_58_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_58_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.StepLeve2_9_05:
                    AudioRoleManager.instance.Zhujiao_58_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Banzhang_Weixiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve2_9_1_59_Qinaisheng);
                    AudioRoleManager.instance.Banzhang_59_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.StepLeve2_9_06:
                    AudioRoleManager.instance.Banzhang_59_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_Nv_fengnv");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_StepLeve2_9_1_60_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_60_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                case DialogLeveStateStep.StepLeve2_9_07:
                    AudioRoleManager.instance.Zhujiao_60_Sound.gameObject.SetActive(false);

                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Banzhang_Weixiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve2_9_1_61_Qinaisheng);
                    AudioRoleManager.instance.Banzhang_61_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.StepLeve2_9_08:
                    AudioRoleManager.instance.Banzhang_61_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Banzhang_Weixiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve2_9_1_62_Qinaisheng);
                    AudioRoleManager.instance.Banzhang_62_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                case DialogLeveStateStep.StepLeve2_9_09:
                    AudioRoleManager.instance.Banzhang_62_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_Nv_fengnv");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_StepLeve2_9_1_63_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_63_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                case DialogLeveStateStep.StepLeve2_9_10:
                    AudioRoleManager.instance.Zhujiao_63_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Banzhang_Weixiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve2_9_1_64_Qinaisheng);
                    AudioRoleManager.instance.Banzhang_64_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                // Ends the group. It sets GodSkillState to GodSkill_4, calls DefaultGodSikll(4)
                // when Is_GodSikllEdit is false and DisplayOpenEditGodSikll otherwise, and then
                // calls DecideLevelOpen(4, 0).
                case DialogLeveStateStep.StepLeve2_9_11:
                    AudioRoleManager.instance.Banzhang_64_Sound.gameObject.SetActive(false);
                    View_PlotLeve.Instance.DisplayLeveContene();
                    GlobalParaMgr.GodSkillState = GodSkillOpenState.GodSkill_4;
                    if (!GlobalParaMgr.Is_GodSikllEdit)
                    {
                        Ctrl_PlotLeve._Instance.DefaultGodSikll(4);
                    }
                    else
                    {
                        Ctrl_PlotLeve._Instance.DisplayOpenEditGodSikll();
                    }

                    View_PlotLeve.Instance.DecideLevelOpen(4, 0);
                    GoBackground.SetActive(false);
                    IsComplex = true;
                    break;
                // Entry of the StepLeve3_1 group. Like StepLeve2_9_01 it relies on a tap handler
                // attached earlier. Seven spoken lines precede StepLeve3_1_08.
                case DialogLeveStateStep.StepLeve3_1_01:
                    GoBackground.SetActive(true);
                    GoDialogBG.SetActive(true);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Licheng_buxie");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve3_1_1_65_Licheng);
                    AudioRoleManager.instance.Licheng_65_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                case DialogLeveStateStep.StepLeve3_1_02:
                    AudioRoleManager.instance.Licheng_65_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_Nv_haipa");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_StepLeve3_1_1_66_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_66_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                case DialogLeveStateStep.StepLeve3_1_03:
                    AudioRoleManager.instance.Zhujiao_66_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Licheng_buxie");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve3_1_1_67_Licheng);
                    AudioRoleManager.instance.Licheng_67_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.StepLeve3_1_04:
                    AudioRoleManager.instance.Licheng_67_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_Nv_daxiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_StepLeve3_1_1_68_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_68_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.StepLeve3_1_05:
                    AudioRoleManager.instance.Zhujiao_68_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Licheng_Xiao");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve3_1_1_69_Licheng);
                    AudioRoleManager.instance.Licheng_69_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.StepLeve3_1_06:
                    AudioRoleManager.instance.Licheng_69_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_Nv_mengbi");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_StepLeve3_1_1_70_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_70_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                case DialogLeveStateStep.StepLeve3_1_07:
                    AudioRoleManager.instance.Zhujiao_70_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Licheng_buxie");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve3_1_1_71_Licheng);
                    AudioRoleManager.instance.Licheng_71_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                // Sets GodSkillState to GodSkill_4 and calls DisplayOpenEditGodSikll with no
                // Is_GodSikllEdit check, then DecideLevelOpen(5, 0).
                case DialogLeveStateStep.StepLeve3_1_08:
                    AudioRoleManager.instance.Licheng_71_Sound.gameObject.SetActive(false);
                    View_PlotLeve.Instance.DisplayLeveContene();
                    //剑无胜亦无劫，断雁残云，所罗门圣神禁锢技能
                    GlobalParaMgr.GodSkillState = GodSkillOpenState.GodSkill_4;
                    Ctrl_PlotLeve._Instance.DisplayOpenEditGodSikll();
                    View_PlotLeve.Instance.DecideLevelOpen(5, 0);
                    GoBackground.SetActive(false);
                    IsComplex = true;
                    break;
                // Entry of the StepLeve3_3 group, again without attaching the tap handler. Nine
                // spoken lines precede StepLeve3_3_10.
                case DialogLeveStateStep.StepLeve3_3_01:
                    GoBackground.SetActive(true);
                    GoDialogBG.SetActive(true);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Tiedan_Jingya");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve3_3_1_72_Tiedan);
                    AudioRoleManager.instance.Tiedan_72_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                case DialogLeveStateStep.StepLeve3_3_02:
                    AudioRoleManager.instance.Tiedan_72_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_Nv_fengnv");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_StepLeve3_3_1_73_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_73_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.StepLeve3_3_03:
                    AudioRoleManager.instance.Zhujiao_73_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Tiedan_Jingya");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve3_3_1_74_Tiedan);
                    AudioRoleManager.instance.Tiedan_74_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                case DialogLeveStateStep.StepLeve3_3_04:
                    AudioRoleManager.instance.Tiedan_74_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_Nv_qifeng");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_StepLeve3_3_1_75_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_75_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                case DialogLeveStateStep.StepLeve3_3_05:
                    AudioRoleManager.instance.Zhujiao_75_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Tiedan_Jingya");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve3_3_1_76_Tiedan);
                    AudioRoleManager.instance.Tiedan_76_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.StepLeve3_3_06:
                    AudioRoleManager.instance.Tiedan_76_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Tiedan_Jingya");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve3_3_1_77_Tiedan);
                    AudioRoleManager.instance.Tiedan_77_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.StepLeve3_3_07:
                    AudioRoleManager.instance.Tiedan_77_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Tiedan_Jingya");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve3_3_1_78_Tiedan);
                    AudioRoleManager.instance.Tiedan_78_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.StepLeve3_3_08:
                    AudioRoleManager.instance.Tiedan_78_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprHero[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Me_Nv_fengnv");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, (int)DialogType.LeftDialog_StepLeve3_3_1_79_Zhujiao);
                    AudioRoleManager.instance.Zhujiao_79_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.StepLeve3_3_09:
                    AudioRoleManager.instance.Zhujiao_79_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_Tiedan_Jingya");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_StepLeve3_3_1_80_Tiedan);
                    AudioRoleManager.instance.Tiedan_80_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                // Same end sequence as StepLeve3_1_08, including DecideLevelOpen(5, 0).
                case DialogLeveStateStep.StepLeve3_3_10:
                    AudioRoleManager.instance.Tiedan_80_Sound.gameObject.SetActive(false);
                    View_PlotLeve.Instance.DisplayLeveContene();
                    //剑无胜亦无劫，断雁残云，所罗门圣神禁锢技能
                    GlobalParaMgr.GodSkillState = GodSkillOpenState.GodSkill_4;
                    Ctrl_PlotLeve._Instance.DisplayOpenEditGodSikll();
                    View_PlotLeve.Instance.DecideLevelOpen(5, 0);
                    GoBackground.SetActive(false);
                   IsComplex = true;
                    break;
                // Reopens after a level with two narration steps in the hint box. The tap handler
                // is attached here.
                case DialogLeveStateStep.StepLeve3_9_01:
                    View_PlotLeve.Instance.CloseLeveContene();
                    GoBackground.SetActive(true);
                    RigisterDialogos();
                    GoDialogBG.SetActive(false);
                    Go_Tishi_Kuang.SetActive(true);
                    Text_Tishi.text = "<校园广场的大屏幕上，正在放着吃鸡之战的直播！>";
                    EnterNextState();

                    break;
                // Second narration step: the hint box stays visible and only its text changes.
                case DialogLeveStateStep.StepLeve3_9_02:
                    Go_Tishi_Kuang.SetActive(true);
                    Text_Tishi.text = "<学生们议论纷纷，场面火爆！>";
                    EnterNextState();

                    break;
                // Four spoken lines follow, StepLeve3_9_03 to StepLeve3_9_06, each switching off
                // the previous step's voice object.
                case DialogLeveStateStep.StepLeve3_9_03:
                    GoBackground.SetActive(true);
                    Go_Tishi_Kuang.SetActive(false);
                    GoDialogBG.SetActive(true);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_TongA_Ganga");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_Step3_9_10_81_TongA);
                    //语音：同A
                    AudioRoleManager.instance.TongA_81_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.StepLeve3_9_04:
                    AudioRoleManager.instance.TongA_81_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_TongB_ganga");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_Step3_9_10_82_TongB);
                    //语音：同B
                    AudioRoleManager.instance.TongB_82_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                case DialogLeveStateStep.StepLeve3_9_05:
                    AudioRoleManager.instance.TongB_82_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_TongC");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_Step3_9_10_83_TongC);
                    //语音：同C
                    AudioRoleManager.instance.TongC_83_Sound.gameObject.SetActive(true);
                    EnterNextState();

                    break;
                case DialogLeveStateStep.StepLeve3_9_06:
                    AudioRoleManager.instance.TongC_83_Sound.gameObject.SetActive(false);
                    DialogUIMgr._Instance.SprNPC_Right[0] = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/00_TongD");
                    DialogUIMgr._Instance.DisplayNextDialog(DialogType.RightDialog, (int)DialogType.RightDialog_Step3_9_10_84_TongD);
                    //语音：同D
                    AudioRoleManager.instance.TongD_84_Sound.gameObject.SetActive(true);
                    EnterNextState();
                    break;
                // Same end sequence as StepLeve3_1_08, but with DecideLevelOpen(6, 0).
                case DialogLeveStateStep.StepLeve3_9_07:
                    AudioRoleManager.instance.TongD_84_Sound.gameObject.SetActive(false);
                    View_PlotLeve.Instance.DisplayLeveContene();
                    //剑无胜亦无劫，断雁残云，所罗门圣神禁锢技能
                    GlobalParaMgr.GodSkillState = GodSkillOpenState.GodSkill_4;
                    Ctrl_PlotLeve._Instance.DisplayOpenEditGodSikll();
                    View_PlotLeve.Instance.DecideLevelOpen(6, 0);
                    GoBackground.SetActive(false);
                    IsComplex = true;
                    break;
                // Any state without a case, such as Step30 or StepLeve1_7_05, does nothing and
                // returns false, so the trigger stays in the list.
                default:
                    break;
            }
            // True only from the segment-ending cases. CheckLeveState uses it to drop this
            // trigger; direct callers ignore it.
            return IsComplex;

        }
        #region 设置关卡1-4的引导UI逻辑
        //注册为接口
        private void ClickGoXiulian(GameObject go)
        { 
            // Click handler for the practice guide. It has no IsLoading early return and clears
            // IsLoading itself, so each click reaches LoadingSecnesProgress with IsLoading false
            // and starts a load of the practice scene. It does not advance the state, which Step13
            // already moved to Step14.
            GlobalParaMgr.Is_Leve1_02_1 = false; 
            GlobalParaMgr.NextScenesName = ScenesEnum.PracticeScense;
            IsLoading = false;
            LoadingSecnesProgress();
        }
        #endregion
        #region  设置关卡1-3的引导UI逻辑
        /// <summary>
        /// Click handler for the skill guide. It ignores clicks once a load has started, advances
        /// the state, hides the overlay, sets the GlobalParaMgr flags and loads the skill scene.
        /// </summary>
        private void ClickGoSkill(GameObject go)
        {
            if (IsLoading)
            {
                return;
            }
            // EnterNextState advances from whatever the current step is; the result is
            // StepLeve1_4_03 only when the state is still StepLeve1_4_02.
            EnterNextState();
            GoBackground.SetActive(false);
            //点击过技能功能目录- FunctionIndex
            GlobalParaMgr.Is_Leve1_03 = false;
            GlobalParaMgr.Is_Btn_Skills = true;
            GlobalParaMgr.NextScenesName = ScenesEnum.SkillScense;
            // Reset to false so that LoadingSecnesProgress passes its own check. That method sets
            // IsLoading to true when it starts the load, which makes the early return above take
            // effect on later clicks.
            IsLoading = false;
            LoadingSecnesProgress();
        }
        #endregion
        #region 设置关卡1-7引导
        /// <summary>
        /// Same sequence as ClickGoSkill for the devour guide: StepLeve1_7_03 becomes
        /// StepLeve1_7_04 and the devour scene is loaded.
        /// </summary>
        private void ClickGoDevour(GameObject go)
        {
            if (IsLoading)
            {
                return;
            }
            EnterNextState();
            GoBackground.SetActive(false);
            //点击过技能功能目录- FunctionIndex
            GlobalParaMgr.Is_Leve1_08 = false;
            GlobalParaMgr.Is_Btn_Devour = true;
            GlobalParaMgr.NextScenesName = ScenesEnum.DevourScense;
            IsLoading = false;
            LoadingSecnesProgress();
        }
        #endregion
        #region 设置关卡2-1引导
        /// <summary>
        /// Same sequence for the juling guide: StepLeve2_1_02 becomes StepLeve2_1_03 and the juling
        /// scene is loaded.
        /// </summary>
        private void ClickGoJuling(GameObject go) 
        {
            if (IsLoading)
            {
                return;
            }
            EnterNextState();
            GoBackground.SetActive(false);
            //点击过技能功能目录- FunctionIndex
            GlobalParaMgr.Is_Leve2_01 = false;
            GlobalParaMgr.Is_Btn_Spirit = true;
            GlobalParaMgr.NextScenesName = ScenesEnum.JulingScense;
            IsLoading = false;
            LoadingSecnesProgress();
        }
        #endregion
        #region 设置关卡2-8引导
        /// <summary>
        /// Same sequence for the farming guide: StepLeve2_8_05 becomes StepLeve2_8_06. The only
        /// GlobalParaMgr value set here is NextScenesName; StepLeve2_8_05 set four others before
        /// the button was shown.
        /// </summary>
        private void ClickGoFarming(GameObject go)
        {
            if (IsLoading)
            {
                return;
            }
            EnterNextState();
            GoBackground.SetActive(false);
            GlobalParaMgr.NextScenesName = ScenesEnum.FarmingScenes;
            IsLoading = false;
            LoadingSecnesProgress();
        }
        #endregion
        /// <summary>
        /// Timed continuation of Step9. Two seconds after it starts it shows the first GIF and
        /// plays JingyaSound; 1.5 s later it sets Step10 and runs it directly, so Step10 begins
        /// about 3.5 s after Step9.
        /// </summary>
        IEnumerator DisplayGIF_1()
        {
            yield return new WaitForSeconds(2.0f);
            Raw_GIF1_Jingya.SetActive(true);
            if (!AudioFxManager.instance.JingyaSound.isPlaying)
            {
                AudioFxManager.instance.JingyaSound.Play();
            }
            yield return new WaitForSeconds(1.5f);
            _DialogLeveState = DialogLeveStateStep.Step10_LeveDialog;
            // Makes sure this object is in the polled list and starts another polling run before
            // Step10 reattaches the tap handler.
            GetLeveDialogCheckState();
            // Direct call, so Step10 runs without a tap. The flag clear at the start of
            // RunOperation also discards anything recorded in the meantime.
            RunOperation();
        }
        /// <summary>
        /// Timed sequence started by Step10. It stops JingyaSound and plays GameOvergSound at once,
        /// shows the second GIF with TuboshuSound after 3.5 s, and shows Btn_Bufu 2.5 s after that,
        /// 6 s in total.
        /// </summary>
        IEnumerator DisplayBufu()
        {
            AudioFxManager.instance.JingyaSound.Stop();
            if (!AudioFxManager.instance.GameOvergSound.isPlaying)
            {
                AudioFxManager.instance.GameOvergSound.Play();
            }
            yield return new WaitForSeconds(3.5f);
            Raw_GIF2_Jianjiao.SetActive(true);
            if (!AudioFxManager.instance.TuboshuSound.isPlaying)
            {
                AudioFxManager.instance.TuboshuSound.Play();
            }
            yield return new WaitForSeconds(2.5f);
            // The button is shown and its handler attached in the same frame, so it cannot be
            // clicked before ClickNextStep is hooked up.
            Btn_Bufu.gameObject.SetActive(true);
            if (Btn_Bufu != null)
            {
                EventTriggerListener.Get(Btn_Bufu.gameObject).onClick += ClickNextStep;
            }
        }

        /// <summary>
        /// Jumps straight to Step11 instead of advancing from the current state, because Step10
        /// leaves the state at None.
        /// </summary>
        private void ClickNextStep(GameObject go)
        {
            print("按下不服");
            _DialogLeveState = DialogLeveStateStep.Step11_LeveDialog;
            // Re-adds the trigger if needed and starts another polling run, then plays Step11
            // directly. Step11 calls EnterNextState, which leaves Step12 for the next tap.
            GetLeveDialogCheckState();
            RunOperation();
        }

        /// <summary>
        /// 下一步默认进入下一状态
        /// </summary>
        private void EnterNextState()
        {
            // Maps each step to its successor along fixed chains, keyed only on the current value,
            // so calling it twice advances two steps. The chains are Step1 through Step30 (with
            // Step17_01, Step17_02 and Step22_01 between them) and one chain per StepLeve group.
            // The last step of each StepLeve group has no case and stays unchanged, as does None.
            switch (_DialogLeveState)
            {
                case DialogLeveStateStep.Step1_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step2_LeveDialog;
                    break;
                case DialogLeveStateStep.Step2_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step3_LeveDialog;
                    break;
                case DialogLeveStateStep.Step3_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step4_LeveDialog;
                    break;
                case DialogLeveStateStep.Step4_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step5_LeveDialog;
                    break;
                case DialogLeveStateStep.Step5_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step6_LeveDialog;
                    break;
                case DialogLeveStateStep.Step6_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step7_LeveDialog;
                    break;
                // Step7 → Step8, like Step14 → Step15 and Step18 → Step19, exists in the chain,
                // but the matching RunOperation cases end their segment without calling this
                // method.
                case DialogLeveStateStep.Step7_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step8_LeveDialog;
                    break;
                case DialogLeveStateStep.Step8_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step9_LeveDialog;
                    break;
                case DialogLeveStateStep.Step9_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step10_LeveDialog;
                    break;
                case DialogLeveStateStep.Step10_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step11_LeveDialog;
                    break;
                case DialogLeveStateStep.Step11_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step12_LeveDialog;
                    break;
                case DialogLeveStateStep.Step12_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step13_LeveDialog;
                    break;
                case DialogLeveStateStep.Step13_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step14_LeveDialog;
                    break;
                case DialogLeveStateStep.Step14_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step15_LeveDialog;
                    break;
                case DialogLeveStateStep.Step15_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step16_LeveDialog;
                    break;
                case DialogLeveStateStep.Step16_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step17_LeveDialog;
                    break;
                case DialogLeveStateStep.Step17_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step17_01_LeveDialog;
                    break;
                case DialogLeveStateStep.Step17_01_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step17_02_LeveDialog;
                    break;
                case DialogLeveStateStep.Step17_02_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step18_LeveDialog;
                    break;
                case DialogLeveStateStep.Step18_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step19_LeveDialog;
                    break;
                case DialogLeveStateStep.Step19_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step20_LeveDialog;
                    break;
                case DialogLeveStateStep.Step20_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step21_LeveDialog;
                    break;
                case DialogLeveStateStep.Step21_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step22_LeveDialog;
                    break;
                case DialogLeveStateStep.Step22_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step22_01_LeveDialog;
                    break;
                case DialogLeveStateStep.Step22_01_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step23_LeveDialog;
                    break;
                case DialogLeveStateStep.Step23_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step24_LeveDialog;
                    break;
                case DialogLeveStateStep.Step24_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step25_LeveDialog;
                    break;
                case DialogLeveStateStep.Step25_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step26_LeveDialog;
                    break;
                case DialogLeveStateStep.Step26_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step27_LeveDialog;
                    break;
                case DialogLeveStateStep.Step27_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step28_LeveDialog;
                    break;
                case DialogLeveStateStep.Step28_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step29_LeveDialog;
                    break;
                // Step30 has no case here or in RunOperation, so this chain ends there.
                case DialogLeveStateStep.Step29_LeveDialog:
                    _DialogLeveState = DialogLeveStateStep.Step30_LeveDialog;
                    break;

                // StepLeve1_4_02 → StepLeve1_4_03 is reached through ClickGoSkill rather than
                // through a tap.
                case DialogLeveStateStep.StepLeve1_4_01:
                    _DialogLeveState = DialogLeveStateStep.StepLeve1_4_02;
                    break;
                case DialogLeveStateStep.StepLeve1_4_02:
                    _DialogLeveState = DialogLeveStateStep.StepLeve1_4_03;
                    break;
                case DialogLeveStateStep.StepLeve1_4_03:
                    _DialogLeveState = DialogLeveStateStep.StepLeve1_4_04;
                    break;
                case DialogLeveStateStep.StepLeve1_4_04:
                    _DialogLeveState = DialogLeveStateStep.StepLeve1_4_05;
                    break;
                case DialogLeveStateStep.StepLeve1_4_05:
                    _DialogLeveState = DialogLeveStateStep.StepLeve1_4_06;
                    break;

                case DialogLeveStateStep.StepLeve1_5_01:
                    _DialogLeveState = DialogLeveStateStep.StepLeve1_5_02;
                    break;
                case DialogLeveStateStep.StepLeve1_5_02:
                    _DialogLeveState = DialogLeveStateStep.StepLeve1_5_03;
                    break;
                case DialogLeveStateStep.StepLeve1_5_03:
                    _DialogLeveState = DialogLeveStateStep.StepLeve1_5_04;
                    break;
                case DialogLeveStateStep.StepLeve1_5_04:
                    _DialogLeveState = DialogLeveStateStep.StepLeve1_5_04_01;
                    break;
                case DialogLeveStateStep.StepLeve1_5_04_01:
                    _DialogLeveState = DialogLeveStateStep.StepLeve1_5_05;
                    break;

                case DialogLeveStateStep.StepLeve1_7_01:
                    _DialogLeveState = DialogLeveStateStep.StepLeve1_7_02;
                    break;
                case DialogLeveStateStep.StepLeve1_7_02:
                    _DialogLeveState = DialogLeveStateStep.StepLeve1_7_03;
                    break;
                case DialogLeveStateStep.StepLeve1_7_03:
                    _DialogLeveState = DialogLeveStateStep.StepLeve1_7_04;
                    break;
                // StepLeve1_7_05 has no case in RunOperation.
                case DialogLeveStateStep.StepLeve1_7_04:
                    _DialogLeveState = DialogLeveStateStep.StepLeve1_7_05;
                    break;

                case DialogLeveStateStep.StepLeve2_1_01:
                    _DialogLeveState = DialogLeveStateStep.StepLeve2_1_02;
                    break;
                case DialogLeveStateStep.StepLeve2_1_02:
                    _DialogLeveState = DialogLeveStateStep.StepLeve2_1_03;
                    break;

                case DialogLeveStateStep.StepLeve2_2_01:
                    _DialogLeveState = DialogLeveStateStep.StepLeve2_2_02;
                    break;
                case DialogLeveStateStep.StepLeve2_2_02:
                    _DialogLeveState = DialogLeveStateStep.StepLeve2_2_03;
                    break;
                case DialogLeveStateStep.StepLeve2_2_03:
                    _DialogLeveState = DialogLeveStateStep.StepLeve2_2_04;
                    break;

                case DialogLeveStateStep.StepLeve2_3_01:
                    _DialogLeveState = DialogLeveStateStep.StepLeve2_3_02;
                    break;
                case DialogLeveStateStep.StepLeve2_3_02:
                    _DialogLeveState = DialogLeveStateStep.StepLeve2_3_03;
                    break;
                case DialogLeveStateStep.StepLeve2_3_03:
                    _DialogLeveState = DialogLeveStateStep.StepLeve2_3_04;
                    break;

                case DialogLeveStateStep.StepLeve2_8_01:
                    _DialogLeveState = DialogLeveStateStep.StepLeve2_8_02;
                    break;
                case DialogLeveStateStep.StepLeve2_8_02:
                    _DialogLeveState = DialogLeveStateStep.StepLeve2_8_03;
                    break;
                case DialogLeveStateStep.StepLeve2_8_03:
                    _DialogLeveState = DialogLeveStateStep.StepLeve2_8_04;
                    break;
                case DialogLeveStateStep.StepLeve2_8_04:
                    _DialogLeveState = DialogLeveStateStep.StepLeve2_8_05;
                    break;
                case DialogLeveStateStep.StepLeve2_8_05:
                    _DialogLeveState = DialogLeveStateStep.StepLeve2_8_06;
                    break;

                case DialogLeveStateStep.StepLeve2_9_01:
                    _DialogLeveState = DialogLeveStateStep.StepLeve2_9_02;
                    break;
                case DialogLeveStateStep.StepLeve2_9_02:
                    _DialogLeveState = DialogLeveStateStep.StepLeve2_9_03;
                    break;
                case DialogLeveStateStep.StepLeve2_9_03:
                    _DialogLeveState = DialogLeveStateStep.StepLeve2_9_04;
                    break;
                case DialogLeveStateStep.StepLeve2_9_04:
                    _DialogLeveState = DialogLeveStateStep.StepLeve2_9_05;
                    break;
                case DialogLeveStateStep.StepLeve2_9_05:
                    _DialogLeveState = DialogLeveStateStep.StepLeve2_9_06;
                    break;
                case DialogLeveStateStep.StepLeve2_9_06:
                    _DialogLeveState = DialogLeveStateStep.StepLeve2_9_07;
                    break;
                case DialogLeveStateStep.StepLeve2_9_07:
                    _DialogLeveState = DialogLeveStateStep.StepLeve2_9_08;
                    break;
                case DialogLeveStateStep.StepLeve2_9_08:
                    _DialogLeveState = DialogLeveStateStep.StepLeve2_9_09;
                    break;
                case DialogLeveStateStep.StepLeve2_9_09:
                    _DialogLeveState = DialogLeveStateStep.StepLeve2_9_10;
                    break;
                case DialogLeveStateStep.StepLeve2_9_10:
                    _DialogLeveState = DialogLeveStateStep.StepLeve2_9_11;
                    break;

                case DialogLeveStateStep.StepLeve3_1_01:
                    _DialogLeveState = DialogLeveStateStep.StepLeve3_1_02;
                    break;
                case DialogLeveStateStep.StepLeve3_1_02:
                    _DialogLeveState = DialogLeveStateStep.StepLeve3_1_03;
                    break;
                case DialogLeveStateStep.StepLeve3_1_03:
                    _DialogLeveState = DialogLeveStateStep.StepLeve3_1_04;
                    break;
                case DialogLeveStateStep.StepLeve3_1_04:
                    _DialogLeveState = DialogLeveStateStep.StepLeve3_1_05;
                    break;
                case DialogLeveStateStep.StepLeve3_1_05:
                    _DialogLeveState = DialogLeveStateStep.StepLeve3_1_06;
                    break;
                case DialogLeveStateStep.StepLeve3_1_06:
                    _DialogLeveState = DialogLeveStateStep.StepLeve3_1_07;
                    break;
                case DialogLeveStateStep.StepLeve3_1_07:
                    _DialogLeveState = DialogLeveStateStep.StepLeve3_1_08;
                    break;

                case DialogLeveStateStep.StepLeve3_3_01:
                    _DialogLeveState = DialogLeveStateStep.StepLeve3_3_02;
                    break;
                case DialogLeveStateStep.StepLeve3_3_02:
                    _DialogLeveState = DialogLeveStateStep.StepLeve3_3_03;
                    break;
                case DialogLeveStateStep.StepLeve3_3_03:
                    _DialogLeveState = DialogLeveStateStep.StepLeve3_3_04;
                    break;
                case DialogLeveStateStep.StepLeve3_3_04:
                    _DialogLeveState = DialogLeveStateStep.StepLeve3_3_05;
                    break;
                case DialogLeveStateStep.StepLeve3_3_05:
                    _DialogLeveState = DialogLeveStateStep.StepLeve3_3_06;
                    break;
                case DialogLeveStateStep.StepLeve3_3_06:
                    _DialogLeveState = DialogLeveStateStep.StepLeve3_3_07;
                    break;
                case DialogLeveStateStep.StepLeve3_3_07:
                    _DialogLeveState = DialogLeveStateStep.StepLeve3_3_08;
                    break;
                case DialogLeveStateStep.StepLeve3_3_08:
                    _DialogLeveState = DialogLeveStateStep.StepLeve3_3_09;
                    break;
                case DialogLeveStateStep.StepLeve3_3_09:
                    _DialogLeveState = DialogLeveStateStep.StepLeve3_3_10;
                    break;

                case DialogLeveStateStep.StepLeve3_9_01:
                    _DialogLeveState = DialogLeveStateStep.StepLeve3_9_02;
                    break;
                case DialogLeveStateStep.StepLeve3_9_02:
                    _DialogLeveState = DialogLeveStateStep.StepLeve3_9_03;
                    break;
                case DialogLeveStateStep.StepLeve3_9_03:
                    _DialogLeveState = DialogLeveStateStep.StepLeve3_9_04;
                    break;
                case DialogLeveStateStep.StepLeve3_9_04:
                    _DialogLeveState = DialogLeveStateStep.StepLeve3_9_05;
                    break;
                case DialogLeveStateStep.StepLeve3_9_05:
                    _DialogLeveState = DialogLeveStateStep.StepLeve3_9_06;
                    break;
                case DialogLeveStateStep.StepLeve3_9_06:
                    _DialogLeveState = DialogLeveStateStep.StepLeve3_9_07;
                    break;
                // States without a mapping, including None, are left unchanged.
                default:
                    break;
            }
        }
        #region 场景切换异步加载统一接口
        /// <summary>
        /// 异步加载准备修炼的场景
        /// </summary>
       public void LoadingSecnesProgress()
        {

            // Starts at most one load per reset of IsLoading: the first call sets the flag, and
            // later calls return without loading until some code sets it back to false.
            if (IsLoading == false)
            {
                IsLoading = true;
                // Loads the scene whose name ConvertEnumToStr returns for
                // GlobalParaMgr.NextScenesName. LoadSceneAsync defaults to single mode, which
                // unloads the current scenes once the new one is loaded. The returned operation is
                // not kept.
                SceneManager.LoadSceneAsync(ConvertEnumToStr.GetInstance().GetStrByEnumScenes(GlobalParaMgr.NextScenesName));

            }
        }
        #endregion
    }
}
