/*
 * Dialog box of a scene. DisplayNextDialog shows the next line of a dialog section on the hero
 * (left) or NPC (right) side: that side's portrait (SprHero[0] or SprNPC_Right[0], which the
 * caller sets just before), the speaker's name and the line. The lines ship in
 * Resources/Config/DialogsInfo.xml (key "section_line", value "speaker:text"), read through
 * ConfigManger. Once a section has no more lines it returns true and leaves the box as it was.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Global;
using Kernal;

namespace View
{
    /// <summary>
    /// 对话UI管理器
    /// </summary>
    public class DialogUIMgr : MonoBehaviour
    {
        /// <summary>
        /// 单例, Awake 中赋值
        /// </summary>
        public static DialogUIMgr _Instance;

        /// <summary>
        /// 主角头像 (左边, 调用方设置 [0])
        /// </summary>
        public Sprite[] SprHero = new Sprite[1];

        /// <summary>
        /// NPC 头像 (右边, 调用方设置 [0])
        /// </summary>
        public Sprite[] SprNPC_Right = new Sprite[1];

        public Image Img_Hero;              //左边头像
        public Image Img_NPC_Right;         //右边头像
        public Text Tex_PersonName;         //说话人
        public Text Tex_DialogContent;      //对话内容

        /// <summary>
        /// 对话配置 (Key=段落号_行号, Value=说话人:内容)
        /// </summary>
        private IConfigManger _DialogConfig;

        /// <summary>
        /// 每个段落已显示的行数
        /// </summary>
        private Dictionary<int, int> _DicDialogIndex = new Dictionary<int, int>();

        void Awake()
        {
            _Instance = this;
            _DialogConfig = new ConfigManger("Config/DialogsInfo");
        }

        /// <summary>
        /// 显示下一条对话
        /// </summary>
        /// <param name="diaType">左边(主角)或右边(NPC)</param>
        /// <param name="dialogSection">对话段落号</param>
        /// <returns>true: 本段落没有更多对话</returns>
        public bool DisplayNextDialog(DialogType diaType, int dialogSection)
        {
            int index;
            _DicDialogIndex.TryGetValue(dialogSection, out index);
            string strDialog;
            if (!_DialogConfig.AppSetting.TryGetValue(dialogSection + "_" + (index + 1), out strDialog))
            {
                return true;
            }
            _DicDialogIndex[dialogSection] = index + 1;

            bool isHero = diaType == DialogType.LeftDialogs;
            Img_Hero.gameObject.SetActive(isHero);
            Img_NPC_Right.gameObject.SetActive(!isHero);
            if (isHero)
            {
                Img_Hero.overrideSprite = SprHero[0];
            }
            else
            {
                Img_NPC_Right.overrideSprite = SprNPC_Right[0];
            }
            string[] strPersonAndContent = strDialog.Split(new char[] { ':' }, 2);
            Tex_PersonName.text = strPersonAndContent[0];
            Tex_DialogContent.text = strPersonAndContent[1];
            return false;
        }
    }
}
