/*
 * Declares shared contracts. IGuideTrigger exposes a boolean condition check and a
 * boolean-returning operation. The del_CommonTrigger delegate carries one CommonTriggerType value
 * to its subscribers. IConfigManger exposes settings as string key-value pairs together with a
 * count method, and DialogSide marks which party is speaking.
 */
using System.Collections.Generic;
using UnityEngine;

namespace View
{
    public interface IGuideTrigger
    {
        bool CheckCondition();

        bool RunOperation();
    }

}



namespace Kernal
{
    //广播消息
    public delegate void del_CommonTrigger(CommonTriggerType CTT);
    /// <summary>
    /// Numbering is implicit, so the NPC dialog slots are 1–5, the Enumy slots 6–10, and inserting
    /// a member renumbers everything after it.
    /// </summary>
    public enum CommonTriggerType
    {
        None,
        NPC1_Dialog,
        NPC2_Dialog,
        NPC3_Dialog,
        NPC4_Dialog,
        NPC5_Dialog,
        Enumy1_Dialog,
        Enumy2_Dialog,
        Enumy3_Dialog,
        Enumy4_Dialog,
        Enumy5_Dialog,

        SaveDataOrScenes,
        LoadDataOrScenes,

        EnableScript1,
        EnableScript2,

        ActiveConfimWindows,
        ActiveDialogWindows,

    }

    /// <summary>
    /// UI配置管理器
    /// </summary>
    public interface IConfigManger
    {
        /// <summary>
        /// AppData 配置
        /// </summary>
        Dictionary<string, string> AppSetting { get; }

        /// <summary>
        /// 获取 AppSetting 配置个数
        /// </summary>
        /// <returns></returns>
        int GetAppSettingMaxNumber();
    }

    public enum DialogSide
    {
        None,
        HeroSide,
        NPCSide
    }

}
