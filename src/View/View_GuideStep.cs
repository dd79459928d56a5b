/*
 * Shows a tap-through sequence of up to three hint images over a background, with each step
 * switched on or off by its IS_GoSetp flag. Start shows the first step at once and starts a
 * coroutine that polls a list of IGuideTrigger objects. A tap on the sibling UI_Background image
 * only sets a flag. The next poll consumes that flag by calling RunOperation, which shows the
 * current step's image and advances _GuideStateStep. When a step is switched off, or Step4 is
 * reached, the background is hidden and the trigger leaves the list; GetCheckLeveState lets this
 * same loop also poll the practice overlay.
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
    public class View_GuideStep : MonoBehaviour, IGuideTrigger
    {
        /// <summary>
        /// 自身的引用 方便其它类快速的访问当前类
        /// </summary>
        public static View_GuideStep Instance;

        /// <summary>
        /// Triggers polled by CheckLeveState; one is removed once its RunOperation reports the
        /// sequence complete, after which its taps are no longer consumed.
        /// </summary>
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
        //状态判断
        public bool IS_GoSetp1;
        public bool IS_GoSetp2;
        public bool IS_GoSetp3;
        public bool IS_GoSetp4;
        void Awake()
        {
            // Set before any Start runs, so Start can add this component to the trigger list
            // through Instance.
            Instance = this;
        }
        // Use this for initialization
        void Start()
        {
            GoBackground.SetActive(true);
            // Found by name under the parent; a missing child throws here, and a child without an
            // Image leaves _ImgBGDialogs null so no tap handler is registered.
            _ImgBGDialogs = transform.parent.Find("UI_Background").GetComponent<Image>();
            RigisterDialogos();

            // Order matters: the state is Step1 before RunOperation, so the first image shows at
            // once and the state moves to Step2, and the coroutine then waits for a tap before
            // Step2 runs. The result of RunOperation is ignored here, so even with step 1 off this
            // trigger stays in the list.
            _GuideStateStep = GuideStateStep.Step1;
            _LiLeveTrigger.Add(Instance);
            StartCoroutine("CheckLeveState");
            RunOperation();
        }

        /// <summary>
        /// Adds the practice overlay's trigger to this component's list so this loop polls it too.
        /// It then starts another polling coroutine alongside the one from Start and runs this
        /// overlay's current step once without waiting for a tap.
        /// </summary>
        public void GetCheckLeveState()
        {
            _LiLeveTrigger.Add(View_PracticeGuideStep.Instance);
            StartCoroutine("CheckLeveState");
            View_PracticeGuideStep.Instance.RunOperation();
        }
        IEnumerator CheckLeveState()
        {
            yield return new WaitForSeconds(0.2f);//延时0.2秒执行下一步
            while (true)
            {
                yield return new WaitForSeconds(0.5f);//延时0.5秒执行下一步
                // Each pass checks every trigger; one with no recorded tap is skipped, and one
                // whose RunOperation returns false stays for the next pass. Example: at Step2 with
                // IS_GoSetp2 and IS_GoSetp3 true, a tap shows image 2 within about 0.5 s and
                // leaves the trigger in place.
                for (var i = 0; i < _LiLeveTrigger.Count; i++)
                {
                    IGuideTrigger theTrigger = _LiLeveTrigger[i];
                    if (theTrigger.CheckCondition() && theTrigger.RunOperation())
                    {
                        _LiLeveTrigger.RemoveAt(i--);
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
            // True only between a tap and the next RunOperation, which clears the flag; several
            // taps inside one poll interval count as a single step.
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

                // Start calls this once; the handler only records the tap and leaves the step
                // change to the polling loop.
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
            // Clicks reported for any other object are ignored.
            if (go == _ImgBGDialogs.gameObject)
            {
                _IsExistNextDialogsRecorder = true;
            }
        }
        private void ClickGoLevel(GameObject go)
        {
            print("跳去修炼");
            GlobalParaMgr.NextScenesName = ScenesEnum.PlotScenes;
            IsLoading = false;
            LoadingSecnesProgress();
        }
        // 执行指导步骤操作　
        public bool RunOperation()
        {
            var theIsCompleteB = false;
            // Cleared first so the tap that led here cannot trigger a second step on the next
            // poll.
            _IsExistNextDialogsRecorder = false;
            switch (_GuideStateStep)
            {
                case GuideStateStep.Step1:
                    // A false flag ends the whole sequence at that step, so later steps never show
                    // even when their own flags are true.
                    if (IS_GoSetp1)
                    {
                        GoSetp1_IMG.SetActive(true);
                        GoSetp2_IMG.SetActive(false);
                        GoSetp3_IMG.SetActive(false);
                        // Moves to Step2 so the next tap shows image 2; the method still returns
                        // false, which keeps this trigger polled.
                        EnterNextState();
                    }
                    else
                    {
                        // Ends the sequence at the first disabled step without changing the state;
                        // returning true makes the poll loop remove this trigger.
                        GoBackground.SetActive(false);
                        theIsCompleteB = true;
                    }
                    break;
                case GuideStateStep.Step2:
                    if (IS_GoSetp2)
                    {
                        GoSetp1_IMG.SetActive(false);
                        GoSetp2_IMG.SetActive(true);
                        GoSetp3_IMG.SetActive(false);
                        EnterNextState();
                    }
                    else
                    {
                        GoBackground.SetActive(false);
                        theIsCompleteB = true;
                    }
                    break;
                case GuideStateStep.Step3:
                    if (IS_GoSetp3)
                    {
                        GoSetp1_IMG.SetActive(false);
                        GoSetp2_IMG.SetActive(false);
                        GoSetp3_IMG.SetActive(true);
                        EnterNextState();
                    }
                    else
                    {
                        GoBackground.SetActive(false);
                        theIsCompleteB = true;
                    }
                    break;
                case GuideStateStep.Step4:
                    // Step4 only ends the sequence: both branches hide the background and report
                    // completion, whatever IS_GoSetp4 holds.
                    if (IS_GoSetp4)
                    {
                        GoBackground.SetActive(false);
                        theIsCompleteB = true;
                    }
                    else
                    {
                        GoBackground.SetActive(false);
                        theIsCompleteB = true;
                    }
                    break;
                // These states return false, so a trigger left in one stays in the list and each
                // tap only clears the flag.
                case GuideStateStep.None:
                    break;
                case GuideStateStep.Step5:
                    break;
                case GuideStateStep.Step6:
                    break;
                case GuideStateStep.Step7:
                    break;
                case GuideStateStep.Step8:
                    break;
                default:
                    break;
            }
            return theIsCompleteB;
        }


        /// <summary>
        /// Advances by one step; Step8 and None have no case and stay unchanged. RunOperation calls
        /// this only from Step1 to Step3.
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
                case GuideStateStep.Step6:
                    _GuideStateStep = GuideStateStep.Step7;
                    break;
                case GuideStateStep.Step7:
                    _GuideStateStep = GuideStateStep.Step8;
                    break;
            }
        }

        /// <summary>
        /// 加载页面进度条
        /// </summary>
        private bool IsLoading = false;

        /// <summary>
        /// IsLoading lets only the first call start an async load of the scene named by
        /// GlobalParaMgr.NextScenesName; later calls do nothing while it stays true.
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
