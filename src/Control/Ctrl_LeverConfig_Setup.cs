/*
 * Runs the end of a battle stage chosen in the Inspector instead of a fixed one. Awake pushes the
 * Inspector level and dialog configs into the shared level frame and battle dialog. Every 30
 * frames, Update looks up the Win and Lose buttons by tag and attaches a handler to the first one
 * it finds active. A win sends the game to the plot scene for the Inspector chapter and level,
 * then grants the stage coins. A loss only sets the plot scene name before loading. The optional
 * ad route goes through DisplayViode and ReturnAbs and ends in ClickWin. Isbtn, IsLoading and
 * Issinge keep each step to a single run.
 */
using Global;
using Kernal;
using Model;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
namespace Control
{
    public class Ctrl_LeverConfig_SetUp : MonoBehaviour
    {
               /// <summary>
               /// Set in Awake to the latest instance, so other code can start ReturnAbs through
               /// it.
               /// </summary>
               public static Ctrl_LeverConfig_SetUp Instance;

        /// <summary>
        /// Set in the Inspector. Awake passes it to the shared level frame before that frame loads.
        /// </summary>
        public LeveConfig _CurrentLeveConfig;
        /// <summary>
        /// Set in the Inspector. Awake passes it to the battle dialog before CalDiaslogConfig runs.
        /// </summary>
        public LeveDiaslogConfig _CurrentLeveDiaslogConfig;
        //当前章节，当前关卡，当前关卡位置
        public ChapterScenes _CurrentChapterScenes;
        /// <summary>
        /// Together with the chapter field, this becomes the next plot scene target in ClickWin.
        /// </summary>
        public LeveScenes _CurrentLeveScenes;


        public LeveConfig CurrentLeveConfig { get => _CurrentLeveConfig; set => _CurrentLeveConfig = value; }
        public LeveDiaslogConfig CurrentLeveDiaslogConfig { get => _CurrentLeveDiaslogConfig; set => _CurrentLeveDiaslogConfig = value; }

        public ChapterScenes CurrentChapterScenes { get => _CurrentChapterScenes; set => _CurrentChapterScenes = value; }
        public LeveScenes CurrentLeveScenes { get => _CurrentLeveScenes; set => _CurrentLeveScenes = value; }

        /// <summary>
        /// These are not serialized. Update fills them from the tag lookups.
        /// </summary>
        Button Btn_Win, Btn_Lose;
        bool IsLoading;
        /// <summary>
        /// True while a win action is running. ClickWin and DisplayViode refuse to start while it
        /// is set.
        /// </summary>
        bool Isbtn;
        public Button Btn_WinReward;

        public GameObject Ef_Reward;
        public Text Tex_Rewardx2;

        /// <summary>
        /// Stays true until the first Win or Lose handler is attached, and it gates the reward
        /// handler too.
        /// </summary>
        bool Issinge=true;
        private void Awake()
        {
            Instance = this;
            //序章最低关卡当前信息（侠客，敌方信息）
            CurrentLeveConfig = CurrentLeveConfig;
            CurrentLeveDiaslogConfig = CurrentLeveDiaslogConfig;
            CurrentChapterScenes = CurrentChapterScenes;
            CurrentLeveScenes = CurrentLeveScenes;
            Issinge = true;
            // The Inspector values decide which stage loads. Each config is assigned just before
            // the load call that follows it.
            Ctrl_LeveFrame._Instance.CurrentLeveConfig = CurrentLeveConfig;
            Ctrl_LeveFrame._Instance.LoadLeveConfig();
            Ctrl_BattleDiaslog._Instance._LeveDiaslogConfig = CurrentLeveDiaslogConfig;
            Ctrl_BattleDiaslog._Instance.CalDiaslogConfig();
        }
 
        private void Update()
        {
            // Polls only on frames divisible by 30, for example 30 and 60, so the tag searches do
            // not run every frame.
            if (Time.frameCount % 30 == 0)
            {
                if (Btn_WinReward.gameObject.activeInHierarchy && Issinge == true)
                {
                    EventTriggerListener.Get(Btn_WinReward.gameObject).onClick += DisplayViode;
                }
                // FindGameObjectWithTag returns only active objects. The result is null until the
                // Win button is shown, and the search repeats on every poll.
                GameObject Gms_Win = GameObject.FindGameObjectWithTag(Tag.Tag_Btn_Win);
                if (Gms_Win != null)
                {
                    Btn_Win = Gms_Win.gameObject.GetComponent<Button>();
                    if (Btn_Win.gameObject.activeInHierarchy)
                    {
                        if (Issinge == true)
                        {
                            EventTriggerListener.Get(Btn_Win.gameObject).onClick += ClickWin;
                            Issinge = false;
                        }
                    }
                }

                // Lose is searched even when Win was found. Both share Issinge, so only the first
                // handler attached is kept, and in a poll where both are active, Win is attached
                // first.
                GameObject Gms_Lose = GameObject.FindGameObjectWithTag(Tag.Tag_Btn_Lose);
                if (Gms_Lose != null)
                {
                    Btn_Lose = Gms_Lose.gameObject.GetComponent<Button>();
                    if (Btn_Lose.gameObject.activeInHierarchy)
                    {
                        if (Issinge == true)
                        {
                            EventTriggerListener.Get(Btn_Lose.gameObject).onClick += ClickLose;
                            Issinge = false;
                        }
                    }
                }


            }
        }

        //视频播放
        private void DisplayViode(GameObject go)
        {
            if (Isbtn == false)
            {
                // Raised before the report, so the Win button cannot load a scene while the ad
                // result is pending.
                Isbtn = true;
                Ef_Reward.SetActive(false);
                StartCoroutine(ViodeReturn(0.05f));
            }
        }
        //播放视频返回
        IEnumerator ViodeReturn(float waitime)
        {
            yield return new WaitForSeconds(waitime);
            // Sends the fixed name Level_1_6 whatever stage the Inspector fields select.
            GameData_StatisticalAnalysi._Instance.EventToLevelDouble("Level_1_6");
        }

        public void ReturnAbs()
        {
            StartCoroutine(Return_Abs());
        }

        public IEnumerator Return_Abs()
        {
            float waitime = GameData_StatisticalAnalysi._Instance.flo_adWaiTime;
            // The wait time and the bool_IsAd result both come from the statistics component, and
            // the result is read only after the wait.
            yield return new WaitForSeconds(waitime);

            if (GameData_StatisticalAnalysi._Instance.bool_IsAd)
            {
                print("广告播放成功");
                //播放奖励
                Ef_Reward.SetActive(true);
                Tex_Rewardx2.gameObject.SetActive(true);
                //加钱
                int NewCoin = Ctrl_LeveFrame._Instance.FloMoneyNum;
                // One extra amount here, and ClickWin adds the normal amount, so 100 gives 200 in
                // total.
                PlayerExtanlDataProxy.GetInstance().AddMoneyNum(NewCoin);
                // Leaves the reward effect visible for 0.8 s before the win continues.
                yield return new WaitForSeconds(0.8f);
                // Cleared on both outcomes. Otherwise the guard in ClickWin would skip the load
                // and the coins.
                Isbtn = false;
                ClickWin(gameObject);
            }
            else
            {
                print("广告播放失败");
                Isbtn = false;
                ClickWin(gameObject);
            }

        }

        void ClickWin(GameObject go)
        {
            if (Isbtn == false)
            {
                Isbtn = true;
                View.View_BattleSpecialSpeed._Instance.StopSpeedTime();
                // The next chapter and level come from the Inspector fields, so one component can
                // serve any stage.
                GlobalParaMgr.NextChapterScenes = CurrentChapterScenes;
                GlobalParaMgr.NextLeveScenes = CurrentLeveScenes;
                GlobalParaMgr.NextScenesName = ScenesEnum.PlotScenes;
                LoadingSecnesProgress();

                // The asynchronous load does not stop this method, so the stage coins are still
                // added.
                int NewCoin = Ctrl_LeveFrame._Instance.FloMoneyNum;
                PlayerExtanlDataProxy.GetInstance().AddMoneyNum(NewCoin);
            }
        }

        void ClickLose(GameObject go)
        {
            // No Isbtn guard and no coin grant here. The chapter and level globals keep their
            // earlier values.
            View.View_BattleSpecialSpeed._Instance.StopSpeedTime();

            GlobalParaMgr.NextScenesName = ScenesEnum.PlotScenes;
            LoadingSecnesProgress();
        }

        /// <summary>
        /// 切换界面异步执行加载进度条
        /// </summary>
        public void LoadingSecnesProgress()
        {
            // Only the first call loads, because a later Win or Lose click finds IsLoading already
            // set.
            if (IsLoading == false)
            {
                IsLoading = true;
                AudioFxManager.instance.BattleBG.gameObject.SetActive(false);
                AudioFxManager.instance.GoToNotBattleAudio();
                // Converts NextScenesName to a scene name and loads that scene asynchronously.
                Application.LoadLevelAsync(ConvertEnumToStr.GetInstance().GetStrByEnumScenes(GlobalParaMgr.NextScenesName));
            }
        }
    }
}
