/*
 * Measures how long the app was away and reports long absences. The current time is stored in
 * PlayerPrefs under "LastTime" on quit and on pause. On start and on resume, a coroutine reads it
 * back and computes the gap. When the gap exceeds 1800 seconds, it stores hours, minutes and
 * seconds in GlobalParaMgr, saves, and asks any View_OfflineTime panel to refresh. Is_OfflineTime
 * is only set here, so while it stays true a later absence is not recorded.
 */
using System.Collections;
using System;

using UnityEngine;

public class OfflineTimeManager : MonoBehaviour
{
    private static OfflineTimeManager _instance;

    public static OfflineTimeManager Instance
    {
        get
        {
            if (_instance == null)
            {
                // Finds the first instance in the scene on first use; the result stays null if
                // none exists, since nothing else here assigns it.
                _instance = FindObjectOfType<OfflineTimeManager>();
            }

            return _instance;
        }
    }

  
    void Start()
    {
        StartCoroutine(JudgeOfflineTime());
    }

    void OnApplicationQuit()
    {
        // ToBinary keeps the DateTimeKind, so FromBinary restores a local time that can be
        // compared with DateTime.Now.
        PlayerPrefs.SetString("LastTime", DateTime.Now.ToBinary().ToString());
    }

   void OnApplicationPause(bool isPause)
    {
        if (isPause)
        {
            print("离开游戏存储离线时的时间");
            PlayerPrefs.SetString("LastTime", DateTime.Now.ToBinary().ToString());
        }
        else
        {
            print("进入游戏判断离线时间");
            StartCoroutine(JudgeOfflineTime());
        }

    }

    //从游戏离开时间到再进入时间的时间差值。
    public int GetOfflineTimeToInt(TimeType type = TimeType.Minute)
    {
        DateTime nowTime = DateTime.Now;
        // With no saved time, the default is now itself, so the gap is zero. Each cast truncates:
        // 90 minutes gives 1 hour or 90 minutes.
        DateTime lastTime = DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString("LastTime", nowTime.ToBinary().ToString())));
        TimeSpan timeSpan = nowTime.Subtract(lastTime);

        switch (type)
        {
            case TimeType.Hour:
                return (int)timeSpan.TotalHours;

            case TimeType.Minute:
                return (int)timeSpan.TotalMinutes;

            case TimeType.Second:
                return (int)timeSpan.TotalSeconds;
        }

        // Any other TimeType value falls back to minutes.
        return (int)timeSpan.TotalMinutes;
    }

    public double GetOfflineTimeToDouble(TimeType type = TimeType.Minute)
    {
        DateTime nowTime = DateTime.Now;
        DateTime lastTime = DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString("LastTime", nowTime.ToBinary().ToString())));
        TimeSpan timeSpan = nowTime.Subtract(lastTime);

        switch (type)
        {
            case TimeType.Hour:
                return timeSpan.TotalHours;

            case TimeType.Minute:
                return timeSpan.TotalMinutes;

            case TimeType.Second:
                return timeSpan.TotalSeconds;
        }

        return timeSpan.TotalMinutes;
    }

    //在一段时间后 判断离线时间
    IEnumerator JudgeOfflineTime()
    {
        yield  return new WaitForSeconds(0.04f);
        // Each value is a full total, not a remainder: 3700 seconds away gives 1 hour, 61 minutes
        // and 3700 seconds. Each call reads the clock separately.
        int hour = GetOfflineTimeToInt(TimeType.Hour);
        int minute = GetOfflineTimeToInt(TimeType.Minute);
        int second = GetOfflineTimeToInt(TimeType.Second);
        print("判断的离线时间" + second);


        //离线超过一定时间时记录时间并打开面板
        if (!Global.GlobalParaMgr.Is_OfflineTime&&second>1800)
        {
            Global.GlobalParaMgr.Is_OfflineTime = true;
            print("GlobalParaMgr.Is_OfflineTime:" + Global.GlobalParaMgr.Is_OfflineTime);
            Global.GlobalParaMgr.In_OfflineTime_Second = second;
            Global.GlobalParaMgr.In_OfflineTime_Minute = minute;
            Global.GlobalParaMgr.In_OfflineTime_Hour = hour;
            Debug.Log("记录退出" + hour + "小时");
            Debug.Log("记录退出" + minute + "分");
            Debug.Log("记录退出" + second + "秒");

            Global.SaveAndLoading.GetInstance().SaveGameProcess();

            //检测面板是否存在，存在就改变。
            if (View_OfflineTime._Instance != null)
            {
                View_OfflineTime._Instance.CheckOfflineTime();
            }

        }

    }
}
