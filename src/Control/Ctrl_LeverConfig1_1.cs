/*
 * Drives the end of level 1-1. Awake registers the static Instance and loads the level's data into
 * Ctrl_LeveFrame, and Update checks every 30 frames whether the reward, win or lose button has
 * become visible so it can attach click handlers. A win pays FloMoneyNum, stops the battle
 * speed-up, sets the plot scene, chapter 1 and level 2 as the next targets, and starts loading.
 * The reward button asks GameData_StatisticalAnalysi for an ad, and the result comes back through
 * ReturnAbs, which pays an extra reward on success and then finishes as a win either way. Isbtn
 * and IsLoading keep a payout or scene load from happening twice.
 */
using Global;
using UnityEngine;
using Model;
using UnityEngine.UI;

using UnityEngine.SceneManagement;

namespace Control {
    /// <summary>
    /// 关卡完成控制组件 
    /// </summary>
    public class Ctrl_LeverConfig1_1 : MonoBehaviour
    {
        public static Ctrl_LeverConfig1_1 Instance;//单例实例

        public Button Btn_Win;//胜利
        public Button Btn_Lose;//失败
        public Button Btn_WinReward;//胜利翻倍按钮
        public GameObject Ef_Reward;//胜利翻倍特效
        public Text Tex_Rewardx2;//翻x2倍
        /// <summary>
        /// Set once and never cleared, so this component starts at most one scene load.
        /// </summary>
        private bool IsLoading;//是否加载
        /// <summary>
        /// Set by the first reward or win click and cleared only in Return_Abs, so it blocks
        /// repeated payouts.
        /// </summary>
        private bool Isbtn;//是否点击
        private bool Issinge = true;

        // 自动运行
        void Awake()
        {
            Instance = this;
            Ctrl_LeveFrame._Instance.CurrentLeveConfig = LeveConfig.Leve1_1;
            Ctrl_LeveFrame._Instance.LoadLeveConfig();

            Issinge = true;
        }

        private void Update()
        {
            if (Time.frameCount % 30 == 0)
            {
                // Issinge is cleared only once the win or lose button is seen, so until then the
                // reward handler is added again on every check. Isbtn makes the extra calls do
                // nothing.
                if (Btn_WinReward.gameObject.activeInHierarchy && Issinge)
                {
                    Kernal.EventTriggerListener.Get(Btn_WinReward.gameObject).onClick += DisplayViode;//点击视频   
                }
                if (Btn_Win.gameObject.activeInHierarchy)
                {
                    if (Issinge == true)
                    {
                        Issinge = false;
                        Kernal.EventTriggerListener.Get(Btn_Win.gameObject).onClick += ClickWin;//点击
                    }
                }
                else if (Btn_Lose.gameObject.activeInHierarchy)
                {
                    if (Issinge)
                    {
                        Issinge = false;
                        Kernal.EventTriggerListener.Get(Btn_Lose.gameObject).onClick += ClickLose;//点击
                    }
                }
            }
        }
        ////是否播放视频 
        private void DisplayViode(GameObject go)
        {
            if (!Isbtn)
            {
                Isbtn = true;
                Ef_Reward.SetActive(false);
                StartCoroutine(ViodeReturn(0.05f));
            }
        }
        private System.Collections.IEnumerator ViodeReturn(float waitime)
        {
            yield return new WaitForSeconds(waitime);
            GameData_StatisticalAnalysi._Instance.EventToLevelDouble("Level_1_1");
        }
        //广告回调
        public void ReturnAbs()
        {
            StartCoroutine(Return_Abs());
        }

        public System.Collections.IEnumerator Return_Abs()
        {
            // Waits the delay set on GameData_StatisticalAnalysi, then reads bool_IsAd to decide
            // the outcome.
            float waitime = GameData_StatisticalAnalysi._Instance.flo_adWaiTime;
            yield return new WaitForSeconds(waitime);

            if (GameData_StatisticalAnalysi._Instance.bool_IsAd == true)
            {
                print("广告播放成功");
                Ef_Reward.SetActive(true);
                Tex_Rewardx2.gameObject.SetActive(true);
                int _Reward = Ctrl_LeveFrame._Instance.FloMoneyNum;
                // On ad success the player gets one extra reward here. ClickWin then adds the
                // normal reward, so twice the reward is paid in total.
                PlayerExtanlDataProxy.GetInstance().AddMoneyNum(_Reward);

                yield return new WaitForSeconds(0.8f);
                // Isbtn was set by DisplayViode, and clearing it lets the guarded ClickWin run.
                Isbtn = false;
                ClickWin(this.gameObject);
            }
            else {
                print("广告播放失败");
                Isbtn = false;
                ClickWin(this.gameObject);
            }
        }

        /// <summary>
        ///  点击胜利 
        /// </summary>
        public void ClickWin(GameObject go)
        {
            if (!Isbtn)
            {
                Isbtn = true;
                int _Reward = Ctrl_LeveFrame._Instance.FloMoneyNum;
                PlayerExtanlDataProxy.GetInstance().AddMoneyNum(_Reward);

                View.View_BattleSpecialSpeed._Instance.StopSpeedTime();
                // NextScenesName must be set before LoadingSecnesProgress, which reads it; the
                // chapter and level are assigned after that call.
                GlobalParaMgr.NextScenesName = ScenesEnum.PlotScenes;
                LoadingSecnesProgress();
                GlobalParaMgr.NextChapterScenes = ChapterScenes.Chapter1;
                GlobalParaMgr.NextLeveScenes = LeveScenes.Leve2;
            }
        }

        private void ClickLose(GameObject go)
        {
            GlobalParaMgr.NextScenesName = ScenesEnum.PlotScenes;
            LoadingSecnesProgress();
        }
        /// <summary>
        /// 加载下一个场景
        /// </summary>
        public void LoadingSecnesProgress()
        {
            if (!IsLoading)
            {
                IsLoading = true;
                AudioFxManager.instance.BattleBG.gameObject.SetActive(false);
                AudioFxManager.instance.GoToNotBattleAudio();
                SceneManager.LoadSceneAsync(ConvertEnumToStr.GetInstance().GetStrByEnumScenes(GlobalParaMgr.NextScenesName));//先显示页面  在加载对象                  
            }
        }
    }
}
