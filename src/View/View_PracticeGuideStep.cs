/*
 * Runs the practice tutorial: taps on the sibling UI_Background image step through four hint
 * images, and the fourth also starts a voice line from AudioRoleManager. Start shows the first
 * image and starts a coroutine that waits 0.1 s, then every 0.4 s consumes a recorded tap by
 * calling RunOperation. RunOperation shows the current image and advances _GuideStateStep. The tap
 * after the fourth image stops the voice, hides the background and removes this trigger from
 * polling. A separate Step6 shows a fifth image and wires Btn_GoLevel to load PlotScenes.
 */
using System.Collections;
using System.Collections.Generic;
using Global;
using Kernal;
using UnityEngine;
using UnityEngine.UI;

namespace View
{
    /// <summary>
    /// 引导流程
    /// </summary>
    public class View_PracticeGuideStep : MonoBehaviour, IGuideTrigger
    {
        /// <summary>
        /// 自身的引用 方便其它类快速的访问当前类
        /// </summary>
        public static View_PracticeGuideStep Instance;

        private List<IGuideTrigger> _LiLeveTrigger = new List<IGuideTrigger>(); 

        /// <summary>
        /// 对话Ｕｉ背景
        /// </summary>
        private Image _ImgBGDialogs;
        /// <summary>
        /// 引导状态
        /// </summary>
        public GuideStateStep _GuideStateStep;
        /// <summary>
        /// 当前的引导状态　　【属性】
        /// </summary>
        public GuideStateStep CurrentGuideStateStep
        {
            get { return _GuideStateStep; }
            set { _GuideStateStep = value; }
        }
        /// <summary>
        /// 指引背景
        /// </summary>
        public GameObject GoBackground;
        /// <summary>
        /// 记录对话状态
        /// </summary>
        private bool _IsExistNextDialogsRecorder;

        //指引物体
        public GameObject GoSetp1_IMG;
        public GameObject GoSetp2_IMG;
        public GameObject GoSetp3_IMG;
        /// <summary>
        /// Shown only by Step4 and Step6; Step1 to Step3 leave these two untouched.
        /// </summary>
        public GameObject GoSetp4_IMG;
        public GameObject GoSetp5_IMG;
        /// <summary>
        /// Optional: when null, Step6 shows its image without wiring a click handler.
        /// </summary>
        public Button Btn_GoLevel;

        void Awake()
        {
            Instance = this;
        }
        // Use this for initialization
        void Start()
        {
            GoBackground.SetActive(true);
            _ImgBGDialogs = transform.parent.Find("UI_Background").GetComponent<Image>();
            RigisterDialogos();

            _GuideStateStep = GuideStateStep.Step1;
            // Awake has already set Instance, so with one such component in the scene this adds
            // the component itself.
            _LiLeveTrigger.Add(Instance);
            StartCoroutine("CheckLeveState");
            RunOperation();
        }

        /// <summary>
        /// Adds this component to its own trigger list again, so taps drive it even after it
        /// completed. It then starts another polling coroutine alongside any already running and
        /// runs the current step once at once.
        /// </summary>
        public void GetCheckLeveState()
        {
            _LiLeveTrigger.Add(Instance);
            StartCoroutine("CheckLeveState");
            RunOperation();
        }
        IEnumerator CheckLeveState()
        {
            yield return new WaitForSeconds(0.1f);//延时0.1秒执行下一步
            while (true)
            {
                yield return new WaitForSeconds(0.4f);//延时0.4秒执行下一步
                // Example: after image 3 the state is Step4. A tap shows image 4 and plays the
                // voice within about 0.4 s. The next tap hits Step5, which stops the voice, hides
                // the background and returns true, so the trigger is removed.
                for (var i = 0; i < _LiLeveTrigger.Count; i++)
                {
                    IGuideTrigger theTrigger = _LiLeveTrigger[i];
                    if (theTrigger.CheckCondition() && theTrigger.RunOperation())
                    {
                        _LiLeveTrigger.Remove(theTrigger);
                    }
                }
            }
        }
        /// <summary>
        /// 更新方法中不停检查　当前状态是否达到了引导的条件
        /// </summary>
        /// <returns></returns>
        public bool CheckCondition()
        {
            // True only between a tap and the next RunOperation, which clears the flag.
            if (_IsExistNextDialogsRecorder)
            {
                return true;
            }
            return false;
        }

        public void RigisterDialogos()
        {
            if (_ImgBGDialogs != null)
            {
                EventTriggerListener.Get(_ImgBGDialogs.gameObject).onClick += DisplayNext;
            }
        }
        private void UnRigisterDialogos()
        {
            if (_ImgBGDialogs != null)
            {
                EventTriggerListener.Get(_ImgBGDialogs.gameObject).onClick -= DisplayNext;
            }
        }
        private void DisplayNext(GameObject go)
        {
            Log.Write(GetType() + "/DisplayNextDialogRecord");
            if (go == _ImgBGDialogs.gameObject)
            {
                _IsExistNextDialogsRecorder = true;
            }
        }
        /// <summary>
        /// Sets the target scene first because LoadingSecnesProgress reads
        /// GlobalParaMgr.NextScenesName. IsLoading is not reset here, so only the first click
        /// starts a load.
        /// </summary>
        private void ClickGoLevel(GameObject go)
        {
            print("跳去修炼");
            GlobalParaMgr.NextScenesName = ScenesEnum.PlotScenes;
            LoadingSecnesProgress();

        }
        // 执行指导步骤操作　
        public bool RunOperation()
        {
            var theIsCompleteB = false;
            // Cleared first so one tap advances at most one step.
            _IsExistNextDialogsRecorder = false;
            switch (_GuideStateStep)
            {
                case GuideStateStep.Step1:
                    GoSetp1_IMG.SetActive(true);
                    GoSetp2_IMG.SetActive(false);
                    GoSetp3_IMG.SetActive(false);
                    EnterNextState();
                    break;
                case GuideStateStep.Step2:
                    GoSetp1_IMG.SetActive(false);
                    GoSetp2_IMG.SetActive(true);
                    GoSetp3_IMG.SetActive(false);
                    EnterNextState();
                    break;
                case GuideStateStep.Step3:
                    GoSetp1_IMG.SetActive(false);
                    GoSetp2_IMG.SetActive(false);
                    GoSetp3_IMG.SetActive(true);
                    EnterNextState();
                    break;
                case GuideStateStep.Step4:
                    GoSetp1_IMG.SetActive(false);
                    GoSetp2_IMG.SetActive(false);
                    GoSetp3_IMG.SetActive(false);
                    GoSetp4_IMG.SetActive(true);
                    // Played here and stopped only in Step5, so the voice runs while image 4 is
                    // shown until the next tap.
                    AudioRoleManager.instance.Lingzhi_24_1_Sound.Play();
                    EnterNextState();
                    break;
                case GuideStateStep.Step5:
                    AudioRoleManager.instance.Lingzhi_24_1_Sound.Stop();
                    // Step5 does not call EnterNextState, so the state stays Step5 after
                    // completion; Step6 is reached only when set through CurrentGuideStateStep or
                    // the public field.
                    GoBackground.SetActive(false);
                    theIsCompleteB = true;
                    break;
                case GuideStateStep.Step6:
                    // Turns the background back on for the final image, since Step5 had hidden it.
                    GoBackground.SetActive(true);
                    GoSetp1_IMG.SetActive(false);
                    GoSetp2_IMG.SetActive(false);
                    GoSetp3_IMG.SetActive(false);
                    GoSetp4_IMG.SetActive(false);
                    GoSetp5_IMG.SetActive(true);
                    if (Btn_GoLevel != null)
                    {
                        print("注册按钮");
                        // Step6 returns false without advancing, so each later tap on the
                        // background reruns it and adds another ClickGoLevel handler. The
                        // IsLoading guard still lets only one load start.
                        EventTriggerListener.Get(Btn_GoLevel.gameObject).onClick += ClickGoLevel;
                    }
                    break;
                case GuideStateStep.None:
                    break;
                default:
                    break;
            }
            return theIsCompleteB;
        }


        /// <summary>
        /// Advances by one step up to Step6; Step6 and later have no case and stay unchanged.
        /// </summary>
        private void EnterNextState()
        {
            switch (_GuideStateStep)
            {
                case GuideStateStep.Step1:
                    _GuideStateStep = GuideStateStep.Step2;
                    break;
                case GuideStateStep.Step2:
                    _GuideStateStep = GuideStateStep.Step3;
                    break;
                case GuideStateStep.Step3:
                    _GuideStateStep = GuideStateStep.Step4;
                    break;
                case GuideStateStep.Step4:
                    _GuideStateStep = GuideStateStep.Step5;
                    break;
                case GuideStateStep.Step5:
                    _GuideStateStep = GuideStateStep.Step6;
                    break;
            }
        }

        /// <summary>
        /// 加载页面进度条
        /// </summary>
        private bool IsLoading = false;

        /// <summary>
        /// Only the first call starts an async load; IsLoading stays true afterwards, and nothing
        /// in this class resets it.
        /// </summary>
        public void LoadingSecnesProgress()
        {
            if (!IsLoading)
            {
                IsLoading = true;

                Application.LoadLevelAsync(ConvertEnumToStr.GetInstance().GetStrByEnumScenes(GlobalParaMgr.NextScenesName));
            }
        }
    }
}
