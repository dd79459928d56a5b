/*
 * Runs the video-ad reward tab in the bag, which allows 5 claims a day, counted in
 * GlobalParaMgr.In_FarmingViodeReward. Opening the panel computes the reward as the vitality add
 * rate × 1500 and shows either the used count or a used-up message. A claim click locks further
 * clicks with is_Btn and logs an analytics event for the claim number. No method here starts the
 * ad result check: ReturnAbs is public and reachable through the static Instance. Return_Abs waits
 * for the analytics object's ad wait time, then reads bool_IsAd. On success it pays through
 * DisplayEffecet, increments the count and saves. On failure it shows a tip and unlocks the
 * button.
 */
using Global;
using Kernal;
using Model;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Control
{
    /// <summary>
    /// 行囊打开后的页签 - 视频奖励
    /// </summary>
    public class Ctrl_ViodeReward : BaseControl
    {
        /// <summary>
        /// 控制实例
        /// </summary>
        public static Ctrl_ViodeReward Instance;


        #region UI组件
        /// <summary>
        /// 打开界面
        /// </summary>
        public Button Btn_OpenViodeReward;

        /// <summary>
        /// 关闭界面
        /// </summary>
        public Button Btn_CloseViodeReward;

        /// <summary>
        /// 收益领取
        /// </summary>
        public Button Btn_GetReward;

        /// <summary>
        /// 离线收益指示图标
        /// </summary>
        public GameObject Go_Icon;

        /// <summary>
        /// 视频离线奖励界UI
        /// </summary>
        public GameObject Go_ViodeRewardUi;

        /// <summary>
        /// 奖励转入行囊的特效
        /// </summary>
        public GameObject Ef_RewardToItem;

        /// <summary>
        /// 在先完成屏幕上方的视频领取次数显示
        /// </summary>
        public Text Tex_ViodeReward;

        /// <summary>
        /// 在线完成屏幕上方的视频领取次数显示 - "5"
        /// </summary>
        public Text Tex_ViodeRewardNum;

        /// <summary>
        /// 离线奖励目标显示
        /// </summary>
        public Text Tex_RewardVitalityNum;


        /// <summary>
        /// 行囊视频奖励文本提示
        /// </summary>
        public GameObject Go_TipsItem;
        public Text Tex_TipsContent;
        public Image Img_Tips;
        #endregion

        void Awake()
        {
            // Any later instance's Awake replaces this reference, so ReturnAbs only reaches the
            // most recent one.
            Instance = this;
        }

        /// <summary>
        /// 是否点击过领取
        /// </summary>
        private bool is_Btn = false;

        void Start()
        {
            // The icon animates only while fewer than 5 claims are used today, and it stays still
            // from 5 upward.
            if (GlobalParaMgr.In_FarmingViodeReward < 5)
            {
                Go_Icon.GetComponent<Animator>().speed = 1;
            }
            else
            {
                Go_Icon.GetComponent<Animator>().speed = 0;
            }
            if (Btn_OpenViodeReward != null)
            {
                // The open button is attached once, here, and each open attaches the close and
                // claim handlers.
                EventTriggerListener.Get(Btn_OpenViodeReward.gameObject).onClick += DisplayViodeRewardUI;
            }
        }

        /// <summary>
        /// 打开视频奖励界面
        /// </summary>
        /// <param name="go"></param>
        void DisplayViodeRewardUI(GameObject go)
        {
            Go_ViodeRewardUi.SetActive(true);

            // Recomputed on every open, so a changed vitality rate shows on the next open, and
            // Return_Abs and DisplayEffecet use this value.
            flo_RewardNum = RewardVitalityNum();
            int value = GlobalParaMgr.In_FarmingViodeReward;

            // At 5 or more the message turns red. Below 5, the number of claims used so far goes
            // into Tex_ViodeRewardNum next to the fixed label.
            if (value >= 5)
            {
                Tex_ViodeReward.color = new Color32(171, 0, 0, 255);
                Tex_ViodeReward.text = "今日奖励次数已用完";
                Tex_ViodeRewardNum.text = "";
                Tex_RewardVitalityNum.text = CastString(flo_RewardNum);
            }
            else
            {
                Tex_ViodeRewardNum.text = value.ToString();
                Tex_ViodeReward.color = new Color32(50, 50, 50, 255);
                Tex_ViodeReward.text = "每日可领取：   / 5次";
                Tex_RewardVitalityNum.text = CastString(flo_RewardNum);
            }

            if (Btn_CloseViodeReward != null)
            {
                EventTriggerListener.Get(Btn_CloseViodeReward.gameObject).onClick += CloseViodeRewardUI;
            }

            if (Btn_GetReward != null)
            {
                EventTriggerListener.Get(Btn_GetReward.gameObject).onClick += GetViodeRewardFunction;
            }
        }

        /// <summary>
        /// 关闭视频奖励界面
        /// </summary>
        /// <param name="go"></param>
        void CloseViodeRewardUI(GameObject go)
        {
            // When the cap is reached, a click sets is_Btn and nothing else clears it, so closing
            // the panel re-arms the button and the next click shows the used-up tip again.
            if (GlobalParaMgr.In_FarmingViodeReward >= 5) is_Btn = false;
            Go_ViodeRewardUi.SetActive(false);
        }

        /// <summary>
        /// 点击按钮领取器物
        /// </summary>
        /// <param name="go"></param>
        void GetViodeRewardFunction(GameObject go)
        {
            // is_Btn locks out clicks until the ad result arrives. It is reset by a failed ad, the
            // end of the effect, or closing the panel once the daily cap is reached.
            if (!is_Btn)
            {
                is_Btn = true;
                if (GlobalParaMgr.In_FarmingViodeReward < 5)
                {
                    // Only the analytics event starts here; the counter is increased in Return_Abs
                    // once the ad result is known.
                    StartCoroutine(AnalysiAndADJudge(0.05f));

                    // This is the count before the current claim, because the increment happens
                    // only after a successful ad.
                    int value = GlobalParaMgr.In_FarmingViodeReward;

                    if (value >= 5)
                    {
                        Go_Icon.GetComponent<Animator>().speed = 0;
                        print("奖励最后时间 " + GlobalParaMgr.St_ViodeLastTime);
                        Tex_ViodeReward.color = new Color32(171, 0, 0, 255);
                        Tex_ViodeReward.text = "今日奖励次数已用完";
                        Tex_ViodeRewardNum.text = "";
                        Tex_RewardVitalityNum.text = CastString(flo_RewardNum);
                        StartCoroutine(GetCommonTipsAndAudio(Go_TipsItem, Tex_TipsContent, "收益领取失败，次数用完啦！", Img_Tips, "UI/Common/02_Tishi_Icon"));

                        GetLoseRecordTiem();
                    }
                    else
                    {
                        // The label keeps the pre-claim count until Return_Abs updates it.
                        Tex_ViodeReward.color = new Color32(50, 50, 50, 255);
                        Tex_ViodeReward.text = "每日可领取：   / 5次";
                        Tex_ViodeRewardNum.text = value.ToString();
                        Tex_RewardVitalityNum.text = CastString(flo_RewardNum);
                    }
                }
                else
                {
                    print("奖励最后时间 " + GlobalParaMgr.St_ViodeLastTime);
                    Tex_ViodeReward.color = new Color32(171, 0, 0, 255);
                    Tex_ViodeReward.text = "今日奖励次数已用完";
                    Tex_ViodeRewardNum.text = "";
                    Tex_RewardVitalityNum.text = CastString(flo_RewardNum);
                    StartCoroutine(GetCommonTipsAndAudio(Go_TipsItem, Tex_TipsContent, "收益领取失败，次数用完啦！", Img_Tips, "UI/Common/02_Tishi_Icon"));

                    // A click at the cap also stamps the date and saves.
                    GetLoseRecordTiem();
                }
            }
        }

        /// <summary>
        /// Records the current local date as year, month and day joined without padding, so a
        /// one-digit month or day adds one character, then saves the game.
        /// </summary>
        void GetLoseRecordTiem()
        {
            int year = DateTime.Now.Year;
            int month = DateTime.Now.Month;
            int day = DateTime.Now.Day;

            GlobalParaMgr.St_ViodeLastTime = year.ToString() + month.ToString() + day.ToString();

            SaveAndLoading.GetInstance().SaveGameProcess();
        }



        /// <summary>
        /// Reports the number of the claim being made: a used count of 2 gives value 3 and the
        /// label "3次". A count of 0 or less falls into the first branch.
        /// </summary>
        IEnumerator AnalysiAndADJudge(float floNum)
        {
            yield return new WaitForSeconds(floNum);

            int value = GlobalParaMgr.In_FarmingViodeReward + 1;

            // The label is the number of the claim being made, so each claim from 1 to 5 reports
            // its own label.
            if (value <= 1)
            {
                StartCoroutine(AnalysiAndADFunction("1次"));
            }

            if (value == 2)
            {
                StartCoroutine(AnalysiAndADFunction("2次"));
            }

            if (value == 3)
            {
                StartCoroutine(AnalysiAndADFunction("3次"));
            }

            if (value == 4)
            {
                StartCoroutine(AnalysiAndADFunction("4次"));
            }

            if (value == 5)
            {
                StartCoroutine(AnalysiAndADFunction("5次"));
            }
        }

        IEnumerator AnalysiAndADFunction(string Num)
        {
            // A further 0.05 seconds pass before the analytics event is sent.
            yield return new WaitForSeconds(0.05f);

            GameData_StatisticalAnalysi._Instance.EventToMinutesReward(Num);
        }

        /// <summary>
        /// 返回结果显示
        /// </summary>
        public void ReturnAbs()
        {
            print("调用返回(外部调用)");
            StartCoroutine(Return_Abs());
        }

        /// <summary>
        /// 广告返回
        /// </summary>
        /// <returns></returns>
        public IEnumerator Return_Abs()
        {
            print("返回广告结果判断");
            // The wait length is read when the coroutine starts, and bool_IsAd is checked only
            // after that wait.
            var time = GameData_StatisticalAnalysi._Instance.flo_adWaiTime;
            yield return new WaitForSeconds(time);

            if(GameData_StatisticalAnalysi._Instance.bool_IsAd)
            {
                print("广告播放成功");
                // The effect pays flo_RewardNum right away, before the counter below is increased.
                StartCoroutine(DisplayEffecet());
                GlobalParaMgr.In_FarmingViodeReward++;
                // The date is stamped and the game saved after the increment, so the saved count
                // includes this claim.
                GetLoseRecordTiem();
                Tex_ViodeReward.color = new Color32(50, 50, 50, 255);
                Tex_ViodeReward.text = "每日可领取：   / 5次";
                Tex_RewardVitalityNum.text = CastString(flo_RewardNum);
                Tex_ViodeRewardNum.text = GlobalParaMgr.In_FarmingViodeReward.ToString();
                // The fifth successful claim switches the labels to the used-up state and stops
                // the icon animation.
                if (GlobalParaMgr.In_FarmingViodeReward >= 5)
                {
                    Go_Icon.GetComponent<Animator>().speed = 0;
                    Tex_ViodeReward.color = new Color32(171, 0, 0, 255);
                    Tex_ViodeReward.text = "今日奖励次数已用完";
                    Tex_ViodeRewardNum.text = "";
                }
            }
            else
            {
                Tex_ViodeReward.color = new Color32(171, 0, 0, 255);
                Tex_ViodeReward.text = "广告领取失败";
                Tex_ViodeRewardNum.text = "";
                Tex_RewardVitalityNum.text = CastString(flo_RewardNum);
                StartCoroutine(GetCommonTipsAndAudio(Go_TipsItem, Tex_TipsContent, "广告领取失败！", Img_Tips, "UI/Common/02_Tishi_Icon"));
                // A failed ad unlocks the button at once; after a success, is_Btn stays set until
                // the effect ends.
                is_Btn = false;
            }
        }

        /// <summary>
        /// 领取奖励效果
        /// </summary>
        /// <returns></returns>
        IEnumerator DisplayEffecet()
        {
            Ef_RewardToItem.SetActive(true);
            AudioFxManager.instance.Ui_HuoDeSound.Play();
            // Pays before the wait, so leaving within 1.5 seconds keeps the counted claim's reward.
            PlayerExtanlDataProxy.GetInstance().AddVitalityNum(flo_RewardNum);
            yield return new WaitForSeconds(1.5f);
            Ef_RewardToItem.SetActive(false);
            // Re-arms the claim button 1.5 seconds after a successful claim.
            is_Btn = false;
        }

        /// <summary>
        /// Set when the panel opens and used both for the labels and for the amount paid.
        /// </summary>
        float flo_RewardNum;
        /// <summary>
        /// 计算奖励的压力值值
        /// </summary>
        /// <returns></returns>
        float RewardVitalityNum()
        {
            float value = PlayerExtanlDataProxy.GetInstance().GetVitalityAddNum();
            float ViodeRewardAdd = 1500;
            // 1500 seconds of the vitality rate: a rate of 0.5 gives 0.5 × 1500 = 750.
            return value * ViodeRewardAdd;
        }
    }
}
