/*
 * Builds and drives the chapter map screen. On start it reads the chapter and level chosen in
 * GlobalParaMgr, lays out the map for that level, and fills the enemy panel. It may also fire a
 * one-off dialog or reward, then saves progress. The attack button opens the level panel and
 * records in _IsGoToLevle whether the player's level meets the requirement. The battle button
 * checks strength, may require a farming plant to be unlocked, and ends in LoadingSecnesProgress,
 * which asks for 20 strength and loads the scene named in GlobalParaMgr.NextScenesName while
 * _IsLoading blocks a second load.
 */
using Control;
using Global;
using Kernal;
using Model;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace View
{
    /// <summary>
    /// Attach to one object in the map scene. The public fields are Inspector references, and only
    /// RigisterBtn checks any of them for null; every other method uses them directly.
    /// </summary>
    public class View_PlotLeve : MonoBehaviour
    {
        /// <summary>
        /// Static handle that other scripts use to reach this view's public methods, such as
        /// DisplayLeveContene or DecideLevelOpen. It is assigned in Awake, so it is set before any
        /// Start runs. If a second copy wakes, the later one replaces it.
        /// </summary>
        public static View_PlotLeve Instance;

        /// <summary>
        /// Level detail panel object. This class only switches it on and off: on in
        /// DisplayLeveContene, off in Btn_LeveClose and CloseLeveContene.
        /// </summary>
        public GameObject Go_LeveContentBG;
        /// <summary>
        /// RigisterBtn wires these three buttons through EventTriggerListener rather than the
        /// Button's own onClick. Close goes to Btn_LeveClose, attack to Btn_Leve_Click and battle
        /// to Btn_Leve_Battle. An unassigned field simply gets no handler.
        /// </summary>
        public Button Btn_LeveContentClose;
        public Button Btn_LeveAttack;
        public Button Btn_LeveBattle;
        /// <summary>
        /// Marker that CheckLeveOperation moves onto the current level's node, 40 units below that
        /// node's anchoredPosition.
        /// </summary>
        public GameObject Ani_Attack;
        /// <summary>
        /// Guide backdrop. Chapter 1 levels 1 and 4 to 8 leave it as the scene has it; every other
        /// filled level case hides it through CloseGuideBG.
        /// </summary>
        public GameObject Guide_BackBG;

        /// <summary>
        /// Side buttons revealed step by step in chapter 1. All four are hidden at level 1,
        /// Go_Practice appears from level 2, Go_Farming from level 3 and Go_Spirit from level 4,
        /// while Go_Exercise stays hidden in those four levels. From level 5 on, and in later
        /// chapters, their state is not touched here. Only Go_Practice gets a click handler in this
        /// class.
        /// </summary>
        public Button Go_Farming;
        public Button Go_Spirit;
        public Button Go_Practice;
        public Button Go_Exercise;

        /// <summary>
        /// Map content that later levels scroll. CheckLeveOperation moves it down by a per-level
        /// amount in world units, measured from wherever it sits when Start runs. Examples: 0.8 at
        /// chapter 1 level 5, 3.2 at chapter 2 level 10.
        /// </summary>
        public RectTransform Tra_ViewContent;
        public Image Img_LeveBG;
        public Text Tex_LeveTips;

        /// <summary>
        /// Ten level nodes shared by every chapter: slots 1 to 9 plus Go_Leve1_Boss as slot 10. In
        /// chapters 2 and 3, level N hides nodes 1 to N-1. Chapter 1 also hides nodes 8 and 9 and
        /// moves the boss into slot 8.
        /// </summary>
        public GameObject Go_Leve1_1, Go_Leve1_2, Go_Leve1_3, Go_Leve1_4, Go_Leve1_5, Go_Leve1_6;
        public GameObject Go_Leve1_7, Go_Leve1_8, Go_Leve1_9, Go_Leve1_Boss;
        /// <summary>
        /// Reward picture on node 5. Chapters 2 and 3 swap in their own sprite through
        /// GetImg_5_Jiangli; chapter 1 keeps the scene's sprite.
        /// </summary>
        public Image Img_Leve1_5_Jiangli;
        /// <summary>
        /// Grid holding the nodes. Every filled case in chapters 2 to 4 sets its cell size to 828
        /// by 2000, while chapter 1 keeps the size set in the scene.
        /// </summary>
        public GridLayoutGroup Go_Leve1Layout;

        /// <summary>
        /// Panel texts filled by SetLeveContent. The title and both enemy values are ready-made
        /// strings; the player's power and realm are read from the data proxies when SetLeveContent
        /// runs.
        /// </summary>
        public Text Tex_TipsContent;
        public Text Tex_MePowerNum;
        public Text Tex_MeStateLeve;
        public Text Tex_EnemyPowerNum;
        public Text Tex_EnemyStateLeve;

        /// <summary>
        /// Enemy portrait, set through overrideSprite from a Resources path in SetLeveContent.
        /// </summary>
        public Image Img_EnemyIcon;

        /// <summary>
        /// Load guard shared by LoadingSecnesProgress and ClickGoPractice. Once a scene load starts
        /// it stays true, so further clicks are ignored. It goes back to false when a check fails
        /// in LoadingSecnesProgress, and at the start of every filled case in Btn_Leve_Click.
        /// </summary>
        private bool _IsLoading = false;
        public bool IsLoading
        {
            get { return _IsLoading; }
            set { _IsLoading = value; }
        }

        /// <summary>
        /// Chapter shown on this screen. It defaults to Chapter1, but Start overwrites it from
        /// GlobalParaMgr.NextChapterScenes before the layout coroutine reads it. Changing it later
        /// through the property does not rebuild the map, since the layout runs only from Start.
        /// </summary>
        private Global.ChapterScenes _ChapterState = ChapterScenes.Chapter1;
        public ChapterScenes CurrentChapterScenes
        {
            get { return _ChapterState; }
            set { _ChapterState = value; }
        }

        /// <summary>
        /// Level within the chapter, also taken from GlobalParaMgr in Start. The chapter and level
        /// pair picks one case in CheckLeveOperation, Btn_Leve_Click and Btn_Leve_Battle. A pair
        /// with no case, such as chapter 4 level 2, leaves the map unbuilt and makes both buttons
        /// skip their level work; the battle button still runs its strength check first.
        /// </summary>
        private Global.LeveScenes _LeveState = LeveScenes.Leve1;
        public LeveScenes CurrentLeveState
        {
            get { return _LeveState; }
            set { _LeveState = value; }
        }
        /// <summary>
        /// Written by DecideStrengOpen on each battle click and true only when strength is above
        /// zero. Btn_Leve_Battle returns at once when it is false.
        /// </summary>
        private bool _IsGoToStreng = false;
        /// <summary>
        /// Whether the player's level meets the current requirement. In this class only
        /// DecideLevelOpen writes it and only LoadingSecnesProgress reads it. Until DecideLevelOpen
        /// has run with a met requirement it is false, and any battle load shows the not-level tip
        /// instead. A level whose attack click starts a dialog does not update it here.
        /// </summary>
        private bool _IsGoToLevle = false;

        /// <summary>
        /// Requirement line written by DecideLevelOpen: dark red when the player is below the
        /// threshold, near-black otherwise.
        /// </summary>
        public Text Tex_Levellimit;
        /// <summary>
        /// Thresholds picked by DecideLevelOpen's first argument 1 to 6: levels 0, 5, 7, 10, 13 and
        /// 15. Changing one affects every level that passes that index. For example, index 3 serves
        /// chapter 1 level 8 and chapter 2 levels 1 and 4.
        /// </summary>
        int Levlelimit_01 = 0;
        int Levlelimit_02 = 5;
        int Levlelimit_03 = 7;
        int Levlelimit_04 = 10;
        int Levlelimit_05 = 13;
        int Levlelimit_06 = 15;

        /// <summary>
        /// Plant line written by DecideLevelOpen's second argument. Its text is the same whether or
        /// not the plant is unlocked; only its colour changes.
        /// </summary>
        public Text Tex_UnlockGrass;

        private void Awake()
        {
            Instance = this;
        }

        /// <summary>
        /// Order matters here. The chapter and level fields must be copied from GlobalParaMgr
        /// before the coroutine starts, because a coroutine runs synchronously up to its first
        /// yield, and the whole layout of a level happens before that first yield.
        /// </summary>
        void Start()
        {
            RigisterBtn();
            CurrentChapterScenes = GlobalParaMgr.NextChapterScenes;
            CurrentLeveState = GlobalParaMgr.NextLeveScenes;
            // The coroutine is started by name, so the string must match the method name exactly.
            // A rename that misses this string fails only at run time.
            StartCoroutine("CheckLeveOperation");
        }

        /// <summary>
        /// Builds the map for the current chapter and level. A filled case hides earlier nodes,
        /// sets the background and chapter title, places Ani_Attack and fills the enemy panel. It
        /// then runs any one-time dialog or reward whose GlobalParaMgr flag is set, waits 1.5
        /// seconds and saves through SaveAndLoading. Empty cases end at once with no save.
        /// </summary>
        IEnumerator CheckLeveOperation()
        {
            // Outer switch on chapter, inner switch on level. Chapters 1 to 4 have cases; any
            // other chapter value does nothing.
            switch (_ChapterState)
            {
                case Global.ChapterScenes.Chapter1://第一章-->
                    switch (_LeveState)
                    {
                        case LeveScenes.Leve1://第一章-->第一关-->入学测试-1
                            // Chapter 1 has eight levels. Each of its cases moves the boss node
                            // onto slot 8's world position and hides nodes 8 and 9, so the boss
                            // stands in as the last node.
                            Go_Leve1_Boss.transform.position = Go_Leve1_8.transform.position;
                            Go_Leve1_8.SetActive(false);
                            Go_Leve1_9.SetActive(false);
                            SetLeveBG("UI/Plot/P03_Leve_1", "第一章：来修仙啦！");
                            // At level 1 all four side buttons are hidden; later levels switch
                            // them on one by one.
                            Go_Farming.gameObject.SetActive(false);
                            Go_Spirit.gameObject.SetActive(false);
                            Go_Practice.gameObject.SetActive(false);
                            Go_Exercise.gameObject.SetActive(false);
                            // The marker sits 40 units below the node. A node at anchored (120,
                            // 300) puts Ani_Attack at (120, 260). Every level uses the same
                            // offset.
                            Vector2 pos1_1 = Go_Leve1_1.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos1_1 + new Vector2(0, -40));
                            // The question marks are shown to the player exactly as given. Enemy
                            // stats here are fixed strings, while the player's own power and realm
                            // are read live inside SetLeveContent.
                            SetLeveContent("<1-1>:入学测试-1", "？？？", "？？？", "UI/Common/03_shuijing");
                            // The save comes 1.5 seconds after setup, on the coroutine. If this
                            // object is disabled or destroyed sooner, for example by leaving the
                            // scene, Unity stops the coroutine and the save is not reached.
                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve2://第一章-->第二关-->入学测试-2
                            SetLeveBG("UI/Plot/P03_Leve_1", "第一章：来修仙啦！");
                            // From level 2 on, the guide backdrop is hidden; level 1 leaves it in
                            // its scene state.
                            CloseGuideBG();
                            Go_Leve1_Boss.transform.position = Go_Leve1_8.transform.position;
                            Go_Leve1_8.SetActive(false);
                            Go_Leve1_9.SetActive(false);
                            // Completed nodes are hidden: level 2 hides node 1, level 3 hides
                            // nodes 1 and 2, and so on, so the visible list shrinks as the player
                            // advances.
                            Go_Leve1_1.SetActive(false);
                            Go_Farming.gameObject.SetActive(false);
                            Go_Spirit.gameObject.SetActive(false);
                            Go_Practice.gameObject.SetActive(true);
                            Go_Exercise.gameObject.SetActive(false);
                            Vector2 pos1_2 = Go_Leve1_2.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos1_2 + new Vector2(0, -40));
                            SetLeveContent("<1-2>:入学测试-2", "300", "？？？", "UI/Common/03_shuijing");

                            // First-visit dialog branch. It starts step 8 at once, with no delay,
                            // then switches on the two practice button flags in GlobalParaMgr.
                            // Is_Leve1_02_1 is left set here. Because of the else-if,
                            // Is_Leve1_02_2 is only looked at when the first flag is false.
                            if (GlobalParaMgr.Is_Leve1_02_1==true)
                            {
                                NPCDialogs_InPlotLeve.Instance.CurrentDialogLeveStep = DialogLeveStateStep.Step8_LeveDialog;
                                NPCDialogs_InPlotLeve.Instance.RunOperation();
                                NPCDialogs_InPlotLeve.Instance.GetLeveDialogCheckState();
                                GlobalParaMgr.Is_Btn_Practice = true;
                                GlobalParaMgr.Is_Btn_Right_Practice = true;
                            }
                            else if (GlobalParaMgr.Is_Leve1_02_2==true)
                            {
                                // Waits 0.1 s so the dialog starts on a later frame. It clears
                                // Is_Leve1_02_2 before starting step 15, so a return to this level
                                // does not repeat the dialog unless the flag is set again.
                                yield return new WaitForSeconds(0.1f);
                                NPCDialogs_InPlotLeve.Instance.CurrentDialogLeveStep = DialogLeveStateStep.Step15_LeveDialog;
                                GlobalParaMgr.Is_Leve1_02_2 = false;
                                NPCDialogs_InPlotLeve.Instance.RunOperation();
                                NPCDialogs_InPlotLeve.Instance.GetLeveDialogCheckState();
                            }

                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve3://第一章-->第三关-->上课-1
                            SetLeveBG("UI/Plot/P03_Leve_1", "第一章：来修仙啦！");
                            CloseGuideBG();
                            Go_Leve1_Boss.transform.position = Go_Leve1_8.transform.position;
                            Go_Leve1_8.SetActive(false);
                            Go_Leve1_9.SetActive(false);
                            Go_Leve1_1.SetActive(false);
                            Go_Leve1_2.SetActive(false);
                            Go_Farming.gameObject.SetActive(true);
                            Go_Spirit.gameObject.SetActive(false);
                            Go_Practice.gameObject.SetActive(true);
                            Go_Exercise.gameObject.SetActive(false);
                            Vector2 pos1_3 = Go_Leve1_3.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos1_3 + new Vector2(0, -40));
                            SetLeveContent("<1-3>:上课-1", "600", "练气期:5层", "UI/Common/03_Mutouren");

                            // Dialog step 19 starts 0.05 s after setup when Is_Leve1_03 is set.
                            // This case does not clear the flag itself.
                            if (GlobalParaMgr.Is_Leve1_03 == true)
                            {
                                yield return new WaitForSeconds(0.05f);
                                NPCDialogs_InPlotLeve.Instance.CurrentDialogLeveStep = DialogLeveStateStep.Step19_LeveDialog;
                                NPCDialogs_InPlotLeve.Instance.RunOperation();
                                NPCDialogs_InPlotLeve.Instance.GetLeveDialogCheckState();
                            }

                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve4://第一章-->第四关-->上课-2
                            SetLeveBG("UI/Plot/P03_Leve_1", "第一章：来修仙啦！");
                            Go_Leve1_Boss.transform.position = Go_Leve1_8.transform.position;
                            Go_Leve1_8.SetActive(false);
                            Go_Leve1_9.SetActive(false);
                            Go_Leve1_1.SetActive(false);
                            Go_Leve1_2.SetActive(false);
                            Go_Leve1_3.SetActive(false);
                            Go_Farming.gameObject.SetActive(true);
                            Go_Spirit.gameObject.SetActive(true);
                            Go_Practice.gameObject.SetActive(true);
                            Go_Exercise.gameObject.SetActive(false);
                            Vector2 pos1_4 = Go_Leve1_4.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos1_4 + new Vector2(0, -40));
                            SetLeveContent("<1-4>:上课-2", "？？？？", "？？？？？", "UI/Common/03_Banzhang");

                            // Level 4 dialog waits 0.09 s, starts StepLeve1_4_01, then clears
                            // Is_Leve1_04, so it fires once each time the flag is set.
                            if (GlobalParaMgr.Is_Leve1_04 == true)
                            {
                                yield return new WaitForSeconds(0.09f);
                                NPCDialogs_InPlotLeve.Instance.CurrentDialogLeveStep = DialogLeveStateStep.StepLeve1_4_01;
                                NPCDialogs_InPlotLeve.Instance.RunOperation();
                                NPCDialogs_InPlotLeve.Instance.GetLeveDialogCheckState();
                                GlobalParaMgr.Is_Leve1_04 = false;
                            }

                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve5://第一章-->第五关-->后山测试-1
                            SetLeveBG("UI/Plot/P03_Leve_1", "第一章：来修仙啦！");
                            // From level 5 the map is scrolled: the content moves down 0.8 world
                            // units from its current position. Later chapter 1 levels use larger
                            // amounts: 0.9 at level 6, 1.5 at level 7 and 1.8 at level 8.
                            Tra_ViewContent.position = new Vector3(Tra_ViewContent.position.x, Tra_ViewContent.position.y - 0.8f, Tra_ViewContent.position.z);
                            Go_Leve1_Boss.transform.position = Go_Leve1_8.transform.position;
                            Go_Leve1_8.SetActive(false);
                            Go_Leve1_9.SetActive(false);
                            Go_Leve1_1.SetActive(false);
                            Go_Leve1_2.SetActive(false);
                            Go_Leve1_3.SetActive(false);
                            Go_Leve1_4.SetActive(false);
                            Vector2 pos1_5 = Go_Leve1_5.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos1_5 + new Vector2(0, -40));
                            SetLeveContent("<1-5>:后山测试-1", "645", "练气期:5层", "UI/Common/03_Guanzi");

                            if (GlobalParaMgr.Is_Leve1_05 == true)
                            {
                                yield return new WaitForSeconds(0.05f);
                                NPCDialogs_InPlotLeve.Instance.CurrentDialogLeveStep = DialogLeveStateStep.StepLeve1_5_01;
                                NPCDialogs_InPlotLeve.Instance.RunOperation();
                                NPCDialogs_InPlotLeve.Instance.GetLeveDialogCheckState();
                                GlobalParaMgr.Is_Leve1_05 = false;
                            }

                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve6://第一章-->第六关-->后山测试-2
                            SetLeveBG("UI/Plot/P03_Leve_1", "第一章：来修仙啦！");
                            Tra_ViewContent.position = new Vector3(Tra_ViewContent.position.x, Tra_ViewContent.position.y - 0.9f, Tra_ViewContent.position.z);
                            Go_Leve1_Boss.transform.position = Go_Leve1_8.transform.position;
                            Go_Leve1_8.SetActive(false);
                            Go_Leve1_9.SetActive(false);
                            Go_Leve1_1.SetActive(false);
                            Go_Leve1_2.SetActive(false);
                            Go_Leve1_3.SetActive(false);
                            Go_Leve1_4.SetActive(false);
                            Go_Leve1_5.SetActive(false);
                            Vector2 pos1_6 = Go_Leve1_6.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos1_6 + new Vector2(0, -40));
                            SetLeveContent("<1-6>:后山测试-2", "685", "练气期:5层", "UI/Common/03_GuanziLan");

                            // One-time vitality reward. After 0.05 s, GetAddVitalityNum adds
                            // 1,000,000 and shows the popup text "100万". The float amount and its
                            // display string are passed separately, so both must be changed
                            // together.
                            if (GlobalParaMgr.Is_Leve1_06 == true)
                            {
                                yield return new WaitForSeconds(0.05f);
                                GetAddVitalityNum(1000000, "100万");
                                GlobalParaMgr.Is_Leve1_06 = false;
                            }

                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve7://第一章-->第七关-->后山测试-3
                            SetLeveBG("UI/Plot/P03_Leve_1", "第一章：来修仙啦！");
                            Tra_ViewContent.position = new Vector3(Tra_ViewContent.position.x, Tra_ViewContent.position.y - 1.5f, Tra_ViewContent.position.z);
                            Go_Leve1_Boss.transform.position = Go_Leve1_8.transform.position;
                            Go_Leve1_8.SetActive(false);
                            Go_Leve1_9.SetActive(false);
                            Go_Leve1_1.SetActive(false);
                            Go_Leve1_2.SetActive(false);
                            Go_Leve1_3.SetActive(false);
                            Go_Leve1_4.SetActive(false);
                            Go_Leve1_5.SetActive(false);
                            Go_Leve1_6.SetActive(false);
                            Vector2 pos1_7 = Go_Leve1_7.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos1_7 + new Vector2(0, -40));
                            SetLeveContent("<1-7>:后山测试-3", "722", "练气期:6层", "UI/Common/03_GuanziLan_Bian");
                            // Chapter 1 level 7 has no dialog or reward; its flag Is_Leve1_07 is
                            // simply cleared.
                            GlobalParaMgr.Is_Leve1_07 = false;
                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve8://第一章-->第八关-->后山测试-4
                            SetLeveBG("UI/Plot/P03_Leve_1", "第一章：来修仙啦！");
                            Tra_ViewContent.position = new Vector3(Tra_ViewContent.position.x, Tra_ViewContent.position.y - 1.8f, Tra_ViewContent.position.z);

                            Go_Leve1_Boss.transform.position = Go_Leve1_8.transform.position;
                            Go_Leve1_8.SetActive(false);
                            Go_Leve1_9.SetActive(false);
                            Go_Leve1_1.SetActive(false);
                            Go_Leve1_2.SetActive(false);
                            Go_Leve1_3.SetActive(false);
                            Go_Leve1_4.SetActive(false);
                            Go_Leve1_5.SetActive(false);
                            Go_Leve1_6.SetActive(false);
                            Go_Leve1_7.SetActive(false);
                            // Node 8 was hidden above, but its anchoredPosition is still read.
                            // This puts the marker on the slot the boss node was moved into.
                            Vector2 pos1_8 = Go_Leve1_8.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos1_8 + new Vector2(0, -40));
                            SetLeveContent("<1-8>:后山测试-4", "845", "练气期:7层", "UI/Common/03_GuanziWang");

                            // This dialog starts at once, without a delay, and this case does not
                            // clear Is_Leve1_08.
                            if (GlobalParaMgr.Is_Leve1_08 == true)
                            {
                                NPCDialogs_InPlotLeve.Instance.CurrentDialogLeveStep = DialogLeveStateStep.StepLeve1_7_01;
                                NPCDialogs_InPlotLeve.Instance.RunOperation();
                                NPCDialogs_InPlotLeve.Instance.GetLeveDialogCheckState();
                            }

                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        default:
                            break;
                    }
                    break;
                case Global.ChapterScenes.Chapter2://第二章-->
                    switch (_LeveState)
                    {
                        // None and any unlisted level fall through with no layout and no save.
                        case LeveScenes.None:
                            break;
                        case LeveScenes.Leve1://第二章-->第一关-->校园约战-①
                            CloseGuideBG();
                            // From chapter 2 onward, the node grid is resized to 828 by 2000 cells
                            // before the rest of the layout.
                            Go_Leve1Layout.cellSize = new Vector2(828, 2000);
                            SetLeveBG("UI/Plot/P03_Chapter_2", "第二章：校园约战");
                            // Chapter 2 reward sprite for node 5; chapter 3 passes its own path.
                            GetImg_5_Jiangli("UI/Plot/P02_Jiangli_Lingqi_2");
                            Vector2 pos2_1 = Go_Leve1_1.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos2_1 + new Vector2(0, -40));
                            SetLeveContent("<2-1>:校园约战-1", "945", "练气期:九层", "UI/Common/03_Xiaobai");
                            // First entry into chapter 2 starts dialog StepLeve2_1_01 and applies
                            // UpgradeAllGrassProduceTen, which raises every plant's produce by 10
                            // percent. This case does not clear Is_Leve2_01, while most other
                            // chapter 2 cases clear their flag.
                            if (GlobalParaMgr.Is_Leve2_01==true)
                            {
                                NPCDialogs_InPlotLeve.Instance.CurrentDialogLeveStep = DialogLeveStateStep.StepLeve2_1_01;
                                NPCDialogs_InPlotLeve.Instance.RunOperation();
                                NPCDialogs_InPlotLeve.Instance.GetLeveDialogCheckState();
                                UpgradeAllGrassProduceTen();
                            }
                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve2://第二章-->第二关-->校园约战-②
                            CloseGuideBG();
                            Go_Leve1Layout.cellSize = new Vector2(828, 2000);
                            Go_Leve1_1.SetActive(false);
                            SetLeveBG("UI/Plot/P03_Chapter_2", "第二章：校园约战");
                            GetImg_5_Jiangli("UI/Plot/P02_Jiangli_Lingqi_2");
                            Vector2 pos2_2 = Go_Leve1_2.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos2_2 + new Vector2(0, -40));
                            SetLeveContent("<2-2>:校园约战-2", "945", "练气期:九层", "UI/Common/03_Fugui");
                            // Most chapter 2 and 3 cases only clear their level flag, with no
                            // dialog or reward.
                            GlobalParaMgr.Is_Leve2_02 = false;
                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve3://第二章-->第三关-->校园约战-③
                            CloseGuideBG();
                            Go_Leve1Layout.cellSize = new Vector2(828, 2000);
                            Go_Leve1_1.SetActive(false);
                            Go_Leve1_2.SetActive(false);
                            SetLeveBG("UI/Plot/P03_Chapter_2", "第二章：校园约战");
                            GetImg_5_Jiangli("UI/Plot/P02_Jiangli_Lingqi_2");
                            Vector2 pos2_3 = Go_Leve1_3.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos2_3 + new Vector2(0, -40));
                            SetLeveContent("<2-3>:校园约战-3", "945", "练气期:十层", "UI/Common/03_Zhifa");
                            GlobalParaMgr.Is_Leve2_03 = false;
                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve4://第二章-->第四关-->校园约战-④
                            CloseGuideBG();
                            Go_Leve1Layout.cellSize = new Vector2(828, 2000);
                            Go_Leve1_1.SetActive(false);
                            Go_Leve1_2.SetActive(false);
                            Go_Leve1_3.SetActive(false);
                            SetLeveBG("UI/Plot/P03_Chapter_2", "第二章：校园约战");
                            GetImg_5_Jiangli("UI/Plot/P02_Jiangli_Lingqi_2");
                            Vector2 pos2_4 = Go_Leve1_4.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos2_4 + new Vector2(0, -40));
                            SetLeveContent("<2-4>:校园约战-4", "？？？？", "？？？？", "UI/Common/03_Zhifa2");
                            GlobalParaMgr.Is_Leve2_04 = false;
                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve5://第二章-->第五关-->禁闭室-①
                            CloseGuideBG();
                            Go_Leve1Layout.cellSize = new Vector2(828, 2000);
                            Go_Leve1_1.SetActive(false);
                            Go_Leve1_2.SetActive(false);
                            Go_Leve1_3.SetActive(false);
                            Go_Leve1_4.SetActive(false);
                            SetLeveBG("UI/Plot/P03_Chapter_2", "第二章：校园约战");
                            // Here the scroll comes after the background call, while in levels 6
                            // to 10 it comes first. SetLeveBG does not touch Tra_ViewContent, so
                            // the order does not change the result.
                            Tra_ViewContent.position = new Vector3(Tra_ViewContent.position.x, Tra_ViewContent.position.y - 0.8f, Tra_ViewContent.position.z);
                            GetImg_5_Jiangli("UI/Plot/P02_Jiangli_Lingqi_2");
                            Vector2 pos2_5 = Go_Leve1_5.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos2_5 + new Vector2(0, -40));
                            SetLeveContent("<2-5>:禁闭室-1", "945", "练气期:九层", "UI/Common/03_Mutou2_1");
                            GlobalParaMgr.Is_Leve2_05 = false;
                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve6://第二章-->第六关-->禁闭室-②
                            CloseGuideBG();
                            Tra_ViewContent.position = new Vector3(Tra_ViewContent.position.x, Tra_ViewContent.position.y - 1.5f, Tra_ViewContent.position.z);
                            Go_Leve1Layout.cellSize = new Vector2(828, 2000);
                            Go_Leve1_1.SetActive(false);
                            Go_Leve1_2.SetActive(false);
                            Go_Leve1_3.SetActive(false);
                            Go_Leve1_4.SetActive(false);
                            Go_Leve1_5.SetActive(false);
                            SetLeveBG("UI/Plot/P03_Chapter_2", "第二章：校园约战");
                            GetImg_5_Jiangli("UI/Plot/P02_Jiangli_Lingqi_2");
                            Vector2 pos2_6 = Go_Leve1_6.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos2_6 + new Vector2(0, -40));
                            SetLeveContent("<2-6>:禁闭室-2", "945", "练气期:九层", "UI/Common/03_Mutou2_2");

                            // Chapter 2 level 6 reward: 30,000,000 vitality shown as "3000万",
                            // given once each time Is_Leve2_06 is set.
                            if (GlobalParaMgr.Is_Leve2_06 == true)
                            {
                                yield return new WaitForSeconds(0.05f);
                                GetAddVitalityNum(30000000, "3000万");
                                GlobalParaMgr.Is_Leve2_06 = false;
                            }

                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve7://第二章-->第七关-->禁闭室-③
                            CloseGuideBG();
                            Tra_ViewContent.position = new Vector3(Tra_ViewContent.position.x, Tra_ViewContent.position.y - 1.8f, Tra_ViewContent.position.z);
                            Go_Leve1Layout.cellSize = new Vector2(828, 2000);
                            Go_Leve1_1.SetActive(false);
                            Go_Leve1_2.SetActive(false);
                            Go_Leve1_3.SetActive(false);
                            Go_Leve1_4.SetActive(false);
                            Go_Leve1_5.SetActive(false);
                            Go_Leve1_6.SetActive(false);
                            SetLeveBG("UI/Plot/P03_Chapter_2", "第二章：校园约战");
                            GetImg_5_Jiangli("UI/Plot/P02_Jiangli_Lingqi_2");
                            Vector2 pos2_7 = Go_Leve1_7.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos2_7 + new Vector2(0, -40));
                            SetLeveContent("<2-7>:禁闭室-3", "945", "练气期:九层", "UI/Common/03_Mutou2_3");
                            GlobalParaMgr.Is_Leve2_07 = false;
                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve8://第二章-->第八关-->奇怪的法术
                            CloseGuideBG();
                            // Levels 8 and 9 both scroll by 2.4 and level 10 by 3.2. The shift is
                            // written per case, not computed from the level number.
                            Tra_ViewContent.position = new Vector3(Tra_ViewContent.position.x, Tra_ViewContent.position.y - 2.4f, Tra_ViewContent.position.z);
                            Go_Leve1Layout.cellSize = new Vector2(828, 2000);
                            Go_Leve1_1.SetActive(false);
                            Go_Leve1_2.SetActive(false);
                            Go_Leve1_3.SetActive(false);
                            Go_Leve1_4.SetActive(false);
                            Go_Leve1_5.SetActive(false);
                            Go_Leve1_6.SetActive(false);
                            Go_Leve1_7.SetActive(false);
                            SetLeveBG("UI/Plot/P03_Chapter_2", "第二章：校园约战");
                            GetImg_5_Jiangli("UI/Plot/P02_Jiangli_Lingqi_2");
                            Vector2 pos2_8 = Go_Leve1_8.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos2_8 + new Vector2(0, -40));
                            SetLeveContent("<2-8>:奇怪的法术-1", "945", "练气期:九层", "UI/Common/03_Tieren");
                            GlobalParaMgr.Is_Leve2_08 = false;
                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve9://第二章-->第九关-->秘境森林-①
                            CloseGuideBG();
                            Tra_ViewContent.position = new Vector3(Tra_ViewContent.position.x, Tra_ViewContent.position.y - 2.4f, Tra_ViewContent.position.z);
                            Go_Leve1Layout.cellSize = new Vector2(828, 2000);
                            Go_Leve1_1.SetActive(false);
                            Go_Leve1_2.SetActive(false);
                            Go_Leve1_3.SetActive(false);
                            Go_Leve1_4.SetActive(false);
                            Go_Leve1_5.SetActive(false);
                            Go_Leve1_6.SetActive(false);
                            Go_Leve1_7.SetActive(false);
                            Go_Leve1_8.SetActive(false); 
                            SetLeveBG("UI/Plot/P03_Chapter_2", "第二章：校园约战");
                            GetImg_5_Jiangli("UI/Plot/P02_Jiangli_Lingqi_2");
                            Vector2 pos2_9 = Go_Leve1_9.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos2_9 + new Vector2(0, -40));
                            SetLeveContent("<2-9>:秘境森林-1", "955", "练气期:十层", "UI/Common/03_TongA");
                            GlobalParaMgr.Is_Leve2_09 = false;
                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve10://第二章-->第十关-->秘境森林-②
                            CloseGuideBG();
                            Tra_ViewContent.position = new Vector3(Tra_ViewContent.position.x, Tra_ViewContent.position.y - 3.2f, Tra_ViewContent.position.z);
                            Go_Leve1Layout.cellSize = new Vector2(828, 2000);
                            Go_Leve1_1.SetActive(false);
                            Go_Leve1_2.SetActive(false);
                            Go_Leve1_3.SetActive(false);
                            Go_Leve1_4.SetActive(false);
                            Go_Leve1_5.SetActive(false);
                            Go_Leve1_6.SetActive(false);
                            Go_Leve1_7.SetActive(false);
                            Go_Leve1_8.SetActive(false);
                            Go_Leve1_9.SetActive(false);
                            SetLeveBG("UI/Plot/P03_Chapter_2", "第二章：校园约战");
                            GetImg_5_Jiangli("UI/Plot/P02_Jiangli_Lingqi_2");
                            // Level 10 uses the boss node as its slot: nodes 1 to 9 are hidden and
                            // the marker goes under Go_Leve1_Boss. Unlike chapter 1, the boss
                            // keeps its scene position here.
                            Vector2 pos2_10 = Go_Leve1_Boss.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos2_10 + new Vector2(0, -40));
                            SetLeveContent("<2-10>:秘境森林-2", "1045", "练气期:十层", "UI/Common/03_TongB");
                            GlobalParaMgr.Is_Leve2_10 = false;
                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        default:
                            break;
                    }
                    break;
                case Global.ChapterScenes.Chapter3://第三章-->
                    switch (_LeveState)
                    {
                        case LeveScenes.None:
                            break;
                        case LeveScenes.Leve1://第三章-->第一关-->吃鸡之战-①
                            CloseGuideBG();
                            Go_Leve1Layout.cellSize = new Vector2(828, 2000);
                            // Chapter 3 repeats the chapter 2 pattern with its own background,
                            // title, node 5 reward and enemies. Only level 6 gives a reward, and
                            // no chapter 3 case starts a dialog during setup.
                            SetLeveBG("UI/Plot/P03_Chapter_3", "第三章：吃鸡之战");
                            GetImg_5_Jiangli("UI/Plot/P02_Jiangli_Lingqi_3");
                            Vector2 pos3_1 = Go_Leve1_1.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos3_1 + new Vector2(0, -40));
                            SetLeveContent("<3-1>:吃鸡之战-1", "1145", "练气期:十层", "UI/Common/03_Lichen");
                            GlobalParaMgr.Is_Leve3_01 = false;
                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve2://第三章-->第二关-->吃鸡之战-②
                            CloseGuideBG();
                            Go_Leve1_1.SetActive(false);
                            Go_Leve1Layout.cellSize = new Vector2(828, 2000);
                            SetLeveBG("UI/Plot/P03_Chapter_3", "第三章：吃鸡之战");
                            GetImg_5_Jiangli("UI/Plot/P02_Jiangli_Lingqi_3");
                            Vector2 pos3_2 = Go_Leve1_2.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos3_2 + new Vector2(0, -40));
                            SetLeveContent("<3-2>:吃鸡之战-2", "1145", "练气期:十三层", "UI/Common/03_Wanghu");
                            GlobalParaMgr.Is_Leve3_02 = false;
                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve3://第三章-->第三关-->吃鸡之战-③
                            CloseGuideBG();
                            Go_Leve1_1.SetActive(false);
                            Go_Leve1_2.SetActive(false);
                            Go_Leve1Layout.cellSize = new Vector2(828, 2000);
                            SetLeveBG("UI/Plot/P03_Chapter_3", "第三章：吃鸡之战");
                            GetImg_5_Jiangli("UI/Plot/P02_Jiangli_Lingqi_3");
                            Vector2 pos3_3 = Go_Leve1_3.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos3_3 + new Vector2(0, -40));
                            SetLeveContent("<3-3>:吃鸡之战-3", "985", "练气期:九层", "UI/Common/03_Tiedan");
                            GlobalParaMgr.Is_Leve3_03 = false;
                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve4://第三章-->第四关-->吃鸡之战-④
                            CloseGuideBG();
                            Go_Leve1_1.SetActive(false);
                            Go_Leve1_2.SetActive(false);
                            Go_Leve1_3.SetActive(false);
                            Go_Leve1Layout.cellSize = new Vector2(828, 2000);
                            SetLeveBG("UI/Plot/P03_Chapter_3", "第三章：吃鸡之战");
                            GetImg_5_Jiangli("UI/Plot/P02_Jiangli_Lingqi_3");
                            Vector2 pos3_4 = Go_Leve1_4.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos3_4 + new Vector2(0, -40));
                            SetLeveContent("<3-4>:吃鸡之战-4", "1145", "练气期:十三层", "UI/Common/03_Chenjinlin");
                            GlobalParaMgr.Is_Leve3_04 = false;
                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve5://第三章-->第五关-->吃鸡之战-⑤
                            CloseGuideBG();
                            Go_Leve1_1.SetActive(false);
                            Go_Leve1_2.SetActive(false);
                            Go_Leve1_3.SetActive(false);
                            Go_Leve1_4.SetActive(false);
                            Go_Leve1Layout.cellSize = new Vector2(828, 2000);
                            SetLeveBG("UI/Plot/P03_Chapter_3", "第三章：吃鸡之战");
                            GetImg_5_Jiangli("UI/Plot/P02_Jiangli_Lingqi_3");
                            Vector2 pos3_5 = Go_Leve1_5.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos3_5 + new Vector2(0, -40));
                            SetLeveContent("<3-5>:吃鸡之战-5", "1045", "练气期:十层", "UI/Common/03_TongC");
                            GlobalParaMgr.Is_Leve3_05 = false;
                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve6://第三章-->第六关-->吃鸡之战-⑥
                            CloseGuideBG();
                            Go_Leve1_1.SetActive(false);
                            Go_Leve1_2.SetActive(false);
                            Go_Leve1_3.SetActive(false);
                            Go_Leve1_4.SetActive(false);
                            Go_Leve1_5.SetActive(false);
                            Tra_ViewContent.position = new Vector3(Tra_ViewContent.position.x, Tra_ViewContent.position.y - 1.7f, Tra_ViewContent.position.z);
                            Go_Leve1Layout.cellSize = new Vector2(828, 2000);
                            SetLeveBG("UI/Plot/P03_Chapter_3", "第三章：吃鸡之战");
                            GetImg_5_Jiangli("UI/Plot/P02_Jiangli_Lingqi_3");
                            Vector2 pos3_6 = Go_Leve1_6.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos3_6 + new Vector2(0, -40));
                            SetLeveContent("<3-6>:吃鸡之战-6", "1145", "练气期:十三层", "UI/Common/03_TongD");
                            // Chapter 3 level 6 reward: 100,000,000 vitality shown as "1亿",
                            // guarded by Is_Leve3_06 and cleared after use.
                            if (GlobalParaMgr.Is_Leve3_06 == true)
                            {
                                yield return new WaitForSeconds(0.05f);
                                GetAddVitalityNum(100000000, "1亿");
                                GlobalParaMgr.Is_Leve3_06 = false;
                            }
                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve7://第三章-->第七关-->吃鸡之战-⑦
                            CloseGuideBG();
                            Go_Leve1_1.SetActive(false);
                            Go_Leve1_2.SetActive(false);
                            Go_Leve1_3.SetActive(false);
                            Go_Leve1_4.SetActive(false);
                            Go_Leve1_5.SetActive(false);
                            Go_Leve1_6.SetActive(false);
                            Tra_ViewContent.position = new Vector3(Tra_ViewContent.position.x, Tra_ViewContent.position.y - 1.9f, Tra_ViewContent.position.z);
                            Go_Leve1Layout.cellSize = new Vector2(828, 2000);
                            SetLeveBG("UI/Plot/P03_Chapter_3", "第三章：吃鸡之战");
                            GetImg_5_Jiangli("UI/Plot/P02_Jiangli_Lingqi_3");
                            Vector2 pos3_7 = Go_Leve1_7.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos3_7 + new Vector2(0, -40));
                            SetLeveContent("<3-7>:吃鸡之战-7", "1465", "练气期:十九层", "UI/Common/03_Baixiaofei");
                            GlobalParaMgr.Is_Leve3_07 = false;
                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve8://第三章-->第八关-->吃鸡之战-⑧
                            CloseGuideBG();
                            Go_Leve1_1.SetActive(false);
                            Go_Leve1_2.SetActive(false);
                            Go_Leve1_3.SetActive(false);
                            Go_Leve1_4.SetActive(false);
                            Go_Leve1_5.SetActive(false);
                            Go_Leve1_6.SetActive(false);
                            Go_Leve1_7.SetActive(false);
                            Tra_ViewContent.position = new Vector3(Tra_ViewContent.position.x, Tra_ViewContent.position.y - 2.0f, Tra_ViewContent.position.z);
                            Go_Leve1Layout.cellSize = new Vector2(828, 2000);
                            SetLeveBG("UI/Plot/P03_Chapter_3", "第三章：吃鸡之战");
                            GetImg_5_Jiangli("UI/Plot/P02_Jiangli_Lingqi_3");
                            Vector2 pos3_8 = Go_Leve1_8.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos3_8 + new Vector2(0, -40));
                            SetLeveContent("<3-8>:吃鸡之战-8", "1345", "练气期:十六层", "UI/Common/03_TongE");
                            GlobalParaMgr.Is_Leve3_08 = false;
                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve9://第三章-->第九关-->吃鸡之战-⑨
                            CloseGuideBG();
                            Go_Leve1_1.SetActive(false);
                            Go_Leve1_2.SetActive(false);
                            Go_Leve1_3.SetActive(false);
                            Go_Leve1_4.SetActive(false);
                            Go_Leve1_5.SetActive(false);
                            Go_Leve1_6.SetActive(false);
                            Go_Leve1_7.SetActive(false);
                            Go_Leve1_8.SetActive(false);
                            Tra_ViewContent.position = new Vector3(Tra_ViewContent.position.x, Tra_ViewContent.position.y - 3.1f, Tra_ViewContent.position.z);
                            Go_Leve1Layout.cellSize = new Vector2(828, 2000);
                            SetLeveBG("UI/Plot/P03_Chapter_3", "第三章：吃鸡之战");
                            GetImg_5_Jiangli("UI/Plot/P02_Jiangli_Lingqi_3");
                            Vector2 pos3_9 = Go_Leve1_9.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos3_9 + new Vector2(0, -40));
                            SetLeveContent("<3-9>:吃鸡之战-9", "1445", "练气期:十九层", "UI/Common/03_Wangqiang");
                            GlobalParaMgr.Is_Leve3_09 = false;
                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        case LeveScenes.Leve10://第三章-->第十关-->吃鸡之战-⑩
                            CloseGuideBG();
                            Go_Leve1_1.SetActive(false);
                            Go_Leve1_2.SetActive(false);
                            Go_Leve1_3.SetActive(false);
                            Go_Leve1_4.SetActive(false);
                            Go_Leve1_5.SetActive(false);
                            Go_Leve1_6.SetActive(false);
                            Go_Leve1_7.SetActive(false);
                            Go_Leve1_8.SetActive(false);
                            Go_Leve1_9.SetActive(false);
                            Tra_ViewContent.position = new Vector3(Tra_ViewContent.position.x, Tra_ViewContent.position.y - 3.1f, Tra_ViewContent.position.z);
                            Go_Leve1Layout.cellSize = new Vector2(828, 2000);
                            SetLeveBG("UI/Plot/P03_Chapter_3", "第三章：吃鸡之战");
                            GetImg_5_Jiangli("UI/Plot/P02_Jiangli_Lingqi_3");
                            // As in chapter 2, level 10 puts the marker on the boss node after
                            // hiding nodes 1 to 9.
                            Vector2 pos3_10 = Go_Leve1_Boss.GetComponent<RectTransform>().anchoredPosition;
                            Ani_Attack.GetComponent<RectTransform>().anchoredPosition = (pos3_10 + new Vector2(0, -40));
                            SetLeveContent("<3-10>:吃鸡之战-10", "1945", "练气期:二十层", "UI/Common/03_Batian");
                            GlobalParaMgr.Is_Leve3_10 = false;
                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        default:
                            break;
                    }
                    break;
                case Global.ChapterScenes.Chapter4://第四章
                    switch (_LeveState)
                    {
                        case LeveScenes.None:
                            break;
                        case LeveScenes.Leve1://第四章-->第一关
                            // Chapter 4 level 1 hides every node, including the boss, and leaves
                            // Ani_Attack where the scene placed it. It does not change node 5's
                            // reward sprite.
                            CloseGuideBG();
                            Go_Leve1_1.SetActive(false);
                            Go_Leve1_2.SetActive(false);
                            Go_Leve1_3.SetActive(false);
                            Go_Leve1_4.SetActive(false);
                            Go_Leve1_5.SetActive(false);
                            Go_Leve1_6.SetActive(false);
                            Go_Leve1_7.SetActive(false);
                            Go_Leve1_8.SetActive(false);
                            Go_Leve1_9.SetActive(false);
                            Go_Leve1_Boss.SetActive(false);
                            Go_Leve1Layout.cellSize = new Vector2(828, 2000);
                            SetLeveBG("UI/Plot/P03_Chapter_4", "第四章：？？？？");
                            SetLeveContent("<4-1>:？？？？-1", "945", "练气期:九层", "UI/Common/03_Xiaobai");
                            yield return new WaitForSeconds(1.5f);
                            SaveAndLoading.GetInstance().SaveGameProcess();
                            break;
                        // Chapter 4 levels 2 to 10 have no layout: the coroutine ends at once and
                        // nothing is saved.
                        case LeveScenes.Leve2:
                            break;
                        case LeveScenes.Leve3:
                            break;
                        case LeveScenes.Leve4:
                            break;
                        case LeveScenes.Leve5:
                            break;
                        case LeveScenes.Leve6:
                            break;
                        case LeveScenes.Leve7:
                            break;
                        case LeveScenes.Leve8:
                            break;
                        case LeveScenes.Leve9:
                            break;
                        case LeveScenes.Leve10:
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Fills the level panel. Tips and the two enemy strings are shown as given. The player's
        /// power comes from PlayerKernalDataProxy.GetCurrentPower, turned into text, and the realm
        /// text from PlayerExtanlDataProxy.GetLevelText. Nothing in this class refreshes these
        /// texts after setup.
        /// </summary>
        private void SetLeveContent(string Tips, string EnemyPowerNum, string EnemyStateLeve, string EnemyIcon)
        {
            Tex_TipsContent.text = Tips;

            var MePowerNum1 = PlayerKernalDataProxy.GetInstance().GetCurrentPower();
            var MeStateLeve1 = PlayerExtanlDataProxy.GetInstance().GetLevelText();

            Tex_MePowerNum.text = MePowerNum1.ToString();
            Tex_MeStateLeve.text = MeStateLeve1;

            Tex_EnemyPowerNum.text = EnemyPowerNum;
            Tex_EnemyStateLeve.text = EnemyStateLeve;
            // overrideSprite changes what the Image draws without changing its sprite field. The
            // path is a Resources path handed to ResourcesMgr with its second argument set to
            // true.
            Img_EnemyIcon.overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>(EnemyIcon, true);
        }

        /// <summary>
        /// Sets the map background and the chapter title. Every filled level case calls it with its
        /// chapter's path and title.
        /// </summary>
        private void SetLeveBG(string BG, string Tips)
        {
            Img_LeveBG.overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>(BG, true);
            Tex_LeveTips.text = Tips;
        }

        /// <summary>
        /// Hooks the panel buttons and the practice button through EventTriggerListener. It is
        /// called once from Start. Because handlers are added with +=, a second call would make
        /// each click run its handler twice. Fields left empty in the Inspector are skipped.
        /// </summary>
        private void RigisterBtn()
        {
            if (Btn_LeveContentClose != null)
            {
                EventTriggerListener.Get(Btn_LeveContentClose.gameObject).onClick += Btn_LeveClose;
            }
            if (Btn_LeveAttack != null)
            {
                EventTriggerListener.Get(Btn_LeveAttack.gameObject).onClick += Btn_Leve_Click;
            }
            if (Btn_LeveBattle != null)
            {
                EventTriggerListener.Get(Btn_LeveBattle.gameObject).onClick += Btn_Leve_Battle;
            }

            if (Go_Practice != null)
            {
                EventTriggerListener.Get(Go_Practice.gameObject).onClick += ClickGoPractice;
            }
        }

        /// <summary>
        /// Goes straight to the practice scene with no level or strength check. NextScenesName is
        /// set before the IsLoading test, so a click during a load still overwrites the target
        /// name, though no new load starts.
        /// </summary>
        void ClickGoPractice(GameObject go)
        {
            GlobalParaMgr.NextScenesName = ScenesEnum.PracticeScense;
            if (IsLoading == false)
            {
                _IsLoading = true;
                SceneManager.LoadSceneAsync(ConvertEnumToStr.GetInstance().GetStrByEnumScenes(GlobalParaMgr.NextScenesName));
            }
        }

        /// <summary>
        /// Battle button. It first checks strength, then picks the target for the current chapter
        /// and level. Most levels set NextScenesName and call LoadingSecnesProgress; some go
        /// through DecideGrassOpen, which needs a plant unlocked first. The analytics event is sent
        /// right after LoadingSecnesProgress returns, whether or not a load started.
        /// </summary>
        void Btn_Leve_Battle(GameObject go)
        {
            // DecideStrengOpen sets _IsGoToStreng and shows the strength tip itself on failure, so
            // this method only needs to stop.
            DecideStrengOpen();

            if (_IsGoToStreng == false)
            {
                return;
            }

            // Chapter 4 has no case here, so its battle clicks do nothing after the strength
            // check.
            switch (_ChapterState)
            {
                case ChapterScenes.Chapter1://第一章-->
                    switch (_LeveState)
                    {
                        case LeveScenes.Leve1:
                            GlobalParaMgr.NextScenesName = ScenesEnum.BattleScene1_1;
                            LoadingSecnesProgress();
                            // Event names follow Leve1_<chapter>_<level> for every chapter; for
                            // example, chapter 3 level 10 sends "Leve1_3_10".
                            GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_1_1");
                            break;
                        case LeveScenes.Leve2:
                            GlobalParaMgr.NextScenesName = ScenesEnum.BattleScene1_2;
                            LoadingSecnesProgress();
                            GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_1_2");
                            break;
                        case LeveScenes.Leve3:
                            GlobalParaMgr.NextScenesName = ScenesEnum.PlotLeve_1;
                            LoadingSecnesProgress();
                            GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_1_3");
                            break;
                        case LeveScenes.Leve4://上课-2
                            // Plant-gated levels are chapter 1 levels 4, 6 and 8 and chapter 2
                            // levels 2, 4, 6 and 8. They hand off to DecideGrassOpen, which picks
                            // the scene and sends the event itself.
                            DecideGrassOpen("南瓜果");
                            break;
                        case LeveScenes.Leve5:
                            GlobalParaMgr.NextScenesName = ScenesEnum.BattleScene1_5;
                            LoadingSecnesProgress();
                            GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_1_5");
                            break;
                        case LeveScenes.Leve6:
                            DecideGrassOpen("榴莲精");
                            break;
                        case LeveScenes.Leve7:
                            GlobalParaMgr.NextScenesName = ScenesEnum.PlotLeve_1_7;
                            LoadingSecnesProgress();
                            GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_1_7");
                            break;
                        case LeveScenes.Leve8:
                            DecideGrassOpen("火龙花");
                            break;
                        default:
                            break;
                    }
                    break;
                case Global.ChapterScenes.Chapter2://第二章-->
                    switch (_LeveState)
                    {
                        case LeveScenes.None:
                            break;
                        case LeveScenes.Leve1:
                            GlobalParaMgr.NextScenesName = ScenesEnum.PlotLeve_2_1;
                            LoadingSecnesProgress();
                            GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_2_1");
                            break;
                        case LeveScenes.Leve2:
                            DecideGrassOpen("仙菠萝");
                            break;
                        case LeveScenes.Leve3:
                            GlobalParaMgr.NextScenesName = ScenesEnum.BattleScene2_3;
                            LoadingSecnesProgress();
                            GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_2_3");
                            break;
                        case LeveScenes.Leve4:
                            DecideGrassOpen("芒果君");
                            break;
                        case LeveScenes.Leve5:
                            GlobalParaMgr.NextScenesName = ScenesEnum.PlotLeve_2_5;
                            LoadingSecnesProgress();
                            GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_2_5");
                            break;
                        case LeveScenes.Leve6:
                            DecideGrassOpen("冰龙草");
                            break;
                        case LeveScenes.Leve7:
                            GlobalParaMgr.NextScenesName = ScenesEnum.BattleScene2_7;
                            LoadingSecnesProgress();
                            GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_2_7");
                            break;
                        case LeveScenes.Leve8:
                            DecideGrassOpen("这是花");
                            break;
                        case LeveScenes.Leve9:
                            GlobalParaMgr.NextScenesName = ScenesEnum.PlotLeve_2_9;
                            LoadingSecnesProgress();
                            GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_2_9");
                            break;
                        case LeveScenes.Leve10:
                            GlobalParaMgr.NextScenesName = ScenesEnum.BattleScene2_10;
                            LoadingSecnesProgress();
                            GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_2_10");
                            break;
                        default:
                            break;
                    }
                    break;
                case Global.ChapterScenes.Chapter3://第三章-->
                    switch (_LeveState)
                    {
                        case LeveScenes.None:
                            break;
                        case LeveScenes.Leve1:
                            GlobalParaMgr.NextScenesName = ScenesEnum.BattleScene3_1;
                            LoadingSecnesProgress();
                            GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_3_1");
                            break;
                        case LeveScenes.Leve2:
                            GlobalParaMgr.NextScenesName = ScenesEnum.PlotLeve_3_2;
                            LoadingSecnesProgress();
                            GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_3_2");
                            break;
                        case LeveScenes.Leve3:
                            GlobalParaMgr.NextScenesName = ScenesEnum.BattleScene3_3;
                            LoadingSecnesProgress();
                            GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_3_3");
                            break;
                        case LeveScenes.Leve4:
                            GlobalParaMgr.NextScenesName = ScenesEnum.PlotLeve_3_4;
                            LoadingSecnesProgress();
                            GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_3_4");
                            break;
                        case LeveScenes.Leve5:
                            GlobalParaMgr.NextScenesName = ScenesEnum.PlotLeve_3_5;
                            LoadingSecnesProgress();
                            GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_3_5");
                            break;
                        case LeveScenes.Leve6:
                            GlobalParaMgr.NextScenesName = ScenesEnum.BattleScene3_6;
                            LoadingSecnesProgress();
                            GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_3_6");
                            break;
                        case LeveScenes.Leve7:
                            GlobalParaMgr.NextScenesName = ScenesEnum.PlotLeve_3_7;
                            LoadingSecnesProgress();
                            GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_3_7");
                            break;
                        case LeveScenes.Leve8:
                            GlobalParaMgr.NextScenesName = ScenesEnum.BattleScene3_8;
                            LoadingSecnesProgress();
                            GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_3_8");
                            break;
                        case LeveScenes.Leve9:
                            GlobalParaMgr.NextScenesName = ScenesEnum.BattleScene3_9;
                            LoadingSecnesProgress();
                            GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_3_9");
                            break;
                        case LeveScenes.Leve10:
                            GlobalParaMgr.NextScenesName = ScenesEnum.PlotLeve_3_10;
                            LoadingSecnesProgress();
                            GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_3_10");
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Attack button on a level node. Each filled case clears IsLoading, then does one of two
        /// things. It either opens the level panel and fills its requirement lines through
        /// DecideLevelOpen, or it starts a dialog step in NPCDialogs_InPlotLeve. When a dialog
        /// starts, nothing here shows the panel or runs DecideLevelOpen.
        /// </summary>
        void Btn_Leve_Click(GameObject go)
        {
           
            switch (_ChapterState)
            {
                case Global.ChapterScenes.Chapter1://第一章-->
                    switch (_LeveState)
                    {
                        case LeveScenes.Leve1:
                            // Clearing the load guard on every attack click lets a later battle
                            // click start a load even if an earlier one left the guard set.
                            IsLoading = false;
                            DisplayLeveContene();
                            // Most panel levels in chapters 1 and 2 pass a fixed number to
                            // Ctrl_PlotLeve.DefaultGodSikll (0, 2 or 3 here). Chapter 2 level 10
                            // and chapter 3 instead set GodSkillState and call
                            // DisplayOpenEditGodSikll.
                            Ctrl_PlotLeve._Instance.DefaultGodSikll(0);
                            // Index 1 means threshold level 0, so any player at level 0 or above
                            // passes. Plant 1 shows the 灵芝 line.
                            DecideLevelOpen(1,1);
                            break;
                        case LeveScenes.Leve2:
                            IsLoading = false;
                            DisplayLeveContene();
                            // Level 2 does not call DefaultGodSikll. It uses index 2 (level 5)
                            // with plant 2, the 人参 line.
                            DecideLevelOpen(2, 2);
                            break;
                        case LeveScenes.Leve3:
                            IsLoading = false;
                            // Levels 3 and 4 open no panel here; each starts its own dialog step
                            // instead.
                            NPCDialogs_InPlotLeve.Instance.CurrentDialogLeveStep = DialogLeveStateStep.Step23_LeveDialog;
                            NPCDialogs_InPlotLeve.Instance.RunOperation();
                            NPCDialogs_InPlotLeve.Instance.GetLeveDialogCheckState();
                            break;
                        case LeveScenes.Leve4:
                            IsLoading = false;
                            NPCDialogs_InPlotLeve.Instance.CurrentDialogLeveStep = DialogLeveStateStep.StepLeve1_4_04;
                            NPCDialogs_InPlotLeve.Instance.RunOperation();
                            NPCDialogs_InPlotLeve.Instance.GetLeveDialogCheckState();
                            break;
                        case LeveScenes.Leve5:
                            IsLoading = false;
                            DisplayLeveContene();
                            Ctrl_PlotLeve._Instance.DefaultGodSikll(2);
                            DecideLevelOpen(2, 4);
                            break;
                        case LeveScenes.Leve6:
                            IsLoading = false;
                            DisplayLeveContene();
                            Ctrl_PlotLeve._Instance.DefaultGodSikll(2);
                            DecideLevelOpen(2, 5);
                            break;
                        case LeveScenes.Leve7:
                            IsLoading = false;
                            DisplayLeveContene();
                            Ctrl_PlotLeve._Instance.DefaultGodSikll(2);
                            DecideLevelOpen(2, 5);
                            break;
                        case LeveScenes.Leve8:
                            IsLoading = false;
                            DisplayLeveContene();
                            Ctrl_PlotLeve._Instance.DefaultGodSikll(3);
                            DecideLevelOpen(3, 6);
                            break;
                        default:
                            break;
                    }
                    break;
                case Global.ChapterScenes.Chapter2://第二章-->
                    switch (_LeveState)
                    {
                        case LeveScenes.None:
                            break;
                        case LeveScenes.Leve1:
                            IsLoading = false;
                            DisplayLeveContene();
                            Ctrl_PlotLeve._Instance.DefaultGodSikll(3);
                            DecideLevelOpen(3, 6);
                            break;
                        case LeveScenes.Leve2:
                            IsLoading = false;
                            NPCDialogs_InPlotLeve.Instance.CurrentDialogLeveStep = DialogLeveStateStep.StepLeve2_2_01;
                            NPCDialogs_InPlotLeve.Instance.RunOperation();
                            NPCDialogs_InPlotLeve.Instance.GetLeveDialogCheckState();
                            break;
                        case LeveScenes.Leve3:
                            IsLoading = false;
                            NPCDialogs_InPlotLeve.Instance.CurrentDialogLeveStep = DialogLeveStateStep.StepLeve2_3_01;
                            NPCDialogs_InPlotLeve.Instance.RunOperation();
                            NPCDialogs_InPlotLeve.Instance.GetLeveDialogCheckState();
                            break;
                        case LeveScenes.Leve4:
                            IsLoading = false;
                            DisplayLeveContene();
                            Ctrl_PlotLeve._Instance.DefaultGodSikll(3);
                            DecideLevelOpen(3, 8);
                            break;
                        case LeveScenes.Leve5:
                            IsLoading = false;
                            DisplayLeveContene();
                            Ctrl_PlotLeve._Instance.DefaultGodSikll(3);
                            DecideLevelOpen(4, 8);
                            break;
                        case LeveScenes.Leve6:
                            IsLoading = false;
                            DisplayLeveContene();
                            Ctrl_PlotLeve._Instance.DefaultGodSikll(3);
                            DecideLevelOpen(4, 9);
                            break;
                        case LeveScenes.Leve7:
                            IsLoading = false;
                            DisplayLeveContene();
                            Ctrl_PlotLeve._Instance.DefaultGodSikll(3);
                            DecideLevelOpen(4, 9);
                            break;
                        case LeveScenes.Leve8:
                            IsLoading = false;
                            // When Is_TimeReward is set, the panel opens with index 4 (level 10)
                            // and plant 10, and the break inside the if leaves the switch so the
                            // dialog is skipped. Otherwise dialog StepLeve2_8_01 runs.
                            if (GlobalParaMgr.Is_TimeReward == true)
                            {
                                // Instance.DisplayLeveContene is the same call as
                                // DisplayLeveContene when Instance is this object.
                                Instance.DisplayLeveContene();
                                Ctrl_PlotLeve._Instance.DefaultGodSikll(3);
                                DecideLevelOpen(4, 10);
                                break;
                            }
                            NPCDialogs_InPlotLeve.Instance.CurrentDialogLeveStep = DialogLeveStateStep.StepLeve2_8_01;
                            NPCDialogs_InPlotLeve.Instance.RunOperation();
                            NPCDialogs_InPlotLeve.Instance.GetLeveDialogCheckState();
                            break;
                        case LeveScenes.Leve9:
                            IsLoading = false;
                            NPCDialogs_InPlotLeve.Instance.CurrentDialogLeveStep = DialogLeveStateStep.StepLeve2_9_01;
                            NPCDialogs_InPlotLeve.Instance.RunOperation();
                            NPCDialogs_InPlotLeve.Instance.GetLeveDialogCheckState();
                            break;
                        case LeveScenes.Leve10:
                            IsLoading = false;
                            DisplayLeveContene();
                            // From chapter 2 level 10 on, the panel shows the skill-edit view
                            // instead of a plant. GodSkillState is set to GodSkill_4 before
                            // DisplayOpenEditGodSikll is called, and the second DecideLevelOpen
                            // argument 0 writes the "神通技能" line.
                            GlobalParaMgr.GodSkillState = GodSkillOpenState.GodSkill_4;
                            Ctrl_PlotLeve._Instance.DisplayOpenEditGodSikll();
                            DecideLevelOpen(4, 0);
                            break;
                        default:
                            break;
                    }
                    break;
                case Global.ChapterScenes.Chapter3://第三章-->
                    switch (_LeveState)
                    {
                        case LeveScenes.None:
                            break;
                        case LeveScenes.Leve1:
                            IsLoading = false;
                            NPCDialogs_InPlotLeve.Instance.CurrentDialogLeveStep = DialogLeveStateStep.StepLeve3_1_01;
                            NPCDialogs_InPlotLeve.Instance.RunOperation();
                            NPCDialogs_InPlotLeve.Instance.GetLeveDialogCheckState();
                            break;
                        case LeveScenes.Leve2:
                            IsLoading = false;
                            DisplayLeveContene();
                            GlobalParaMgr.GodSkillState = GodSkillOpenState.GodSkill_4;
                            Ctrl_PlotLeve._Instance.DisplayOpenEditGodSikll();
                            // Chapter 3 uses index 5 (level 13) for levels 2, 4, 5 and 6, and
                            // index 6 (level 15) for levels 7, 8 and 10. Levels 1, 3 and 9 start
                            // dialogs instead.
                            DecideLevelOpen(5, 0);
                            break;
                        case LeveScenes.Leve3:
                            IsLoading = false;
                            NPCDialogs_InPlotLeve.Instance.CurrentDialogLeveStep = DialogLeveStateStep.StepLeve3_3_01;
                            NPCDialogs_InPlotLeve.Instance.RunOperation();
                            NPCDialogs_InPlotLeve.Instance.GetLeveDialogCheckState();
                            break;
                        case LeveScenes.Leve4:
                            IsLoading = false;
                            DisplayLeveContene();
                            GlobalParaMgr.GodSkillState = GodSkillOpenState.GodSkill_4;
                            Ctrl_PlotLeve._Instance.DisplayOpenEditGodSikll();
                            DecideLevelOpen(5, 0);
                            break;
                        case LeveScenes.Leve5:
                            IsLoading = false;
                            DisplayLeveContene();
                            GlobalParaMgr.GodSkillState = GodSkillOpenState.GodSkill_4;
                            Ctrl_PlotLeve._Instance.DisplayOpenEditGodSikll();
                            DecideLevelOpen(5, 0);
                            break;
                        case LeveScenes.Leve6:
                            IsLoading = false;
                            DisplayLeveContene();
                            GlobalParaMgr.GodSkillState = GodSkillOpenState.GodSkill_4;
                            Ctrl_PlotLeve._Instance.DisplayOpenEditGodSikll();
                            DecideLevelOpen(5, 0);
                            break;
                        case LeveScenes.Leve7:
                            IsLoading = false;
                            DisplayLeveContene();
                            GlobalParaMgr.GodSkillState = GodSkillOpenState.GodSkill_4;
                            Ctrl_PlotLeve._Instance.DisplayOpenEditGodSikll();
                            DecideLevelOpen(6, 0);
                            break;
                        case LeveScenes.Leve8:
                            IsLoading = false;
                            DisplayLeveContene();
                            GlobalParaMgr.GodSkillState = GodSkillOpenState.GodSkill_4;
                            Ctrl_PlotLeve._Instance.DisplayOpenEditGodSikll();
                            DecideLevelOpen(6, 0);
                            break;
                        case LeveScenes.Leve9:
                            IsLoading = false;
                            NPCDialogs_InPlotLeve.Instance.CurrentDialogLeveStep = DialogLeveStateStep.StepLeve3_9_01;
                            NPCDialogs_InPlotLeve.Instance.RunOperation();
                            NPCDialogs_InPlotLeve.Instance.GetLeveDialogCheckState();
                            break;
                        case LeveScenes.Leve10:
                            IsLoading = false;
                            DisplayLeveContene();
                            GlobalParaMgr.GodSkillState = GodSkillOpenState.GodSkill_4;
                            Ctrl_PlotLeve._Instance.DisplayOpenEditGodSikll();
                            DecideLevelOpen(6, 0);
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only hides the panel. The requirement flag from DecideLevelOpen keeps its value, so a
        /// later battle click still uses it.
        /// </summary>
        void Btn_LeveClose(GameObject go)
        {
            Go_LeveContentBG.SetActive(false);
        }

        /// <summary>
        /// Shows the panel, then 0.1 s later calls Ctrl_KeepModeData.Instance.StrengTexToLevel
        /// through RenewStrengTexToLevel. It is public, so other code can open the panel the same
        /// way.
        /// </summary>
        public void DisplayLeveContene()
        {
            Go_LeveContentBG.SetActive(true);
            // The coroutine is started by name, and each call starts another run. Opening the
            // panel twice in quick succession makes two delayed calls.
            StartCoroutine("RenewStrengTexToLevel");
        }

        /// <summary>
        /// Same effect as the close button, exposed for other code.
        /// </summary>
        public void CloseLeveContene()
        {
            Go_LeveContentBG.SetActive(false);
        }

        /// <summary>
        /// Public show and hide for the guide backdrop; CheckLeveOperation hides it on most levels
        /// through CloseGuideBG.
        /// </summary>
        public void DisplayGuideBG()
        {
            Guide_BackBG.SetActive(true);
        }

        public void CloseGuideBG()
        {
            Guide_BackBG.SetActive(false);
        }


        /// <summary>
        /// Gate for levels that need a farming plant. The name picks which plant's year to read
        /// from PlayerFamingDataProxy. A year of 0 shows the unlock tip with that plant's icon and
        /// consume value, and returns before any strength is taken. Otherwise it sets the level's
        /// scene, calls LoadingSecnesProgress and sends the analytics event. A name with no case
        /// does nothing.
        /// </summary>
        void DecideGrassOpen(string GrassName)
        {
            switch (GrassName)
            {
                case "火龙花":
                    var BativityYear = PlayerFamingDataProxy.GetInstance().DisplayPitayaYear();
                    // A year of 0 counts as locked here; any non-zero value lets the level load.
                    if (BativityYear == 0)
                    {
                        float ConsumeSoul = PlayerFamingDataProxy.GetInstance().DisplayPitayaConsume();
                        // The fourth argument is the consume value read just above. The third
                        // argument is true only for 榴莲精 and 仙菠萝.
                        Ctrl_TipsItem.Instance.DisplayUnlockGrassTips("UI/Juling/J_03_Icon_06", GrassName, false, ConsumeSoul);
                        return;
                    }
                    // This plant gates chapter 1 level 8, which loads the PlotLeve_2 scene and
                    // sends event Leve1_1_8.
                    GlobalParaMgr.NextScenesName = ScenesEnum.PlotLeve_2;
                    LoadingSecnesProgress();
                    GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_1_8");
                    break;
                case "这是花":
                    var HeiCaoYear = PlayerFamingDataProxy.GetInstance().DisplayFlowerYear();
                    if (HeiCaoYear == 0)
                    {
                        float ConsumeSoul = PlayerFamingDataProxy.GetInstance().DisplayFlowerConsume();
                        Ctrl_TipsItem.Instance.DisplayUnlockGrassTips("UI/Juling/J_03_Icon_10", GrassName, false, ConsumeSoul);
                        return;
                    }
                    GlobalParaMgr.NextScenesName = ScenesEnum.PlotLeve_2_8;
                    LoadingSecnesProgress();
                    GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_2_8");
                    break;
                case "冰龙草":
                    var BingCaoYear = PlayerFamingDataProxy.GetInstance().DisplayLongcaoYear();
                    if (BingCaoYear == 0)
                    {
                        float ConsumeSoul = PlayerFamingDataProxy.GetInstance().DisplayLongcaoConsume();
                        Ctrl_TipsItem.Instance.DisplayUnlockGrassTips("UI/Juling/J_03_Icon_09", GrassName, false, ConsumeSoul);
                        return;
                    }
                    GlobalParaMgr.NextScenesName = ScenesEnum.BattleScene2_6;
                    LoadingSecnesProgress();
                    GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_2_6");
                    break;
                case "榴莲精":
                    var LiulianYear = PlayerFamingDataProxy.GetInstance().DisplayDurianYear();
                    if (LiulianYear == 0)
                    {
                        float ConsumeSoul = PlayerFamingDataProxy.GetInstance().DisplayDurianConsume();
                        Ctrl_TipsItem.Instance.DisplayUnlockGrassTips("UI/Juling/J_03_Icon_05", GrassName, true, ConsumeSoul);
                        return;
                    }
                    GlobalParaMgr.NextScenesName = ScenesEnum.PlotLeve_1_6;
                    LoadingSecnesProgress();
                    GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_1_6");
                    break;
                case "南瓜果":
                    var NangYear = PlayerFamingDataProxy.GetInstance().DisplayPumpkinYear();
                    if (NangYear == 0)
                    {
                        float ConsumeSoul = PlayerFamingDataProxy.GetInstance().DisplayPumpkinConsume();
                        Ctrl_TipsItem.Instance.DisplayUnlockGrassTips("UI/Juling/J_03_Icon_04", GrassName, false, ConsumeSoul);
                        return;
                    }
                    GlobalParaMgr.NextScenesName = ScenesEnum.BattleScene1_4;
                    LoadingSecnesProgress();
                    GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_1_4");
                    break;  
                case "芒果君":
                    var MangoYear = PlayerFamingDataProxy.GetInstance().DisplayMangoYear();
                    if (MangoYear == 0)
                    {
                        float ConsumeSoul = PlayerFamingDataProxy.GetInstance().DisplayMangoConsume();
                        Ctrl_TipsItem.Instance.DisplayUnlockGrassTips("UI/Juling/J_03_Icon_08", GrassName, false, ConsumeSoul);
                        return;
                    }
                    GlobalParaMgr.NextScenesName = ScenesEnum.PlotLeve_2_4;
                    LoadingSecnesProgress();
                    GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_2_4");
                    break;
                case "仙菠萝":
                    var XianYear = PlayerFamingDataProxy.GetInstance().DisplayBromelYear();
                    if (XianYear == 0)
                    {
                        float ConsumeSoul = PlayerFamingDataProxy.GetInstance().DisplayBromelConsume();
                        Ctrl_TipsItem.Instance.DisplayUnlockGrassTips("UI/Juling/J_03_Icon_07", GrassName, true, ConsumeSoul);
                        return;
                    }
                    GlobalParaMgr.NextScenesName = ScenesEnum.BattleScene2_2;
                    LoadingSecnesProgress();
                    GameData_StatisticalAnalysi._Instance.EventToLevel("Leve1_2_2");
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Only checks that some strength is left (above 0). A player with 10 passes here; whether
        /// 20 can be taken is settled later by DecreaseStrengthNum in LoadingSecnesProgress.
        /// </summary>
        void DecideStrengOpen()
        {
            if (PlayerExtanlDataProxy.GetInstance().GetStrengthNum() > 0)
            {
                _IsGoToStreng = true;
                return;
            }

            _IsGoToStreng = false;
            // Shows the strength tip itself, so callers only need to read _IsGoToStreng.
            Ctrl_TipsItem.Instance.DisplayStrengthTips();
        }

        /// <summary>
        /// Writes the two requirement lines of the level panel and sets _IsGoToLevle. The first
        /// argument is an index, not a level: 1 to 6 map to the Levlelimit fields. The second
        /// argument picks which plant line to show. Example: (4, 10) becomes threshold 10; a player
        /// at level 8 sees a dark red line, _IsGoToLevle becomes false, and a battle click then
        /// shows the not-level tip.
        /// </summary>
        public void DecideLevelOpen(int limit ,int UnlockGrass)
        {
            // An index outside 1 to 6 is left as it is and used directly as the threshold level.
            switch (limit)
            {
                case 1:
                    limit = Levlelimit_01;
                    break;
                case 2:
                    limit = Levlelimit_02;
                    break;
                case 3:
                    limit = Levlelimit_03;
                    break;
                case 4:
                    limit = Levlelimit_04;
                    break;
                case 5:
                    limit = Levlelimit_05;
                    break;
                case 6:
                    limit = Levlelimit_06;
                    break;
            }

            // The test is strictly less than, so a player exactly at the threshold passes. Both
            // branches write the same text through LevelToStr; only the colour and the flag
            // differ.
            if (PlayerExtanlDataProxy.GetInstance().GetLevel() < limit)
            {
                Tex_Levellimit.color = new Color32(171, 0, 0, 255);
                Tex_Levellimit.text = "进入条件：<" + LevelToStr(limit) + ">";
                _IsGoToLevle = false;
            }
            else
            {
                Tex_Levellimit.color = new Color32(26, 2, 2, 255);
                Tex_Levellimit.text = "进入条件：<" + LevelToStr(limit) + ">";
                _IsGoToLevle = true;
            }

            // The plant line is display only; DecideGrassOpen decides separately whether a battle
            // needs a plant. Values 1 to 10 each name one plant and read its year from
            // PlayerFamingDataProxy. 0 shows the skill text, and any other value leaves the line
            // as it was.
            switch (UnlockGrass)
            {
                case 0:
                    // The leading spaces are part of the displayed string. This case always uses
                    // the near-black colour.
                    Tex_UnlockGrass.text = "                  神通技能";
                    Tex_UnlockGrass.color = new Color32(26, 2, 2, 255);
                    break;
                case 1:
                    // A year of 0 turns the same text dark red; any other year gives near-black.
                    if (PlayerFamingDataProxy.GetInstance().DisplayLucidumYear() == 0)
                    {
                        Tex_UnlockGrass.color = new Color32(171, 0, 0, 255);
                        Tex_UnlockGrass.text = "需要解锁：<灵芝>";
                    }
                    else
                    {
                        Tex_UnlockGrass.color = new Color32(26, 2, 2, 255);
                        Tex_UnlockGrass.text = "需要解锁：<灵芝>";
                    }
                    break;
                case 2:
                    if (PlayerFamingDataProxy.GetInstance().DisplayGinsengYear() == 0)
                    {
                        Tex_UnlockGrass.color = new Color32(171, 0, 0, 255);
                        Tex_UnlockGrass.text = "需要解锁：<人参>";
                    }
                    else
                    {
                        Tex_UnlockGrass.color = new Color32(26, 2, 2, 255);
                        Tex_UnlockGrass.text = "需要解锁：<人参>";
                    }
                    break;
                case 3:
                    if (PlayerFamingDataProxy.GetInstance().DisplayLitchiYear() == 0)
                    {
                        Tex_UnlockGrass.color = new Color32(171, 0, 0, 255);
                        Tex_UnlockGrass.text = "需要解锁：<荔枝草>";
                    }
                    else
                    {
                        Tex_UnlockGrass.color = new Color32(26, 2, 2, 255);
                        Tex_UnlockGrass.text = "需要解锁：<荔枝草>";
                    }
                    break;
                case 4:
                    if (PlayerFamingDataProxy.GetInstance().DisplayPumpkinYear() == 0)
                    {
                        Tex_UnlockGrass.color = new Color32(171, 0, 0, 255);
                        Tex_UnlockGrass.text = "需要解锁：<南瓜果>";
                    }
                    else
                    {
                        Tex_UnlockGrass.color = new Color32(26, 2, 2, 255);
                        Tex_UnlockGrass.text = "需要解锁：<南瓜果>";
                    }
                    break;
                case 5:
                    if (PlayerFamingDataProxy.GetInstance().DisplayDurianYear() == 0)
                    {
                        Tex_UnlockGrass.color = new Color32(171, 0, 0, 255);
                        Tex_UnlockGrass.text = "需要解锁：<榴莲精>";
                    }
                    else
                    {
                        Tex_UnlockGrass.color = new Color32(26, 2, 2, 255);
                        Tex_UnlockGrass.text = "需要解锁：<榴莲精>";
                    }
                    break;
                case 6:
                    if (PlayerFamingDataProxy.GetInstance().DisplayPitayaYear() == 0)
                    {
                        Tex_UnlockGrass.color = new Color32(171, 0, 0, 255);
                        Tex_UnlockGrass.text = "需要解锁：<火龙花>";
                    }
                    else
                    {
                        Tex_UnlockGrass.color = new Color32(26, 2, 2, 255);
                        Tex_UnlockGrass.text = "需要解锁：<火龙花>";
                    }
                    break;
                case 7:
                    if (PlayerFamingDataProxy.GetInstance().DisplayBromelYear() == 0)
                    {
                        Tex_UnlockGrass.color = new Color32(171, 0, 0, 255);
                        Tex_UnlockGrass.text = "需要解锁：<仙菠萝>";
                    }
                    else
                    {
                        Tex_UnlockGrass.color = new Color32(26, 2, 2, 255);
                        Tex_UnlockGrass.text = "需要解锁：<仙菠萝>";
                    }
                    break;
                case 8:
                    if (PlayerFamingDataProxy.GetInstance().DisplayMangoYear() == 0)
                    {
                        Tex_UnlockGrass.color = new Color32(171, 0, 0, 255);
                        Tex_UnlockGrass.text = "需要解锁：<芒果君>";
                    }
                    else
                    {
                        Tex_UnlockGrass.color = new Color32(26, 2, 2, 255);
                        Tex_UnlockGrass.text = "需要解锁：<芒果君>";
                    }
                    break;
                case 9:
                    if (PlayerFamingDataProxy.GetInstance().DisplayLongcaoYear() == 0)
                    {
                        Tex_UnlockGrass.color = new Color32(171, 0, 0, 255);
                        Tex_UnlockGrass.text = "需要解锁：<冰龙草>";
                    }
                    else
                    {
                        Tex_UnlockGrass.color = new Color32(26, 2, 2, 255);
                        Tex_UnlockGrass.text = "需要解锁：<冰龙草>";
                    }
                    break;
                case 10:
                    if (PlayerFamingDataProxy.GetInstance().DisplayFlowerYear() == 0)
                    {
                        Tex_UnlockGrass.color = new Color32(171, 0, 0, 255);
                        Tex_UnlockGrass.text = "需要解锁：<这是花>";
                    }
                    else
                    {
                        Tex_UnlockGrass.color = new Color32(26, 2, 2, 255);
                        Tex_UnlockGrass.text = "需要解锁：<这是花>";
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Turns a level into realm text. 0 gives "凡人"; 1 to 20 give "练气期：" plus the Chinese
        /// numeral and " 层"; 21 to 40 use "筑基期：" instead. Examples: 13 gives "练气期：一十三 层" and 25
        /// gives "筑基期：二十五 层". Values above 40 return the empty string.
        /// </summary>
        public string LevelToStr(int Level)
        {
            var LevelStr = "";

            if (Level == 0)
            {
                LevelStr = "凡人";
            }

            // These are separate ifs, not else-ifs, but their ranges do not overlap, so at most
            // one of them sets LevelStr.
            if (Level != 0 && Level <= 20)
            {
                var num = NumberToChinese(Level);
                LevelStr = "练气期：" + num + " 层";
            }

            if (Level > 20 && Level <= 40)
            {
                var num = NumberToChinese(Level);
                LevelStr = "筑基期：" + num + " 层";
            }

            return LevelStr;
        }

        /// <summary>
        /// Waits 0.1 s after the panel opens before calling StrengTexToLevel. If this object is
        /// disabled or destroyed first, Unity stops the coroutine and the call is skipped.
        /// </summary>
        IEnumerator RenewStrengTexToLevel()
        {
            yield return new WaitForSeconds(0.1f);
            Ctrl_KeepModeData.Instance.StrengTexToLevel();
        }

        /// <summary>
        /// Final gate before a level scene, run only when no load is in flight. It sets the guard
        /// first, then checks _IsGoToLevle and asks PlayerExtanlDataProxy to take 20 strength. If
        /// either fails, it shows the matching tip and clears the guard so the player can try
        /// again; otherwise it starts the load and leaves the guard set. Callers must set
        /// GlobalParaMgr.NextScenesName first.
        /// </summary>
        public void LoadingSecnesProgress()
        {
            if (IsLoading == false)
            {
                _IsLoading = true;
                // The level check comes before the strength request, so a player below the
                // requirement keeps their strength.
                if (_IsGoToLevle == false)
                {
                    _IsLoading = false;
                    Ctrl_TipsItem.Instance.NotLevelAndAudio();
                    return;
                }
                else if (!PlayerExtanlDataProxy.GetInstance().DecreaseStrengthNum(20))
                {
                    // DecreaseStrengthNum returned false, so no scene loads and the guard is
                    // cleared.
                    Ctrl_TipsItem.Instance.DisplayStrengthTips();
                    _IsLoading = false;
                    return;
                }

                // The scene name comes from ConvertEnumToStr. _IsLoading stays true, so repeat
                // clicks are ignored while Unity loads asynchronously.
                SceneManager.LoadSceneAsync(ConvertEnumToStr.GetInstance().GetStrByEnumScenes(GlobalParaMgr.NextScenesName));
            }
        }

        /// <summary>
        /// Raises every plant's produce by 10 percent of its current value, then adds the sum of
        /// those increases through AddVitalityAddNum. Example: produce 50 and 30 on two plants and
        /// 0 elsewhere gives increases of 5 and 3, so 8 is added. Called from the chapter 2 level 1
        /// setup when Is_Leve2_01 is set.
        /// </summary>
        private void UpgradeAllGrassProduceTen()
        {
            // The popup runs on its own coroutine for 2.6 s, with Num 10, isNumToStr false and
            // NumStr "0". The data changes below happen at once, not after the popup closes.
            StartCoroutine(GetTipsRewardUI(2.6f, 10, "UI/Juling/J_03_Icon_11", "全体仙草", false, "0"));

            float LucidumYearProduce = PlayerFamingDataProxy.GetInstance().DisplayLucidumProduce();//仙草1
            float GinsengYearProduce = PlayerFamingDataProxy.GetInstance().DisplayGinsengProduce();//仙草2
            float LitchiYearProduce = PlayerFamingDataProxy.GetInstance().DisplayLitchiProduce();//仙草3

            float PumpkinYearProduce = PlayerFamingDataProxy.GetInstance().DisplayPumpkinProduce();//仙草4
            float DurianYearProduce = PlayerFamingDataProxy.GetInstance().DisplayDurianProduce();//仙草5
            float PitayaYearProduce = PlayerFamingDataProxy.GetInstance().DisplayPitayaProduce();//仙草6

            float BromelYearProduce = PlayerFamingDataProxy.GetInstance().DisplayBromelProduce();//仙草7
            float MangoYearProduce = PlayerFamingDataProxy.GetInstance().DisplayMangoProduce();//仙草8
            float LongcaoYearProduce = PlayerFamingDataProxy.GetInstance().DisplayLongcaoProduce();//仙草9

            float FlowerYearProduce = PlayerFamingDataProxy.GetInstance().DisplayFlowerProduce();//仙草10

            // All ten rates are read before any is raised, so each increase is 10 percent of the
            // old value. 0.1f is a float, so the results carry float rounding.
            float LucidumUpgdateNum = LucidumYearProduce * 0.1f;
            float GinsengUpgdateNum = GinsengYearProduce * 0.1f;
            float LitchiUpgdateNum = LitchiYearProduce * 0.1f;

            float PumpkinUpgdateNum = PumpkinYearProduce * 0.1f;
            float DurianUpgdateNum = DurianYearProduce * 0.1f;
            float PitayaUpgdateNum = PitayaYearProduce * 0.1f;

            float BromelUpgdateNum = BromelYearProduce * 0.1f;
            float MangoUpgdateNum = MangoYearProduce * 0.1f;
            float LongcaoUpgdateNum = LongcaoYearProduce * 0.1f;

            float FlowerUpgdateNum = FlowerYearProduce * 0.1f;

            PlayerFamingDataProxy.GetInstance().IncreaseLucidumProduce(LucidumUpgdateNum);
            PlayerFamingDataProxy.GetInstance().IncreaseGinsengProduce(GinsengUpgdateNum);
            PlayerFamingDataProxy.GetInstance().IncreaseLitchiProduce(LitchiUpgdateNum);

            PlayerFamingDataProxy.GetInstance().IncreasePumpkinProduce(PumpkinUpgdateNum);
            PlayerFamingDataProxy.GetInstance().IncreaseDurianProduce(DurianUpgdateNum);
            PlayerFamingDataProxy.GetInstance().IncreasePitayaProduce(PitayaUpgdateNum);

            PlayerFamingDataProxy.GetInstance().IncreaseBromelProduce(BromelUpgdateNum);
            PlayerFamingDataProxy.GetInstance().IncreaseMangoProduce(MangoUpgdateNum );
            PlayerFamingDataProxy.GetInstance().IncreaseLongcaoProduce(LongcaoUpgdateNum);

            PlayerFamingDataProxy.GetInstance().IncreaseFlowerProduce(FlowerUpgdateNum);

            // The sum of the ten increases, not of the new rates, is passed to AddVitalityAddNum.
            var AddVitalityNum = (LucidumUpgdateNum + GinsengUpgdateNum + LitchiUpgdateNum + PumpkinUpgdateNum + DurianUpgdateNum
                + PitayaUpgdateNum + BromelUpgdateNum + MangoUpgdateNum + LongcaoUpgdateNum + FlowerUpgdateNum);

            PlayerExtanlDataProxy.GetInstance().AddVitalityAddNum(AddVitalityNum);
        }

        /// <summary>
        /// Adds a fixed vitality amount and shows a 3.5 s popup. The amount and its display string
        /// are separate parameters, so the caller must keep NumStr in step with VitalityNum.
        /// </summary>
        private void GetAddVitalityNum(float VitalityNum,string NumStr)
        {
            StartCoroutine(GetTipsRewardUI(3.5f, 0, "UI/Common/F_02_VitalityIcon_Big", "奖励灵气", true, NumStr));
            PlayerExtanlDataProxy.GetInstance().AddVitalityNum(VitalityNum);
        }

        /// <summary>
        /// Swaps the node 5 reward picture for the sprite at a Resources path; chapters 2 and 3
        /// each pass their own.
        /// </summary>
        private void GetImg_5_Jiangli(string path)
        {
            Img_Leve1_5_Jiangli.overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>(path, true);
        }

        /// <summary>
        /// Shows the reward popup, waits WaiTime seconds, then closes it. The coroutine runs on
        /// this object, so if the object is disabled or destroyed first, for example by a scene
        /// load, CloseTipsReward is not reached.
        /// </summary>
        IEnumerator GetTipsRewardUI(float WaiTime,int Num, string Path, string Tex, bool isNumToStr,string NumStr)
        {
            View_TipsReward.Instance.DiasplayTipsReward(Path, Tex, Num, isNumToStr, NumStr);
            yield return new WaitForSeconds(WaiTime);
            View_TipsReward.Instance.CloseTipsReward();
        }

        /// <summary>
        /// Recursive numeral writer. The first digit becomes its Chinese numeral, and a place
        /// marker is added based on the string length. The remaining digits are converted by a
        /// recursive call unless they equal zero. Examples: 13 gives "一" + "十" + NumberToChinese(3)
        /// = "一十三"; 20 gives "二十" because the rest is 0; 10 gives "一十".
        /// </summary>
        protected string NumberToChinese(int number)
        {
            string ChineseNumber = string.Empty;
            string NumberStr = number.ToString();

            // Only the leading character is matched; anything without a case, such as 0, falls to
            // "零".
            switch (NumberStr.Substring(0, 1))
            {
                case "1":
                    ChineseNumber = "一";
                    break;
                case "2":
                    ChineseNumber = "二";
                    break;
                case "3":
                    ChineseNumber = "三";
                    break;
                case "4":
                    ChineseNumber = "四";
                    break;
                case "5":
                    ChineseNumber = "五";
                    break;
                case "6":
                    ChineseNumber = "六";
                    break;
                case "7":
                    ChineseNumber = "七";
                    break;
                case "8":
                    ChineseNumber = "八";
                    break;
                case "9":
                    ChineseNumber = "九";
                    break;
                default:
                    ChineseNumber = "零";
                    break;
            }

            // A single-digit number skips this block and returns just its numeral.
            if (NumberStr.Length > 1)
            {
                switch (NumberStr.Length)
                {
                    // Markers by digit count: two digits add 十, three 百, four 千, five 万.
                    case 2:
                    case 6:
                        ChineseNumber += "十";
                        break;
                    case 3:
                    case 7:
                        ChineseNumber += "百";
                        break;
                    case 4:
                        ChineseNumber += "千";
                        break;
                    case 5:
                        ChineseNumber += "万";
                        break;
                    default:
                        ChineseNumber = ChineseNumber ?? "";
                        break;
                }

                // int.Parse on the rest drops leading zeros, so "05" becomes 5.
                int RestNumber = int.Parse(NumberStr.Substring(1, NumberStr.Length - 1));
                if (RestNumber != 0)
                {
                    // Recursion stops when the rest is zero or is a single digit, since a single
                    // digit skips the length block.
                    ChineseNumber += NumberToChinese(RestNumber);
                }

            }
            return ChineseNumber;
        }
    }
}
