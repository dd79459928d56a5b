/*
 * Runs the end of battle stage 1-5. Awake selects the 1-5 level frame and dialog configs. Update
 * then polls the result buttons every 30 frames and attaches one click handler. A win sets the
 * next plot scene to chapter 1, level 6, starts the load and grants the stage coins. A loss only
 * sets the plot scene name and loads. The ad reward route goes DisplayViode, then ReturnAbs, then
 * ClickWin, with Isbtn keeping the win from starting twice.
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
    public class Ctrl_LeverConfig1_5 : MonoBehaviour
    {
               /// <summary>
               /// Assigned in Awake, so other code can reach ReturnAbs on the current instance.
               /// </summary>
               public static Ctrl_LeverConfig1_5 Instance;
        public Button Btn_Win, Btn_Lose;
        /// <summary>
        /// Once true, LoadingSecnesProgress returns without loading, so only one scene load is
        /// started.
        /// </summary>
        bool IsLoading;
        /// <summary>
        /// Guards the win flow. DisplayViode sets it, ClickWin checks and sets it, and Return_Abs
        /// clears it before calling ClickWin.
        /// </summary>
        bool Isbtn;
        public Button Btn_WinReward;

        public GameObject Ef_Reward;
        public Text Tex_Rewardx2;

        /// <summary>
        /// Lets handlers be attached until the first Win or Lose attach sets it to false.
        /// </summary>
        bool Issinge=true;

        private void Awake()
        {
            Instance = this;
            //序章最低关卡当前信息（侠客，敌方信息）
            Ctrl_LeveFrame._Instance.CurrentLeveConfig = LeveConfig.Leve1_5;
            // The config is assigned first, so this load runs with stage 1-5 selected.
            Ctrl_LeveFrame._Instance.LoadLeveConfig();
            Ctrl_BattleDiaslog._Instance._LeveDiaslogConfig = LeveDiaslogConfig.Leve1_5;
            Ctrl_BattleDiaslog._Instance.CalDiaslogConfig();
            Issinge = true;
        }
 
        private void Update()
        {
            // The checks run only when the frame count divides by 30, for example 90 or 120, and
            // not on every frame.
            if (Time.frameCount % 30 == 0)
            {
                if (Btn_WinReward.gameObject.activeInHierarchy && Issinge == true)
                {
                    EventTriggerListener.Get(Btn_WinReward.gameObject).onClick += DisplayViode;
                }
                // Win takes priority, and Lose is checked only when Win is inactive. Because
                // Issinge drops after one attach, only one result handler is attached.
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
                    if(Btn_Lose.gameObject.activeInHierarchy)
                    {
                        if(Issinge == true)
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
                // Set before the report coroutine, so a Win click cannot start the scene change
                // during the ad.
                Isbtn = true;
                Ef_Reward.SetActive(false);
                StartCoroutine(ViodeReturn(0.05f));
            }
        }
        //播放视频返回
        IEnumerator ViodeReturn(float waitime)
        {
            yield return new WaitForSeconds(waitime);
            // Reports the fixed level name to the statistics component after 0.05 s.
            GameData_StatisticalAnalysi._Instance.EventToLevelDouble("Level_1_5");
        } 

        public void ReturnAbs()
        {
            StartCoroutine(Return_Abs());
        }

        public IEnumerator Return_Abs()
        {
            float waitime = GameData_StatisticalAnalysi._Instance.flo_adWaiTime;
            // The delay comes from the statistics component, and the ad result is read only after
            // it.
            yield return new WaitForSeconds(waitime);

            if (GameData_StatisticalAnalysi._Instance.bool_IsAd)
            {
                print("广告播放成功");
                //播放奖励
                Ef_Reward.SetActive(true);
                Tex_Rewardx2.gameObject.SetActive(true);
                //加钱
                int NewCoin = Ctrl_LeveFrame._Instance.FloMoneyNum;
                // One extra share here plus the normal grant in ClickWin. For example, 80 coins
                // gives 80 + 80 = 160.
                PlayerExtanlDataProxy.GetInstance().AddMoneyNum(NewCoin);
                // Gives the reward effect 0.8 s on screen before the win flow continues.
                yield return new WaitForSeconds(0.8f);
                // Reset in both branches. ClickWin returns early while Isbtn is true.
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
                // After a win, the plot scene is chapter 1, level 6.
                GlobalParaMgr.NextLeveScenes = LeveScenes.Leve6;
                GlobalParaMgr.NextScenesName = ScenesEnum.PlotScenes;
                LoadingSecnesProgress();

                // Still runs after the asynchronous load is requested, because the load does not
                // interrupt this method.
                int NewCoin = Ctrl_LeveFrame._Instance.FloMoneyNum;
                PlayerExtanlDataProxy.GetInstance().AddMoneyNum(NewCoin);
            }
        }

        void ClickLose(GameObject go)
        {
            // No Isbtn guard and no coin grant here. The chapter and level globals are left
            // unchanged.
            View.View_BattleSpecialSpeed._Instance.StopSpeedTime();
            GlobalParaMgr.NextScenesName = ScenesEnum.PlotScenes;
            LoadingSecnesProgress();
        }

        /// <summary>
        /// 切换界面异步执行加载进度条
        /// </summary>
        public void LoadingSecnesProgress()
        {
            // The first caller wins. Later win or lose clicks do nothing once IsLoading is set.
            if (IsLoading == false)
            {
                IsLoading = true;
                AudioFxManager.instance.BattleBG.gameObject.SetActive(false);
                AudioFxManager.instance.GoToNotBattleAudio();
                // Turns the scene enum into a name and loads that scene asynchronously.
                Application.LoadLevelAsync(ConvertEnumToStr.GetInstance().GetStrByEnumScenes(GlobalParaMgr.NextScenesName));
            }
        }
    }
}
