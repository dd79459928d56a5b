/*
 * Runs a three-image skill tutorial over a background. Start shows the first hint image and starts
 * a coroutine that waits 0.2 s, then every 0.5 s looks for a tap recorded on the sibling
 * UI_Background image. Each consumed tap calls RunOperation, which shows the current step's image
 * and advances _GuideStateStep. The tap after image 3 reaches Step4, which hides the background
 * and reports completion, so the trigger leaves the polling list; only Start ever adds it.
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
    public class View_SkillGuideStep : MonoBehaviour, IGuideTrigger
    {
        /// <summary>
        /// 自身的引用 方便其它类快速的访问当前类
        /// </summary>
        public static View_SkillGuideStep Instance;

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
        void Awake()
        {
            Instance = this;
        }
        void OnDestroy()
        {
            UnRigisterDialogos();
        }
        // Use this for initialization
        void Start()
        {
            GoBackground.SetActive(true);
            // Found by name under the parent; a missing child throws here, and a child without an
            // Image leaves _ImgBGDialogs null so taps are never registered.
            _ImgBGDialogs = transform.parent.Find("UI_Background").GetComponent<Image>();
            RigisterDialogos();

            // The state is Step1 before RunOperation, so image 1 shows at once and the state moves
            // to Step2 ahead of the first tap.
            _GuideStateStep = GuideStateStep.Step1;
            _LiLeveTrigger.Add(Instance);
            StartCoroutine("CheckLeveState");
            RunOperation();
        }

        IEnumerator CheckLeveState()
        {
            yield return new WaitForSeconds(0.2f);//延时0.2秒执行下一步
            while (true)
            {
                yield return new WaitForSeconds(0.5f);//延时0.5秒执行下一步
                // Example: at Step3 a tap shows image 3 and moves to Step4; the next tap hides the
                // background and returns true, so the trigger is removed.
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
            // True only between a tap and the next RunOperation, which clears the flag; several
            // taps inside one poll interval count once.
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
            // Clicks reported for any other object are ignored.
            if (go == _ImgBGDialogs.gameObject)
            {
                print("点击下一跳");
                _IsExistNextDialogsRecorder = true;
            }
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
                    GoSetp1_IMG.SetActive(true);
                    GoSetp2_IMG.SetActive(false);
                    GoSetp3_IMG.SetActive(false);
                    // Returns false after advancing, so the trigger stays polled for the next tap.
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
                    // Ends without advancing the state; returning true drops this trigger, and the
                    // tap handler is unregistered.
                    GoBackground.SetActive(false);
                    UnRigisterDialogos();
                    theIsCompleteB = true;
                    break;
                // These states return false and change nothing.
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
    }
}
