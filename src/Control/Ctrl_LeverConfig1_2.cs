/*
 * Drives the end of level 1-2 in the same way as the level 1-1 controller. Awake also loads this
 * level's battle dialog config into Ctrl_BattleDiaslog and, when Is_Hangup is set, calls
 * View_TurntableAnim's GetAutoHangUp. A win pays FloMoneyNum, sets chapter 1 and level 3 as the
 * next targets and loads the plot scene. A loss stops the battle speed-up and loads the plot scene
 * with no payout. The ad path, button polling and Isbtn/IsLoading guards work as in level 1-1,
 * with "Level_1_2" as the event key.
 */
using Global;
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Model;

namespace Control
{
    /// <summary>
    /// 关卡完成控制组件 
    /// </summary>
    public class Ctrl_LeverConfig1_2 : MonoBehaviour
    {
        public static Ctrl_LeverConfig1_2 Instance;//单例实例
        public Button Btn_Win;//胜利
        public Button Btn_Lose;//失败
        /// <summary>
        /// Read only in Awake, so it must be set before the object wakes, e.g. in the Inspector.
        /// </summary>
        public bool Is_Hangup = false;//是否是带入挂机
        private bool IsLoading;//是否加载
        private bool Isbtn;//是否点击
        public Button Btn_WinReward;//胜利翻倍按钮
        public GameObject Ef_Reward;//胜利翻倍特效
        public Text Tex_Rewardx2;//翻x2倍
        private bool Issinge = true;

        // 自动运行
        void Awake()
        {
            Instance = this;
            Ctrl_LeveFrame._Instance.CurrentLeveConfig = LeveConfig.Leve1_2;
            Ctrl_LeveFrame._Instance.LoadLeveConfig();//加载关卡客观数据表
            Issinge = true;

            // Points Ctrl_BattleDiaslog at this level's dialog set before computing it.
            Ctrl_BattleDiaslog._Instance._LeveDiaslogConfig = LeveDiaslogConfig.Leve1_2;
            Ctrl_BattleDiaslog._Instance.CalDiaslogConfig();

            if (Is_Hangup)
            {
                View.View_TurntableAnim._Instance.GetAutoHangUp();
            }
        }
        private void Update()
        {
            if (Time.frameCount % 30 == 0)
            {

                // Issinge is cleared once a win or lose handler is attached, and until then each
                // 30-frame check adds the reward handler again.
                if (Btn_WinReward.gameObject.activeInHierarchy && Issinge)
                {
                    Kernal.EventTriggerListener.Get(Btn_WinReward.gameObject).onClick += DisplayViode;//点击视频         
                }
                if (Btn_Win.gameObject.activeInHierarchy)
                {
                    if (Issinge == true)
                    {
                        Kernal.EventTriggerListener.Get(Btn_Win.gameObject).onClick += ClickWin;//点击
                        Issinge = false;
                    }
                }
                else if (Btn_Lose.gameObject.activeInHierarchy)
                {
                    if (Issinge)
                    {
                        Kernal.EventTriggerListener.Get(Btn_Lose.gameObject).onClick += ClickLose;//点击
                        Issinge = false;
                    }
                }
            }
        }
        //是否播放视频 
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
            // The level key sent with the ad request; the result arrives later through ReturnAbs.
            GameData_StatisticalAnalysi._Instance.EventToLevelDouble("Level_1_2");
        }

        //广告回调
        public void ReturnAbs()
        {
            StartCoroutine(Return_Abs());
        }

        public System.Collections.IEnumerator Return_Abs()
        {
            float waitime = GameData_StatisticalAnalysi._Instance.flo_adWaiTime;
            yield return new WaitForSeconds(waitime);

            if (GameData_StatisticalAnalysi._Instance.bool_IsAd == true)
            {
                print("广告播放成功");
                Ef_Reward.SetActive(true);
                Tex_Rewardx2.gameObject.SetActive(true);
                int _Reward = Ctrl_LeveFrame._Instance.FloMoneyNum;
                // On ad success the player gets one extra reward here, plus the normal reward from
                // ClickWin, which is twice in total.
                PlayerExtanlDataProxy.GetInstance().AddMoneyNum(_Reward);

                yield return new WaitForSeconds(0.8f);
                // Clears the flag DisplayViode set, so ClickWin's guard lets the win through.
                Isbtn = false;
                ClickWin(this.gameObject);
            }
            else
            {
                print("广告播放失败");
                Isbtn = false;
                ClickWin(this.gameObject);
            }
        }
        /// <summary>
        ///  点击胜利 
        /// </summary>
        private void ClickWin(GameObject go)
        {
            if (!Isbtn)
            {
                Isbtn = true;
                int _Reward = Ctrl_LeveFrame._Instance.FloMoneyNum;
                PlayerExtanlDataProxy.GetInstance().AddMoneyNum(_Reward);

                View.View_BattleSpecialSpeed._Instance.StopSpeedTime();
                // All three next-scene values are set before LoadingSecnesProgress reads
                // NextScenesName.
                GlobalParaMgr.NextChapterScenes = ChapterScenes.Chapter1;
                GlobalParaMgr.NextLeveScenes = LeveScenes.Leve3;
                GlobalParaMgr.NextScenesName = ScenesEnum.PlotScenes;
                LoadingSecnesProgress();
            }
        }

        private void ClickLose(GameObject go)
        {
            // A loss pays nothing but still stops the battle speed-up before leaving.
            View.View_BattleSpecialSpeed._Instance.StopSpeedTime();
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
                // Loads the scene named for NextScenesName asynchronously. IsLoading stays true,
                // so later calls do nothing.
                Application.LoadLevelAsync(ConvertEnumToStr.GetInstance().GetStrByEnumScenes(GlobalParaMgr.NextScenesName));//先显示页面  在加载对象  
            }
        }
    }
}
