/*
 * Each frame, this class checks five public flags and, for each flag that is set, calls the
 * matching Ctrl_PlayerAnimation method. Nothing here clears a flag, so a set flag repeats its call
 * on every frame until other code clears it. If several flags are set, their calls are made in
 * order within the same frame.
 */
using UnityEngine;
using Control;
using UnityEngine.SceneManagement;
using Global;

namespace Control
{
    public class Ctrl_BattleGuideTriggerToOBJ : MonoBehaviour
    {
        //是否开启第二龙头
        public bool Is_GuideGodSkill_02;
        //是否开启第三龙头
        public bool Is_GuideGodSkill_03;
        //是否开启第四龙头
        public bool Is_GuideGodSkill_04;

        //3_1关卡输赢事件
        public bool Is_GameOver_3_1;

        //是否开启第五龙头
        public bool Is_GuideGodSkill_05;
        private void Update()
        {
            if (Is_GuideGodSkill_02)
            {
                Ctrl_PlayerAnimation._Instance.OpenGuideGodSikll02();
            }
            if (Is_GuideGodSkill_03)
            {
                Ctrl_PlayerAnimation._Instance.OpenGuideGodSikll03();
            }

            if (Is_GuideGodSkill_04)
            {
                Ctrl_PlayerAnimation._Instance.OpenGuideGodSikll04();
            }


            if (Is_GameOver_3_1)
            {
                Ctrl_PlayerAnimation._Instance.LeveDialog3_1();
            }

            if (Is_GuideGodSkill_05)
            {
                Ctrl_PlayerAnimation._Instance.OpenGuideGodSikll05();
            }
        }


    }
}
