/*
 * Runs the time-limited reward tab in the bag. Setup happens on Start, and only when
 * GlobalParaMgr.Is_TimeReward is set: the tab is shown, plus the guide overlay when the guide flag
 * is on. Opening the item panel shows either a cooldown view or a claim view, chosen by
 * GlobalParaMgr.Is_FarmingTimeCD. Update polls that same flag to tint the outer countdown and
 * toggle the tips effect, and it copies the outer countdown text into the inner one while the
 * cooldown view is open. Claiming pays the amount computed when the claim view was shown, then
 * restarts a 3600 cooldown in GlobalParaMgr.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Kernal;
using Global;
using Model;

namespace Control
{
    /// <summary>
    /// 行囊打开后的页签 - 限时奖励
    /// </summary>
    public class Ctrl_TimeReward : BaseControl
    {
        #region UI Component
        /// <summary>
        /// 限时奖励页签界面
        /// </summary>
        public GameObject Go_TimeReward;
        /// <summary>
        /// 限时奖励物品指示界面
        /// </summary>
        public GameObject Go_TimeRewardItem;
        /// <summary>
        /// 新手引导
        /// </summary>
        public GameObject Go_Guide_TimeReward;
        /// <summary>
        /// 新手引导指向物品
        /// </summary>
        public GameObject Go_Guide_TimeRewardToItme;
        /// <summary>
        /// 新手引导蒙板
        /// </summary>
        public Image Img_Guid;
        /// <summary>
        /// 新手引导点击蒙板
        /// </summary>
        public Button Btn_Guid;
        /// <summary>
        /// 限时奖励物品指示界面 - CD显示界面
        /// </summary>
        public GameObject Go_RewardItem_CDui;
        /// <summary>
        /// 限时奖励物品指示界面 - 奖励领取界面
        /// </summary>
        public GameObject Go_RewardItem_Rewardui;
        /// <summary>
        /// 限时奖励CD界面飘出特效
        /// </summary>
        public GameObject Ef_RewardTips;
        /// <summary>
        /// 奖励转入行囊的特效
        /// </summary>
        public GameObject Ef_RewardToItem;
        /// <summary>
        /// 打开窗口
        /// </summary>
        public Button Btn_OpenRewardItem;
        /// <summary>
        /// 关闭窗口
        /// </summary>
        public Button Btn_CloseRewardItem;
        /// <summary>
        /// 收益领取
        /// </summary>
        public Button Btn_RewardReceive;
        /// <summary>
        /// 看视频倍增收益
        /// </summary>
        public Button Btn_Video;
        /// <summary>
        /// 离线收益时间显示 - 行囊上层
        /// </summary>
        public Text Tex_FarmingCDTex;
        /// <summary>
        /// 离线收益时间显示 - 行囊内部
        /// </summary>
        public Text Tex_FarmingCDTexToItem;
        /// <summary>
        /// 离线奖励活动数量
        /// </summary>
        public Text Tex_FarmingRewardNum;
        #endregion

        #region Declare
        /// <summary>
        /// 同步行囊内部时间显示
        /// </summary>
        private bool is_DisplayCDToItem = false;
        #endregion

        void Start()
        {
            // When Is_TimeReward is false at start, nothing is shown and no button handlers are
            // attached for the lifetime of this component.
            if(GlobalParaMgr.Is_TimeReward)
            {
                // Both calls attach DisplayRewardItemUI, so during the guide the mask, the guide
                // button and the open button all lead to the same panel.
                DisplayGuideUI();
                DisplayRewardUI();
            }           
        }

        private void Update()
        {
            // The inner countdown label is refreshed every other frame from the outer one, so it
            // can trail it by one frame.
            if(Time.frameCount % 2 == 0)
            {
                // is_DisplayCDToItem is set only by DisplayCDStateUI and cleared on close or when
                // the claim view is shown.
                if(is_DisplayCDToItem && Tex_FarmingCDTexToItem != null)
                {
                    Tex_FarmingCDTexToItem.text = Tex_FarmingCDTex.text;
                }
            }

            // Every fourth frame, a finished cooldown means the reward can be claimed, so the tips
            // effect shows and the outer countdown turns gold; during the cooldown the effect is
            // hidden and the text is black.
            if (Time.frameCount % 4 == 0)
            {
                if (!GlobalParaMgr.Is_FarmingTimeCD)
                {
                    Ef_RewardTips.SetActive(true);
                    Tex_FarmingCDTex.color = new Color32(217, 167, 0, 255);
                }
                else
                {
                    Ef_RewardTips.SetActive(false);
                    Tex_FarmingCDTex.color = new Color32(0, 0, 0, 255);
                }
            }
        }

        /// <summary>
        /// 新手引导界面
        /// </summary>
        void DisplayGuideUI()
        {
            if(GlobalParaMgr.Is_Guide_TimeReward)
            {
                if(Go_Guide_TimeReward != null)
                {
                    Go_Guide_TimeReward.SetActive(true);
                }
                if(Img_Guid != null)
                {
                    EventTriggerListener.Get(Img_Guid.gameObject).onClick += DisplayRewardItemUI;
                }
                if (Btn_Guid != null)
                {
                    EventTriggerListener.Get(Btn_Guid.gameObject).onClick += DisplayRewardItemUI;
                }
            }
            else
            {
                // With the guide already done, the overlay is hidden and no guide clicks are
                // attached.
                Go_Guide_TimeReward.SetActive(false);
            }
        }

        /// <summary>
        /// 限时奖励界面UI
        /// </summary>
        public void DisplayRewardUI()
        {
            Go_TimeReward.SetActive(true);
            // RewardReceive repeats this call after resetting the cooldown values.
            Ctrl_KeepModeData.Instance.GetTimeRewardTexUI();
            if (Btn_OpenRewardItem != null)
            {
                EventTriggerListener.Get(Btn_OpenRewardItem.gameObject).onClick += DisplayRewardItemUI;
            }
        }

        /// <summary>
        /// 显示指向物品界面
        /// </summary>
        /// <param name="go"></param>
        void DisplayRewardItemUI(GameObject go)
        {
            // The first open during the guide swaps the guide overlay for the pointer at the item
            // and clears the flag, so later opens only hide that pointer.
            if(GlobalParaMgr.Is_Guide_TimeReward)
            {
                Go_Guide_TimeReward.SetActive(false);
                if (Go_Guide_TimeRewardToItme != null)
                {
                    Go_Guide_TimeRewardToItme.SetActive(true);
                }
                GlobalParaMgr.Is_Guide_TimeReward = false;
            }
            else
            {
                Go_Guide_TimeRewardToItme.SetActive(false);
            }
            // The panel opens first, then exactly one of its two views is enabled.
            Go_TimeRewardItem.SetActive(true);
            if(GlobalParaMgr.Is_FarmingTimeCD)
            {
                print("Is_FarmingTimeCD == true");
                DisplayCDStateUI();
            }
            else
            {
                print("Is_FarmingTimeCD == false");
                DisplayRewardStateUI();
            }
            if (Btn_CloseRewardItem != null)
            {
                EventTriggerListener.Get(Btn_CloseRewardItem.gameObject).onClick += CloseRewardItemUI;
            }
        }

        /// <summary>
        /// 关闭物品指向界面UI
        /// </summary>
        /// <param name="go"></param>
        void CloseRewardItemUI(GameObject go)
        {
            Go_TimeRewardItem.SetActive(false);
            // Stops Update from copying the countdown into the now hidden inner label.
            is_DisplayCDToItem = false;
        }

        /// <summary>
        /// 显示CD界面
        /// </summary>
        void DisplayCDStateUI()
        {
            Go_RewardItem_CDui.SetActive(true);
            Go_RewardItem_Rewardui.SetActive(false);
            is_DisplayCDToItem = true;
        }

        /// <summary>
        /// 奖励领取界面
        /// </summary>
        float flo_RewardNum;
        /// <summary>
        /// flo_RewardNum is set here and read later by DisplayEffecet when paying, so the paid
        /// amount is the one shown at the moment this view opened.
        /// </summary>
        void DisplayRewardStateUI()
        {
            is_DisplayCDToItem = false;
            Go_RewardItem_Rewardui.SetActive(true);
            Go_RewardItem_CDui.SetActive(false);
            float one = PlayerExtanlDataProxy.GetInstance().GetVitalityAddNum();
            float sec = 3600;
            // One hour of the per-second vitality rate: a rate of 0.5 gives 0.5 × 3600 = 1800.
            flo_RewardNum = one * sec;
            Tex_FarmingRewardNum.text = CastString(flo_RewardNum);
            if (Btn_RewardReceive != null)
            {
                EventTriggerListener listener = EventTriggerListener.Get(Btn_RewardReceive.gameObject);
                // Removing before adding keeps a single RewardReceive handler, so reopening this
                // view does not make one click pay several times.
                listener.onClick -= RewardReceive;
                listener.onClick += RewardReceive;
            }
        }

        /// <summary>
        /// 时间奖励领取
        /// </summary>
        /// <param name="go"></param>
        void RewardReceive(GameObject go)
        {
            // Starts the effect first; the coroutine adds flo_RewardNum as it starts.
            StartCoroutine("DisplayEffecet");
            // Closing also clears is_DisplayCDToItem before the cooldown restarts.
            CloseRewardItemUI(go);
            GlobalParaMgr.Is_FarmingTimeCD = true;
            // After these values are set, Update hides the tips effect within four frames, and the
            // next open shows the cooldown view.
            GlobalParaMgr.Flo_FarmingCountTime = 3600;
            Ctrl_KeepModeData.Instance.GetTimeRewardTexUI();
        }

        /// <summary>
        /// 显示领取后的效果
        /// </summary>
        /// <returns></returns>
        IEnumerator DisplayEffecet()
        {
            Ef_RewardToItem.SetActive(true);
            AudioFxManager.instance.Ui_HuoDeSound.Play();
            // Pays before the effect's wait, so closing the bag or leaving within 1.5 seconds
            // still grants the reward whose cooldown has already restarted.
            PlayerExtanlDataProxy.GetInstance().AddVitalityNum(flo_RewardNum);
            // The effect object is only hidden again after 1.5 seconds.
            yield return new WaitForSeconds(1.5f);
            Ef_RewardToItem.SetActive(false);
        }
    }
}
