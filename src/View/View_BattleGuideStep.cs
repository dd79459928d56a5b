/*
 * Runs the battle tutorial as a chain of steps, moved along by taps on the sibling UI_Background
 * image. A tap only raises a flag. A polling coroutine checks that flag every half second and then
 * calls RunOperation, which clears the flag, shows the current step's picture, pointer position
 * and text, and advances the step. Steps that hand control to the battle (4, 6, 8 and 10) hide the
 * background and return true, which drops this object from the polled list and pauses the guide.
 * To resume, other code sets the step through CurrentGuideStateStep and then calls
 * GetCheckLeveState.
 */
using DG.Tweening;
using Kernal;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Global;

namespace View
{
    public class View_BattleGuideStep : MonoBehaviour, IGuideTrigger
    {
        public static View_BattleGuideStep Instance;

        public GuideStateStep _GuideStateStep;
        private Image _ImgBGDialogs;                                    //下一阶段的对话按钮
        /// <summary>
        /// Triggers polled by CheckLeveState; in this class it only ever receives this instance,
        /// added in Start and in GetCheckLeveState.
        /// </summary>
        private List<IGuideTrigger> _LiLeveTrigger = new List<IGuideTrigger>();
        public GameObject GoBackground;                                 //背景图的对象
        /// <summary>
        /// Set by a tap on the background, read by CheckCondition and cleared at the start of
        /// RunOperation. Because it is a bool, several taps between two polls count as one.
        /// </summary>
        private bool _IsExistNextDialogsRecorder;                       //对下一步进行检测
        
        //新手指引图片
        public GameObject GoSetp1_IMG;                     
        public GameObject GoSetp2_IMG;                      //技能数据
        public GameObject GoSetp2_1_IMG;
        public GameObject GoSetp3_IMG;                      //挂机数据
        public GameObject GoSetp4_IMG;                      //暴气数据
        public GameObject GoSetp5_IMG;                      //关格数据
        public GameObject GoSetp6_IMG;                      //技能释放

        public GameObject GoDiaslogFrame;                   //对话框
        public GameObject GoXitong;                         //系统图标
        public Text Tex_Diaslog;                            //对话信息
        /// <summary>
        /// Captured in Step1 and used as the base for the pointer moves in Steps 2 to 5; if Step1
        /// never runs, it stays at the zero vector.
        /// </summary>
        private Vector3 OriVec;                             //系统的原始坐标

        /// <summary>
        /// Lets other code choose which step RunOperation shows next; the setter neither runs that
        /// step nor restarts polling.
        /// </summary>
        public GuideStateStep CurrentGuideStateStep
        {
            get { return _GuideStateStep; }
            set
            {
                _GuideStateStep = value;
            }
        }

        private void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// This wait, like every WaitForSeconds here, runs on scaled time, so with timeScale at
        /// 1.35 the 0.15 s lasts about 0.11 s of real time.
        /// </summary>
        private IEnumerator Start()
        {
            yield return new WaitForSeconds(0.15f);
            // The global flag starts the guide from Step1 and is cleared at once, so it takes
            // effect only once per setting; otherwise the step keeps its serialized value.
            if (GlobalParaMgr.Is_BattleGuide)       
            {
                _GuideStateStep = GuideStateStep.Step1;
                GlobalParaMgr.Is_BattleGuide = false;
            }

            // Needs a sibling named UI_Background under the same parent. Without it, Find returns
            // null and this line throws, so the rest of Start never runs.
            _ImgBGDialogs = transform.parent.Find("UI_Background").GetComponent<Image>();

            RigisterDialogos();

            // The first step is shown at once, without waiting for a tap; for Step1 this also
            // moves the step on to Step2.
            RunOperation();
            IGuideTrigger trigger = Instance;
            _LiLeveTrigger.Add(trigger);
            StartCoroutine("CheckLeveState");
        }

        /// <summary>
        /// Adds this object back to the polled list and restarts CheckLeveState, stopping any
        /// loop started earlier so only one polls the list.
        /// </summary>
        public void GetCheckLeveState()
        {
            IGuideTrigger trigger = Instance;
            _LiLeveTrigger.Add(trigger);
            StopCoroutine("CheckLeveState");
            StartCoroutine("CheckLeveState");
        }

        /// <summary>
        /// 监听是否检测到可以进行下一步
        /// </summary>
        /// <returns></returns>
        private IEnumerator CheckLeveState()
        {
            yield return new WaitForSeconds(0.2f);
            // Never exits; once the list is empty it keeps waking every half second and doing
            // nothing.
            while (true)
            {
                yield return new WaitForSeconds(0.5f);
                for (int i = 0; i < _LiLeveTrigger.Count; i++)
                {
                    IGuideTrigger trigger = _LiLeveTrigger[i];
                    // RunOperation runs only after a tap. A false result (a dialog step) keeps the
                    // trigger listed for the next tap, and a true result removes it.
                    if (trigger.CheckCondition() && trigger.RunOperation())
                    {
                        _LiLeveTrigger.Remove(trigger);
                    }
                }
            }
        }

        /// <summary>
        /// 检测布尔值变化
        /// </summary>
        /// <returns></returns>
        public bool CheckCondition()
        {
            if (_IsExistNextDialogsRecorder)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 注册：下一阶段对话的按钮
        /// </summary>
        public void RigisterDialogos()
        {
            if (_ImgBGDialogs != null)
            {
                EventTriggerListener.Get(_ImgBGDialogs.gameObject).onClick += DisplayNext;
            }
        }

        /// <summary>
        /// 对按钮进行点击监听
        /// </summary>
        /// <param name="go"></param>
        private void DisplayNext(GameObject go)
        {
            Log.Write(this.GetType() + "/DisplayNextDialogRecord");
            // Ignores clicks from any other object the listener passes in.
            if (go == _ImgBGDialogs.gameObject)
            {
                 _IsExistNextDialogsRecorder = true;
            }
        }

        /// <summary>
        /// 根据指引状态进行界面处理
        /// </summary>
        /// <returns></returns>
        public bool RunOperation()
        {
            // Stays false for dialog steps, which keeps polling alive, and becomes true only for
            // the steps that hand control to the battle.
            bool _IsOperation = false;          //判断是否进行操作全都为false
            // Cleared before the switch, so a fresh tap made after this step is shown is needed to
            // reach the next one.
            _IsExistNextDialogsRecorder = false;
            switch (_GuideStateStep)
            {
                case GuideStateStep.Step1:
                    OriVec = GoXitong.GetComponent<Transform>().position;
                    GoSetp1_IMG.SetActive(true);
                    GoSetp2_IMG.SetActive(false);
                    GoSetp3_IMG.SetActive(false);
                    GoSetp4_IMG.SetActive(false);
                    GoSetp5_IMG.SetActive(false);
                    GoDiaslogFrame.SetActive(true);
                    Tex_Diaslog.text = "小老弟，战斗就靠运气，爆发全靠人品！《技能大转盘》~";
                    EnterNextState();
                    break;
                case GuideStateStep.Step2:
                    // Pointer positions are world-space offsets from OriVec: 0.9 below here, 0.5
                    // below in Step2_1, 4 below and 0.1 left in Step3, and 3 below and 0.57 left
                    // in Step5.
                    GoXitong.transform.position = new Vector3(OriVec.x, OriVec.y-0.9f, OriVec.z); 
                    GoSetp1_IMG.SetActive(false);
                    GoSetp2_IMG.SetActive(true);
                    GoSetp3_IMG.SetActive(false);
                    GoSetp4_IMG.SetActive(false);
                    GoSetp5_IMG.SetActive(false);
                    GoDiaslogFrame.SetActive(true);
                    Tex_Diaslog.text = "抽到技能后，会在战斗场景触发相应的战斗技能~";
                    EnterNextState();
                    break;
                case GuideStateStep.Step2_1:
                    GoXitong.transform.position = new Vector3(OriVec.x, OriVec.y - 0.5f, OriVec.z);
                    GoSetp1_IMG.SetActive(false);
                    GoSetp2_IMG.SetActive(false);
                    GoSetp2_1_IMG.SetActive(true);
                    GoSetp3_IMG.SetActive(false);
                    GoSetp4_IMG.SetActive(false);
                    GoSetp5_IMG.SetActive(false);
                    GoDiaslogFrame.SetActive(true);
                    Tex_Diaslog.text = "小老弟，你是凡人，现在只有沙雕技能！";
                    EnterNextState();
                    break;
                case GuideStateStep.Step3:
                    GoXitong.transform.position = new Vector3(OriVec.x-0.1f, OriVec.y-4, OriVec.z);
                    GoSetp1_IMG.SetActive(false);
                    GoSetp2_IMG.SetActive(false);
                    GoSetp2_1_IMG.SetActive(false);
                    GoSetp3_IMG.SetActive(true);
                    GoSetp4_IMG.SetActive(false);
                    GoSetp5_IMG.SetActive(false);
                    GoDiaslogFrame.SetActive(true);
                    Tex_Diaslog.text = "来一场酣畅淋漓的战斗吧";
                    EnterNextState();
                    break;
                case GuideStateStep.Step4:
                    // Does not call EnterNextState, so the step stays Step4 until other code sets
                    // CurrentGuideStateStep; the same holds for Steps 6, 8 and 10.
                    View_TurntableAnim._Instance.PlayrZhanAnim();
                    GoBackground.SetActive(false);                    
                    _IsOperation = true;
                     Control.Ctrl_BattleDiaslog._Instance.GuideCall();
                    break;
                case GuideStateStep.Step5:
                    GoBackground.SetActive(true);
                    GoSetp1_IMG.SetActive(false);
                    GoSetp2_IMG.SetActive(false);
                    GoSetp3_IMG.SetActive(false);
                    GoSetp4_IMG.SetActive(true);
                    GoSetp5_IMG.SetActive(false);
                    GoXitong.transform.position = new Vector3(OriVec.x-0.57f, OriVec.y - 3f, OriVec.z);
                    GoDiaslogFrame.SetActive(true);
                    Tex_Diaslog.text = "暴体，可以大大提升速度和攻击力！~";
                     EnterNextState();
                    break;
                case GuideStateStep.Step6:
                    GoBackground.SetActive(false);                    
                    _IsOperation = true;
                    break;
                case GuideStateStep.Step7:
                    GoBackground.SetActive(true);
                    GoSetp1_IMG.SetActive(false);
                    GoSetp2_IMG.SetActive(false);
                    GoSetp3_IMG.SetActive(false);
                    GoSetp4_IMG.SetActive(false);
                    GoSetp5_IMG.SetActive(true);
                    // From here on, the pointer is placed relative to GoSetp5_IMG rather than
                    // OriVec, 0.37 left and 1.8 below it.
                    GoXitong.transform.position = new Vector3(GoSetp5_IMG.transform.position.x - 0.37f, GoSetp5_IMG.transform.position.y  - 1.8f, GoSetp5_IMG.transform.position.z);
                    GoDiaslogFrame.SetActive(true);
                    Tex_Diaslog.text = "点击挂机按钮，可以自动打怪的，小老弟！~";                 
                    EnterNextState();
                    break;
                case GuideStateStep.Step8:
                    View_TurntableAnim._Instance.GetAutoHangUp();
                    GoBackground.SetActive(false);                                        
                    _IsOperation = true;
                    break;
                case GuideStateStep.Step9:
                    GoBackground.SetActive(true);
                    GoSetp1_IMG.SetActive(false);
                    GoSetp2_IMG.SetActive(false);
                    GoSetp3_IMG.SetActive(false);
                    GoSetp4_IMG.SetActive(false);
                    GoSetp5_IMG.SetActive(false);
                    GoSetp6_IMG.gameObject.SetActive(true);
                    GoXitong.transform.position = new Vector3(GoSetp5_IMG.transform.position.x-0.37f, GoSetp5_IMG.transform.position.y - 1.8f, GoSetp5_IMG.transform.position.z);
                    GoDiaslogFrame.SetActive(true);
                    Tex_Diaslog.text = "点击新神通，释放技能吧！~"; 
                    EnterNextState();                    
                    break;
                case GuideStateStep.Step10:
                    // Expects an Image on the first child of GoSetp6_IMG; that child's object is
                    // passed to Ctrl_GodSkill.GodSkill_01.
                    Image _imgGodSkill = GoSetp6_IMG.transform.GetChild(0).GetComponent<Image>();
                    Control.Ctrl_GodSkill._Instance.GodSkill_01(_imgGodSkill.gameObject);
                    GoBackground.SetActive(false);                                        
                    _IsOperation = true;
                    break;
            }
            return _IsOperation;
        }

        /// <summary>
        /// 状态转换
        /// </summary>
        private void EnterNextState()
        {
            // Advances one step in the fixed order Step1, Step2, Step2_1, Step3 and on up to
            // Step10. Step10 has no case, so it is the last step and stays put.
            switch (_GuideStateStep)
            {
                case GuideStateStep.Step1:
                    _GuideStateStep = GuideStateStep.Step2;
                    break;
                case GuideStateStep.Step2:
                    _GuideStateStep = GuideStateStep.Step2_1;
                    break;
                case GuideStateStep.Step2_1:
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
                case GuideStateStep.Step8:
                    _GuideStateStep = GuideStateStep.Step9;
                    break;
                case GuideStateStep.Step9:
                    _GuideStateStep = GuideStateStep.Step10;
                    break;
            }
        }
    }
}
