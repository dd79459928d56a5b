/*
 * Drives two dialogs of the tips panel, a herb-unlock dialog and a stamina refill dialog, plus a
 * shared timed message box. The unlock dialog compares the player's vitality with the herb's cost.
 * When vitality is short it greys out the unlock button; otherwise it wires the button, by herb
 * name, either to a handler that sets a global unlock flag and loads the farm scene, or to an ad
 * path that reports an event and later reads the ad result in Return_AbsToUnlockGrass. The stamina
 * dialog shows the daily claim count and the vitality price, and its buttons either pay vitality
 * for 20 stamina or go through the ad path that ends in Return_Abs. The is_Btn flag blocks repeat
 * taps while a flow runs, and the feedback coroutines clear it when they finish.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using Global;
using Kernal;

using View;

using Model;
namespace Control
{
    public class Ctrl_TipsItem : BaseControl
    {

        /// <summary>
        /// Assigned in Awake, so it refers to the most recently awoken instance and is null before
        /// any Awake has run.
        /// </summary>
        public static Ctrl_TipsItem Instance;
        public GameObject Go_StrengthTips;
        public GameObject Go_CommonTips;
        public GameObject Efc_GetStrength;
        public Button Btn_Video;
        public Button Btn_Free;
        public Button Btn_Close;
        /// <summary>
        /// Set by StrengthReceiveNumFunction: true while fewer than 5 daily claims are recorded.
        /// StrengthToFuncting reads it to decide whether the ad path for stamina goes ahead.
        /// </summary>
        private bool _isResult = false;
        /// <summary>
        /// Set by consumeToStrengthTex when the stamina dialog opens, so GetStrengthNum acts on the
        /// vitality balance as it was at display time, not at click time.
        /// </summary>
        private bool _isConsume = false;

        public Text Tex_receiveNum;
        public Text Tex_receiveContent;
        public Text Tex_TipsContent;
        public Text Tex_consumeNum;

        public Image Img_Tips;

        public float flo_MaxStrength = 100;//UI管理者上限体力
        /// <summary>
        /// Multiplier on GetVitalityAddNum that gives the vitality price of one stamina refill;
        /// with an add number of 2 the price is 2 * 300 = 600.
        /// </summary>
        float flo_consumeNumTime = 300;
        /// <summary>
        /// Tap guard shared by the unlock and stamina flows: set when a flow starts and cleared
        /// when its result or feedback coroutine finishes, so taps in between are ignored.
        /// </summary>
        bool is_Btn = false;

        //UnlockPanel 解锁面板

        public GameObject Go_UnlockGrassTips;
        public Button Btn_Unlock;
        public Button Btn_CloseUnlock;
        public Image Img_UnlockWhiteBlack;
        public Image Img_Grass;
        public Text Tex_Grass;
        public Text Tex_VitalityNum;
        public Image Img_Ads;


        /// <summary>
        /// Set once a scene load has begun, so LoadingSecnesProgress starts at most one load; only
        /// Awake clears it.
        /// </summary>
        bool IsLoading=false;

        void Awake()
        {
            IsLoading = false;
            Instance = this;

        }

        #region 解锁灵草提示面板逻辑
        /// <summary>
        /// 解锁灵草提示面板
        /// </summary>
        /// <param name="path">灵草ICON路径</param>
        /// <param name="name">灵草的名字</param>
        /// <param name="isAds"> 是否是广告 </param>
        /// <param name="Num">所需要的灵药个数（单位：个）</param>
        public void DisplayUnlockGrassTips(string path,string name,bool isAds,float Num)
        {
			Go_UnlockGrassTips.SetActive (true);
            Img_Grass.overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>(path,true);
            Tex_Grass.text = "<"+name+">";
            // Both branches show the cost icon and differ only in the sprite: a video icon for
            // ad-paid herbs, the vitality icon otherwise.
            if (isAds) //是广告
            {
                Img_Ads.gameObject.SetActive(true);
                Img_Ads.overrideSprite= ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Devour/D_01_Icon_shipin",true);
            }
            else
            {
                Img_Ads.gameObject.SetActive(true);
                Img_Ads.overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Farming/F_02_VitalityIcon",true);
            }
           
            Tex_VitalityNum.text = CastString(Num);
            if (Btn_CloseUnlock != null)
            {
                EventTriggerListener.Get(Btn_CloseUnlock.gameObject).onClick += CloseUnlockGrassTips;
            }
            // The test is strictly less-than: vitality 40 against Num 50 disables the button
            // behind the overlay and attaches no unlock handler, while 50 against 50 enables it.
            if (PlayerExtanlDataProxy.GetInstance().GetVitalityNum() < Num)
            {
                Img_UnlockWhiteBlack.gameObject.SetActive(true);
                Btn_Unlock.interactable = false;
            }
            else
            {
                Img_UnlockWhiteBlack.gameObject.SetActive(false);
                Btn_Unlock.interactable = true;
                // Clears any tap guard left from an earlier flow before the unlock button is
                // wired.
                is_Btn = false;
                NameJudgeConsumeFunction(name);  
            }

                
        }
        /// <summary>
        /// 关闭面板
        /// </summary>
        /// <param name="go"></param>
        public void CloseUnlockGrassTips(GameObject go)
        {
            Go_UnlockGrassTips.SetActive(false);
        }
        /// <summary>
        /// Maps the herb's display name to its unlock handler; a name not listed attaches nothing,
        /// which leaves the enabled button with no action.
        /// </summary>
        private void NameJudgeConsumeFunction(string GrassName)
        {
            if (Btn_Unlock != null)
            {
                var unlockListener = EventTriggerListener.Get(Btn_Unlock.gameObject);
                unlockListener.onClick -= ClickUnlockMango;
                unlockListener.onClick -= ClickUnlockLongcao;
                unlockListener.onClick -= ClickUnlockPitaya;
                unlockListener.onClick -= ClickUnlockFlower;
                unlockListener.onClick -= ClickUnlockPumpkin;
                unlockListener.onClick -= ClickUnlockDurian;
                unlockListener.onClick -= ClickUnlockBromel;
            }
            switch (GrassName)
            {
                case "芒果君":
                    if (Btn_Unlock != null)
                    {
                        EventTriggerListener.Get(Btn_Unlock.gameObject).onClick += ClickUnlockMango;

                    }
                    break;
                case "冰龙草":
                    if (Btn_Unlock != null)
                    {
                        EventTriggerListener.Get(Btn_Unlock.gameObject).onClick += ClickUnlockLongcao;
                    }
                    break;
                case "火龙花":
                    if (Btn_Unlock != null)
                    {
                        EventTriggerListener.Get(Btn_Unlock.gameObject).onClick += ClickUnlockPitaya;
                    }
                    break;
                case "这是花":
                    if (Btn_Unlock != null)
                    {
                        EventTriggerListener.Get(Btn_Unlock.gameObject).onClick += ClickUnlockFlower;
                    }
                    break;
                case "南瓜果":
                    if (Btn_Unlock != null)
                    {
                        EventTriggerListener.Get(Btn_Unlock.gameObject).onClick += ClickUnlockPumpkin;
                    }
                    break;
                case "榴莲精":
                    if (Btn_Unlock != null)
                    {
                        EventTriggerListener.Get(Btn_Unlock.gameObject).onClick += ClickUnlockDurian;
                    }
                    break;
                case "仙菠萝":
                    if (Btn_Unlock != null)
                    {
                        EventTriggerListener.Get(Btn_Unlock.gameObject).onClick += ClickUnlockBromel;
                    }
                    break;

            }
        }
        
        /// <summary>
        /// Direct unlock: sets the herb's global flag and the target scene, then starts the load.
        /// </summary>
        private void ClickUnlockPumpkin(GameObject go)
        {
            GlobalParaMgr.Is_PumpkinEnableToLevel = true;
            GlobalParaMgr.NextScenesName = ScenesEnum.FarmingScenes;
            LoadingSecnesProgress();
        }

        /// <summary>
        /// Ad-paid herb: nothing is unlocked here; after a short delay the unlock event is
        /// reported, and the flag is set later in Return_AbsToUnlockGrass only if the ad succeeds.
        /// </summary>
        private void ClickUnlockDurian(GameObject go)
        {
            if (!is_Btn)
            {
                is_Btn = true;
                StartCoroutine(ViodeReturn(0.05f, "榴莲精"));
            }

        }

        private void ClickUnlockPitaya(GameObject go)
        {
            GlobalParaMgr.Is_PitayaEnableToLevel = true;
            GlobalParaMgr.NextScenesName = ScenesEnum.FarmingScenes;
            LoadingSecnesProgress();
        }
        /// <summary>
        /// Same ad path as ClickUnlockDurian, for 仙菠萝.
        /// </summary>
        private void ClickUnlockBromel(GameObject go)
        {
            if (!is_Btn)
            {
                is_Btn = true;
                StartCoroutine(ViodeReturn(0.05f, "仙菠萝"));
            }

        }
        private void ClickUnlockMango(GameObject go)
        {
            GlobalParaMgr.Is_MangoEnableToLevel = true;
            GlobalParaMgr.NextScenesName = ScenesEnum.FarmingScenes;
            LoadingSecnesProgress();
        }
        private void ClickUnlockLongcao(GameObject go)
        {
            GlobalParaMgr.Is_LongcaoEnableToLevel = true;
            GlobalParaMgr.NextScenesName = ScenesEnum.FarmingScenes;
            LoadingSecnesProgress();
        }
        private void ClickUnlockFlower(GameObject go)
        {
            GlobalParaMgr.Is_FlowerEnableToLevel = true;
            GlobalParaMgr.NextScenesName = ScenesEnum.FarmingScenes;
            LoadingSecnesProgress();
        }
        /// <summary>
        /// Callers must set GlobalParaMgr.NextScenesName first, because this converts that enum to
        /// a scene name and begins an asynchronous load of it.
        /// </summary>
        public void LoadingSecnesProgress()
        {
            if (!IsLoading)
            {
                IsLoading = true;
                Application.LoadLevelAsync(ConvertEnumToStr.GetInstance().GetStrByEnumScenes(GlobalParaMgr.NextScenesName));
            }

        }
        /// <summary>
        /// Waits waitime seconds, then reports the unlock event for the given herb name to
        /// GameData_StatisticalAnalysi.
        /// </summary>
        IEnumerator ViodeReturn(float waitime,string name)
        {
            
            yield return new WaitForSeconds(waitime);
            GameData_StatisticalAnalysi._Instance.EventToUnlockGrass(name);
        }

        /// <summary>
        /// Public entry that runs Return_AbsToUnlockGrass as a coroutine on this component.
        /// </summary>
        public void ReturnAbsToUnlockGrass(string name)
        {
            StartCoroutine(Return_AbsToUnlockGrass(name));
        }
        public IEnumerator Return_AbsToUnlockGrass(string name)
        {
            float Abstim = GameData_StatisticalAnalysi._Instance.flo_adWaiTime;  //广播解决，使延迟增加，等待广播样式
            yield return new WaitForSeconds(Abstim);
            // bool_IsAd is read only after the wait, so its value at that moment decides the
            // outcome.
            if (GameData_StatisticalAnalysi._Instance.bool_IsAd)
            {
                print("广告播放成功");

                // Only the two ad-paid herbs are handled; any other name leaves is_Btn set and
                // loads nothing.
                switch (name)
                {
                    case "榴莲精":
                        GlobalParaMgr.Is_DurianEnableToLevel = true;
                        GlobalParaMgr.NextScenesName = ScenesEnum.FarmingScenes;
                        LoadingSecnesProgress();
                        is_Btn = false;
                        break;
                    case "仙菠萝":
                        GlobalParaMgr.Is_BromelEnableToLevel = true;
                        GlobalParaMgr.NextScenesName = ScenesEnum.FarmingScenes;
                        LoadingSecnesProgress();
                        is_Btn = false;
                        break;

                    default:

                        break;

                }
            }
            else
            {
                // On failure the retry message is shown and the guard is cleared so the player can
                // tap again.
                print("广告播放失败");
                StartCoroutine(GetNotAdsAndAudio());
                is_Btn = false;
            }
        }
        #endregion


        #region 增加体力面板逻辑
        /// <summary>
        /// 为增加体力绑定的按钮
        /// </summary>
        private void RigisterBtn()
        {
            if (Btn_Video!=null)
            { 
                EventTriggerListener.Get(Btn_Video.gameObject).onClick -= OpenVideo;
                EventTriggerListener.Get(Btn_Video.gameObject).onClick += OpenVideo;
            }
            if (Btn_Free != null)
            {
                EventTriggerListener.Get(Btn_Free.gameObject).onClick -= GetStrengthNum;
                EventTriggerListener.Get(Btn_Free.gameObject).onClick += GetStrengthNum;
            }
            if (Btn_Close != null)
            {
                EventTriggerListener.Get(Btn_Close.gameObject).onClick -= CloseStrengthTips;
                EventTriggerListener.Get(Btn_Close.gameObject).onClick += CloseStrengthTips;
            }

        }
        /// <summary>
        /// 显示领取界面
        /// </summary>
        public void DisplayStrengthTips()
        {
			Go_StrengthTips.SetActive (true);
            // 5 is the daily claim cap: at or above it the count text is blanked and only the
            // exhausted message shows, in dark red.
            if (GlobalParaMgr.In_StrengthReceiveNum >= 5)
            {
                Tex_receiveContent.color = new Color32(171, 0, 0, 255);
                Tex_receiveContent.text = "当前体力领取次数以用完";
                Tex_receiveNum.text = "";
            }
            else
            {
                Tex_receiveContent.color = new Color32(50, 50, 50, 255);
                // The gap in the text leaves room for Tex_receiveNum, which shows the current
                // count, for example 2 so the line reads as 2/5.
                Tex_receiveContent.text = "(每天可领取:    /5次)";
                Tex_receiveNum.color = new Color32(50, 50, 50, 255);
                Tex_receiveNum.text = GlobalParaMgr.In_StrengthReceiveNum.ToString();
            }
            // Prices the vitality refill and sets _isConsume before the buttons are wired.
            consumeToStrengthTex();
            is_Btn = false;
            // The buttons are registered again each time the dialog opens.
            RigisterBtn();
            
        }
        private void consumeToStrengthTex()
        {
            float  Num = PlayerExtanlDataProxy.GetInstance().GetVitalityAddNum();
            float Time = flo_consumeNumTime;
            float vitalityNeedConsumeNum = Num * Time;         
            // When vitality cannot cover the price, the price is shown in dark red through
            // CastString; otherwise it is shown in dark grey through ToString.
            if (PlayerExtanlDataProxy.GetInstance().GetVitalityNum() < vitalityNeedConsumeNum)
            {

                Tex_consumeNum.color = new Color32(171, 0, 0, 255);

                Tex_consumeNum.text = CastString(vitalityNeedConsumeNum);
                _isConsume = false;
            }
            else
            {
                Tex_consumeNum.color = new Color32(50, 50, 50, 255);
                Tex_consumeNum.text = vitalityNeedConsumeNum.ToString();
                _isConsume = true;
            }

        }
        private void CloseStrengthTips(GameObject go)
        {
            Go_StrengthTips.SetActive(false);
        }
        private void GetStrengthNum(GameObject go)
        {
            if (!is_Btn)
            {
                is_Btn = true;
                // Only updates _isResult: this vitality path neither reads it nor changes
                // In_StrengthReceiveNum.
                StrengthReceiveNumFunction();  //领取次数记录
                if (_isConsume)            //消耗判断 
                {        
                    float  Num = PlayerExtanlDataProxy.GetInstance().GetVitalityAddNum();                 
                    float Time = flo_consumeNumTime;
                    float vitalityNeedConsumeNum = Num * Time;
                    // Order: deduct vitality, show the cost message, add 20 stamina, refresh the
                    // stamina slider and text, save, then play the gain effect.
                    PlayerExtanlDataProxy.GetInstance().DecreaseVitalityNum(vitalityNeedConsumeNum);
                    // This message closes the dialog and clears is_Btn after 3 seconds; the effect
                    // started below does the same after 1 second.
                    StartCoroutine(GetconsumeToStrengthAndAudio(vitalityNeedConsumeNum));
                    PlayerExtanlDataProxy.GetInstance().AddStrengthNum(20);//mark 增加20点体力
                    Ctrl_KeepModeData.Instance.StrengthSliderControl();//控制UI滑动条
                    Ctrl_KeepModeData.Instance.StrengTexToLevel();
                    SaveAndLoading.GetInstance().SaveGameProcess();
                    StartCoroutine(GetStrengthEfcAndAudio());
                }
                else
                {
                    // Vitality was short at display time: shows the failure message, which closes
                    // the dialog and clears is_Btn after 3 seconds.
                    StartCoroutine(GetLoseconsumeToStrengthAndAudio());
                }
            }

        }

        /// <summary>
        /// Ad path for stamina: records whether the daily cap still allows a claim, then decides
        /// after 0.05 seconds.
        /// </summary>
        private void OpenVideo(GameObject go)
        {
            if (!is_Btn)
            {
                is_Btn = true;
                StrengthReceiveNumFunction();                  //领取次数记录
                StartCoroutine(StrengthToFuncting(0.05f));     //广播显示需要时间         
            }
        }
         
        IEnumerator StrengthToFuncting(float waitime)
        {
            yield return new WaitForSeconds(waitime);
            // Below the cap the claim is reported to GameData_StatisticalAnalysi; at the cap the
            // fallback message shows and the date is saved.
            if (_isResult)
            {
                Debug.Log("广告执行_isResult = true");
                StrengthToUmeng();                            //友盟统计插入      
            }
            else
            {                          
                Debug.Log("广告执行_isResult = false");
                StartCoroutine(GetLoseStrengthAndAudio());
                GetLoseRecordTiem();
            }
            
        }

        /// <summary>
        ///  统计领取灵气的次数
        /// </summary>
        private void StrengthToUmeng()
        {
            // Maps the claims made so far to the label of the next claim: 0 or less gives "1次" and
            // 4 gives "5次", while 5 or more reports nothing.
            int num = GlobalParaMgr.In_StrengthReceiveNum;
            if (num < 1)
            {
                StartCoroutine(AnalysiAndADFunction("1次"));
            }
            if (num == 1)
            {
                StartCoroutine(AnalysiAndADFunction("2次"));
            }
            if (num == 2)
            {
                StartCoroutine(AnalysiAndADFunction("3次"));
            }
            if (num == 3)
            {
                StartCoroutine(AnalysiAndADFunction("4次"));
            }
            if (num == 4)
            {
                StartCoroutine(AnalysiAndADFunction("5次"));
            }
        }

        /// <summary>
        /// Reports the claim label to GameData_StatisticalAnalysi after a 0.05 second delay.
        /// </summary>
        private  IEnumerator AnalysiAndADFunction(string Num)
        {
            yield return new WaitForSeconds(0.05f);
            GameData_StatisticalAnalysi._Instance.EventToStrengthReward(Num);
        }

        public void ReturnAbs()
        {
            StartCoroutine(Return_Abs());
        }
        /// <summary>
        /// Waits flo_adWaiTime, then reads bool_IsAd. Success fills stamina to the maximum and
        /// counts one claim, failure shows a retry message, and both paths save the date and clear
        /// is_Btn.
        /// </summary>
        public IEnumerator Return_Abs()
        { 
            float Abstim = GameData_StatisticalAnalysi._Instance.flo_adWaiTime;  //广播解决，使延迟增加，等待广播样式
            yield return new WaitForSeconds(Abstim);
            bool bool_isRewardad = GameData_StatisticalAnalysi._Instance.bool_IsAd;
            print("isRewardad"+ bool_isRewardad);
            if (bool_isRewardad)
            {
                print("广告播放成功");
                PlayerExtanlDataProxy.GetInstance().SetStrengthNumMax();//mark 设置为满体力
                Ctrl_KeepModeData.Instance.StrengthSliderControl();
                Ctrl_KeepModeData.Instance.StrengTexToLevel();
                // The daily count rises only here, on a successful ad, so a failed ad does not use
                // up one of the 5 claims.
                GlobalParaMgr.In_StrengthReceiveNum++;
                GetLoseRecordTiem();
                StartCoroutine(GetStrengthEfcAndAudio());//mark回复体力动画播放
                is_Btn = false;
            }
            else
            {
                print("广告播放失败");
                StartCoroutine(GetNotAdsAndAudio()); //广告领取失败提示
                GetLoseRecordTiem();
                is_Btn = false;
            }
        }
        /// <summary>
        /// Counts 0 to 4 give true and 5 or more give false.
        /// </summary>
        private void StrengthReceiveNumFunction()
        {
            if (GlobalParaMgr.In_StrengthReceiveNum >= 5)
            {
                _isResult = false;
            }
            else
            {
                _isResult = true;
            }

        }

        /// <summary>
        /// Joins year, month and day with no padding or separators into St_StrengthLastTime, then
        /// saves the game so the value persists.
        /// </summary>
        private void GetLoseRecordTiem()
        {
            int Year = System.DateTime.Now.Year;
            int Month = System.DateTime.Now.Month;
            int Day = System.DateTime.Now.Day;
            GlobalParaMgr.St_StrengthLastTime = Year.ToString()+Month.ToString()+Day.ToString();
            SaveAndLoading.GetInstance().SaveGameProcess();
        }
        /// <summary>
        /// Public entry that shows the level-not-reached message.
        /// </summary>
        public void NotLevelAndAudio()
        {
            StartCoroutine(GetNotLevelAndAudio());
        }
        /// <summary>
        /// Shows the vitality spent and the 20-point gain, waits 3 seconds, plays the unlock sound,
        /// then hides the message, closes the stamina dialog and clears is_Btn.
        /// </summary>
        IEnumerator GetconsumeToStrengthAndAudio(float consumeNum)
        {
            Go_CommonTips.SetActive(true);
            Tex_TipsContent.text = "消耗灵气:" + consumeNum+"  增加体力：20点";
            Img_Tips.overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/02_Strength_Big",true);
            yield return new WaitForSeconds(3f);
            AudioFxManager.instance.JiesuoSound.Play();
            Go_CommonTips.SetActive(false);
            CloseStrengthTips(this.gameObject);
            is_Btn = false;
        }
        /// <summary>
        /// Same sequence as GetconsumeToStrengthAndAudio, with the not-enough-vitality text.
        /// </summary>
        IEnumerator GetLoseconsumeToStrengthAndAudio()
        {
            Go_CommonTips.SetActive(true);
            Tex_TipsContent.text = "当前灵气不足，体力领取失败！";
            Img_Tips.overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/02_Strength_Big", true);
            yield return new WaitForSeconds(3f);
            AudioFxManager.instance.JiesuoSound.Play();
            Go_CommonTips.SetActive(false);
            CloseStrengthTips(this.gameObject);
            is_Btn = false;
        }
        /// <summary>
        /// Shown when the daily cap blocks the ad path; follows the same 3 second sequence.
        /// </summary>
        IEnumerator GetLoseStrengthAndAudio()
        {
            Go_CommonTips.SetActive(true);
            Tex_TipsContent.text = ("开启，每10分钟自动恢复10点体力。");
            Img_Tips.overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/02_Strength_Big", true);
            yield return new WaitForSeconds(3f);
            AudioFxManager.instance.JiesuoSound.Play();
            Go_CommonTips.SetActive(false);
            CloseStrengthTips(this.gameObject);
            is_Btn = false;
        }
        /// <summary>
        /// Unlike the vitality messages, this one plays the sound before the 3 second wait, not
        /// after it.
        /// </summary>
        IEnumerator GetNotLevelAndAudio()
        {
            Go_CommonTips.SetActive(true);
            Tex_TipsContent.text = "等级未达到，请前往修炼哦！";
            Img_Tips.overrideSprite =ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/02_Tishi_Icon", true);
            AudioFxManager.instance.JiesuoSound.Play();
            yield return new WaitForSeconds(3f);
            Go_CommonTips.SetActive(false);
            CloseStrengthTips(this.gameObject);
            is_Btn = false;
        }
        /// <summary>
        /// Ad failure message; it also closes the stamina dialog, even when raised from the unlock
        /// flow.
        /// </summary>
        IEnumerator GetNotAdsAndAudio()
        {
            Go_CommonTips.SetActive(true);
            Tex_TipsContent.text = "广告领取失败，请稍后再试试！";
            Img_Tips.overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>("UI/Common/02_Tishi_Icon", true);
            AudioFxManager.instance.JiesuoSound.Play();
            yield return new WaitForSeconds(3f);
            Go_CommonTips.SetActive(false);
            CloseStrengthTips(this.gameObject);
            is_Btn = false;
        }
        /// <summary>
        /// Shows the gain effect for 1 second, plays the gain sound and hides the effect. It then
        /// closes the stamina dialog, clears View_PlotLeve.Instance.IsLoading and releases the tap
        /// guard.
        /// </summary>
        IEnumerator GetStrengthEfcAndAudio()
        {
            Efc_GetStrength.SetActive(true);
            yield return new WaitForSeconds(1f);
            AudioFxManager.instance.Ui_HuoDeSound.Play();
            Efc_GetStrength.SetActive(false);
            CloseStrengthTips(this.gameObject);
            View_PlotLeve.Instance.IsLoading = false;
            is_Btn = false;
        }


        #endregion
    }
}
