/*
 * Each frame, for every flag that is true, calls the matching attack routine on the Ctrl_GodSkill
 * singleton, so several attacks can fire in the same frame.
 */
using Kernal;
using UnityEngine;
using View;
using Global;
using Control;


namespace Control
{
    public class Ctrl_GodSkillATKToOBJ : MonoBehaviour
    {
        //-------------- 无敌牛头 移动冲击 播放
        public bool Is_GodSkill_01;
        //-------------- 雷电法师随机冲击 伤害
        public bool Is_GodSkill_02;
        public bool Is_GodSkill_02_wudiToMe;
        //----------- 怪物冲刺攻击玩家 -- 连线冲击子物体
        public bool Is_GodSkill_03;
        //----------- 俯视怪物攻击 -- 呈圆环形扩大式
        public bool Is_GodSkill_04;
        //----------- 圣榜高手怪物攻击 -- 倒地障碍子预设物
        public bool Is_GodSkill_05;

        /// <summary>
        /// The flags are checked one after another in a fixed order: 01, 02, 02 keep-to-player, 03,
        /// 04, 05. Nothing here sets a flag back to false, so each enabled routine is called again
        /// every frame until other code or the inspector clears its flag.
        /// </summary>
        private void Update()
        {
            if (Is_GodSkill_01)
            {
                Ctrl_GodSkill._Instance.PlayGodSkill_01_ATK();

            }
            if (Is_GodSkill_02)
            {
                Ctrl_GodSkill._Instance.PlayGodSkill_02_ATK();

            }
            if (Is_GodSkill_02_wudiToMe)
            {
                Ctrl_GodSkill._Instance.PlayGodSkill_02_ATK_KeepToPlayer();
            }
            if (Is_GodSkill_03)
            {
                Ctrl_GodSkill._Instance.PlayGodSkill_03_ATK();
            }
            if (Is_GodSkill_04)
            {
                Ctrl_GodSkill._Instance.PlayGodSkill_04_ATK();
            }
            if (Is_GodSkill_05)
            {
                Ctrl_GodSkill._Instance.PlayGodSkill_05_ATK();
            }



        }
    }

}
