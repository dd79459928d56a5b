/*
 * Fills and shows up to three skill slots from the shared list Global.GlobalParaMgr.Arry_GodSikll,
 * which is read as key-then-name pairs such as "1","Img_GodSkill_01". Each named icon under
 * Go_GodSikll is moved onto the matching slot anchor under the object tagged Tag_GodSikllKong.
 * DefaultGodSikll is the entry point per level: stages 0 to 3 force fixed skills into the slots
 * and hide the edit button. Stage 4 edits the list and calls DisplayOpenEditGodSikll, which wires
 * the edit button and rebuilds the slots through LoadGlobalGodSikll. Tapping a placed icon opens
 * its description through DisplayeSikllInfo, and tapping the description's child 1 closes it
 * through CloseSikllInfo.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace Control
{
    public class Ctrl_PlotLeve : BaseControl
    {
        /// <summary>
        /// Assigned in Awake, so other scripts can reach this panel once it has awoken; if more
        /// than one instance awakes, the last one wins.
        /// </summary>
        public static Ctrl_PlotLeve _Instance;

        public GameObject Go_GodSikllUI;
        /// <summary>
        /// Holds the skill icons, each matched to a slot by its GameObject name. Each icon's own
        /// children are used by index: 0 is toggled by the slot code, 1 is the close image and 2
        /// the description image.
        /// </summary>
        public GameObject Go_GodSikll;
        public GameObject Go_NewGodSillGuide;
        public Text Tex_Cao_1;
        public Text Tex_Cao_2;
        public Text Tex_Cao_3;
        public Button Btn_Edit;

        /// <summary>
        /// Parent of the three slot anchors, whose children 0, 1 and 2 give the positions for slots
        /// 1, 2 and 3. It is looked up by tag again for every icon placed.
        /// </summary>
        private GameObject Go_Cao_Par;
        /// <summary>
        /// Each position is copied from its anchor and used at once to move an icon onto it.
        /// </summary>
        private Vector3 Ve_Cao_1;
        private Vector3 Ve_Cao_2;
        private Vector3 Ve_Cao_3;
        /// <summary>
        /// Icon names for slots 1 to 3 as read from the global list; null means the slot has no
        /// skill.
        /// </summary>
        private string Skill_01;
        private string Skill_02;
        private string Skill_03;
        /// <summary>
        /// Icon names that DefaultGodSikll forces into slots 1 to 3; a null value means the
        /// placement loops at the end of that method skip the slot.
        /// </summary>
        private string D_Skill_01;
        private string D_Skill_02;
        private string D_Skill_03;

        /// <summary>
        /// Set when the matching icon name already appears anywhere in the global list.
        /// DefaultGodSikll resets them on each call before scanning, and they decide whether a pair
        /// is appended or removed.
        /// </summary>
        private bool _isName_01 = false;
        private bool _isName_02 = false;
        private bool _isName_03 = false;
        void Awake()
        {
            _Instance = this;
            // Runs in Awake, so it happens before this object's Start.
            Ctrl_KeepModeData.Instance.GetMainDataUI();
        }
        void Start()
        {
            // Is_AudioBG works as a one-shot flag. When it is set, it is cleared and the current
            // background audio is left alone. When it is clear, the level background audio is
            // destroyed, but only if an AudioFxBG instance exists.
            if(Global.GlobalParaMgr.Is_AudioBG == true)
            {
                Global.GlobalParaMgr.Is_AudioBG = false;    
            }
            else
            {
                if (AudioFxBG.instance != null)
                {
                    AudioFxBG.instance.DestroyLevelAudioBG();
                }
            }      
        }
        private void RigisterBtn()
        {
            if(Btn_Edit != null)
            {
                // Called from DisplayOpenEditGodSikll each time that method runs; a missing
                // Btn_Edit is skipped.
                Kernal.EventTriggerListener.Get(Btn_Edit.gameObject).onClick += GoGodSikllUi;
            }
        }
        void Update()
        {
            // Runs once per frame while this component is enabled.
            UpgradeVitalityProduce();
        }
        /// <summary>
        /// 打开界面前更改神通按钮状态
        /// </summary>
        /// <param name="go"></param>
        private void GoGodSikllUi(GameObject go)
        {
            // The selection panel is activated before CheckGodSkillState is called on the view's
            // instance.
            Go_GodSikllUI.SetActive(true);
            View.View_ChioceGodSikll._Instance.CheckGodSkillState();
            // Hides child 2 of the edit button, the same image DisplayOpenEditGodSikll shows while
            // Is_GodSikllEdit is false.
            Btn_Edit.transform.GetChild(2).GetComponent<Image>().gameObject.SetActive(false);
        }
        /// <summary>
        /// 显示神通指导
        /// </summary>
        public void DisplayNewGodSikllGuide()
        {
            // Only toggles the guide object; nothing here records whether it was already shown.
            Go_NewGodSillGuide.SetActive(true);
        }
        /// <summary>
        /// 关闭神通指导
        /// </summary>
        public void CloseNewGodSikllGuide()
        {
            Go_NewGodSillGuide.SetActive(false);
        }

        /// <summary>
        /// 注册编辑按钮，加载神通并显示编辑按钮
        /// </summary>
        public void DisplayOpenEditGodSikll()
        {
            // The click handler is wired and the slots are loaded before the button itself is made
            // visible.
            RigisterBtn();
            // Found here and found again for each icon placed in LoadGlobalGodSikll.
            Go_Cao_Par = GameObject.FindGameObjectWithTag(Global.Tag.Tag_GodSikllKong);           
            LoadGlobalGodSikll();//神通按钮位置
            // Child 2 of the edit button is shown only while the global edit flag is false. It is
            // never hidden here, only in GoGodSikllUi.
            if (Global.GlobalParaMgr.Is_GodSikllEdit == false)
            { Btn_Edit.transform.GetChild(2).GetComponent<Image>().gameObject.SetActive(true);}
            Btn_Edit.gameObject.SetActive(true);
        }
        /// <summary>
        /// 读取全局数据的神通数据，并对位置赋值显示
        /// </summary>
        private void LoadGlobalGodSikll()
        {
            // num runs one ahead of the loop position: it is incremented before indexing, so
            // Arry_GodSikll[num] is the element right after the current key. Example: for
            // "1","Img_GodSkill_02","2","Img_GodSkill_01", key "1" at index 0 gives num 1 and
            // Skill_01 = "Img_GodSkill_02", and key "2" at index 2 gives Skill_02 =
            // "Img_GodSkill_01".
            int num = 0;
            // The slots are cleared first, so a key missing from the list leaves its slot null
            // instead of keeping an earlier value. If a key occurs twice, the later pair wins.
            Skill_01 = null;
            Skill_02 = null;
            Skill_03 = null;
            foreach(object Key in Global.GlobalParaMgr.Arry_GodSikll)
            {
                Debug.Log("item" + Key);
                // The cast requires every element to be a string; any other type throws
                // InvalidCastException.
                string Key1 = (string)Key;
                num = num + 1;
                if(Key1 == "1")
                {
                    Skill_01 = (string)Global.GlobalParaMgr.Arry_GodSikll[num];
                }
                if(Key1 == "2")
                {
                    Skill_02 = (string)Global.GlobalParaMgr.Arry_GodSikll[num];
                }
                if(Key1 == "3")
                {
                    Skill_03 = (string)Global.GlobalParaMgr.Arry_GodSikll[num];
                }
            }
            // Slot 1: every icon child is scanned, and the one whose name equals Skill_01 is
            // shown, has its child 0 hidden, is moved onto anchor 0 and gets its label. If the
            // name matches no icon, nothing changes, and the label keeps its earlier text.
            if(Skill_01 != null)
            {
                int Y = Go_GodSikll.transform.childCount;
                for(int i =0;i<Y ;i++)
                {
                    Image skill = Go_GodSikll.transform.GetChild(i).GetComponent<Image>();
                    if(skill.name == Skill_01)
                    {
                        skill.gameObject.SetActive(true);
                        Go_Cao_Par = GameObject.FindGameObjectWithTag(Global.Tag.Tag_GodSikllKong);
                        skill.transform.GetChild(0).GetComponent<Image>().gameObject.SetActive(false);
                        Image Cao_Image = Go_Cao_Par.transform.GetChild(0).GetComponent<Image>();
                        Ve_Cao_1 = Cao_Image.transform.position;
                        skill.transform.position = Ve_Cao_1;
                        if (skill != null)
                        {
                            // The click handler is removed before it is added, so loading the
                            // slots twice still leaves DisplayeSikllInfo once on the same icon.
                            Kernal.EventTriggerListener.Get(skill.gameObject).onClick -= DisplayeSikllInfo;
                            Kernal.EventTriggerListener.Get(skill.gameObject).onClick += DisplayeSikllInfo;
                        }
                        // The label comes from the icon name, so the slot only gets a name when
                        // SkillNameDisplay knows it.
                        SkillNameDisplay(Tex_Cao_1, skill.name);
                    }

                }
            }
            else
            {
                // An empty slot gets its fixed default label; its color is not touched.
                Tex_Cao_1.text = "神通1";
            }
            // Slot 2 follows the same steps as slot 1, using anchor 1 and Tex_Cao_2.
            if(Skill_02 != null)
            {
                int Y = Go_GodSikll.transform.childCount;
                for (int i = 0; i < Y; i++)
                {
                    Image skill = Go_GodSikll.transform.GetChild(i).GetComponent<Image>();
                    if (skill.name == Skill_02)
                    {
                        skill.gameObject.SetActive(true);
                        Go_Cao_Par = GameObject.FindGameObjectWithTag(Global.Tag.Tag_GodSikllKong);
                        skill.transform.GetChild(0).GetComponent<Image>().gameObject.SetActive(false);
                        Image Cao_Image = Go_Cao_Par.transform.GetChild(1).GetComponent<Image>();
                        Ve_Cao_2 = Cao_Image.transform.position;
                        skill.transform.position = Ve_Cao_2;
                        if (skill != null)
                        {
                            Kernal.EventTriggerListener.Get(skill.gameObject).onClick -= DisplayeSikllInfo;
                            Kernal.EventTriggerListener.Get(skill.gameObject).onClick += DisplayeSikllInfo;
                        }
                        SkillNameDisplay(Tex_Cao_2, skill.name);
                    }

                }
            }
            else
            {
                Tex_Cao_2.text = "神通2";
            }

            // Slot 3 follows the same steps, using anchor 2 and Tex_Cao_3.
            if(Skill_03 != null)
            {
                int Y = Go_GodSikll.transform.childCount;
                for (int i = 0; i < Y; i++)
                {
                    Image skill = Go_GodSikll.transform.GetChild(i).GetComponent<Image>();
                    if (skill.name == Skill_03)
                    {
                        skill.gameObject.SetActive(true);
                        Go_Cao_Par = GameObject.FindGameObjectWithTag(Global.Tag.Tag_GodSikllKong);
                        skill.transform.GetChild(0).GetComponent<Image>().gameObject.SetActive(false);
                        Image Cao_Image = Go_Cao_Par.transform.GetChild(2).GetComponent<Image>();
                        Ve_Cao_3 = Cao_Image.transform.position;
                        skill.transform.position = Ve_Cao_3;
                        if (skill != null)
                        {
                            Kernal.EventTriggerListener.Get(skill.gameObject).onClick -= DisplayeSikllInfo;
                            Kernal.EventTriggerListener.Get(skill.gameObject).onClick += DisplayeSikllInfo;
                        }
                        SkillNameDisplay(Tex_Cao_3, skill.name);
                    }

                }
            }
            else
            {
                Tex_Cao_3.text = "神通3";
            }

            // The final pass hides every icon that is not named in any slot, so an icon placed by
            // an earlier call disappears once the list no longer holds it. With all three slots
            // null, every icon is hidden.
            int X = Go_GodSikll.transform.childCount;
            for (int i = 0; i < X; i++)
            {
                Image skill = Go_GodSikll.transform.GetChild(i).GetComponent<Image>();
                if (skill.name != Skill_01 && skill.name != Skill_02 && skill.name != Skill_03)
                {
                    Debug.Log("Skill_01" + Skill_01 + "Skill_02" + Skill_02 + "Skill_03" + Skill_03);
                    skill.gameObject.SetActive(false);
                }
            }

        }
        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="name"></param>
        private void SkillNameDisplay(Text Tex, string name)
        {
            // Maps the five known icon names to fixed labels; any other name, null included,
            // leaves Tex.text as it was. Only the text changes, so a color set earlier, for
            // example by DefaultGodSikll, stays.
            if (name == "Img_GodSkill_01")
            {
                Tex.text = "画风突变";
            }
            if (name == "Img_GodSkill_02")
            {
                Tex.text = "硬化术";
            }
            if (name == "Img_GodSkill_03")
            {
                Tex.text = "毒尊";
            }
            if (name == "Img_GodSkill_04")
            {
                Tex.text = "女装大佬术";
            }
            if (name == "Img_GodSkill_05")
            {
                Tex.text = "一指搓破天";
            }
        }
        /// <summary>
        /// 神通被关卡强行开启，默认神通
        /// </summary>
        /// <param name="DisplayNum"></param>
        public void DefaultGodSikll(float DisplayNum)
        {
            // The forced names and found-flags are reset first, so nothing from an earlier call
            // survives. DisplayNum is compared for exact equality with 0 to 4. Any other value,
            // such as 2.5, runs no branch and leaves every D_Skill null, so only these resets
            // happen.
            D_Skill_01 = null;
            D_Skill_02 = null;
            D_Skill_03 = null;
            _isName_01 = false;
            _isName_02 = false;
            _isName_03 = false;
            // Stage 0 forces no skills. It sets the open state to None, gives all three labels
            // their fixed text in the same color and hides the edit button. The global list is not
            // changed.
            if (DisplayNum == 0)
            {
                D_Skill_01 = null;
                D_Skill_02 = null;
                D_Skill_03 = null;
                Global.GlobalParaMgr.GodSkillState = Global.GodSkillOpenState.None;
                Tex_Cao_1.text = "通关1-2开启";
                Tex_Cao_1.color = new Color32(36, 100, 92, 255);
                Tex_Cao_2.text = "通关1-5开启";
                Tex_Cao_2.color = new Color32(36, 100, 92, 255);
                Tex_Cao_3.text = "通关1-8开启";
                Tex_Cao_3.color = new  Color32(36 , 100 , 92 , 255);
                Btn_Edit.gameObject.SetActive(false);
            }
            // Stage 1 forces icon 01 into slot 1. It appends the pair "1","Img_GodSkill_01" only
            // if that name is not already somewhere in the list, so repeated calls do not add it
            // twice.
            if (DisplayNum == 1)
            {
                D_Skill_01 = "Img_GodSkill_01";
                D_Skill_02 = null;
                D_Skill_03 = null;
                string GodSkill_01 = "1";
                string GodSkill_UI_01 = "Img_GodSkill_01";
                foreach (string Key in Global.GlobalParaMgr.Arry_GodSikll)
                {
                    if (Key == GodSkill_UI_01)
                    {
                        _isName_01 = true;
                    }
                }
                if (_isName_01 == false)
                {
                    Global.GlobalParaMgr.Arry_GodSikll.Add(GodSkill_01);
                    Global.GlobalParaMgr.Arry_GodSikll.Add(GodSkill_UI_01);
                }
                SkillNameDisplay(Tex_Cao_1, "Img_GodSkill_01");
                Tex_Cao_2.text = "通关1-5开启";
                Tex_Cao_2.color = new Color32(36, 100, 92, 255);
                Tex_Cao_3.text = "通关1-8开启";
                Tex_Cao_3.color = new Color32(36, 100, 92, 255);
                Btn_Edit.gameObject.SetActive(false);
            }
            // Stage 2 adds slot 2. Example: with the list "1","Img_GodSkill_01", the scan sets
            // only _isName_01, so just "2","Img_GodSkill_02" is appended and the list grows to
            // four entries.
            if (DisplayNum == 2)
            {
                D_Skill_01 = "Img_GodSkill_01";
                D_Skill_02 = "Img_GodSkill_02";
                D_Skill_03 = null;
                string GodSkill_01 = "1";
                string GodSkill_UI_01 = "Img_GodSkill_01";
                string GodSkill_02 = "2";
                string GodSkill_UI_02 = "Img_GodSkill_02";              
                foreach (string Key in Global.GlobalParaMgr.Arry_GodSikll)
                {
                    if (Key == GodSkill_UI_01)
                    {
                        _isName_01 = true;
                    }
                    if(Key == GodSkill_UI_02)
                    {
                        _isName_02 = true;
                    }
                }
                if (_isName_01 == false)
                {
                    Global.GlobalParaMgr.Arry_GodSikll.Add(GodSkill_01);
                    Global.GlobalParaMgr.Arry_GodSikll.Add(GodSkill_UI_01);
                }
                if (_isName_02 == false)
                {
                    Global.GlobalParaMgr.Arry_GodSikll.Add(GodSkill_02);
                    Global.GlobalParaMgr.Arry_GodSikll.Add(GodSkill_UI_02);
                }
                SkillNameDisplay(Tex_Cao_1, "Img_GodSkill_01");
                SkillNameDisplay(Tex_Cao_2, "Img_GodSkill_02");
                Tex_Cao_3.text = "通关1-8开启";
                Tex_Cao_3.color = new Color32(36, 100, 92, 255);
                Btn_Edit.gameObject.SetActive(false);
            }
            // Stage 3 forces all three slots, appends each missing pair in slot order and keeps
            // the edit button hidden.
            if (DisplayNum == 3)
            {
                D_Skill_01 = "Img_GodSkill_01";
                D_Skill_02 = "Img_GodSkill_02";
                D_Skill_03 = "Img_GodSkill_03";
                string GodSkill_01 = "1";
                string GodSkill_UI_01 = "Img_GodSkill_01";
                string GodSkill_02 = "2";
                string GodSkill_UI_02 = "Img_GodSkill_02";
                string GodSkill_03 = "3";
                string GodSkill_UI_03 = "Img_GodSkill_03";
                foreach (string Key in Global.GlobalParaMgr.Arry_GodSikll)
                {
                    if (Key == GodSkill_UI_01)
                    {
                        _isName_01 = true;
                    }
                    if (Key == GodSkill_UI_02)
                    {
                        _isName_02 = true;
                    }
                    if(Key == GodSkill_UI_03)
                    {
                        _isName_03 = true;
                    }
                }
                if (_isName_01 == false)
                {
                    Global.GlobalParaMgr.Arry_GodSikll.Add(GodSkill_01);
                    Global.GlobalParaMgr.Arry_GodSikll.Add(GodSkill_UI_01);                   
                }
                if (_isName_02 == false)
                {
                    Global.GlobalParaMgr.Arry_GodSikll.Add(GodSkill_02);
                    Global.GlobalParaMgr.Arry_GodSikll.Add(GodSkill_UI_02);
                }
                if (_isName_03 == false)
                {
                    Global.GlobalParaMgr.Arry_GodSikll.Add(GodSkill_03);
                    Global.GlobalParaMgr.Arry_GodSikll.Add(GodSkill_UI_03);
                }
                SkillNameDisplay(Tex_Cao_1, "Img_GodSkill_01");
                SkillNameDisplay(Tex_Cao_2, "Img_GodSkill_02");
                SkillNameDisplay(Tex_Cao_3, "Img_GodSkill_03");
                Btn_Edit.gameObject.SetActive(false);
            }
            // Stage 4 is the only branch that leaves D_Skill_01 null and shows the edit button. It
            // removes the slot 1 pair, appends pairs for icons 02 and 03 if they are absent, then
            // hands over to DisplayOpenEditGodSikll.
            if (DisplayNum == 4)
            {
                D_Skill_02 = "Img_GodSkill_02";
                D_Skill_03 = "Img_GodSkill_03";
                string GodSkill_01 = "1";
                string GodSkill_UI_01 = "Img_GodSkill_01";
                string GodSkill_02 = "2";
                string GodSkill_UI_02 = "Img_GodSkill_02";     
                string GodSkill_03 = "3";
                string GodSkill_UI_03= "Img_GodSkill_03";
                foreach (string Key in Global.GlobalParaMgr.Arry_GodSikll)
                {
                    if (Key == GodSkill_UI_01)
                    {
                        _isName_01 = true;
                    }
                    if (Key == GodSkill_UI_02)
                    {
                        _isName_02 = true;
                    }
                    if (Key == GodSkill_UI_03)
                    {
                        _isName_03 = true;
                    }
                }
                // The first pair whose key is "1" and whose name is "Img_GodSkill_01" is removed
                // as a whole, so the key-then-name pairs stay aligned.
                if (_isName_01 == true)
                {
                    // Only even indexes are tested as keys, and p + 1 stays within Count. If the
                    // name is stored under a key other than "1", no pair matches and the list is
                    // left as it is.
                    for (int p = 0; p + 1 < Global.GlobalParaMgr.Arry_GodSikll.Count; p += 2)
                    {
                        if ((string)Global.GlobalParaMgr.Arry_GodSikll[p] == GodSkill_01 && (string)Global.GlobalParaMgr.Arry_GodSikll[p + 1] == GodSkill_UI_01)
                        {
                            Global.GlobalParaMgr.Arry_GodSikll.RemoveRange(p, 2);
                            break;
                        }
                    }
                }
                if (_isName_02 == false)
                {
                    Global.GlobalParaMgr.Arry_GodSikll.Add(GodSkill_02);
                    Global.GlobalParaMgr.Arry_GodSikll.Add(GodSkill_UI_02);
                }
                if (_isName_03 == false)
                {
                    Global.GlobalParaMgr.Arry_GodSikll.Add(GodSkill_03);
                    Global.GlobalParaMgr.Arry_GodSikll.Add(GodSkill_UI_03);
                }
                // Slot 1 goes back to its default label, in the same color the stage branches
                // above use for their fixed labels.
                Tex_Cao_1.text = "神通1";
                Tex_Cao_1.color = new Color32(36, 100, 92, 255);
                SkillNameDisplay(Tex_Cao_2, "Img_GodSkill_02");
                SkillNameDisplay(Tex_Cao_3, "Img_GodSkill_03");
                // Runs after the labels are set. Its LoadGlobalGodSikll rebuilds the slots from
                // the list, can overwrite these labels and hides icons the list does not name,
                // before the loops below place icons 02 and 03 again.
                DisplayOpenEditGodSikll();

            }
            // Placement for forced slots. The icon named D_Skill_01 is shown and its click opens
            // the description. Its child 0 is shown only when DisplayNum is 1 and hidden
            // otherwise. Unlike LoadGlobalGodSikll, these loops never hide other icons.
            if (D_Skill_01 != null)
            {
                int Y = Go_GodSikll.transform.childCount;
                for (int i = 0; i < Y; i++)
                {
                    Image skill = Go_GodSikll.transform.GetChild(i).GetComponent<Image>();
                    if (skill.name == D_Skill_01)
                    {
                        skill.gameObject.SetActive(true);
                        // Child 0 shows only on the slot that matches the stage. At stage 3, for
                        // example, icons 01 and 02 hide it and only icon 03 shows it.
                        if (DisplayNum == 1)
                        {
                            skill.transform.GetChild(0).GetComponent<Image>().gameObject.SetActive(true);
                        }
                        else
                        {
                            skill.transform.GetChild(0).GetComponent<Image>().gameObject.SetActive(false);
                        }
    
                        if (skill != null)
                        {
                            Kernal.EventTriggerListener.Get(skill.gameObject).onClick -= DisplayeSikllInfo;
                            Kernal.EventTriggerListener.Get(skill.gameObject).onClick += DisplayeSikllInfo;
                        }
                        Go_Cao_Par = GameObject.FindGameObjectWithTag(Global.Tag.Tag_GodSikllKong);
                        Image Cao_Image = Go_Cao_Par.transform.GetChild(0).GetComponent<Image>();
                        Ve_Cao_1 = Cao_Image.transform.position;
                        skill.transform.position = Ve_Cao_1;
                        SkillNameDisplay(Tex_Cao_1, skill.name);
                    }
                }
            }
            // Same steps for slot 2 on anchor 1; child 0 shows only at stage 2.
            if (D_Skill_02 != null)
            {
                int Y = Go_GodSikll.transform.childCount;
                for (int i = 0; i < Y; i++)
                {
                    Image skill = Go_GodSikll.transform.GetChild(i).GetComponent<Image>();
                    if (skill.name == D_Skill_02)
                    {
                        skill.gameObject.SetActive(true);
                        if(DisplayNum == 2)
                        {
                            skill.transform.GetChild(0).GetComponent<Image>().gameObject.SetActive(true);
                        }
                        else
                        {
                            skill.transform.GetChild(0).GetComponent<Image>().gameObject.SetActive(false);
                        }
                        
                        if (skill != null)
                        {
                            Kernal.EventTriggerListener.Get(skill.gameObject).onClick -= DisplayeSikllInfo;
                            Kernal.EventTriggerListener.Get(skill.gameObject).onClick += DisplayeSikllInfo;
                        }
                        Go_Cao_Par = GameObject.FindGameObjectWithTag(Global.Tag.Tag_GodSikllKong);
                        Image Cao_Image = Go_Cao_Par.transform.GetChild(1).GetComponent<Image>();
                        Ve_Cao_2 = Cao_Image.transform.position;
                        skill.transform.position = Ve_Cao_2;
                        SkillNameDisplay(Tex_Cao_2, skill.name);
                    }
                }
            }
            // Same steps for slot 3 on anchor 2; child 0 shows only at stage 3.
            if (D_Skill_03 != null)
            {
                int Y = Go_GodSikll.transform.childCount;
                for (int i = 0; i < Y; i++)
                {
                    Image skill = Go_GodSikll.transform.GetChild(i).GetComponent<Image>();
                    if (skill.name == D_Skill_03)
                    {
                        skill.gameObject.SetActive(true);                      
                        if (DisplayNum == 3)
                        {
                            skill.transform.GetChild(0).GetComponent<Image>().gameObject.SetActive(true);
                        }
                        else
                        {
                            skill.transform.GetChild(0).GetComponent<Image>().gameObject.SetActive(false);
                        }
                       
                        if (skill != null)
                        {
                            Kernal.EventTriggerListener.Get(skill.gameObject).onClick -= DisplayeSikllInfo;
                            Kernal.EventTriggerListener.Get(skill.gameObject).onClick += DisplayeSikllInfo;
                        }
                        Go_Cao_Par = GameObject.FindGameObjectWithTag(Global.Tag.Tag_GodSikllKong);
                        Image Cao_Image = Go_Cao_Par.transform.GetChild(2).GetComponent<Image>();
                        Ve_Cao_3 = Cao_Image.transform.position;
                        skill.transform.position = Ve_Cao_3;
                        SkillNameDisplay(Tex_Cao_3, skill.name);
                    }
                }
            }
        }

        
        /// <summary>
        /// 显示神通描述
        /// </summary>
        private void DisplayeSikllInfo(GameObject go)
        {
            // go is the tapped icon: its child 2 is the description and child 1 the close image,
            // and both are shown. Text holds an Image despite its name.
            Image Text = go.transform.GetChild(2).GetComponent<Image>();
            Component Img = go.transform.GetChild(1).GetComponent<Image>();
            Text.gameObject.SetActive(true);
            Img.gameObject.SetActive(true);
            // The close handler goes on child 1, so tapping it closes the description. It is
            // removed before being added on every open, so repeated taps keep a single handler.
            Kernal.EventTriggerListener.Get(Img.gameObject).onClick -= CloseSikllInfo;
            Kernal.EventTriggerListener.Get(Img.gameObject).onClick += CloseSikllInfo;
        }

        /// <summary>
        /// 关闭神通描述
        /// </summary>
        /// <param name="go"></param>
        private void CloseSikllInfo(GameObject go)
        {
            // go is the close image, child 1 of an icon, so its parent's child 2 is that icon's
            // description. Hiding both undoes DisplayeSikllInfo while the icon itself stays
            // visible.
            go.gameObject.transform.parent.gameObject.transform.GetChild(2).GetComponent<Image>().gameObject.SetActive(false);
            go.gameObject.SetActive(false);
        }
    }
}
