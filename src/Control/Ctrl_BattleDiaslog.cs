/*
 * Plays the pre-battle story for the current level as a coroutine, then hands the fight over to
 * auto hang-up and a random skill. _LeveDiaslogConfig picks a branch. Levels with lines hide the
 * skill bar, show the skip button, show our side's and the enemy's speech bubbles with timed
 * waits, and then restore the bar. Levels without lines only wait briefly and call
 * Ctrl_GodSkill.StartImplement and View_TurntableAnim.GetAutoHangUp. Other controllers reach the
 * component through _Instance, set the config, and then call CalDiaslogConfig or GuideCall.
 * Skipping stops the running coroutine by name and reruns it with the config set to None, and the
 * _isSkip flag it sets is never cleared in this class.
 */
using UnityEngine;
using System.Collections;
using Kernal;
using Global;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
namespace Control
{
    /// <summary>
    /// 战斗场景对话处理
    /// </summary>
    public class Ctrl_BattleDiaslog : MonoBehaviour
    {
        // 单次生效
        public static Ctrl_BattleDiaslog _Instance;
        /// <summary>
        /// 剧情挂机提示
        /// </summary>
        public GameObject Go_Guaji;

        /// <summary>
        /// 技能技能键入口
        /// </summary>
        public GameObject Go_BottomBtnUI;

        /// <summary>
        /// 剧情界面对话我方
        /// </summary>
        public GameObject Go_MeDiaslog;

        /// <summary>
        /// 剧情界面对话敌方
        /// </summary>
        public GameObject Go_EnemyDiaslog;

        /// <summary>
        /// 跳过剧情
        /// </summary>
        public Button Btn_skip;

        /// <summary>
        /// 跳过剧情
        /// </summary>
        private bool _isSkip = false;
        /// <summary>
        ///间隔时间 
        /// </summary>
        public float intervalTime = 5;

        /// <summary>
        /// 剧情界面——我方_文本
        /// </summary>
        public Text Text_Me;
        /// <summary>
        /// 剧情界面——敌方_文本
        /// </summary>
        public Text Text_Enemy;

        /// <summary>
        /// 新手引导关卡3_3对话
        /// </summary>
        public GameObject Go_GuideDiaslog3_3;

        /// <summary>
        /// 关卡对应剧情配置——调用这个控制剧情对话
        /// </summary>
        public LeveDiaslogConfig _LeveDiaslogConfig;

        /// <summary>
        /// Reads and writes the same field that LoadLeveDiaslogConfig switches on, so a change
        /// takes effect on the next start of the coroutine.
        /// </summary>
        public LeveDiaslogConfig CurrentLeveDiaslog { get => _LeveDiaslogConfig; set => _LeveDiaslogConfig = value; }




        /// <summary>
        /// If more than one of these components wakes, the last one to wake becomes _Instance.
        /// </summary>
        private void Awake()
        {
            // Set in Awake so that other controllers can use _Instance in their own Awake, as long
            // as this Awake has already run.
            _Instance = this;
        }

        // Use this for initialization
        void Start()
        {
            // The null check lets a scene without a skip button run the story, but CloseDiaslogUI
            // and DisplaySkip still use Btn_skip without a check.
            if (this.Btn_skip != null)
            {
                // Subscribed once per Start, so each click calls ClickSkip once.
                EventTriggerListener.Get(Btn_skip.gameObject).onClick += ClickSkip;
            }
        }

        /// <summary>
        /// 新手引导，单次调用
        /// </summary>
        public void GuideCall()
        {
            //直接战斗1_1的剧情
            _LeveDiaslogConfig = LeveDiaslogConfig.Leve1_1;
            // Started by name rather than by IEnumerator so that ClickSkip's StopCoroutine with
            // the same string can stop it, because stopping by string only affects coroutines
            // started by string.
            StartCoroutine("LoadLeveDiaslogConfig");
        }
        /// <summary>
        /// 在战斗之前选择是否加载配置，如果有就加载就加载，没有,直接自动挂机
        /// </summary>
        public void CalDiaslogConfig()
        {
            // The caller must set _LeveDiaslogConfig first, as Ctrl_LeverConfig_SetUpModify.Awake
            // does, because the switch reads it as soon as the coroutine starts.
            StartCoroutine("LoadLeveDiaslogConfig");
        }

        /// <summary>
        /// 加载关卡剧情
        /// </summary>
        IEnumerator LoadLeveDiaslogConfig()
        {
            // The branch is chosen once at the start. Inside a branch, the field is only read
            // again where an if checks it.
            switch (_LeveDiaslogConfig)
            {
                // None is the plain case and also the branch that ClickSkip reruns, so both
                // bubbles are hidden in case a line was on screen when the skip happened.
                case LeveDiaslogConfig.None:
                    Go_MeDiaslog.SetActive(false);
                    Go_EnemyDiaslog.SetActive(false);

                    #region 针对练气8段的 技能释放  1_1

                    #region 机器候选技能测试释放一个技能
                    // The scene is checked by name, so renaming the scene changes which branch
                    // runs.
                    Scene mscene = SceneManager.GetActiveScene();

                    // In 3_BattleScene1_1 the None branch does nothing more. In any other scene it
                    // starts hang-up, waits 0.2 s and then starts the skill.
                    if (mscene.name != "3_BattleScene1_1")
                    {
                        View.View_TurntableAnim._Instance.GetAutoHangUp();

                    // The wait sits inside the if, so the skill call only happens for scenes other
                    // than 3_BattleScene1_1.
                    yield return new WaitForSeconds(0.2f);
                    // 练气八段随机一个技能
                    Ctrl_GodSkill._Instance.StartImplement();
                    }
                    #endregion


                    #endregion
                    break;
                // Go_Guaji is hidden only in this branch.
                case LeveDiaslogConfig.Leve1_1:
                    //关卡1_1 剧情
                    Go_Guaji.SetActive(false);

                    // Hides the bottom skill bar and shows the skip button, so the bar comes back
                    // only at the end of this branch or from ClickSkip.
                    DisplaySkip();

                    // Each line checks the config again after the previous wait, so if it has been
                    // changed to something other than Leve1_1 by then, the remaining lines are
                    // dropped.
                    if (_LeveDiaslogConfig == LeveDiaslogConfig.Leve1_1)
                    {
                        GoEnemy("上一位同学测试结果，练气八段哦！你要加油");
                        // Each of the three lines stays 2.5 s, so the full story here lasts 7.5 s
                        // before the UI is restored.
                        yield return new WaitForSeconds(2.5f);
                    }
                    if (_LeveDiaslogConfig == LeveDiaslogConfig.Leve1_1)
                    {
                        CloseEnemy();
                        // The enemy bubble is closed first, so only our bubble is on screen.
                        GoMe("....都那么强啊！");
                        yield return new WaitForSeconds(2.5f);
                    }
                    if (_LeveDiaslogConfig == LeveDiaslogConfig.Leve1_1)
                    {
                        // Our bubble stays open and only its text is replaced.
                        GoMe("说不定老子是天才，上来练气十段呢！");
                        yield return new WaitForSeconds(2.5f);
                    }

                    CloseDiaslogUI();
                    Go_BottomBtnUI.SetActive(true);

                    #region 针对练气8段的 技能释放  1_1
                    // In 3_BattleScene1_1 this branch starts no skill, and unlike the other story
                    // branches it starts no hang-up either.
                    if (SceneManager.GetActiveScene().name != "3_BattleScene1_1")
                    {
                    yield return new WaitForSeconds(0.1f);
                    // 练气八段随机一个技能
                    Ctrl_GodSkill._Instance.StartImplement();
                    }
                    #endregion

                    break;
                //------------------------------------------------------------关卡1_2
                case LeveDiaslogConfig.Leve1_2:
                    yield return new WaitForSeconds(0.1f);
                    // 练气八段随机一个技能
                    Ctrl_GodSkill._Instance.StartImplement();

                    break;
                //------------------------------------------------------------关卡1_3
                case LeveDiaslogConfig.Leve1_3:
                   
                        // The skip button is shown, but the first line appears straight after,
                        // with no wait.
                        DisplaySkip();
                    //关卡1_3 剧情
                    GoMe("我来试试！~");
                    // The 2.5 s wait comes before the animation call, so the first line stays
                    // visible while the move starts.
                    yield return new WaitForSeconds(2.5f);
                    //播放英剑角色
                    Ctrl_PlayerAnimation._Instance.Magic_Yujian();
                        //与英剑等待时间相近动画还没播完英剑已经回来了
                        yield return new WaitForSeconds(3f);

                    // The second line replaces the first in the same bubble and stays 2 s. Adding
                    // the 3 s wait above, the branch takes 7.5 s.
                    GoMe("很厉害的样子啊！~果然是仙法！~");
                    yield return new WaitForSeconds(2f);

                    CloseDiaslogUI();
                    Go_BottomBtnUI.SetActive(true);
                        
                    

                    #region 针对练气8段的 技能释放  1_3
                    // After a skip, the None rerun has already started hang-up and the skill, so
                    // this guard keeps later runs from doing it a second time.
                    if (!_isSkip)
                    {
                        View.View_TurntableAnim._Instance.GetAutoHangUp();
                        yield return new WaitForSeconds(0.1f);
                        // 练气八段随机一个技能
                        Ctrl_GodSkill._Instance.StartImplement();
                    }
                    #endregion

                    break;

                //------------------------------------关卡1_4
                case LeveDiaslogConfig.Leve1_4:

                    // Timing: 3 s enemy line, 0.2 s gap, 2 s our line, so the bar returns after
                    // 5.2 s.
                    DisplaySkip();
                    GoEnemy("同学我会轻点的！");
                    yield return new WaitForSeconds(3f);
                    CloseEnemy();

                    yield return new WaitForSeconds(0.2f);

                    GoMe("·······");
                    yield return new WaitForSeconds(2f);
                    // Both bubbles are closed explicitly, though CloseDiaslogUI also hides them.
                    CloseMe();
                    CloseDiaslogUI();
                    Go_BottomBtnUI.SetActive(true);
                    
                    // Same guard as in the other story branches: the tail runs only if no skip has
                    // happened in this component's lifetime.
                    if (!_isSkip)
                    {
                        View.View_TurntableAnim._Instance.GetAutoHangUp();
                        yield return new WaitForSeconds(0.1f);
                        // 练气八段随机一个技能
                        Ctrl_GodSkill._Instance.StartImplement();
                    }

                    break;

                //------------------------------------关卡1_5
                case LeveDiaslogConfig.Leve1_5:
                   
                   

                    // Our line goes first here, 3 s, then the enemy line for 2.5 s, so the story
                    // takes 5.5 s.
                    DisplaySkip();
                    GoMe("罐子都城精了····天啊···！~");
                    yield return new WaitForSeconds(3f);
                    CloseMe();
                    GoEnemy("支支吾吾···！~");
                    yield return new WaitForSeconds(2.5f);
                    // The enemy bubble is never closed by itself; CloseDiaslogUI hides it together
                    // with the skip button.
                    CloseDiaslogUI();
                    Go_BottomBtnUI.SetActive(true);

                    
                    if (!_isSkip)
                    {
                        View.View_TurntableAnim._Instance.GetAutoHangUp();
                       
                        yield return new WaitForSeconds(0.1f);
                        // 练气八段随机一个技能
                        Ctrl_GodSkill._Instance.StartImplement();
                    }

                    break;

                //------------------------------------关卡1_6
                case LeveDiaslogConfig.Leve1_6:

                    // Timing: 3 s + 0.2 s + 2 s, so 5.2 s in total.
                    DisplaySkip();

                    GoEnemy("有酒有肉有故事？");
                    yield return new WaitForSeconds(3f);
                    CloseEnemy();
                    yield return new WaitForSeconds(0.2f);

                    GoMe("···别挡着道，我给你打个稀巴烂！");
                    yield return new WaitForSeconds(2f);

                    CloseMe();
                    CloseDiaslogUI();
                    Go_BottomBtnUI.SetActive(true);

                    
                    if (!_isSkip)
                    {
                        View.View_TurntableAnim._Instance.GetAutoHangUp();
                        yield return new WaitForSeconds(0.1f);
                        // 练气八段随机一个技能
                        Ctrl_GodSkill._Instance.StartImplement();
                    }


                    break;

                //------------------------------------关卡1_7
                case LeveDiaslogConfig.Leve1_7:
                    // Hang-up is started before the 0.1 s wait and the skill comes after it, the
                    // reverse of the 2_x branches below.
                    View.View_TurntableAnim._Instance.GetAutoHangUp();
                    yield return new WaitForSeconds(0.1f);
                    // 练气八段随机一个技能
                    Ctrl_GodSkill._Instance.StartImplement();

                    break;
                //------------------------------------关卡1_8
                case LeveDiaslogConfig.Leve1_8:

                    // Timing: 3 s enemy line, 0.2 s gap, 3.5 s our line, so 6.7 s in total.
                    DisplaySkip();

                    GoEnemy("其实我不喜欢打架····");
                    yield return new WaitForSeconds(3f);
                    CloseEnemy();


                    yield return new WaitForSeconds(0.2f);


                    GoMe("大王不干架？闹哪样啊！");
                    yield return new WaitForSeconds(3.5f);

                    CloseMe();

                    CloseDiaslogUI();
                    Go_BottomBtnUI.SetActive(true);

                    
                    if (!_isSkip)
                    {
                        View.View_TurntableAnim._Instance.GetAutoHangUp();

                        yield return new WaitForSeconds(0.1f);
                        // 练气八段随机一个技能
                        Ctrl_GodSkill._Instance.StartImplement();
                    }


                    break;

                //------------------------------------关卡2_1
                case LeveDiaslogConfig.Leve2_1:
                   
                   
                        // For 2_1 to 2_7 and 2_10, the skill starts after 0.1 s and hang-up starts
                        // in the same frame right after it.
                        yield return new WaitForSeconds(0.1f);

                        Ctrl_GodSkill._Instance.StartImplement();


                        View.View_TurntableAnim._Instance.GetAutoHangUp();

                    break;

                //------------------------------------关卡2_2
                case LeveDiaslogConfig.Leve2_2:



                        yield return new WaitForSeconds(0.1f);

                        Ctrl_GodSkill._Instance.StartImplement();

                        View.View_TurntableAnim._Instance.GetAutoHangUp();



                    break;

                //------------------------------------关卡2_3
                case LeveDiaslogConfig.Leve2_3:
                   
                        yield return new WaitForSeconds(0.1f);

                        Ctrl_GodSkill._Instance.StartImplement();

                        View.View_TurntableAnim._Instance.GetAutoHangUp();


                    break;

                //------------------------------------关卡2_4
                case LeveDiaslogConfig.Leve2_4:
                   
                   

                    yield return new WaitForSeconds(0.1f);

                        Ctrl_GodSkill._Instance.StartImplement();

                        View.View_TurntableAnim._Instance.GetAutoHangUp();


                    break;
                //------------------------------------关卡2_5
                 case LeveDiaslogConfig.Leve2_5:

                    yield return new WaitForSeconds(0.1f);
                    Ctrl_GodSkill._Instance.StartImplement();

                    View.View_TurntableAnim._Instance.GetAutoHangUp();

                    break;


                //------------------------------------关卡2_6
                case LeveDiaslogConfig.Leve2_6:

                    yield return new WaitForSeconds(0.1f);

                    Ctrl_GodSkill._Instance.StartImplement();

                    View.View_TurntableAnim._Instance.GetAutoHangUp();

                    break;

                //------------------------------------关卡2_7
                case LeveDiaslogConfig.Leve2_7:
                    yield return new WaitForSeconds(0.1f);

                    Ctrl_GodSkill._Instance.StartImplement();

                    View.View_TurntableAnim._Instance.GetAutoHangUp();

                    break;

                //------------------------------------关卡2_8
                case LeveDiaslogConfig.Leve2_8:
                    yield return new WaitForSeconds(0.1f);
                    Ctrl_GodSkill._Instance.StartImplement();
                    // Right after the skill start, a player animation call is made with 0.5f, and
                    // hang-up waits a further 1 s, so it begins 1.1 s after the coroutine starts.
                    Ctrl_PlayerAnimation._Instance.GuideGodSikll_04_ToOut(0.5f);
                    yield return new WaitForSeconds(1f);

                    
                    View.View_TurntableAnim._Instance.GetAutoHangUp();



                    break;

                //------------------------------------关卡2_9
                //关卡 正常关卡 的剧情
                case LeveDiaslogConfig.Leve2_9:
                    // Timing: 2 s + 0.2 s + 2 s, so 4.2 s before the bar returns.
                    DisplaySkip();
                    GoEnemy("··嘿嘿！");
                    yield return new WaitForSeconds(2f);
                    CloseEnemy();
                    yield return new WaitForSeconds(0.2f);

                    GoMe("刚刚着路就遇到敌人了···");
                    yield return new WaitForSeconds(2f);

                    CloseMe();
                    CloseDiaslogUI();
                    Go_BottomBtnUI.SetActive(true);

                    if (!_isSkip)
                    {
                        View.View_TurntableAnim._Instance.GetAutoHangUp();
                        yield return new WaitForSeconds(0.1f);
                        // 练气八段随机一个技能
                        Ctrl_GodSkill._Instance.StartImplement();
                    }


                    break;

                //------------------------------------关卡2_10
                case LeveDiaslogConfig.Leve2_10:
                    yield return new WaitForSeconds(0.1f);
                    Ctrl_GodSkill._Instance.StartImplement();
                    View.View_TurntableAnim._Instance.GetAutoHangUp();



                    break;

                //------------------------------------关卡3_1
                case LeveDiaslogConfig.Leve3_1:
                    #region 针对练气8段的 技能释放  3_1 保证第一个关卡的技能释放
                    // Chapter 3 branches without lines start the skill after 0.1 s and hang-up in
                    // the same frame right after.
                    yield return new WaitForSeconds(0.1f);
                    // 练气八段随机一个技能
                    Ctrl_GodSkill._Instance.StartImplement();
                    #endregion

                    View.View_TurntableAnim._Instance.GetAutoHangUp();

                    break;

                //------------------------------------关卡3_2
                case LeveDiaslogConfig.Leve3_2:
                    #region 针对练气8段的 技能释放  3_2
                    yield return new WaitForSeconds(0.1f);
                    // 练气八段随机一个技能
                    Ctrl_GodSkill._Instance.StartImplement();
                    #endregion

                    View.View_TurntableAnim._Instance.GetAutoHangUp();


                    break;

                //------------------------------------关卡3_3
                //balabala对话
                case LeveDiaslogConfig.Leve3_3:
                    #region 针对练气8段的 技能释放  3_3
                    yield return new WaitForSeconds(0.1f);
                    // 练气八段随机一个技能
                    Ctrl_GodSkill._Instance.StartImplement();
                    #endregion

                    View.View_TurntableAnim._Instance.GetAutoHangUp();

                    // Only when a guide object is assigned does the coroutine stay alive. It waits
                    // 15 s after hang-up starts and then shows the guide dialog.
                    if (Go_GuideDiaslog3_3 != null)
                    {
                        yield return new WaitForSeconds(15f);
                        Go_GuideDiaslog3_3.SetActive(true);
                    }

                    break;

                //------------------------------------关卡3_4
                case LeveDiaslogConfig.Leve3_4:
                    #region 针对练气8段的 技能释放  3_4
                    yield return new WaitForSeconds(0.1f);
                    // 练气八段随机一个技能
                    Ctrl_GodSkill._Instance.StartImplement();
                    #endregion

                    View.View_TurntableAnim._Instance.GetAutoHangUp();


                    break;

                //------------------------------------关卡3_5
                case LeveDiaslogConfig.Leve3_5:
                    #region 针对练气8段的 技能释放  3_5
                    yield return new WaitForSeconds(0.1f);
                    // 练气八段随机一个技能
                    Ctrl_GodSkill._Instance.StartImplement();
                    #endregion

                    View.View_TurntableAnim._Instance.GetAutoHangUp();


                    break;

                //------------------------------------关卡3_6
                case LeveDiaslogConfig.Leve3_6:

                    // Shortest story branch: 1.5 s + 0.2 s + 2 s = 3.7 s.
                    DisplaySkip();
                    GoEnemy("··嘿嘿！");
                    yield return new WaitForSeconds(1.5f);
                    CloseEnemy();
                    yield return new WaitForSeconds(0.2f);

                    GoMe("这尼玛，三级头盔哪里搞的？··");
                    yield return new WaitForSeconds(2f);

                    CloseMe();
                    CloseDiaslogUI();
                    Go_BottomBtnUI.SetActive(true);

                    if (!_isSkip)
                    {
                        View.View_TurntableAnim._Instance.GetAutoHangUp();
                        yield return new WaitForSeconds(0.1f);
                        // 练气八段随机一个技能
                        Ctrl_GodSkill._Instance.StartImplement();
                    }

                    break;

                //------------------------------------关卡3_7
                case LeveDiaslogConfig.Leve3_7:
                    yield return new WaitForSeconds(0.1f);
                    // 练气八段随机一个技能
                    Ctrl_GodSkill._Instance.StartImplement();

                    View.View_TurntableAnim._Instance.GetAutoHangUp();
                    break;

                //------------------------------------关卡3_8
                case LeveDiaslogConfig.Leve3_8:
                    #region 针对练气8段的 技能释放  3_8
                    yield return new WaitForSeconds(0.1f);
                    // 练气八段随机一个技能
                    Ctrl_GodSkill._Instance.StartImplement();
                    #endregion

                    View.View_TurntableAnim._Instance.GetAutoHangUp();
                    break;

                //------------------------------------关卡3_9
                case LeveDiaslogConfig.Leve3_9:

                    #region 针对练气8段的 技能释放  3_9
                    yield return new WaitForSeconds(0.1f);
                    // 练气八段随机一个技能
                    Ctrl_GodSkill._Instance.StartImplement();
                    #endregion

                    View.View_TurntableAnim._Instance.GetAutoHangUp();
                    break;

                //------------------------------------关卡3_10
                case LeveDiaslogConfig.Leve3_10:
                    #region 针对练气8段的 技能释放  3_10
                    yield return new WaitForSeconds(0.1f);
                    // 练气八段随机一个技能
                    Ctrl_GodSkill._Instance.StartImplement();
                    #endregion

                    View.View_TurntableAnim._Instance.GetAutoHangUp();
                    break;


                // Any config not listed here does nothing: no story, no skill and no hang-up.
                default:
                    break;
            }
        }

        #region 显示

        //敌方对话
        private void GoEnemy(string Txt)
        {
            // Does not hide our bubble, so callers close the other side first when only one bubble
            // should show.
            Go_EnemyDiaslog.SetActive(true);
            Text_Enemy.text = Txt;
        }

        //敌方关闭对话
        private void CloseEnemy()
        {
            Go_EnemyDiaslog.SetActive(false);
        }

        #endregion

        #region 显示

        //我方对话
        private void GoMe(string Txt)
        {
            // Like GoEnemy, this leaves the other bubble as it is.
            Go_MeDiaslog.SetActive(true);
            Text_Me.text = Txt;
        }

        //我方关闭对话
        private void CloseMe()
        {
            Go_MeDiaslog.SetActive(false);
        }


        #endregion




        /// <summary>
        /// 关闭对话UI组件
        /// </summary>
        private void CloseDiaslogUI()
        {
            // Used both at the normal end of a story and on skip, so it has to hide everything the
            // story may have shown, including the skip button.
            Go_MeDiaslog.SetActive(false);
            Go_EnemyDiaslog.SetActive(false);
            Btn_skip.gameObject.SetActive(false);
        }




        /// <summary>
        /// 显示跳过剧情按钮
        /// </summary>
        private void DisplaySkip()
        {
            // Paired with CloseDiaslogUI: this hides the skill bar while the story runs, and each
            // story branch turns it back on at its end.
            Go_BottomBtnUI.SetActive(false);
            Btn_skip.gameObject.SetActive(true);
        }

        /// <summary>
        /// 跳过剧情点击事件
        /// </summary>
        /// <param name="go"></param>
        private void ClickSkip(GameObject go)
        {
            // The running lines stop here; the rerun with None starts hang-up and the skill.
            _isSkip = true;
            // The coroutine was started by string, so this name-based stop ends the current branch
            // at its current wait.
            StopCoroutine("LoadLeveDiaslogConfig");
            CloseDiaslogUI();
            // Set before the rerun below, so the switch takes the None branch.
            _LeveDiaslogConfig = LeveDiaslogConfig.None;
            // The stopped branch never got to re-enable the skill bar, so it is done here.
            Go_BottomBtnUI.SetActive(true);
            StartCoroutine("LoadLeveDiaslogConfig");
        }

    }
}
