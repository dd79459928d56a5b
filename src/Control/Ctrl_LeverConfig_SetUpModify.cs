/*
 * Sets up a battle scene from the level and story settings given in the inspector and handles how
 * the battle ends. In Awake it hands the level config to Ctrl_LeveFrame, then hands the story
 * config to Ctrl_BattleDiaslog and starts its coroutine. Every 30th frame Update finds the win,
 * lose and share buttons and subscribes their handlers. Winning stores the next scene in
 * GlobalParaMgr, starts an async scene load and adds the level's money. An ad callback can add the
 * same amount again before calling ClickWin. Isbtn guards against repeated win and share presses,
 * and IsLoading guards against a second scene load.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Global;
using DG.Tweening;
using Kernal;
using UnityEngine.SceneManagement;
using Model;

namespace Control
{
    /// <summary>
    /// 功能：实现关卡配置,关卡选择和跳转、
    /// </summary>
    public class Ctrl_LeverConfig_SetUpModify : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake; the last instance to wake replaces it.
        /// </summary>
        public static Ctrl_LeverConfig_SetUpModify Instance;
        //当前关卡配置
        public LeveConfig _CurrentLeveConfig;
        //当前关卡的剧情相关
        public LeveDiaslogConfig _CurrentLeveDiaslogConfig;
        //进入界面的章节，目前用来返回章节界面
        public ChapterScenes _GoChapterScenes;
        //进入界面的关卡，用来进入新手引导政策那个界面,后面可以丢弃
        public LeveScenes _GoLeveScenes;
        //需要进入的界面
        public ScenesEnum _GoScenesEnum;

        //设置当前关卡的主题
        public LeveConfig CurrentLeveConfig { get => _CurrentLeveConfig; set => _CurrentLeveConfig = value; }
        //场景进入枚举
        public ScenesEnum GoScenesEnum { get => _GoScenesEnum; set => _GoScenesEnum = value; }
        //关卡配置剧情状态
        public LeveDiaslogConfig CurrentLeveDiaslogConfig { get => _CurrentLeveDiaslogConfig; set => _CurrentLeveDiaslogConfig = value; }
        public ChapterScenes GoChapterScenes { get => _GoChapterScenes; set => _GoChapterScenes = value; }
        public LeveScenes GoLeveScenes { get => _GoLeveScenes; set => _GoLeveScenes = value; }
        //是否有剧情
        public bool Is_Hangup ;

        //按钮，胜利和失败 ，现在的设定是在里面查找的 
        private Button Btn_Win;
        private Button Btn_Lose;

        //加载界面
        bool IsLoading = false;

        //单次
        bool Issinge = true;

        #region V 3.0 分享视频方法

        public Button Btn_WinReward; //分享按钮
        public GameObject Ef_Reward;
        public Text Tex_Rewardx2;   //视频的奖励
        bool Isbtn;

        #endregion

        /// <summary>
        /// Ctrl_LeveFrame._Instance and Ctrl_BattleDiaslog._Instance must already be set when this
        /// runs, because both are used here without a check.
        /// </summary>
        private void Awake()
        {
            Instance = this;
            print("Awake");
            // These five lines each assign a property to itself through its own setter, so the
            // values set in the inspector are left unchanged.
            GoScenesEnum = GoScenesEnum;
            CurrentLeveConfig = CurrentLeveConfig;
            CurrentLeveDiaslogConfig = CurrentLeveDiaslogConfig;
            GoChapterScenes = GoChapterScenes;
            GoLeveScenes = GoLeveScenes;

            //不进行钻石广告展示
            Issinge = true;
            // Both flags are reset for each new scene object, so one win subscription and one load
            // are allowed per battle.
            IsLoading = false;


            //初始化关卡场景配置
            print("CurrentLeveConfig" + CurrentLeveConfig);
            // The config has to be stored before LoadLeveConfig is called, since that call comes
            // straight after it.
            Ctrl_LeveFrame._Instance.CurrentLeveConfig = CurrentLeveConfig;
            Ctrl_LeveFrame._Instance.LoadLeveConfig();


            //将关卡初始化到配置场景
            Ctrl_BattleDiaslog._Instance._LeveDiaslogConfig = CurrentLeveDiaslogConfig;
            //初始化关卡剧情对话
            Ctrl_BattleDiaslog._Instance.CalDiaslogConfig();
            //判断是否 进入战斗就自动挂机
            if (CurrentLeveDiaslogConfig == LeveDiaslogConfig.None && Is_Hangup)
            {
                // Only a level with no story and with Is_Hangup set gets this extra hang-up call
                // during Awake.
                View.View_TurntableAnim._Instance.GetAutoHangUp();
               
            }

        }


        /// <summary>
        /// frameCount % 30 means the body runs on frames 30, 60, 90 and so on, about twice a second
        /// at 60 fps, rather than searching by tag every frame.
        /// </summary>
        private void Update()
        {
            //定义延迟  减少GC
            if (Time.frameCount % 30 == 0)
            {

                #region Btn_WinReward 分享按钮的事件触发


                // Btn_WinReward is used here without a null check, so it must be assigned.
                if (Btn_WinReward.gameObject.activeInHierarchy)
                {
                    if (Issinge)
                    {
                        // This adds DisplayViode on every poll while Issinge stays true. A click
                        // then calls it several times, but after the first call Isbtn is true and
                        // the rest do nothing.
                        EventTriggerListener.Get(Btn_WinReward.gameObject).onClick += DisplayViode;
                    }

                }
                #endregion



                // Only active objects can be found by tag, so the button appears here only once
                // the result UI has shown it.
                GameObject go = GameObject.FindGameObjectWithTag(Tag.Tag_Btn_Win);
                if (go!= null)
                {
                    Btn_Win = go.gameObject.GetComponent<Button>();
                    //判断按钮是否激活
                    if (Btn_Win.gameObject.activeInHierarchy == true)
                    {
                        if (Issinge)
                        {
                            EventTriggerListener.Get(Btn_Win.gameObject).onClick += ClickWin;
                            // Clearing this flag after the first win subscription also stops
                            // further share and lose subscriptions on later polls.
                            Issinge = false;
                        }
                    }
                }
   

                // The lose button is handled the same way, but without clearing Issinge.
                GameObject go1 = GameObject.FindGameObjectWithTag(Tag.Tag_Btn_Lose);
                if (go1!=null)
                {
                    Btn_Lose = go1.gameObject.GetComponent<Button>();
                    if (Btn_Lose.gameObject.activeInHierarchy == true)
                    {
                        if (Issinge)
                        {
                            // Issinge is not cleared here, so the handler is removed first to keep
                            // a single ClickLose subscription across polls.
                            EventTriggerListener.Get(Btn_Lose.gameObject).onClick -= ClickLose;
                            EventTriggerListener.Get(Btn_Lose.gameObject).onClick += ClickLose;
                        }
                    }
                }
            }
        }
        #region 分享按钮


        //3.0 2019 1.1 改版成视频展示奖励翻倍
        /// <summary>
        /// 点击事件分享
        /// </summary>
        /// <param name="go"></param>
        private void DisplayViode(GameObject go)
        {
            // Isbtn stays true until Return_Abs resets it, so repeated taps during the ad do
            // nothing.
            if (!Isbtn)
            {

                Isbtn = true;
                Ef_Reward.SetActive(false);
                // A 0.01 s delay, then the per-scene statistics event.
                StartCoroutine(ViodeReturn(0.01f));
            }
        }
        IEnumerator ViodeReturn(float waitime)
        {
            yield return new WaitForSeconds(waitime);


            //返回后进行友盟广告的统计
            SceneToUmengManager();
        }

        /// <summary>
        /// 调用场景统计
        /// </summary>
        private void SceneToUmengManager()
        {
            Scene currentScene = SceneManager.GetActiveScene(); ;
            string scenename = currentScene.name;
            // Maps scene "3_BattleSceneX_Y" to event "Level_X_Y". Scenes 1_1 to 1_6 and any other
            // name fall through to default and send nothing.
            switch (scenename)
            {
            
                case "3_BattleScene1_7":
                    StartCoroutine(AnalysiAndADFunction("Level_1_7"));
                    break;
                case "3_BattleScene1_8":
                    StartCoroutine(AnalysiAndADFunction("Level_1_8"));
                    break;

                    //2.0
                case "3_BattleScene2_1":
                    StartCoroutine(AnalysiAndADFunction("Level_2_1"));
                    break;
                case "3_BattleScene2_2":
                    StartCoroutine(AnalysiAndADFunction("Level_2_2"));
                    break;
                case "3_BattleScene2_3":
                    StartCoroutine(AnalysiAndADFunction("Level_2_3"));
                    break;
                case "3_BattleScene2_4":
                    StartCoroutine(AnalysiAndADFunction("Level_2_4"));
                    break;
                case "3_BattleScene2_5":
                    StartCoroutine(AnalysiAndADFunction("Level_2_5"));
                    break;
                case "3_BattleScene2_6":
                    StartCoroutine(AnalysiAndADFunction("Level_2_6"));
                    break;
                case "3_BattleScene2_7":
                    StartCoroutine(AnalysiAndADFunction("Level_2_7"));
                    break;
                case "3_BattleScene2_8":
                    StartCoroutine(AnalysiAndADFunction("Level_2_8"));
                    break;
                case "3_BattleScene2_9":
                    StartCoroutine(AnalysiAndADFunction("Level_2_9"));
                    break;
                    //2.0
                case "3_BattleScene2_10":
                    StartCoroutine(AnalysiAndADFunction("Level_2_10"));
                    break;
                //3.0
                case "3_BattleScene3_1":
                    StartCoroutine(AnalysiAndADFunction("Level_3_1"));
                    break;
                case "3_BattleScene3_2":
                    StartCoroutine(AnalysiAndADFunction("Level_3_2"));
                    break;
                case "3_BattleScene3_3":
                    StartCoroutine(AnalysiAndADFunction("Level_3_3"));
                    break;
                case "3_BattleScene3_4":
                    StartCoroutine(AnalysiAndADFunction("Level_3_4"));
                    break;
                case "3_BattleScene3_5":
                    StartCoroutine(AnalysiAndADFunction("Level_3_5"));
                    break;
                case "3_BattleScene3_6":
                    StartCoroutine(AnalysiAndADFunction("Level_3_6"));
                    break;
                case "3_BattleScene3_7":
                    StartCoroutine(AnalysiAndADFunction("Level_3_7"));
                    break;
                case "3_BattleScene3_8":
                    StartCoroutine(AnalysiAndADFunction("Level_3_8"));
                    break;
                case "3_BattleScene3_9":
                    StartCoroutine(AnalysiAndADFunction("Level_3_9"));
                    break;
                case "3_BattleScene3_10":
                    StartCoroutine(AnalysiAndADFunction("Level_3_10"));
                    break;
                default:
                    break;
            }
        }
        IEnumerator AnalysiAndADFunction(string levle)
        {
            // A 0.05 s wait, then the level name is sent to EventToLevelDouble.
            yield return new WaitForSeconds(0.05f);

            //调用关卡统计 字符串的形式 ，统计多少人玩完这一关 --统计关卡

            GameData_StatisticalAnalysi._Instance.EventToLevelDouble(levle);
        }
        #endregion
        /// <summary>
        /// 视频回调
        /// </summary>
        public void ReturnAbs()
        {
            // Public entry point for the ad result; it just starts Return_Abs.
            StartCoroutine(Return_Abs());
        }
        public IEnumerator Return_Abs()
        {
            // bool_IsAd is read only after this wait, so the ad outcome has to be stored before
            // the wait ends.
            float wattime = GameData_StatisticalAnalysi._Instance.flo_adWaiTime;
            yield return new WaitForSeconds(wattime);
            if (GameData_StatisticalAnalysi._Instance.bool_IsAd)
            {
                print("广告播放成功");
                Ef_Reward.SetActive(true);
                Tex_Rewardx2.gameObject.SetActive(true);
                //翻奖叠加
                int money = Ctrl_LeveFrame._Instance.FloMoneyNum;
                // The extra amount is added here and ClickWin then adds the base amount too,
                // e.g. 100 coins gives 100 plus 100, 200 in all.
                PlayerExtanlDataProxy.GetInstance().AddMoneyNum(money);
                yield return new WaitForSeconds(0.8f);
                // Isbtn is reset before ClickWin because ClickWin does nothing while Isbtn is
                // true, and DisplayViode left it true.
                Isbtn = false;
                ClickWin(gameObject);
            }
            else
            {
                print("广告播放失败");
                // On failure no extra money is added, but the battle is still ended as a win.
                Isbtn = false;
                ClickWin(gameObject);
            }
            
        }
      

        /// <summary>
        /// Isbtn makes this run only once per object, unless Return_Abs resets it.
        /// </summary>
        private void ClickWin(GameObject go)
        {
            if (!Isbtn)
            {
                Isbtn = true;


                //关闭慢动作声音
                View.View_BattleSpecialSpeed._Instance.StopSpeedTime();



                #region V2.0  战斗控制

                // The next scene is read from GlobalParaMgr in the call below, so these three must
                // be set before it.
                GlobalParaMgr.NextChapterScenes = GoChapterScenes;
                GlobalParaMgr.NextLeveScenes = GoLeveScenes;
                GlobalParaMgr.NextScenesName = GoScenesEnum;

                LoadingSecnesProgress();

                #endregion

                // The money is added after the async load has started; the load does not block, so
                // this still runs in the same call.
                int money = Ctrl_LeveFrame._Instance.FloMoneyNum;
                PlayerExtanlDataProxy.GetInstance().AddMoneyNum(money);

            }
        }
       

        /// <summary>
        /// A loss in 3_BattleScene2_4 or 3_BattleScene3_1 is handled as a win.
        /// </summary>
        private void ClickLose(GameObject go)
        {
            Scene currentScene = SceneManager.GetActiveScene(); ;
            string scenename = currentScene.name;
            if (scenename=="3_BattleScene2_4")
            {
                // There is no return here, so the lines below also run for 2_4. If ClickWin has
                // already started a load, IsLoading blocks the second one.
                ClickWin(go);
            }
            if (scenename=="3_BattleScene3_1")
            {
                ClickWin(go);
                return;
            }


            //关闭慢动作声音
            View.View_BattleSpecialSpeed._Instance.StopSpeedTime();

            #region V2.0  战斗控制

            // A normal loss goes to the plot scene, and no money is added.
            GlobalParaMgr.NextScenesName = ScenesEnum.PlotScenes;
            LoadingSecnesProgress();

            #endregion

        }

        /// <summary>
        /// 跳转场景
        /// </summary>
        public void LoadingSecnesProgress()
        {
            // IsLoading is reset only in Awake, so only the first call per battle starts a scene
            // load.
            if (!IsLoading)
            {
                IsLoading = true;
                //播放器失调了 ，先取消战斗界面

                AudioFxManager.instance.BattleBG.gameObject.SetActive(false);
                //进入到非战斗界面声音
                AudioFxManager.instance.GoToNotBattleAudio();
                // The target scene name comes from converting the GlobalParaMgr enum, and the load
                // runs asynchronously.
                Application.LoadLevelAsync(ConvertEnumToStr.GetInstance().GetStrByEnumScenes(GlobalParaMgr.NextScenesName));

            }
        }

    }
}
