/*
 * Declares shared contracts. IGuideTrigger exposes a boolean condition check and a
 * boolean-returning operation. The del_CommonTrigger delegate carries one CommonTriggerType value
 * to its subscribers. IConfigManger exposes settings as string key-value pairs together with a
 * count method, and DialogSide marks which party is speaking. GuideNewManger polls the farming
 * tutorial's trigger (NPCDialogs_InFarming, which has no poll of its own) the way the other guides
 * poll themselves: every 0.5 s it runs RunOperation when CheckCondition is true, and drops the
 * trigger once RunOperation returns true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace View
{
    public interface IGuideTrigger
    {
        bool CheckCondition();

        bool RunOperation();
    }

    /// <summary>
    /// 新手引导管理器 (与药田对话放在同一对话UI下)
    /// </summary>
    public class GuideNewManger : MonoBehaviour
    {
        /// <summary>
        /// 场景里的引导触发器
        /// </summary>
        private List<IGuideTrigger> _LiGuideTrigger = new List<IGuideTrigger>();

        void Start()
        {
            if (NPCDialogs_InFarming.Instance != null)
            {
                IGuideTrigger iTriFarming = NPCDialogs_InFarming.Instance;
                _LiGuideTrigger.Add(iTriFarming);
            }
            StartCoroutine("CheckGuideState");
        }

        /// <summary>
        /// 检查引导条件, 满足则执行; 执行完毕的触发器移除
        /// </summary>
        IEnumerator CheckGuideState()
        {
            yield return new WaitForSeconds(0.2f);
            while (true)
            {
                yield return new WaitForSeconds(0.5f);
                for (int i = 0; i < _LiGuideTrigger.Count; i++)
                {
                    IGuideTrigger iTrigger = _LiGuideTrigger[i];
                    if (iTrigger.CheckCondition() && iTrigger.RunOperation())
                    {
                        Kernal.Log.Write(GetType() + "/CheckGuideState()/编号为：" + i + "业务逻辑执行完毕，即将移除");
                        _LiGuideTrigger.Remove(iTrigger);
                    }
                }
            }
        }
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
