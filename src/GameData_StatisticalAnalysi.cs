/*
 * Analytics-and-ads glue, kept alive across scenes. Each EventTo... records its analytics event
 * (a log line). The reward ones also play a rewarded video through the ad SDK; when the video
 * closes, bool_IsAd says whether it was watched to the end and the screen that asked is called
 * back (ReturnAbs, or ReturnAbsToUnlockGrass). The screen waits flo_adWaiTime seconds, then reads
 * bool_IsAd and pays the reward or shows the failure.
 */
using UnityEngine;
using Control;

/// <summary>
/// 统计与广告
/// </summary>
public class GameData_StatisticalAnalysi : MonoBehaviour
{
    /// <summary>
    /// 单例, Awake 中赋值
    /// </summary>
    public static GameData_StatisticalAnalysi _Instance;

    /// <summary>
    /// 激励视频是否看完 (回调前设置)
    /// </summary>
    public bool bool_IsAd;

    /// <summary>
    /// 回调后等待的秒数, 之后界面才读 bool_IsAd
    /// </summary>
    public float flo_adWaiTime = 0.5f;

    /// <summary>
    /// 是否已有权限 (缺权限时 AndroidPermissionMgr 置为 false)
    /// </summary>
    public bool bool_Permission = true;

    void Awake()
    {
        _Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    #region 统计事件
    /// <summary>
    /// 进入游戏
    /// </summary>
    public void EventToStartPlay(string label)
    {
        RecordEvent("StartPlay", label);
    }

    /// <summary>
    /// 进入关卡
    /// </summary>
    public void EventToLevel(string label)
    {
        RecordEvent("Level", label);
    }
    #endregion

    #region 激励视频
    /// <summary>
    /// 关卡奖励翻倍 (回调当前战斗场景的关卡配置)
    /// </summary>
    public void EventToLevelDouble(string label)
    {
        RecordEvent("LevelDouble", label);
        PlayRewardVideo(label, ReturnAbsToLevel);
    }

    /// <summary>
    /// 解锁最大灌溉
    /// </summary>
    public void EventToUnlockMax(string label)
    {
        RecordEvent("UnlockMax", label);
        PlayRewardVideo(label, () => View.View_Farming._Instance.ReturnAbs());
    }

    /// <summary>
    /// 看视频解锁灵草 (label 为灵草名)
    /// </summary>
    public void EventToUnlockGrass(string label)
    {
        RecordEvent("UnlockGrass", label);
        PlayRewardVideo(label, () => Ctrl_TipsItem.Instance.ReturnAbsToUnlockGrass(label));
    }

    /// <summary>
    /// 看视频回满体力
    /// </summary>
    public void EventToStrengthReward(string label)
    {
        RecordEvent("StrengthReward", label);
        PlayRewardVideo(label, () => Ctrl_TipsItem.Instance.ReturnAbs());
    }

    /// <summary>
    /// 行囊视频奖励
    /// </summary>
    public void EventToMinutesReward(string label)
    {
        RecordEvent("MinutesReward", label);
        PlayRewardVideo(label, () => Ctrl_ViodeReward.Instance.ReturnAbs());
    }

    /// <summary>
    /// 离线收益双倍
    /// </summary>
    public void EventToOfflineDoubleReward(string label)
    {
        RecordEvent("OfflineDoubleReward", label);
        PlayRewardVideo(label, () => View_OfflineTime._Instance.ReturnAbs());
    }
    #endregion

    /// <summary>
    /// 记录统计事件
    /// </summary>
    private void RecordEvent(string eventId, string label)
    {
        Debug.Log("统计事件 " + eventId + ": " + label);
    }

    /// <summary>
    /// 播放激励视频, 关闭时记下是否看完, 再回调请求的界面
    /// </summary>
    private void PlayRewardVideo(string label, System.Action returnAbs)
    {
        ByteDance.Union.RewardVideoPlayer.Show(label, isWatched =>
        {
            bool_IsAd = isWatched;
            returnAbs();
        });
    }

    /// <summary>
    /// 回调当前战斗场景的关卡配置
    /// </summary>
    private void ReturnAbsToLevel()
    {
        if (Ctrl_LeverConfig1_1.Instance != null)
        {
            Ctrl_LeverConfig1_1.Instance.ReturnAbs();
        }
        else if (Ctrl_LeverConfig1_2.Instance != null)
        {
            Ctrl_LeverConfig1_2.Instance.ReturnAbs();
        }
        else if (Ctrl_LeverConfig1_3.Instance != null)
        {
            Ctrl_LeverConfig1_3.Instance.ReturnAbs();
        }
        else if (Ctrl_LeverConfig1_4.Instance != null)
        {
            Ctrl_LeverConfig1_4.Instance.ReturnAbs();
        }
        else if (Ctrl_LeverConfig1_5.Instance != null)
        {
            Ctrl_LeverConfig1_5.Instance.ReturnAbs();
        }
        else if (Ctrl_LeverConfig_SetUp.Instance != null)
        {
            Ctrl_LeverConfig_SetUp.Instance.ReturnAbs();
        }
        else if (Ctrl_LeverConfig_SetUpModify.Instance != null)
        {
            Ctrl_LeverConfig_SetUpModify.Instance.ReturnAbs();
        }
    }
}
