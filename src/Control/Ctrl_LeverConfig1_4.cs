/*
 * Controls the end of battle stage 1-4. It selects the 1-4 level and dialog configs on wake, then
 * every 30 frames checks which result button is showing and attaches the matching handler. Winning
 * and losing both lead to the plot scene for chapter 1, level 5. Only a win grants the stage
 * coins. An optional ad route reports the level through DisplayViode, and then ReturnAbs adds the
 * bonus if the ad succeeded before it finishes the win. The Isbtn, IsLoading and Issinge flags
 * make the win flow, the scene load and the handler attach each happen once.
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
    public class Ctrl_LeverConfig1_4 : MonoBehaviour
    {
               /// <summary>
               /// Holds the instance from Awake, so ReturnAbs can be started from other code.
               /// </summary>
               public static Ctrl_LeverConfig1_4 Instance;
        public Button Btn_Win, Btn_Lose;
        /// <summary>
        /// Set by the first LoadingSecnesProgress call. Repeated clicks cannot start a second load.
        /// </summary>
        bool IsLoading;
        /// <summary>
        /// Marks a win action in progress. It blocks ClickWin and DisplayViode, and Return_Abs
        /// resets it so that its own ClickWin call passes.
        /// </summary>
        bool Isbtn;
        public Button Btn_WinReward;

        public GameObject Ef_Reward;
        public Text Tex_Rewardx2;

        /// <summary>
        /// Gates attaching handlers. It becomes false once the Win or Lose handler is attached.
        /// </summary>
        bool Issinge = true;
        private void Awake()
        {
            Instance = this;
            //序章最低关卡当前信息（侠客，敌方信息）
            Ctrl_LeveFrame._Instance.CurrentLeveConfig = LeveConfig.Leve1_4;
            // Called after CurrentLeveConfig is set to stage 1-4, so the frame loads that stage.
            Ctrl_LeveFrame._Instance.LoadLeveConfig();
            Ctrl_BattleDiaslog._Instance._LeveDiaslogConfig = LeveDiaslogConfig.Leve1_4;
            Ctrl_BattleDiaslog._Instance.CalDiaslogConfig();
            Issinge = true;
        }
 
        private void Update()
        {
            // Checks only when the frame count is a multiple of 30. For example, frame 59 skips
            // the check and frame 60 runs it.
            if (Time.frameCount % 30 == 0)
            {
                if (Btn_WinReward.gameObject.activeInHierarchy && Issinge == true)
                {
                    EventTriggerListener.Get(Btn_WinReward.gameObject).onClick += DisplayViode;
                }
                // Lose is considered only while Win is inactive. The first handler attached clears
                // Issinge, so ClickWin and ClickLose are never both attached.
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
                // Raised before the ad report, so the Win button cannot change scenes while the ad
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
            // Sends the fixed level name to the statistics component 0.05 s after the reward
            // click.
            GameData_StatisticalAnalysi._Instance.EventToLevelDouble("Level_1_4");
        } 

        public void ReturnAbs()
        {
            StartCoroutine(Return_Abs());
        }

        public IEnumerator Return_Abs()
        {
            float waitime = GameData_StatisticalAnalysi._Instance.flo_adWaiTime;
            // Waits for the time the statistics component gives before reading its bool_IsAd
            // result.
            yield return new WaitForSeconds(waitime);

            if (GameData_StatisticalAnalysi._Instance.bool_IsAd)
            {
                print("广告播放成功");
                //播放奖励
                Ef_Reward.SetActive(true);
                Tex_Rewardx2.gameObject.SetActive(true);
                //加钱
                int NewCoin = Ctrl_LeveFrame._Instance.FloMoneyNum;
                // Grants one extra share here. ClickWin adds the normal share, for example 50
                // becomes 50 + 50 = 100.
                PlayerExtanlDataProxy.GetInstance().AddMoneyNum(NewCoin);
                // Leaves the reward effect and doubled text visible for 0.8 s before moving on.
                yield return new WaitForSeconds(0.8f);
                // Cleared on both outcomes. Otherwise the Isbtn check in ClickWin would skip the
                // scene load and the coin grant.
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
                GlobalParaMgr.NextChapterScenes = ChapterScenes.Chapter1;
                // After a win, the next plot scene is chapter 1, level 5.
                GlobalParaMgr.NextLeveScenes = LeveScenes.Leve5;
                GlobalParaMgr.NextScenesName = ScenesEnum.PlotScenes;
                LoadingSecnesProgress();

                // The asynchronous load does not stop this method, so the coins are still added
                // after the load is requested.
                int NewCoin = Ctrl_LeveFrame._Instance.FloMoneyNum;
                PlayerExtanlDataProxy.GetInstance().AddMoneyNum(NewCoin);
            }
        }

        void ClickLose(GameObject go)
        {
            View.View_BattleSpecialSpeed._Instance.StopSpeedTime();
            // A loss also moves on to chapter 1, level 5, but it grants no coins and has no Isbtn
            // guard.
            GlobalParaMgr.NextChapterScenes = ChapterScenes.Chapter1;
            GlobalParaMgr.NextLeveScenes = LeveScenes.Leve5;
            GlobalParaMgr.NextScenesName = ScenesEnum.PlotScenes;
            LoadingSecnesProgress();
        }

        /// <summary>
        /// 切换界面异步执行加载进度条
        /// </summary>
        public void LoadingSecnesProgress()
        {
            // IsLoading turns any second call into a no-op. This matters because both ClickWin and
            // ClickLose call this method.
            if (IsLoading == false)
            {
                IsLoading = true;
                AudioFxManager.instance.BattleBG.gameObject.SetActive(false);
                AudioFxManager.instance.GoToNotBattleAudio();
                // Maps the scene enum to its name and loads that scene asynchronously.
                Application.LoadLevelAsync(ConvertEnumToStr.GetInstance().GetStrByEnumScenes(GlobalParaMgr.NextScenesName));
            }
        }
    }
}
