/*
 * Shows the farming screen's quest panel from the shared GlobalParaMgr.TaskState. Every tenth
 * frame, Update calls CheckTaskOperation, which measures progress for the current state. Progress
 * comes either from the farming controller's unlock count or from a group of level flags. The poll
 * then fills both sliders, the goal text and the icons, and records in Is_Task whether the goal is
 * met. A click on the task button acts on that flag: if it is set, AddRewards advances TaskState
 * and pays money; if not, the panel closes or the plot scene loads. Because the panel is redrawn
 * from global state on each poll, a change to TaskState made elsewhere appears here within ten
 * frames.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Kernal;
using DG.Tweening;
using Control;
using System;
using UnityEngine.SceneManagement;
using Global;

namespace View
{
    public class View_TargetAndBtn : MonoBehaviour
    {
        /// <summary>
        /// Assigned in Awake, so it is null until this component has awakened, and it holds the
        /// most recently awakened instance if there are several.
        /// </summary>
        public static View_TargetAndBtn Instance = null;

        public GameObject Go_Task_Item; //任务指示面板
        public Button Btn_TaskClose; //任务指示面板关闭

        public Slider   Sli_Target; //大目标进度说明
        /// <summary>
        /// Passed by value into SliderControl and never written in this class, so it stays at 0 and
        /// the slider shows only CurrentNum / Total.
        /// </summary>
        float            _FloTargetProgress; //当前大目标进度
        public GameObject   Go_Target_Finish; //完成大目标标识

        public Button       Btn_DisplayTask; //任务指示面板点击打开
        public Slider       Sli_TaskBig;  //大任务进度
        /// <summary>
        /// Like _FloTargetProgress, this is only read as a by-value argument, so it stays at 0.
        /// </summary>
        float               _FloTaskBigProgress; //大任务进度
        public GameObject   Go_Task_Finish; //完成任务标识
        public GameObject Go_Task_AniImg;   //任务进行中说明

        public Button       Btn_Task;       //任务跳转
        public Text         Tet_TaskBtnInfo;  //任务说明

        public Text         Tex_TaskContent;  //任务目的
        public Text         Tex_TaskRewardNum;  //任务奖励数量
        public Image        Img_RewardIcon;  //奖励图标
        public Image        Img_TaskPhoto;  //任务标识

        bool Is_Guide = true;

        /// <summary>
        /// Written only by the CheckTaskOperation poll, so TaskBtnClick acts on the result of the
        /// most recent poll, which can be up to ten frames old.
        /// </summary>
        bool              Is_Task = false;  //当前任务是否已经完成
        /// <summary>
        /// Guard for LoadingSecnesProgress; once set it is never cleared here, so only the first
        /// load request in this object's lifetime starts a scene load.
        /// </summary>
        bool                IsLoading = false; //是否已经进入加载界面
        public AudioClip Aud_HuoDe;    //获得音效
        public GameObject GO_AniRewardMoney; //奖励获得特效
        

        void Awake()
        {
            // Handlers are added with +=, so calling RigisterBtn a second time would attach every
            // handler twice and double each click's effect.
            RigisterBtn();
            Instance = this;
        }

        void Start()
        {

        }

        void Update()
        {
            // Polls on every tenth frame rather than every frame. At 60 frames per second that is
            // about six refreshes a second, which sets how quickly progress and the button label
            // follow game state.
            if (Time.frameCount % 10 == 0)
            {
                CheckTaskOperation();
            }
        }

        void RigisterBtn()
        {
            if (Btn_TaskClose != null)
            {
                EventTriggerListener.Get(Btn_TaskClose.gameObject).onClick += CloseTaskItem;
            }

            if (Btn_DisplayTask != null)
            {
                EventTriggerListener.Get(Btn_DisplayTask.gameObject).onClick += DisplayTaskItem;
            }

            if (Btn_Task != null)
            {
                EventTriggerListener.Get(Btn_Task.gameObject).onClick += TaskBtnClick;
            }
        }

        /// <summary>
        /// 检测任务操作
        /// </summary>
        public void CheckTaskOperation()
        {
            // Each Task case redraws the whole panel and sets Is_Task. None only logs, and states
            // from Task11 on fall to default, which leaves the panel as it was last drawn.
            switch (GlobalParaMgr.TaskState)
            {
                case TaskStateStep.None:
                    print("None");
                    break;
                case TaskStateStep.Task1:
                    // A herb-unlock goal: 3 needed, with 100 shown as the reward.
                    GassUnlockTask(3, 100);
                    break;
                case TaskStateStep.Task2:
                    // The panel's close button is disabled while Task2 is shown; nothing in this
                    // class sets it back to true.
                    Btn_TaskClose.interactable = false;
                    // Counts how many of the three level flags are false; the task counts as done
                    // only when all three are false.
                    int _Num = 0;

                    if (GlobalParaMgr.Is_Leve1_02_1 == false)
                    { _Num += 1; }
                    if (GlobalParaMgr.Is_Leve1_03 == false)
                    { _Num += 1; }
                    if (GlobalParaMgr.Is_Leve1_04 == false)
                    { _Num += 1; }

                    // Both sliders get the same value, e.g. two flags false gives 2 × (1/3) ≈
                    // 0.667.
                    SliderControl(3, _Num, _FloTargetProgress, Sli_Target);
                    SliderControl(3, _Num, _FloTaskBigProgress, Sli_TaskBig);
                    // Only display text and sprites change here; the amount actually paid is
                    // decided separately in AddRewards.
                    TaskDisplayContentAndIcon("解锁关卡1-3", "UI/Farming/F_03_Task_02", "UI/Common/02_Money_Big", "x300");

                    // Completion needs exactly 3, the number of flags checked above, so this count
                    // and SliderControl's Total must change together if flags are added.
                    if (_Num == 3)
                    {
                        TaskEndAni();
                        Is_Task = true;
                    }
                    else
                    {
                        TaskNotEndAni();
                        Is_Task = false;
                    }
                    break;

                case TaskStateStep.Task3:
                    // Herb-unlock goal of 6, with 800 shown as the reward.
                    GassUnlockTask(6, 800);
                    break;

                case TaskStateStep.Task4:
                    // Task4 checks five flags, so both the slider Total and the completion test
                    // use 5.
                    int _Num2 = 0;

                    if (GlobalParaMgr.Is_Leve1_05 == false)
                    { _Num2 += 1; }
                    if (GlobalParaMgr.Is_Leve1_06 == false)
                    { _Num2 += 1; }
                    if (GlobalParaMgr.Is_Leve1_07 == false)
                    { _Num2 += 1; }
                    if (GlobalParaMgr.Is_Leve1_08 == false)
                    { _Num2 += 1; }
                    if (GlobalParaMgr.Is_Leve2_01 == false)
                    { _Num2 += 1; }

                    SliderControl(5, _Num2, _FloTargetProgress, Sli_Target);
                    SliderControl(5, _Num2, _FloTaskBigProgress, Sli_TaskBig);
                    TaskDisplayContentAndIcon("解锁关卡1-8", "UI/Farming/F_03_Task_02", "UI/Common/02_Money_Big", "x800");

                    // All five flags false completes the task; four gives a slider value of 0.8
                    // and keeps the "go" label.
                    if (_Num2 == 5)
                    {
                        TaskEndAni();
                        Is_Task = true;
                    }
                    else
                    {
                        TaskNotEndAni();
                        Is_Task = false;
                    }
                    break;

                case TaskStateStep.Task5:
                    // Three flags, same pattern as Task2: the count is the slider numerator and
                    // must reach 3.
                    int _Num3 = 0;

                    if (GlobalParaMgr.Is_Leve2_02 == false)
                    { _Num3 += 1; }
                    if (GlobalParaMgr.Is_Leve2_03 == false)
                    { _Num3 += 1; }
                    if (GlobalParaMgr.Is_Leve2_04 == false)
                    { _Num3 += 1; }

                    SliderControl(3, _Num3, _FloTargetProgress, Sli_Target);
                    SliderControl(3, _Num3, _FloTaskBigProgress, Sli_TaskBig);
                    TaskDisplayContentAndIcon("解锁关卡2-4", "UI/Farming/F_03_Task_02", "UI/Common/02_Money_Big", "x800");

                    if (_Num3 == 3)
                    {
                        TaskEndAni();
                        Is_Task = true;
                    }
                    else
                    {
                        TaskNotEndAni();
                        Is_Task = false;
                    }
                    break;

                case TaskStateStep.Task6:
                    // Three flags again; with none false the sliders show 0 and the button label
                    // reads "前往".
                    int _Num4 = 0;

                    if (GlobalParaMgr.Is_Leve2_05 == false)
                    { _Num4 += 1; }
                    if (GlobalParaMgr.Is_Leve2_06 == false)
                    { _Num4 += 1; }
                    if (GlobalParaMgr.Is_Leve2_07 == false)
                    { _Num4 += 1; }

                    SliderControl(3, _Num4, _FloTargetProgress, Sli_Target);
                    SliderControl(3, _Num4, _FloTaskBigProgress, Sli_TaskBig);
                    TaskDisplayContentAndIcon("解锁关卡2-7", "UI/Farming/F_03_Task_02", "UI/Common/02_Money_Big", "x800");

                    if (_Num4 == 3)
                    {
                        TaskEndAni();
                        Is_Task = true;
                    }
                    else
                    {
                        TaskNotEndAni();
                        Is_Task = false;
                    }
                    break;

                case TaskStateStep.Task7:
                    // Same three-flag pattern; Total, the completion count and the checked flags
                    // are kept in step by hand.
                    int _Num7 = 0;

                    if (GlobalParaMgr.Is_Leve2_08 == false)
                    { _Num7 += 1; }
                    if (GlobalParaMgr.Is_Leve2_09 == false)
                    { _Num7 += 1; }
                    if (GlobalParaMgr.Is_Leve2_10 == false)
                    { _Num7 += 1; }

                    SliderControl(3, _Num7, _FloTargetProgress, Sli_Target);
                    SliderControl(3, _Num7, _FloTaskBigProgress, Sli_TaskBig);
                    TaskDisplayContentAndIcon("解锁关卡2-10", "UI/Farming/F_03_Task_02", "UI/Common/02_Money_Big", "x800");

                    if (_Num7 == 3)
                    {
                        TaskEndAni();
                        Is_Task = true;
                    }
                    else
                    {
                        TaskNotEndAni();
                        Is_Task = false;
                    }
                    break;

                case TaskStateStep.Task8:
                    // Checks the first three flags of the third group; completion again needs all
                    // three false.
                    int _Num8 = 0;

                    if (GlobalParaMgr.Is_Leve3_01 == false)
                    { _Num8 += 1; }
                    if (GlobalParaMgr.Is_Leve3_02 == false)
                    { _Num8 += 1; }
                    if (GlobalParaMgr.Is_Leve3_03 == false)
                    { _Num8 += 1; }

                    SliderControl(3, _Num8, _FloTargetProgress, Sli_Target);
                    SliderControl(3, _Num8, _FloTaskBigProgress, Sli_TaskBig);
                    TaskDisplayContentAndIcon("解锁关卡3-03", "UI/Farming/F_03_Task_02", "UI/Common/02_Money_Big", "x800");

                    if (_Num8 == 3)
                    {
                        TaskEndAni();
                        Is_Task = true;
                    }
                    else
                    {
                        TaskNotEndAni();
                        Is_Task = false;
                    }
                    break;

                case TaskStateStep.Task9:
                    // Next three flags of the third group; the slider and completion rules are the
                    // same as Task8.
                    int _Num9 = 0;

                    if (GlobalParaMgr.Is_Leve3_04 == false)
                    { _Num9 += 1; }
                    if (GlobalParaMgr.Is_Leve3_05 == false)
                    { _Num9 += 1; }
                    if (GlobalParaMgr.Is_Leve3_06 == false)
                    { _Num9 += 1; }

                    SliderControl(3, _Num9, _FloTargetProgress, Sli_Target);
                    SliderControl(3, _Num9, _FloTaskBigProgress, Sli_TaskBig);
                    TaskDisplayContentAndIcon("解锁关卡3-06", "UI/Farming/F_03_Task_02", "UI/Common/02_Money_Big", "x800");

                    if (_Num9 == 3)
                    {
                        TaskEndAni();
                        Is_Task = true;
                    }
                    else
                    {
                        TaskNotEndAni();
                        Is_Task = false;
                    }
                    break;
                case TaskStateStep.Task10:
                    // Herb-unlock goal of 10, with 1000 shown as the reward.
                    GassUnlockTask(10, 1000);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 任务解锁仙草任务
        /// </summary>
        void GassUnlockTask(float NeedGassNum, float RewardNum)
        {
            // The count comes from the farming controller each poll, so the panel tracks unlocks
            // with no event wiring; it is compared against a float goal.
            int CurGass = Ctrl_Farming.Instance.AllGassUnlockNum();  //获取当前仙草解锁数量

            // If CurGass goes past the goal, e.g. 4 of 3, the value exceeds 1, and Unity's Slider
            // clamps it to its own min/max range.
            SliderControl(NeedGassNum, CurGass, _FloTargetProgress, Sli_Target);
            SliderControl(NeedGassNum, CurGass, _FloTaskBigProgress, Sli_TaskBig);
            // Float-to-string concatenation prints whole numbers without decimals, so NeedGassNum
            // 3 and RewardNum 100 give "解锁3枚仙草" and "x100".
            TaskDisplayContentAndIcon("解锁" + NeedGassNum + "枚仙草", "UI/Farming/F_03_Task_01", "UI/Common/02_Money_Big", "x" + RewardNum);

            if (CurGass >= NeedGassNum)
            {
                // Clearing the flag right after showing the dialog stops the ten-frame poll from
                // starting the guide dialog again on the next check while the goal stays met. The
                // dialog exists only on the visit that plays the first-visit tutorial.
                if (GlobalParaMgr.Is_FarmingGuide && NPCDialogs_InFarming.Instance != null)
                {
                    DisplayGuideDialogs();
                    GlobalParaMgr.Is_FarmingGuide = false;
                }

                TaskEndAni();
                Is_Task = true;
            }
            else
            {
                TaskNotEndAni();
                Is_Task = false;
            }
        }

        /// <summary>
        /// 进入下一个任务
        /// </summary>
        void EnterNextTask()
        {
            // Advances exactly one step. None has no successor, and Task17 or later has no case,
            // so those states are left unchanged.
            switch (GlobalParaMgr.TaskState)
            {
                case TaskStateStep.None:
                    break;
                case TaskStateStep.Task1:
                    GlobalParaMgr.TaskState = TaskStateStep.Task2;
                    break;
                case TaskStateStep.Task2:
                    GlobalParaMgr.TaskState = TaskStateStep.Task3;
                    break;
                case TaskStateStep.Task3:
                    GlobalParaMgr.TaskState = TaskStateStep.Task4;
                    break;
                case TaskStateStep.Task4:
                    GlobalParaMgr.TaskState = TaskStateStep.Task5;
                    break;
                case TaskStateStep.Task5:
                    GlobalParaMgr.TaskState = TaskStateStep.Task6;
                    break;
                case TaskStateStep.Task6:
                    GlobalParaMgr.TaskState = TaskStateStep.Task7;
                    break;
                case TaskStateStep.Task7:
                    GlobalParaMgr.TaskState = TaskStateStep.Task8;
                    break;
                case TaskStateStep.Task8:
                    GlobalParaMgr.TaskState = TaskStateStep.Task9;
                    break;
                case TaskStateStep.Task9:
                    GlobalParaMgr.TaskState = TaskStateStep.Task10;
                    break;
                case TaskStateStep.Task10:
                    GlobalParaMgr.TaskState = TaskStateStep.Task11;
                    break;
                case TaskStateStep.Task11:
                    GlobalParaMgr.TaskState = TaskStateStep.Task12;
                    break;
                case TaskStateStep.Task12:
                    GlobalParaMgr.TaskState = TaskStateStep.Task13;
                    break;
                case TaskStateStep.Task13:
                    GlobalParaMgr.TaskState = TaskStateStep.Task14;
                    break;
                case TaskStateStep.Task14:
                    GlobalParaMgr.TaskState = TaskStateStep.Task15;
                    break;
                case TaskStateStep.Task15:
                    GlobalParaMgr.TaskState = TaskStateStep.Task16;
                    break;
                case TaskStateStep.Task16:
                    GlobalParaMgr.TaskState = TaskStateStep.Task17;
                    break;

            }

        }

        /// <summary>
        /// 进度控制
        /// </summary>
        void SliderControl(float Total, int CurrentNum, float Progress, Slider SliTarget)
        {
            // With the fields at 0, this always adds, giving CurrentNum / Total; e.g. Total 5 and
            // CurrentNum 2 gives 0.4. A Total of 0 would divide by zero and yield infinity or NaN,
            // since the arithmetic is in float.
            if (Progress <= 1)
            {
                Progress += (1 / Total) * CurrentNum;
            }

            // The adjusted Progress is only a local copy, so this assignment is the sole visible
            // effect of the method.
            SliTarget.value = Progress;
        }

        /// <summary>
        /// 任务点击
        /// </summary>
        void TaskBtnClick(GameObject go)
        {
            // A met goal always claims the reward, whatever the state. Otherwise the state picks
            // between closing the panel (herb tasks) and loading the plot scene (level-flag
            // tasks).
            if (Is_Task)
            {
                AddRewards();
            }
            else
            {
                switch (GlobalParaMgr.TaskState)
                {
                    case TaskStateStep.None:
                        break;
                    case TaskStateStep.Task1:
                        GotoTaskPage(go);
                        break;
                    case TaskStateStep.Task2:
                        // NextScenesName must be set before LoadingSecnesProgress, because that
                        // method reads it to pick the scene to load.
                        GlobalParaMgr.NextScenesName = ScenesEnum.PlotScenes;
                        LoadingSecnesProgress();
                        break;
                    case TaskStateStep.Task3:
                        GotoTaskPage(go);
                        break;
                    case TaskStateStep.Task4:
                        GlobalParaMgr.NextScenesName = ScenesEnum.PlotScenes;
                        LoadingSecnesProgress();
                        break;
                    case TaskStateStep.Task5:
                        GlobalParaMgr.NextScenesName = ScenesEnum.PlotScenes;
                        LoadingSecnesProgress();
                        break;
                    case TaskStateStep.Task6:
                        GlobalParaMgr.NextScenesName = ScenesEnum.PlotScenes;
                        LoadingSecnesProgress();
                        break;
                    case TaskStateStep.Task7:
                        GlobalParaMgr.NextScenesName = ScenesEnum.PlotScenes;
                        LoadingSecnesProgress();
                        break;
                    case TaskStateStep.Task8:
                        GlobalParaMgr.NextScenesName = ScenesEnum.PlotScenes;
                        LoadingSecnesProgress();
                        break;
                    case TaskStateStep.Task9:
                        GlobalParaMgr.NextScenesName = ScenesEnum.PlotScenes;
                        LoadingSecnesProgress();
                        break;
                    case TaskStateStep.Task10:
                        GotoTaskPage(go);
                        break;

                }
            }
        }
        /// <summary>
        /// 添加奖励
        /// </summary>
        public void AddRewards()
        {
            // Plays the shared reward sound through AudioFxManager, not the Aud_HuoDe clip field.
            AudioFxManager.instance.Ui_HuoDeSound.Play();
            // The state is advanced before the switch, so each case is keyed by the new state and
            // pays the claimed task's reward: claiming Task1 moves to Task2 and the Task2 case adds
            // 100; claiming Task10 moves to Task11 and adds 1000. A claim that moves into Task12 or
            // later matches no case, so the state advances with no money added. The claimed goal
            // no longer counts as met until the next poll measures the new task.
            EnterNextTask();
            Is_Task = false;

            switch (GlobalParaMgr.TaskState)
            {
                case TaskStateStep.None:
                    break;
                case TaskStateStep.Task1:
                    break;
                case TaskStateStep.Task2:
                    StartCoroutine("AniRewardMoneyUI");
                    Ctrl_Farming.Instance.Add_Money(100);
                    // Only this case saves game progress; the other reward cases change money
                    // without calling SaveGameProcess here.
                    SaveAndLoading.GetInstance().SaveGameProcess();
                    print("存储玩家数据");
                    break;
                case TaskStateStep.Task3:
                    StartCoroutine("AniRewardMoneyUI");
                    Ctrl_Farming.Instance.Add_Money(300);
                    break;
                case TaskStateStep.Task4:
                    StartCoroutine("AniRewardMoneyUI");
                    Ctrl_Farming.Instance.Add_Money(800);
                    break;
                case TaskStateStep.Task5:
                    StartCoroutine("AniRewardMoneyUI");
                    Ctrl_Farming.Instance.Add_Money(800);
                    break;
                case TaskStateStep.Task6:
                    StartCoroutine("AniRewardMoneyUI");
                    Ctrl_Farming.Instance.Add_Money(800);
                    break;
                case TaskStateStep.Task7:
                    StartCoroutine("AniRewardMoneyUI");
                    Ctrl_Farming.Instance.Add_Money(800);
                    break;
                case TaskStateStep.Task8:
                    StartCoroutine("AniRewardMoneyUI");
                    Ctrl_Farming.Instance.Add_Money(800);
                    break;
                case TaskStateStep.Task9:
                    StartCoroutine("AniRewardMoneyUI");
                    Ctrl_Farming.Instance.Add_Money(800);
                    break;
                case TaskStateStep.Task10:
                    StartCoroutine("AniRewardMoneyUI");
                    Ctrl_Farming.Instance.Add_Money(800);
                    break;
                case TaskStateStep.Task11:
                    StartCoroutine("AniRewardMoneyUI");
                    Ctrl_Farming.Instance.Add_Money(1000);
                    break;

            }
        }
        /// <summary>
        /// Shows the reward effect object for two seconds of scaled time, then hides it. It is
        /// started by name, and Unity stops it if this object is deactivated first, which leaves
        /// the effect visible.
        /// </summary>
        IEnumerator AniRewardMoneyUI()
        {
            GO_AniRewardMoney.SetActive(true);
            yield return new WaitForSeconds(2);
            GO_AniRewardMoney.SetActive(false);
        }

        /// <summary>
        /// 去完成任务
        /// </summary>
        void GotoTaskPage(GameObject go)
        {
            // "Going to" a herb task only closes the panel, leaving the player on the farming
            // screen where herbs are unlocked.
            CloseTaskItem(go);
        }

        /// <summary>
        /// 任务完成动画
        /// </summary>
        void TaskEndAni()
        {
            Go_Target_Finish.SetActive(true);
            Go_Task_Finish.SetActive(true);

            // The label switches to the claim text ("领取奖励"), matching Is_Task being set to true by
            // the caller.
            Tet_TaskBtnInfo.text = "领取奖励";
            Go_Task_AniImg.SetActive(true);
        }

        /// <summary>
        /// Reverses every change TaskEndAni makes, so the two must toggle the same set of objects
        /// for the panel to stay consistent.
        /// </summary>
        void TaskNotEndAni()
        {
            Go_Target_Finish.SetActive(false);
            Go_Task_Finish.SetActive(false);

            Tet_TaskBtnInfo.text = "前往";
            Go_Task_AniImg.SetActive(false);
        }

        /// <summary>
        /// 打开任务进行面板
        /// </summary>
        public void DisplayTaskItem(GameObject go)
        {
            // Click handler wrapper whose signature matches EventTriggerListener's onClick; the
            // GameObject argument is ignored.
            DisplayTask();
        }

        /// <summary>
        /// 关闭任务进行面板
        /// </summary>
        public void CloseTaskItem(GameObject go)
        {
            // Also used by GotoTaskPage, so closing the panel and going to a herb task share one
            // path.
            CloseTask();
        }

        public void DisplayTask()
        {
            Go_Task_Item.SetActive(true);
        }
        public void CloseTask()
        {
            Go_Task_Item.SetActive(false);

        }

        /// <summary> 
        /// 加载下一章
        /// </summary>
        public void LoadingSecnesProgress()
        {
            if (IsLoading == false)
            {
                IsLoading = true;
                // Starts an asynchronous load of the scene whose name the converter maps from
                // NextScenesName; the returned operation is not kept, so progress is not tracked
                // here.
                Application.LoadLevelAsync(ConvertEnumToStr.GetInstance().GetStrByEnumScenes(GlobalParaMgr.NextScenesName));
            }
        }
        /// <summary>
        /// 显示任务目标和显示图片
        /// </summary>
        void TaskDisplayContentAndIcon(string TaskContent, string TaskPhoto, string Icon, string RewardNum)
        {
            Tex_TaskContent.text = TaskContent;
            // overrideSprite is drawn in place of the Image's assigned sprite without replacing
            // it. The sprite is reloaded through ResourcesMgr on every poll, even when the task
            // has not changed.
            Img_TaskPhoto.overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>(TaskPhoto, true);
            Img_RewardIcon.overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>(Icon, true);
            Tex_TaskRewardNum.text = RewardNum;
        }

        /// <summary>
        /// 显示对话
        /// </summary>
        void DisplayGuideDialogs()
        {
            // The background is shown and the dialog state is set before RunOperation, so the
            // dialog runs from the Step17_SystemDialog step.
            NPCDialogs_InFarming.Instance.DisplayDialogBG();
            NPCDialogs_InFarming.Instance._DialogState = NPCDialogs_InFarming.DialogStateStep.Step17_SystemDialog;
            NPCDialogs_InFarming.Instance.RunOperation();
        }
    }
}
