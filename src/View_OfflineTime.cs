/*
 * Shows the offline-earnings panel shortly after the scene starts and pays out the energy earned
 * while the player was away. CheckOfflineTime reads the offline duration from GlobalParaMgr and
 * caps it at 7200 seconds. It multiplies that by the summed per-second output of ten crops, keeps
 * the amount in flo_GetV_Num, and shows the time and amount. Confirm, close and the ad path all
 * end in HideOfflineTime, which clears the offline counters and saves. Confirm and the ad path
 * settle through GetOfflineTimeReward, which credits the stored amount once, or twice for a
 * successful ad. The shared is_Btn flag stops repeated clicks from starting more than one
 * settlement at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Model;
using Control;
using Global;
using Kernal;
/// <summary>
/// 离线收益界面
/// </summary>
public class View_OfflineTime : MonoBehaviour {

    /// <summary>
    /// 单例模式
    /// </summary>
    public static View_OfflineTime _Instance;

    /// <summary>
    /// 离线收益界面
    /// </summary>
    public GameObject Go_OfflineTime;

    /// <summary>
    /// 离线奖励动画
    /// </summary>
    public GameObject Efc_RewardViality;

    /// <summary>
    /// 小时
    /// </summary>
    public Text Txt_Hour;
    /// <summary>
    /// 分
    /// </summary>
    public Text Txt_Minute;
    /// <summary>
    /// 秒
    /// </summary>
    public Text Txt_Second;

    /// <summary>
    /// 元气数量
    /// </summary>
    public Text Txt_VitalityNum;
    /// <summary>
    /// 关闭离线时间
    /// </summary>
    public Button Btn_Close;
    /// <summary>
    /// 确认关闭离线时间
    /// </summary>
    public Button Btn_Confirm;

    /// <summary>
    /// 离线收益元气结果
    /// </summary>
    private float flo_GetV_Num;

    /// <summary>
    /// 观看视频获得双倍奖励
    /// </summary>
    public Button Btn_video;

    //防止没点击一次按钮导致多次刷新
    private bool is_Btn;
    /// <summary>
    /// 单例模式
    /// </summary>
    private void Awake()
    {
        // Each Awake overwrites the static reference, so it always points to the most recently
        // awakened instance.
        _Instance = this;
    }

    /// <summary>
    /// Buttons are registered first, then a 0.15 second wait passes before the offline check runs,
    /// so the panel opens just after the scene starts.
    /// </summary>
    private IEnumerator Start()
    {
        RigisterBtn();

            yield return new WaitForSeconds(0.15f);

            CheckOfflineTime();

    }


    #region 检测离线时间，实质计算离线收益并传入界面

    /// <summary>
    /// 检测是否在线
    /// </summary>
    public void CheckOfflineTime()
    {

        // 检测现在时间和退出时间的差值，也就是离线时间
        if (GlobalParaMgr.Is_OfflineTime )
        {

            // The cap is written back into GlobalParaMgr, so the reward and the seconds display
            // both use at most 7200; the minute and hour fields are not changed here.
            if(GlobalParaMgr.In_OfflineTime_Second > 7200)
            {
                GlobalParaMgr.In_OfflineTime_Second = 7200;

            }

            // These are local copies; the modulo steps below change them for display only, not the
            // shared values.
            int offsTime_Second = GlobalParaMgr.In_OfflineTime_Second;
            int offsTime_Minute = GlobalParaMgr.In_OfflineTime_Minute;
            int offsTime_Hour = GlobalParaMgr.In_OfflineTime_Hour;



            Debug.Log("实际退出" + offsTime_Hour + "小时");
            Debug.Log("实际退出" + offsTime_Minute + "分");
            Debug.Log("实际退出" + offsTime_Second + "秒");

            //计算得出元气数，根据秒数
            flo_GetV_Num = GetVitalityProduceNum(offsTime_Second);

            Debug.Log("获得元气的数量"+ flo_GetV_Num);




            // The reward has already been computed from the full second count, so this only shapes
            // the display: 7200 seconds shows as 0 and 75 minutes shows as 15, while hours pass
            // through unchanged.
            offsTime_Second %= 60;
            offsTime_Minute %= 60;

            DisplayOfflineTime(offsTime_Hour, offsTime_Minute, offsTime_Second);



            // Formatting of the amount is left to Ctrl_Farming; flo_GetV_Num itself stays
            // unformatted until settlement credits it.
            string num =  Ctrl_Farming.Instance.DiaplayFloatToString(flo_GetV_Num); 

            Txt_VitalityNum.text  = num;
        }
    }

    /// <summary>
    /// 获得元气产生数量
    /// </summary>
    /// <param name="Second">时间/秒</param>
    /// <returns></returns>
    private float GetVitalityProduceNum(int Second)
    {
        // Each crop's per-second output is read from PlayerFamingDataProxy and the ten rates are
        // summed, then multiplied by the seconds; for example, a total of 2.5 per second over 7200
        // seconds gives 18000.
        float flo_LucidumSec = PlayerFamingDataProxy.GetInstance().DisplayLucidumProduce ();

        float flo_GinsengSec = PlayerFamingDataProxy.GetInstance().DisplayGinsengProduce();

        float flo_LitchiSec = PlayerFamingDataProxy.GetInstance().DisplayLitchiProduce();

        float flo_PumpkinSec = PlayerFamingDataProxy.GetInstance().DisplayPumpkinProduce();

        float flo_DurianSec = PlayerFamingDataProxy.GetInstance().DisplayDurianProduce();

        float flo_PitayaSec = PlayerFamingDataProxy.GetInstance().DisplayPitayaProduce();

        float flo_BromelSec = PlayerFamingDataProxy.GetInstance().DisplayBromelProduce();

        float flo_MangoSec = PlayerFamingDataProxy.GetInstance().DisplayMangoProduce();

        float flo_LongcaoSec = PlayerFamingDataProxy.GetInstance().DisplayLongcaoProduce();

        float flo_FlowerSec = PlayerFamingDataProxy.GetInstance().DisplayFlowerProduce();

        return (flo_LucidumSec + flo_GinsengSec + flo_LitchiSec + flo_PumpkinSec + flo_DurianSec + flo_PitayaSec + flo_BromelSec + flo_MangoSec + flo_LongcaoSec +flo_FlowerSec) * Second;
    }

    #endregion

    #region 注册：关闭离线收益界面按钮

    /// <summary>
    /// 注册离线界面的按钮
    /// </summary>
    private void RigisterBtn()
    {
        // Each button is wired only if assigned, so the panel still works with any of them left
        // empty; the handlers receive the clicked GameObject.
        if (Btn_Close != null)
        {
            EventTriggerListener.Get(Btn_Close.gameObject).onClick += HideOfflineTime;
        }

        if (Btn_Confirm != null)
        {
            EventTriggerListener.Get(Btn_Confirm.gameObject).onClick += ConfirmOfflineTime;
        }
		if (Btn_video != null)
        {
            EventTriggerListener.Get(Btn_video.gameObject).onClick += GetDouble;
        }
    }
    /// <summary>
    /// 显示离线时间
    /// </summary>
    /// <param name="Hour"></param>
    /// <param name="Minute"></param>
    /// <param name="Second"></param>
    public void DisplayOfflineTime(int Hour, int Minute, int Second)
    {
        // The 24-hour cap affects only the shown text; activating Go_OfflineTime here is what
        // makes the panel appear.
        if (Hour > 24)
        {
            Hour = 24;
        }

        Go_OfflineTime.SetActive(true);

        Txt_Hour.text =  Hour.ToString();
        Txt_Minute.text = Minute.ToString();
        Txt_Second.text = Second.ToString();
    }
    /// <summary>
    /// 关闭离线收益界面
    /// </summary>
    /// <param name="go"></param>
    public void HideOfflineTime(GameObject go)
    {
        //防止负面情况减益Bug
        is_Btn = false;
        Go_OfflineTime.SetActive(false);



        // Clearing the flag and counters means a later CheckOfflineTime call does nothing until
        // they are set again.
        GlobalParaMgr.Is_OfflineTime = false;
        GlobalParaMgr.In_OfflineTime_Second = 0;
        GlobalParaMgr.In_OfflineTime_Minute = 0;
        GlobalParaMgr.In_OfflineTime_Hour = 0;

    // Saving after the reset keeps the cleared offline state when the game is reloaded.
    Global.SaveAndLoading.GetInstance ().SaveGameProcess ();
       


    }
    /// <summary>
    /// 确认离线收益结算
    /// </summary>
    /// <param name="go"></param>
    private void ConfirmOfflineTime(GameObject go)
    {
        // Once is_Btn is set, further confirm or double clicks are ignored until a settlement
        // finishes or the panel is hidden.
        if (!is_Btn)
        {
            //防止负面情况减益Bug
            is_Btn = true;

            StartCoroutine (GetOfflineTimeReward (go,false,0.1f));

        }

    }

    /// <summary>
    /// The panel is hidden first, which also clears the offline counters and saves; the effect then
    /// runs for 1.5 seconds before the energy is credited.
    /// </summary>
    private IEnumerator GetOfflineTimeReward(GameObject go ,bool isdouble , float waitime)
    {
        yield return new WaitForSeconds(waitime);

        HideOfflineTime(go);
        Efc_RewardViality.SetActive(true);

        AudioFxManager.instance.JiesuoSound.Play();
        yield return new WaitForSeconds(1.5f);  
        Efc_RewardViality.SetActive(false);

        //加到玩家身上
        PlayerExtanlDataProxy.GetInstance().AddVitalityNum(flo_GetV_Num);
		// A doubled payout credits the same stored amount a second time, so the total is twice
		// flo_GetV_Num.
		if (isdouble) {
			PlayerExtanlDataProxy.GetInstance().AddVitalityNum(flo_GetV_Num);
		}
        // Releasing the guard here lets the panel settle again the next time it is shown.
        is_Btn = false ;
    }



        private void GetDouble(GameObject go ){
			if (!is_Btn)
			{
            //防止负面情况减益Bug
            is_Btn = true;
        // This only sends an analytics event after 0.05 seconds and grants nothing itself; is_Btn
        // stays set until a settlement runs through ReturnAbs or another path.
        StartCoroutine(AnalysiAndADFunction(0.05f));
			}
		}
		
		private IEnumerator AnalysiAndADFunction(float Num) {
        yield return new WaitForSeconds(Num);
        GameData_StatisticalAnalysi._Instance.EventToOfflineDoubleReward("离线双倍奖励次数");
    }

    public void ReturnAbs()
    {
        StartCoroutine(Return_Abs());
    }
    public IEnumerator Return_Abs(){
        // The wait length and the ad result both come from GameData_StatisticalAnalysi; whichever
        // way the ad ends, a settlement runs, and it is doubled only when bool_IsAd is true.
        float waittime = GameData_StatisticalAnalysi._Instance.flo_adWaiTime;
        yield return new WaitForSeconds(waittime);
        if (GameData_StatisticalAnalysi._Instance.bool_IsAd) {
            print("广告播放成功");
            // The component's own GameObject is passed as the go argument, which HideOfflineTime
            // does not read.
            StartCoroutine(GetOfflineTimeReward(this.gameObject, true, 0.1f));
        }else {
            print("广告播放失败");
            StartCoroutine(GetOfflineTimeReward(this.gameObject, false, 0.1f));
        }
    }
    #endregion
}
