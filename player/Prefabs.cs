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

        /// <summary>An enemy: tag, its component and children 0-4 (attack, -, magic, hit, damage Text).</summary>
        private static GameObject Enemy(string path)
        {
            GameObject go = new GameObject(path.Substring(path.LastIndexOf('/') + 1)) { tag = Tag.Tag_Enemys };
            Scenes.Children(go, 4, typeof(Image));
            Scenes.Obj<Text>("Txt_Hurt", go.transform);
            Ctrl_EnemyBaseProperty enemy = go.AddComponent<Ctrl_EnemyBaseProperty>();
            enemy.ATK = 5f;
            enemy.MaxHealth = 60f;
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
