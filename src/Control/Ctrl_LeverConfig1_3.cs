/*
 * Drives the end of battle stage 1-3. On wake it points the shared level frame and battle dialog
 * at the 1-3 configs, then polls the result buttons and attaches click handlers. A win, clicked
 * directly or reached through the ad path, sets the next plot scene to chapter 1, level 4, grants
 * the stage coins and starts the scene load. The ad path runs DisplayViode, which reports the
 * level, and later ReturnAbs, which waits, may grant the bonus and finishes through ClickWin.
 * Isbtn keeps the win flow from running twice at once, and IsLoading keeps the scene load to one.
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
    public class Ctrl_LeverConfig1_3 : MonoBehaviour
    {
               /// <summary>
               /// Set to the most recent instance in Awake, so other code can start ReturnAbs
               /// through it.
               /// </summary>
               public static Ctrl_LeverConfig1_3 Instance;
        public Button Btn_Win, Btn_Lose;
        /// <summary>
        /// Latches once a scene load has started, so LoadingSecnesProgress ignores later calls.
        /// </summary>
        bool IsLoading;
        /// <summary>
        /// True while a win action is in progress. ClickWin and DisplayViode do nothing while it is
        /// set, and Return_Abs clears it right before calling ClickWin.
        /// </summary>
        bool Isbtn;
        public Button Btn_WinReward;

        public GameObject Ef_Reward;
        public Text Tex_Rewardx2;

        /// <summary>
        /// Stays true until the Win or Lose handler is attached. It also gates attaching the reward
        /// handler.
        /// </summary>
        bool Issinge = true;
        private void Awake()
        {
            Instance = this;
            //序章最低关卡当前信息（侠客，敌方信息）
            Ctrl_LeveFrame._Instance.CurrentLeveConfig = LeveConfig.Leve1_3;
            // Runs after the config is assigned, so the frame loads with stage 1-3 selected. The
            // dialog config is set before CalDiaslogConfig in the same way.
            Ctrl_LeveFrame._Instance.LoadLeveConfig();
            Ctrl_BattleDiaslog._Instance._LeveDiaslogConfig = LeveDiaslogConfig.Leve1_3;
            Ctrl_BattleDiaslog._Instance.CalDiaslogConfig();
            Issinge = true;
        }
 
        private void Update()
        {
            // Polls only on every 30th frame, for example frames 30, 60 and 90, so at 60 fps the
            // buttons are checked twice a second.
            if (Time.frameCount % 30 == 0)
            {
                if (Btn_WinReward.gameObject.activeInHierarchy && Issinge == true)
                {
                    EventTriggerListener.Get(Btn_WinReward.gameObject).onClick += DisplayViode;
                }
                // Win is checked before Lose, and Lose only when Win is inactive. Issinge becomes
                // false after the first attach, so this instance attaches only one of ClickWin and
                // ClickLose.
                if (Btn_Win.gameObject.activeInHierarchy)
                {
                    if (Issinge == true)
                    {
                        EventTriggerListener.Get(Btn_Win.gameObject).onClick += ClickWin;
                        Issinge = false;
                    }
                }
                else
                {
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
                // Set before the coroutine starts, so a win click cannot load the next scene while
                // the ad is pending.
                Isbtn = true;
                Ef_Reward.SetActive(false);
                StartCoroutine(ViodeReturn(0.05f));
            }
        }
        //播放视频返回
        IEnumerator ViodeReturn(float waitime)
        {
            yield return new WaitForSeconds(waitime);
            // Reports the level name to the statistics component after a 0.05 s delay.
            GameData_StatisticalAnalysi._Instance.EventToLevelDouble("Level_1_3");
        } 

        public void ReturnAbs()
        {
            StartCoroutine(Return_Abs());
        }

        public IEnumerator Return_Abs()
        {
            // The wait length comes from the statistics component. The same component supplies the
            // bool_IsAd result that is checked after the wait.
            float waitime = GameData_StatisticalAnalysi._Instance.flo_adWaiTime;
            yield return new WaitForSeconds(waitime);

            if (GameData_StatisticalAnalysi._Instance.bool_IsAd)
            {
                print("广告播放成功");
                //播放奖励
                Ef_Reward.SetActive(true);
                Tex_Rewardx2.gameObject.SetActive(true);
                //加钱
                int NewCoin = Ctrl_LeveFrame._Instance.FloMoneyNum;
                // Ad bonus of the stage coins once more. ClickWin then adds the normal amount, so
                // 100 stage coins gives 100 + 100 = 200 in total.
                PlayerExtanlDataProxy.GetInstance().AddMoneyNum(NewCoin);
                // Keeps the reward effect on screen for 0.8 s before the scene change starts.
                yield return new WaitForSeconds(0.8f);
                // Cleared so that the Isbtn guard in ClickWin passes. If it stayed set, ClickWin
                // would return without loading or paying.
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
                // Targets the plot scene at chapter 1, level 4. These globals are set before
                // LoadingSecnesProgress reads NextScenesName.
                GlobalParaMgr.NextChapterScenes = ChapterScenes.Chapter1;
                GlobalParaMgr.NextLeveScenes = LeveScenes.Leve4;
                GlobalParaMgr.NextScenesName = ScenesEnum.PlotScenes;
                LoadingSecnesProgress();

                // Runs after the load is requested. The load is asynchronous and does not cut this
                // method short, so the stage coins are still added.
                int NewCoin = Ctrl_LeveFrame._Instance.FloMoneyNum;
                PlayerExtanlDataProxy.GetInstance().AddMoneyNum(NewCoin);
            }
        }

        void ClickLose(GameObject go)
        {
            // There is no Isbtn guard and no coin grant. Only the scene name is set, so the
            // chapter and level globals keep whatever values they already hold.
            View.View_BattleSpecialSpeed._Instance.StopSpeedTime();
            GlobalParaMgr.NextScenesName = ScenesEnum.PlotScenes;
            LoadingSecnesProgress();
        }

        /// <summary>
        /// 切换界面异步执行加载进度条
        /// </summary>
        public void LoadingSecnesProgress()
        {
            // Only the first call loads. A later win or lose click finds IsLoading set and does
            // nothing.
            if (IsLoading == false)
            {
                IsLoading = true;
                AudioFxManager.instance.BattleBG.gameObject.SetActive(false);
                AudioFxManager.instance.GoToNotBattleAudio();
                // Converts the NextScenesName enum to a scene name and loads that scene
                // asynchronously.
                Application.LoadLevelAsync(ConvertEnumToStr.GetInstance().GetStrByEnumScenes(GlobalParaMgr.NextScenesName));
            }
        }
    }
}
