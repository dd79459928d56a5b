/*
 * The player's prefab list: what Resources.Load gives for the prefab paths the code loads, in
 * their plainest form (tag, component, the children the code indexes). Other paths get a blank
 * object named after the path.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Control;
using Global;

namespace Player
{
    public static class Prefabs
    {
        public static GameObject Get(string path)
        {
            if (path.StartsWith("Prafab/Enemy/")) return Enemy(path);
            if (path == "Prafab/UI/Img_Tiao_BG") return JulingRow();
            return null;
        }

        /// <summary>
        /// The enemies' power as the map shows it (View_PlotLeve.SetLeveContent); the unknown ones
        /// ("？？？") take their neighbour's, and the 1-4 and 2-4 ones, which the code lets win (1-4
        /// calls the skill-2 guide when the player nears death, 2-4 counts a loss as a win), five
        /// times the player's start power.
        /// </summary>
        private static readonly Dictionary<string, float> power = new Dictionary<string, float>
        {
            { "GO_Shuijin_1", 300 }, { "GO_Shuijin_2", 300 }, { "GO_1_Mutouren", 600 }, { "GO_Banzhang_1_4", 2160 },
            { "GO_Guanzi_1_5", 645 }, { "GO_Guanzi_1_6", 685 }, { "GO_Guanzi_1_7", 722 }, { "GO_GuanWang_1_8", 845 },
            { "GO_Xiaobai_2_1", 945 }, { "GO_Fugui_2_2", 945 }, { "GO_Zhifa_2_3", 945 }, { "GO_Zhifa_2_4", 2160 },
            { "GO_Mutouren_2_5", 945 }, { "GO_Mutouren_2_6", 945 }, { "GO_Mutouren_2_7", 945 }, { "GO_Tieren_2_8", 945 },
            { "GO_TongA_2_9", 955 }, { "GO_TongB_2_10", 1045 }, { "GO_Licheng_3_1", 1145 }, { "GO_Wanghu_3_2", 1145 },
            { "GO_Tiedan_3_3", 985 }, { "GO_ChenJinlin_3_4", 1145 }, { "GO_TongC_3_5", 1045 }, { "GO_TongD_3_6", 1145 },
            { "GO_Baixiaofei_3_7", 1465 }, { "GO_TongE_3_8", 1345 }, { "GO_WangQiang_3_9", 1445 }, { "GO_Batian_3_10", 1945 },
        };

        /// <summary>
        /// An enemy: tag, its component and children 0-4 (attack, -, magic, hit, damage Text). Its
        /// attack is its power over 72 (the player's power is attack × 72), its health a tenth of it.
        /// </summary>
        public static GameObject Enemy(string path)
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            GameObject go = new GameObject(name) { tag = Tag.Tag_Enemys };
            Scenes.Children(go, 4, typeof(Image));
            Scenes.Obj<Text>("Txt_Hurt", go.transform);
            for (int i = 0; i < 5; i++) go.transform.GetChild(i).gameObject.SetActive(false);
            Ctrl_EnemyBaseProperty enemy = go.AddComponent<Ctrl_EnemyBaseProperty>();
            float p = power.TryGetValue(name, out float v) ? v : 300;
            enemy.ATK = (float)Math.Round(p / 72f);
            enemy.MaxHealth = (float)Math.Round(p / 10f);
            enemy._FloCurrenHealth = enemy.MaxHealth;
            return go;
        }

        /// <summary>A juling task row: icon, name, price, -, and the button (its lock image, its label).</summary>
        private static GameObject JulingRow()
        {
            GameObject go = new GameObject("Img_Tiao_BG");
            go.AddComponent<Image>();
            Scenes.Obj<Image>("Img_Icon", go.transform);
            Scenes.Obj<Text>("Txt_Name", go.transform);
            Scenes.Obj<Text>("Txt_Price", go.transform);
            Scenes.Obj<Image>("Img_Line", go.transform);
            Button btn = Scenes.Obj<Button>("Btn_Juling", go.transform);
            btn.gameObject.AddComponent<Image>();
            Scenes.Obj<Image>("Img_Lock", btn.transform);
            Scenes.Obj<Text>("Txt_Btn", btn.transform);
            return go;
        }
    }
}
