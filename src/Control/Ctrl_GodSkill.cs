/*
 * Drives the battle's special-skill buttons: it places unlocked skill icons on up to three slot
 * positions, runs a cooldown timer per skill that updates an overlay, a fill ring and the button's
 * interactability each frame, and plays a skill when its ready button is clicked. StartImplement
 * must be called once, after the parent controller has loaded its data; it finds the slot parent,
 * lays out the icons, registers click handlers and starts the cooldowns. A click starts
 * PlayGodSkill_0N, which lowers the button, waits, then sets Time.timeScale to zero and shows an
 * intro animation. PlayGodSkill_0N_ATK, called from outside, restores the time scale, computes
 * damage from the player's current ATK and hands off to PlayHitFunting, which applies hurt, poison
 * or invincibility. The Is_GodSkill and _FloTimeSkill pairs are the state shared by the click
 * handlers, Update and the unlock methods.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Kernal;
using Model;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using View;

namespace Control {
    public class Ctrl_GodSkill : BaseControl {
        //神技的不同值请在这里修改///////////////////////////////
        [HideInInspector] public float _FloCDSkill_01 = 15.0f;
        /// <summary>
        /// Cooldowns are counted in scaled seconds through Time.deltaTime, and each multiplier
        /// scales the player's current ATK in GodSikllHitNum. These fields are public and
        /// serialized by Unity, so values saved with the scene take precedence over these
        /// initializers; only the 05 pair can be edited in the Inspector.
        /// </summary>
        [HideInInspector] public float _FloHitMul_01 = 2.4f;
        [HideInInspector] public float _FloCDSkill_02 = 55.0f;
        [HideInInspector] public float _FloCDSkill_03 = 45.0f;
        [HideInInspector] public float _FloHitMul_03 = 4.6f;
        [HideInInspector] public float _FloCDSkill_04 = 28.0f;
        [HideInInspector] public float _FloHitMul_04 = 9.8f;
        public float _FloCDSkill_05 = 35.0f;
        public float _FloHitMul_05 = 14.9f;

        /// <summary>
        /// Set in Awake, so if more than one instance exists, the last one to wake is the one other
        /// scripts reach.
        /// </summary>
        public static Ctrl_GodSkill _Instance;

        /// <summary>
        /// Found by tag in StartImplement. Its children 0, 1 and 2 are the slot backgrounds whose
        /// positions become Ve_Cao_1..3, and PlayGodSkill_0N hides the one a fired button was
        /// sitting on.
        /// </summary>
        private GameObject Go_Cao_Par;

        /// <summary>
        /// Slot world positions, recorded when an icon is placed. PlayGodSkill_0N compares a
        /// button's position against these to know which slot background to hide.
        /// </summary>
        private Vector3 Ve_Cao_1;

        private Vector3 Ve_Cao_2;

        private Vector3 Ve_Cao_3;


        /// <summary>
        /// Icons are looked up among this object's children, by name in LoadGlobalGodSikll and by
        /// fixed index 1 to 4 in the unlock methods. Child 0 is hidden again by UnlockGodSikll_04
        /// and UnlockGodSikll_05.
        /// </summary>
        public GameObject Go_GodSikll; // 父节点外部引用

        /// <summary>
        /// 技能1的相关参数
        /// </summary>
        [HideInInspector] public GameObject Go_GodSkill_01_Ani;

        /// <summary>
        /// Each _Ani object is the intro animation activated while the time scale is zero. Each
        /// _ATK_Ani object is the hit animation that PlayGodSkill_0N_ATK activates and
        /// PlayHitFunting deactivates after its wait.
        /// </summary>
        [HideInInspector] public GameObject Go_GodSkill_01_ATK_Ani;

        /// <summary>
        /// 技能2的相关参数
        /// </summary>
        [HideInInspector] public GameObject Go_GodSkill_02_Ani;

        [HideInInspector] public GameObject Go_GodSkill_02_ATK_Ani;

        /// <summary>
        /// 技能3的相关参数
        /// </summary>
        [HideInInspector] public GameObject Go_GodSkill_03_Ani;

        [HideInInspector] public GameObject Go_GodSkill_03_ATK_Ani;

        /// <summary>
        /// 技能4的相关参数
        /// </summary>
        [HideInInspector] public GameObject Go_GodSkill_04_Ani;

        [HideInInspector] public GameObject Go_GodSkill_04_ATK_Ani;

        /// <summary>
        /// 技能5的相关参数
        /// </summary>
        [HideInInspector] public GameObject Go_GodSkill_05_Ani;

        [HideInInspector] public GameObject Go_GodSkill_05_ATK_Ani;

        /// <summary>
        /// For each skill, Black is shown while the cooldown runs, and its activeInHierarchy is
        /// what the click handler tests to refuse a cast. Finish is shown when the skill is ready.
        /// BtnEffct is turned on 0.3 s into a cast and off by PlayHitFunting. ImgCircle's
        /// fillAmount shows cooldown progress.
        /// </summary>
        [HideInInspector] public Button Btn_GodSkill_01; // 按下去的是哪一个Btn触发他的点击事件,外部引用

        [HideInInspector] public GameObject GO_GodSkill_01_Black; // 遮挡透明度

        [HideInInspector] public GameObject GO_GodSkill_01_Finish; // 层级中的完成

        [HideInInspector] public GameObject
            GO_GodSkill_01_BtnEffct; // 按下的那个Btn的img,如果developer一次性解锁多个神技的话，这里得设置多个按钮然后区分他们，不然十个按钮只有一个效果，外部引用

        [HideInInspector] public Image
            ImgCircle_01; // 设置当前技能的Btn,外部引用,如果developer一次性解锁多个神技的话，这里得设置多个按钮然后区分他们，不然十个按钮只有一个效果

        [HideInInspector] public Button Btn_GodSkill_02; // 按下去的是哪一个Btn触发他的点击事件,外部引用

        [HideInInspector] public GameObject GO_GodSkill_02_Black; // 遮挡透明度

        [HideInInspector] public GameObject GO_GodSkill_02_Finish; // 层级中的完成

        [HideInInspector] public GameObject
            GO_GodSkill_02_BtnEffct; // 按下的那个Btn的img,如果developer一次性解锁多个神技的话，这里得设置多个按钮然后区分他们，不然十个按钮只有一个效果，外部引用

        [HideInInspector] public Image
            ImgCircle_02; // 设置当前技能的Btn,外部引用,如果developer一次性解锁多个神技的话，这里得设置多个按钮然后区分他们，不然十个按钮只有一个效果

        [HideInInspector] public Button Btn_GodSkill_03; // 按下去的是哪一个Btn触发他的点击事件,外部引用

        [HideInInspector] public GameObject GO_GodSkill_03_Black; // 遮挡透明度

        [HideInInspector] public GameObject GO_GodSkill_03_Finish; // 层级中的完成

        [HideInInspector] public GameObject
            GO_GodSkill_03_BtnEffct; // 按下的那个Btn的img,如果developer一次性解锁多个神技的话，这里得设置多个按钮然后区分他们，不然十个按钮只有一个效果，外部引用

        [HideInInspector] public Image
            ImgCircle_03; // 设置当前技能的Btn,外部引用,如果developer一次性解锁多个神技的话，这里得设置多个按钮然后区分他们，不然十个按钮只有一个效果

        [HideInInspector] public Button Btn_GodSkill_04; // 按下去的是哪一个Btn触发他的点击事件,外部引用

        [HideInInspector] public GameObject GO_GodSkill_04_Black; // 遮挡透明度

        [HideInInspector] public GameObject GO_GodSkill_04_Finish; // 层级中的完成

        [HideInInspector] public GameObject
            GO_GodSkill_04_BtnEffct; // 按下的那个Btn的img,如果developer一次性解锁多个神技的话，这里得设置多个按钮然后区分他们，不然十个按钮只有一个效果，外部引用

        [HideInInspector] public Image
            ImgCircle_04; // 设置当前技能的Btn,外部引用,如果developer一次性解锁多个神技的话，这里得设置多个按钮然后区分他们，不然十个按钮只有一个效果

        [HideInInspector] public Button Btn_GodSkill_05; // 按下去的是哪一个Btn触发他的点击事件,外部引用

        [HideInInspector] public GameObject GO_GodSkill_05_Black; // 遮挡透明度

        [HideInInspector] public GameObject GO_GodSkill_05_Finish; // 层级中的完成

        [HideInInspector] public GameObject
            GO_GodSkill_05_BtnEffct; // 按下的那个Btn的img,如果developer一次性解锁多个神技的话，这里得设置多个按钮然后区分他们，不然十个按钮只有一个效果，外部引用

        [HideInInspector] public Image
            ImgCircle_05; // 设置当前技能的Btn,外部引用,如果developer一次性解锁多个神技的话，这里得设置多个按钮然后区分他们，不然十个按钮只有一个效果

        /// <summary>
        /// Assigned in Awake rather than Start, so other scripts can reach _Instance during their
        /// own Start.
        /// </summary>
        void Awake() {
            _Instance = this;
        }

        /// <summary>
        /// Left empty on purpose: setup waits for StartImplement, so it does not read global data
        /// before that data exists.
        /// </summary>
        void Start() { }

        ///父控制器中的方法，初始化成功后写这个，不然加载的数据如果为空会报错/////
        public void StartImplement() {
            // The slot parent must be found first, because LoadGlobalGodSikll reads its children.
            // RigisterBtn adds handlers with +=, so calling StartImplement a second time would
            // make each click fire twice.
            Go_Cao_Par = GameObject.FindGameObjectWithTag(Global.Tag.Tag_GodSikllKong);
            LoadGlobalGodSikll();

            RigisterBtn(); // 添加点击事件
            // Turns every cooldown flag on, so each button starts cooling from its current timer:
            // 0, or the head start an unlock method already set.
            StartAtuoToCD();
        }


        /// <summary>
        /// 加载全局的神技 
        /// </summary>
        private void LoadGlobalGodSikll() {
            //1.先遍历拿到全局神技的数据，查找GO_GodSikll中的图片,创建的时候按从上到下的顺序产生按钮a
            int i = 0;
            // The array is read as marker/value pairs. When an entry equals "1", "2" or "3", the
            // entry right after it (index i, already incremented) is taken as the icon name for
            // that slot. For example, with {"2","Icon"}, the loop sees "2" at index 0, i becomes
            // 1, and Skill_02 becomes "Icon".
            foreach (string str in Global.GlobalParaMgr.Arry_GodSikll) {
                i++;
                // Each time a marker repeats, the later pair overwrites the earlier one. If no
                // marker appears, the Skill field stays null and its placement block below is
                // skipped.
                if (str == "1") {
                    Skill_01 = (string) Global.GlobalParaMgr.Arry_GodSikll[i];
                }

                if (str == "2") {
                    Skill_02 = (string) Global.GlobalParaMgr.Arry_GodSikll[i];
                }

                if (str == "3") {
                    Skill_03 = (string) Global.GlobalParaMgr.Arry_GodSikll[i];
                }
            }

            // Every child whose name equals Skill_01 is activated and moved onto slot 0. The loop
            // has no break, so children sharing that name all end up stacked on that slot.
            if (Skill_01 != null) {
                for (int j = 0, k = Go_GodSikll.transform.childCount; j < k; j++) {
                    Image imgage02 = Go_GodSikll.transform.GetChild(j)
                        .GetComponent<Image>(); //GetChild()0顺序是人物[0],1,2,3,4... //Go_GodSikll.transform.position 位置
                    if (imgage02.name == Skill_01) {
                        imgage02.gameObject.SetActive(true);

                        // The slot position is read here and not earlier, because Ve_Cao_1 must
                        // hold the exact position the icon is moved to; PlayGodSkill_0N later
                        // finds the slot by equality with it.
                        Image ImageBg = Go_Cao_Par.transform.GetChild(0).GetComponent<Image>();
                        Ve_Cao_1 = ImageBg.transform.position;

                        imgage02.transform.position = Ve_Cao_1;
                    }
                }
            }

            //技能二 
            if (Skill_02 != null) {
                // Same search as for Skill_01, but the matching icon goes to slot 1 and Ve_Cao_2.
                for (int j = 0, k = Go_GodSikll.transform.childCount; j < k; j++) {
                    Image imgage02 = Go_GodSikll.transform.GetChild(j).GetComponent<Image>();
                    if (imgage02.name == Skill_02) {
                        imgage02.gameObject.SetActive(true);//点亮技能2


                        Image ImageBg = Go_Cao_Par.transform.GetChild(1).GetComponent<Image>();
                        Ve_Cao_2 = ImageBg.transform.position;

                        imgage02.transform.position = Ve_Cao_2;
                    }
                }
            }


            // Same search again, placing the icon named Skill_03 on slot 2 and Ve_Cao_3.
            if (Skill_03 != null) {
                for (int j = 0, k = Go_GodSikll.transform.childCount; j < k; j++) {
                    Image imgage03 = Go_GodSikll.transform.GetChild(j).GetComponent<Image>();
                    if (imgage03.name == Skill_03) {
                        imgage03.gameObject.SetActive(true);//点亮技能3

                        Image ImageBg = Go_Cao_Par.transform.GetChild(2).GetComponent<Image>();
                        Ve_Cao_3 = ImageBg.transform.position;

                        imgage03.transform.position = Ve_Cao_3;
                    }
                }
            }
        }

        /// <summary>
        /// 动态监听数据加载完全之后的全局神技的开发
        /// </summary>
        public void UnlockGodSikll_02() {
            // Unlocks by child index rather than by name, for use once data has finished loading.
            // The icon at index 1 is placed on slot 1.
            Image imgage02 = Go_GodSikll.transform.GetChild(1).GetComponent<Image>(); //GetChild()0顺序是人物[0],1,2,3,4...
            imgage02.gameObject.SetActive(true);

            Image ImageBg = Go_Cao_Par.transform.GetChild(1).GetComponent<Image>();
            Ve_Cao_2 = ImageBg.transform.position;

            imgage02.transform.position = Ve_Cao_2;

            //设置技能状态
            Is_GodSkill_02 = true;
            // Gives the cooldown a head start. With the default cooldown of 55, the ring opens at
            // 24/55, about 0.44, and the skill becomes ready after 31 more scaled seconds.
            _FloTimeSkill_02 = 24.0f; //满足这样的条件开启技能
        }

        public void UnlockGodSikll_03() {
            // The icon at index 2 goes to slot 2. With the default cooldown of 45, the 33-second
            // head start leaves 12 seconds, and the ring opens near 0.73.
            Image imgage03 = Go_GodSikll.transform.GetChild(2).GetComponent<Image>(); //GetChild()0顺序是人物[0],1,2,3,4...
            imgage03.gameObject.SetActive(true);

            Image ImageBg = Go_Cao_Par.transform.GetChild(2).GetComponent<Image>();
            Ve_Cao_3 = ImageBg.transform.position;

            imgage03.transform.position = Ve_Cao_3;

            //设置技能状态
            Is_GodSkill_03 = true;
            _FloTimeSkill_03 = 33.0f; //满足这样的条件开启技能
        }

        public void UnlockGodSikll_04() {
            // The icon at index 3 takes slot 0, and child 0, which held that slot, is hidden
            // below.
            Image imgage04 = Go_GodSikll.transform.GetChild(3).GetComponent<Image>(); //GetChild()0顺序是人物[0],1,2,3,4...
            imgage04.gameObject.SetActive(true);

            Image ImageBg = Go_Cao_Par.transform.GetChild(0).GetComponent<Image>();
            Ve_Cao_1 = ImageBg.transform.position;

            imgage04.transform.position = Ve_Cao_1;

            //设置技能状态
            Is_GodSkill_04 = true;
            // 33 is more than the default cooldown of 28, so the first Update that sees this
            // button active goes straight to the ready branch.
            _FloTimeSkill_04 = 33.0f; //满足这样的条件开启技能

            Go_GodSikll.transform.GetChild(0).GetComponent<Image>().gameObject.SetActive(false);
        }

        public void UnlockGodSikll_05() {
            // The icon at index 4 also takes slot 0. Children 0 and 3, which could have held that
            // slot, are hidden below.
            Image imgage05 = Go_GodSikll.transform.GetChild(4).GetComponent<Image>(); //GetChild()0顺序是人物[0],1,2,3,4...
            imgage05.gameObject.SetActive(true);

            Image ImageBg = Go_Cao_Par.transform.GetChild(0).GetComponent<Image>();
            Ve_Cao_1 = ImageBg.transform.position;

            imgage05.transform.position = Ve_Cao_1;

            //设置技能状态
            Is_GodSkill_05 = true;
            // Against the default cooldown of 35, the 33-second head start leaves 2 scaled seconds
            // before the skill is ready.
            _FloTimeSkill_05 = 33.0f; //满足这样的条件开启技能

            Go_GodSikll.transform.GetChild(0).GetComponent<Image>().gameObject.SetActive(false);
            Go_GodSikll.transform.GetChild(3).GetComponent<Image>().gameObject.SetActive(false);
        }

        #region 技能控制自动耗蓝

        /// <summary>
        /// All five blocks follow the same rules. A timer only advances while its flag is on and
        /// its button is active in the hierarchy, so a hidden button keeps its progress. Because
        /// Time.deltaTime is scaled, the timers also stop while a skill holds Time.timeScale at 0.
        /// </summary>
        private void Update() {
            // The null check lets a scene omit any of the five buttons without errors here.
            if (Is_GodSkill_01 && Btn_GodSkill_01 != null &&
                Btn_GodSkill_01.gameObject.activeInHierarchy) //技能状态开启，button上挂点击时间，并且游戏中真正的存在
            {
                _FloTimeSkill_01 += Time.deltaTime;
                // While cooling: the overlay is shown, the finished marker is hidden, and the
                // button is made non-interactable. The overlay's active state is what GodSkill_01
                // reads to refuse a click.
                if (_FloTimeSkill_01 < _FloCDSkill_01) {
                    GO_GodSkill_01_Black.SetActive(true);
                    GO_GodSkill_01_Finish.SetActive(false);
                    ImgCircle_01.gameObject.SetActive(true);
                    // Progress ratio. For example, after 6 s of a 15 s cooldown the ring is 6/15 =
                    // 0.4 full.
                    ImgCircle_01.fillAmount = _FloTimeSkill_01 / _FloCDSkill_01;
                    Btn_GodSkill_01.interactable = false;
                } else {
                    // In that one scene, the first time skill 1 becomes ready, the guide moves to
                    // Step9. IsGuide is never cleared here, so this happens only once per
                    // component instance.
                    if (SceneManager.GetActiveScene().name == "3_BattleScene1_2" && !IsGuide) {
                        IsGuide = true;
                        View_BattleGuideStep.Instance.CurrentGuideStateStep =
                            Global.GuideStateStep.Step9; // 跳转告诉developer可以释放技能了
                        View_BattleGuideStep.Instance.RunOperation();
                    }

                    ImgCircle_01.fillAmount = 1;
                    // Resetting the timer to 0 here means the next cast's cooldown starts from
                    // zero once GodSkill_01 turns the flag back on.
                    _FloTimeSkill_01 = 0.0f;
                    GO_GodSkill_01_Black.SetActive(false);
                    GO_GodSkill_01_Finish.SetActive(true);
                    Btn_GodSkill_01.interactable = true;
                    ImgCircle_01.gameObject.SetActive(false);
                    // Clearing the flag stops the timer until the next click.
                    Is_GodSkill_01 = false;
                }
            }

            if (Is_GodSkill_02 && Btn_GodSkill_02 != null &&
                Btn_GodSkill_02.gameObject.activeInHierarchy) //技能状态开启，button上挂点击时间，并且游戏中真正的存在
            {
                _FloTimeSkill_02 += Time.deltaTime;
                if (_FloTimeSkill_02 < _FloCDSkill_02) {
                    GO_GodSkill_02_Black.SetActive(true);
                    GO_GodSkill_02_Finish.SetActive(false);
                    ImgCircle_02.gameObject.SetActive(true);
                    ImgCircle_02.fillAmount = _FloTimeSkill_02 / _FloCDSkill_02;
                    Btn_GodSkill_02.interactable = false;
                } else {
                    ImgCircle_02.fillAmount = 1;
                    _FloTimeSkill_02 = 0.0f;
                    GO_GodSkill_02_Black.SetActive(false);
                    GO_GodSkill_02_Finish.SetActive(true);
                    Btn_GodSkill_02.interactable = true;
                    ImgCircle_02.gameObject.SetActive(false);
                    Is_GodSkill_02 = false;
                }
            }

            if (Is_GodSkill_03 && Btn_GodSkill_03 != null &&
                Btn_GodSkill_03.gameObject.activeInHierarchy) //技能状态开启，button上挂点击时间，并且游戏中真正的存在
            {
                _FloTimeSkill_03 += Time.deltaTime;
                if (_FloTimeSkill_03 < _FloCDSkill_03) {
                    GO_GodSkill_03_Black.SetActive(true);
                    GO_GodSkill_03_Finish.SetActive(false);
                    ImgCircle_03.gameObject.SetActive(true);
                    ImgCircle_03.fillAmount = _FloTimeSkill_03 / _FloCDSkill_03;
                    Btn_GodSkill_03.interactable = false;
                } else {
                    ImgCircle_03.fillAmount = 1;
                    _FloTimeSkill_03 = 0.0f;
                    GO_GodSkill_03_Black.SetActive(false);
                    GO_GodSkill_03_Finish.SetActive(true);
                    Btn_GodSkill_03.interactable = true;
                    ImgCircle_03.gameObject.SetActive(false);
                    Is_GodSkill_03 = false;
                }
            }

            if (Is_GodSkill_04 && Btn_GodSkill_04 != null &&
                Btn_GodSkill_04.gameObject.activeInHierarchy) //技能状态开启，button上挂点击时间，并且游戏中真正的存在
            {
                _FloTimeSkill_04 += Time.deltaTime;
                if (_FloTimeSkill_04 < _FloCDSkill_04) {
                    GO_GodSkill_04_Black.SetActive(true);
                    GO_GodSkill_04_Finish.SetActive(false);
                    ImgCircle_04.gameObject.SetActive(true);
                    ImgCircle_04.fillAmount = _FloTimeSkill_04 / _FloCDSkill_04;
                    Btn_GodSkill_04.interactable = false;
                } else {
                    ImgCircle_04.fillAmount = 1;
                    _FloTimeSkill_04 = 0.0f;
                    GO_GodSkill_04_Black.SetActive(false);
                    GO_GodSkill_04_Finish.SetActive(true);
                    Btn_GodSkill_04.interactable = true;
                    ImgCircle_04.gameObject.SetActive(false);
                    Is_GodSkill_04 = false;
                }
            }

            if (Is_GodSkill_05 && Btn_GodSkill_05 != null &&
                Btn_GodSkill_05.gameObject.activeInHierarchy) //技能状态开启，button上挂点击时间，并且游戏中真正的存在
            {
                _FloTimeSkill_05 += Time.deltaTime;
                if (_FloTimeSkill_05 < _FloCDSkill_05) {
                    GO_GodSkill_05_Black.SetActive(true);
                    GO_GodSkill_05_Finish.SetActive(false);
                    ImgCircle_05.gameObject.SetActive(true);
                    ImgCircle_05.fillAmount = _FloTimeSkill_05 / _FloCDSkill_05;
                    Btn_GodSkill_05.interactable = false;
                } else {
                    ImgCircle_05.fillAmount = 1;
                    _FloTimeSkill_05 = 0.0f;
                    GO_GodSkill_05_Black.SetActive(false);
                    GO_GodSkill_05_Finish.SetActive(true);
                    Btn_GodSkill_05.interactable = true;
                    ImgCircle_05.gameObject.SetActive(false);
                    Is_GodSkill_05 = false;
                }
            }
        }

        /// <summary>
        /// Each flag means "cooldown is counting"; each float holds the elapsed scaled seconds of
        /// that cooldown. The click handler, Update and the unlock methods all write these.
        /// </summary>
        private bool Is_GodSkill_01; // 根据此参数判断技能是否开始CD
        private float _FloTimeSkill_01; // 记录技能CD的时间

        private bool Is_GodSkill_02;
        private float _FloTimeSkill_02;

        private bool Is_GodSkill_03;
        private float _FloTimeSkill_03;

        private bool Is_GodSkill_04;
        private float _FloTimeSkill_04;

        private bool Is_GodSkill_05;
        private float _FloTimeSkill_05;

        /// <summary>
        /// Makes sure the battle-guide step in Update runs only once.
        /// </summary>
        private bool IsGuide;


        /// <summary>
        /// Icon names read from the global array in LoadGlobalGodSikll; null means that slot was
        /// not assigned.
        /// </summary>
        private string Skill_01; //父控制器中保存数据的标志，技能1
        private string Skill_02; //父控制器中保存数据的标志，技能2
        private string Skill_03; //父控制器中保存数据的标志，技能3

        /// <summary>
        /// 开始CD参数
        /// </summary>
        private void StartAtuoToCD() {
            // Sets the flags only; the timers keep whatever value they already have.
            Is_GodSkill_01 = true;
            Is_GodSkill_02 = true;
            Is_GodSkill_03 = true;
            Is_GodSkill_04 = true;
            Is_GodSkill_05 = true;
        }

        #endregion

        #region 注册点击回调

        /// <summary>
        /// 注册点击回调
        /// </summary>
        private void RigisterBtn() {
            //界面神技回调
            if (Btn_GodSkill_01 != null) {
                // Each handler is added only when its button is assigned, so a scene can leave out
                // buttons it does not use.
                EventTriggerListener.Get(Btn_GodSkill_01.gameObject).onClick += GodSkill_01;
            }

            if (Btn_GodSkill_02 != null) {
                EventTriggerListener.Get(Btn_GodSkill_02.gameObject).onClick += GodSkill_02;
            }

            if (Btn_GodSkill_03 != null) {
                EventTriggerListener.Get(Btn_GodSkill_03.gameObject).onClick += GodSkill_03;
            }

            if (Btn_GodSkill_04 != null) {
                EventTriggerListener.Get(Btn_GodSkill_04.gameObject).onClick += GodSkill_04;
            }

            if (Btn_GodSkill_05 != null) {
                EventTriggerListener.Get(Btn_GodSkill_05.gameObject).onClick += GodSkill_05;
            }
        }

        /// <summary>
        /// 注销点击回调
        /// </summary>
        public void RemoveRigisterBtn() {
            //界面神技回调
            if (Btn_GodSkill_01 != null) {
                // Mirrors RigisterBtn, removing the same method groups, so after this call a click
                // no longer reaches these handlers.
                EventTriggerListener.Get(Btn_GodSkill_01.gameObject).onClick -= GodSkill_01;
            }

            if (Btn_GodSkill_02 != null) {
                EventTriggerListener.Get(Btn_GodSkill_02.gameObject).onClick -= GodSkill_02;
            }

            if (Btn_GodSkill_03 != null) {
                EventTriggerListener.Get(Btn_GodSkill_03.gameObject).onClick -= GodSkill_03;
            }

            if (Btn_GodSkill_04 != null) {
                EventTriggerListener.Get(Btn_GodSkill_04.gameObject).onClick -= GodSkill_04;
            }

            if (Btn_GodSkill_05 != null) {
                EventTriggerListener.Get(Btn_GodSkill_05.gameObject).onClick -= GodSkill_05;
            }
        }

        #endregion


        #region 角色释放技能

        /// <summary>
        /// 神技1
        /// </summary>
        public void GodSkill_01(GameObject go) {
            // In the scene named here, pressing any skill button ends the battle: it shows the
            // lose frame, resets all skill animations and the time scale, stops the turntable and
            // speed effects, and destroys the first object tagged as enemy. The same branch
            // appears in all five click handlers.
            if (SceneManager.GetActiveScene().name == "3_BattleScene3_3") // 暂时修改
            {
                // The lose frame is shown directly from the click rather than through the Update
                // cooldown logic, because of the scene switch described in the original comment.
                Ctrl_LeveFrame._Instance
                    .DisplayLoseFrame(); // 这里不能调用update中设置的技能时间状态，因为他会切换场景由，"3_BattleScene4"--" 第二个Update"调用问题会导致显示问题
                if (_Instance != null) {
                    _Instance.ResetAllGodSkill();
                } // 重置
                View_TurntableAnim._Instance.IsStartAndOverBattle(false); // 停止掷骰子动画
                View_BattleSpecialSpeed._Instance.StopSpeedTime(); // 重置

                // FindGameObjectWithTag returns only one object, so only that one enemy is
                // destroyed.
                Destroy(GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys).gameObject); // 销毁敌人
            } else {
                // An inactive overlay means the cooldown is finished. Setting the flag restarts
                // the timer from the 0 written when it became ready, and the cast starts by
                // coroutine name, so renaming PlayGodSkill_01 would break this call without a
                // compile error.
                if (!GO_GodSkill_01_Black.activeInHierarchy) {
                    Is_GodSkill_01 = true;
                    StartCoroutine("PlayGodSkill_01");
                }
            }
        }

        /// <summary>
        /// 播放神技1
        /// </summary>
        private IEnumerator PlayGodSkill_01() {
            #region 移动并重置顺序

            // The position is captured before the tween starts, so the comparisons below use the
            // slot the button was sitting on.
            Vector3 veToPos = Btn_GodSkill_01.transform.position;
            // The button slides down to local Y -698 over 0.3 s. PlayHitFunting later moves it
            // further, to -736.
            Btn_GodSkill_01.transform.DOLocalMoveY(-698.0f, 0.3f); // 统一移动
            // Vector3 equality in Unity is approximate within a tiny tolerance, so this only
            // matches when the icon was placed exactly on that slot by the layout code.
            if (veToPos == Ve_Cao_1) {
                Go_Cao_Par.transform.GetChild(0).GetComponent<Image>().gameObject.SetActive(false);
            }

            if (veToPos == Ve_Cao_2) {
                Go_Cao_Par.transform.GetChild(1).GetComponent<Image>().gameObject.SetActive(false);
            }

            if (veToPos == Ve_Cao_3) {
                Go_Cao_Par.transform.GetChild(2).GetComponent<Image>().gameObject.SetActive(false);
            }

            //播放神技播放按钮音效
            if (AudioFxManager.instance.AttackBtnDazhao.isPlaying == false) {
                // The cast sound is not restarted if it is already playing, so two quick casts do
                // not stack it.
                AudioFxManager.instance.AttackBtnDazhao.Play();
            }

            #endregion

            #region 技能

            //等技能移动
            yield return new WaitForSeconds(.3f);

            // The highlight is turned on once the 0.3 s move has had time to finish.
            // PlayHitFunting turns it off.
            GO_GodSkill_01_BtnEffct.SetActive(true); // btn效果

            //等特效播放
            yield return new WaitForSeconds(.8f);

            //停止游戏后再播放，直到技能播放完毕
            Time.timeScale =
                0.0f; // 这里不要第一帧就停止  Go_GodSkill_01_Ani.GetComponent<Animation>().Play();，等Go_GodSkill_01_Ani被激活菜播放。
            // Time.timeScale is set to 0 just before the intro is shown. Until PlayGodSkill_01_ATK
            // or ResetAllGodSkill sets a nonzero scale, the game stays frozen, which also stops
            // the cooldown timers and any scaled WaitForSeconds.
            Go_GodSkill_01_Ani.SetActive(true);
            // The intro plays faster when the battle speed-up is on: 1.75 instead of 1.2 for this
            // skill.
            if (View_BattleSpecialSpeed._Instance.ToIsSpeed) {
                Go_GodSkill_01_Ani.GetComponent<Animator>().speed = 1.75f;
            } else {
                Go_GodSkill_01_Ani.GetComponent<Animator>().speed = 1.2f;
            }

            #endregion
        }


        /// <summary>
        /// 播放神技战斗效果
        /// </summary>
        public void PlayGodSkill_01_ATK() {
            ///这里是播放完成后的执行方法（当前执行相应的效果）  PlayHitFunting() 使用该方法后自动播放后面带有activy=false的相关方法
            if (View_BattleSpecialSpeed._Instance.ToIsSpeed) {
                // The intro is hidden and time is unfrozen, at 2.6 with the speed-up on and 1.3
                // without. The hit animation is then shown before the damage coroutine starts.
                Go_GodSkill_01_Ani.SetActive(false);
                Time.timeScale = 2.6f;
                Go_GodSkill_01_ATK_Ani.SetActive(true);
                // Damage is computed now from the current ATK. For example, with ATK 100 and the
                // multiplier 2.4, floAHit is 240.
                var floAHit = GodSikllHitNum(_FloHitMul_01);
                // The trailing arguments are: 1.3 scaled seconds of wait before damage, no
                // invincibility, and plain damage instead of poison. At a time scale of 1.3 that
                // wait takes 1.0 real second; at 2.6 it takes 0.5.
                StartCoroutine(PlayHitFunting(Go_GodSkill_01_ATK_Ani, GO_GodSkill_01_BtnEffct, Btn_GodSkill_01,
                    floAHit, 1.3f, false, false));
            } else {
                // Both branches differ only in the time scale set.
                print("时间=1");
                Go_GodSkill_01_Ani.SetActive(false);
                Time.timeScale = 1.3f;
                Go_GodSkill_01_ATK_Ani.SetActive(true);
                var floAHit = GodSikllHitNum(_FloHitMul_01);
                StartCoroutine(PlayHitFunting(Go_GodSkill_01_ATK_Ani, GO_GodSkill_01_BtnEffct, Btn_GodSkill_01,
                    floAHit, 1.3f, false, false));
            }
        }

        /// <summary>
        /// Same pattern as GodSkill_01: the special scene ends the battle, otherwise a ready button
        /// starts PlayGodSkill_02 by name.
        /// </summary>
        private void GodSkill_02(GameObject go) {
            if (SceneManager.GetActiveScene().name == "3_BattleScene3_3") {
                Ctrl_LeveFrame._Instance.DisplayLoseFrame();
                if (_Instance != null) {
                    _Instance.ResetAllGodSkill();
                }

                View_TurntableAnim._Instance.IsStartAndOverBattle(false);
                View_BattleSpecialSpeed._Instance.StopSpeedTime();
                Destroy(GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys).gameObject); // 销毁敌人
            } else {
                if (!GO_GodSkill_02_Black.activeInHierarchy) {
                    Is_GodSkill_02 = true;
                    StartCoroutine("PlayGodSkill_02");
                }
            }
        }

        /// <summary>
        /// 播放神技2
        /// </summary>
        private IEnumerator PlayGodSkill_02() {
            #region 移动并重置顺序

            // Same slot lookup, sound and timing as skill 1; only the intro speed differs.
            Vector3 veToPos = Btn_GodSkill_02.transform.position;
            Btn_GodSkill_02.transform.DOLocalMoveY(-698.0f, 0.3f); // 统一移动
            if (veToPos == Ve_Cao_1) {
                Go_Cao_Par.transform.GetChild(0).GetComponent<Image>().gameObject.SetActive(false);
            }

            if (veToPos == Ve_Cao_2) {
                Go_Cao_Par.transform.GetChild(1).GetComponent<Image>().gameObject.SetActive(false);
            }

            if (veToPos == Ve_Cao_3) {
                Go_Cao_Par.transform.GetChild(2).GetComponent<Image>().gameObject.SetActive(false);
            }

            //播放神技播放按钮音效
            if (AudioFxManager.instance.AttackBtnDazhao.isPlaying == false) {
                AudioFxManager.instance.AttackBtnDazhao.Play();
            }

            #endregion

            #region 技能

            //等技能移动
            yield return new WaitForSeconds(.3f);

            GO_GodSkill_02_BtnEffct.SetActive(true); // btn效果

            //等特效播放
            yield return new WaitForSeconds(.8f);

            //停止游戏后再播放，直到技能播放完毕
            Time.timeScale =
                0.0f; // 这里不要第一帧就停止  Go_GodSkill_01_Ani.GetComponent<Animation>().Play();，等Go_GodSkill_01_Ani被激活菜播放。
            // Intro speed is 1.6 with the speed-up on and 1.2 without.
            Go_GodSkill_02_Ani.SetActive(true);
            if (View_BattleSpecialSpeed._Instance.ToIsSpeed) {
                Go_GodSkill_02_Ani.GetComponent<Animator>().speed = 1.6f;
            } else {
                Go_GodSkill_02_Ani.GetComponent<Animator>().speed = 1.2f;
            }

            #endregion
        }

        /// <summary>
        /// Skill 2 deals no damage: it passes 0 with the invincibility flag set, and it does not
        /// activate its attack animation first. PlayHitFunting then grants invincibility and lowers
        /// and clears the button in the same frame.
        /// </summary>
        public void PlayGodSkill_02_ATK() {
            ///这里是播放完成后的执行方法（当前执行相应的效果）  PlayHitFunting() 使用该方法后自动播放后面带有activy=false的相关方法
            if (View_BattleSpecialSpeed._Instance.ToIsSpeed) {
                Go_GodSkill_02_Ani.SetActive(false);
                Time.timeScale = 2.6f;

                // In this call the wait value is not read, because the invincibility branch of
                // PlayHitFunting does not wait.
                StartCoroutine(PlayHitFunting(Go_GodSkill_02_ATK_Ani, GO_GodSkill_02_BtnEffct, Btn_GodSkill_02,
                    0f, 30.0f, true, false));
            } else {
                Go_GodSkill_02_Ani.SetActive(false);
                Time.timeScale = 1.3f;

                StartCoroutine(PlayHitFunting(Go_GodSkill_02_ATK_Ani, GO_GodSkill_02_BtnEffct, Btn_GodSkill_02,
                    0f, 30.0f, true, false));
            }
        }

        /// <summary>
        /// Public entry that ends the invincibility granted by skill 2, through the player
        /// animation controller.
        /// </summary>
        public void PlayGodSkill_02_ATK_KeepToPlayer() {
            Ctrl_PlayerAnimation._Instance.CloesInvincibleo();
        }


        /// <summary>
        /// Same gating as the other click handlers, but for skill 3.
        /// </summary>
        private void GodSkill_03(GameObject go) {
            if (SceneManager.GetActiveScene().name == "3_BattleScene3_3") {
                Ctrl_LeveFrame._Instance.DisplayLoseFrame();
                if (_Instance != null) {
                    _Instance.ResetAllGodSkill();
                }

                View_TurntableAnim._Instance.IsStartAndOverBattle(false);
                View_BattleSpecialSpeed._Instance.StopSpeedTime();
                Destroy(GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys).gameObject); // 销毁敌人
            } else {
                if (!GO_GodSkill_03_Black.activeInHierarchy) {
                    Is_GodSkill_03 = true;
                    StartCoroutine("PlayGodSkill_03");
                }
            }
        }

        /// <summary>
        /// 播放神技3
        /// </summary>
        private IEnumerator PlayGodSkill_03() {
            #region 移动并重置顺序

            // Same slot lookup and move as skill 1.
            Vector3 veToPos = Btn_GodSkill_03.transform.position;
            Btn_GodSkill_03.transform.DOLocalMoveY(-698.0f, 0.3f); // 统一移动

            if (veToPos == Ve_Cao_1) {
                Go_Cao_Par.transform.GetChild(0).GetComponent<Image>().gameObject.SetActive(false);
            }

            if (veToPos == Ve_Cao_2) {
                Go_Cao_Par.transform.GetChild(1).GetComponent<Image>().gameObject.SetActive(false);
            }

            if (veToPos == Ve_Cao_3) {
                Go_Cao_Par.transform.GetChild(2).GetComponent<Image>().gameObject.SetActive(false);
            }


            if (AudioFxManager.instance.AttackBtnDazhao.isPlaying == false) {
                AudioFxManager.instance.AttackBtnDazhao.Play();
            }

            #endregion

            #region 技能

            //等技能移动

            yield return new WaitForSeconds(.3f);

            GO_GodSkill_03_BtnEffct.SetActive(true); // btn效果

            //等特效播放
            yield return new WaitForSeconds(.8f);
            //停止游戏后再播放，直到技能播放完毕


            Time.timeScale =
                0.0f; // 这里不要第一帧就停止  Go_GodSkill_01_Ani.GetComponent<Animation>().Play();，等Go_GodSkill_01_Ani被激活菜播放。
            // Intro speed is 1.6 with the speed-up on and 1.2 without.
            Go_GodSkill_03_Ani.SetActive(true);
            if (View_BattleSpecialSpeed._Instance.ToIsSpeed) {
                Go_GodSkill_03_Ani.GetComponent<Animator>().speed = 1.6f;
            } else {
                Go_GodSkill_03_Ani.GetComponent<Animator>().speed = 1.2f;
            }

            #endregion
        }


        /// <summary>
        /// 播放神技3战斗效果
        /// </summary>
        public void PlayGodSkill_03_ATK() {
            ///这里是播放完成后的执行方法（当前执行相应的效果）  PlayHitFunting() 使用该方法后自动播放后面带有activy=false的相关方法
            if (View_BattleSpecialSpeed._Instance.ToIsSpeed) {
                // Same as skill 1, except that the multiplier is 4.6 and the wait is 1.1 scaled
                // seconds.
                Go_GodSkill_03_Ani.SetActive(false);
                Time.timeScale = 2.6f;
                Go_GodSkill_03_ATK_Ani.SetActive(true);
                var floAHit = GodSikllHitNum(_FloHitMul_03);
                // The last argument is true, so after the wait the damage is applied as poison,
                // through ToEnemyPoisoning, instead of a direct hit.
                StartCoroutine(PlayHitFunting(Go_GodSkill_03_ATK_Ani, GO_GodSkill_03_BtnEffct, Btn_GodSkill_03,
                    floAHit, 1.1f, false, true));
            } else {
                Go_GodSkill_03_Ani.SetActive(false);
                Time.timeScale = 1.3f;
                Go_GodSkill_03_ATK_Ani.SetActive(true);
                var floAHit = GodSikllHitNum(_FloHitMul_03);
                StartCoroutine(PlayHitFunting(Go_GodSkill_03_ATK_Ani, GO_GodSkill_03_BtnEffct, Btn_GodSkill_03,
                    floAHit, 1.1f, false, true));
            }
        }

        /// <summary>
        /// Same gating as the other click handlers, but for skill 4.
        /// </summary>
        private void GodSkill_04(GameObject go) {
            if (SceneManager.GetActiveScene().name == "3_BattleScene3_3") {
                Ctrl_LeveFrame._Instance.DisplayLoseFrame();
                if (_Instance != null) {
                    _Instance.ResetAllGodSkill();
                }

                View_TurntableAnim._Instance.IsStartAndOverBattle(false);
                View_BattleSpecialSpeed._Instance.StopSpeedTime();
                Destroy(GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys).gameObject); // 销毁敌人
            } else {
                if (!GO_GodSkill_04_Black.activeInHierarchy) {
                    Is_GodSkill_04 = true;
                    StartCoroutine("PlayGodSkill_04");
                }
            }
        }

        /// <summary>
        /// 播放神技4
        /// </summary>
        private IEnumerator PlayGodSkill_04() {
            #region 移动并重置顺序

            // Same slot lookup and move as skill 1.
            Vector3 veToPos = Btn_GodSkill_04.transform.position;
            Btn_GodSkill_04.transform.DOLocalMoveY(-698.0f, 0.3f); // 统一移动

            if (veToPos == Ve_Cao_1) {
                Go_Cao_Par.transform.GetChild(0).GetComponent<Image>().gameObject.SetActive(false);
            }

            if (veToPos == Ve_Cao_2) {
                Go_Cao_Par.transform.GetChild(1).GetComponent<Image>().gameObject.SetActive(false);
            }

            if (veToPos == Ve_Cao_3) {
                Go_Cao_Par.transform.GetChild(2).GetComponent<Image>().gameObject.SetActive(false);
            }


            if (AudioFxManager.instance.AttackBtnDazhao.isPlaying == false) {
                AudioFxManager.instance.AttackBtnDazhao.Play();
            }

            #endregion

            #region 技能

            //等技能移动
            yield return new WaitForSeconds(.3f);
            GO_GodSkill_04_BtnEffct.SetActive(true); // btn效果

            //等特效播放
            yield return new WaitForSeconds(.8f); //播放剑阵
            //停止游戏后再播放，直到技能播放完毕

            Time.timeScale =
                0.0f; // 这里不要第一帧就停止  Go_GodSkill_01_Ani.GetComponent<Animation>().Play();，等Go_GodSkill_01_Ani被激活菜播放。
            // Skill 4 uses the fastest intro speeds in this class: 2.0 with the speed-up on and
            // 1.4 without.
            Go_GodSkill_04_Ani.SetActive(true);
            if (View_BattleSpecialSpeed._Instance.ToIsSpeed) {
                Go_GodSkill_04_Ani.GetComponent<Animator>().speed = 2.0f;
            } else {
                Go_GodSkill_04_Ani.GetComponent<Animator>().speed = 1.4f;
            }

            #endregion
        }

        /// <summary>
        /// 播放神技4战斗效果
        /// </summary>
        public void PlayGodSkill_04_ATK() {
            ///这里是播放完成后的执行方法（当前执行相应的效果）  PlayHitFunting() 使用该方法后自动播放后面带有activy=false的相关方法
            if (View_BattleSpecialSpeed._Instance.ToIsSpeed) {
                // Plain damage after 1.1 scaled seconds.
                Go_GodSkill_04_Ani.SetActive(false);
                Time.timeScale = 2.6f;
                Go_GodSkill_04_ATK_Ani.SetActive(true);
                // For example, with ATK 100 and the multiplier 9.8, the hit is 980.
                var floAHit = GodSikllHitNum(_FloHitMul_04);
                StartCoroutine(PlayHitFunting(Go_GodSkill_04_ATK_Ani, GO_GodSkill_04_BtnEffct, Btn_GodSkill_04,
                    floAHit, 1.1f, false, false));
            } else {
                Go_GodSkill_04_Ani.SetActive(false);
                Time.timeScale = 1.3f;
                Go_GodSkill_04_ATK_Ani.SetActive(true);
                var floAHit = GodSikllHitNum(_FloHitMul_04);
                StartCoroutine(PlayHitFunting(Go_GodSkill_04_ATK_Ani, GO_GodSkill_04_BtnEffct, Btn_GodSkill_04,
                    floAHit, 1.1f, false, false));
            }
        }

        /// <summary>
        /// Same gating as the other click handlers, but for skill 5.
        /// </summary>
        private void GodSkill_05(GameObject go) {
            if (SceneManager.GetActiveScene().name == "3_BattleScene3_3") {
                Ctrl_LeveFrame._Instance.DisplayLoseFrame();
                if (_Instance != null) {
                    _Instance.ResetAllGodSkill();
                }

                View_TurntableAnim._Instance.IsStartAndOverBattle(false);
                View_BattleSpecialSpeed._Instance.StopSpeedTime();
                Destroy(GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys).gameObject); // 销毁敌人
            } else {
                if (!GO_GodSkill_05_Black.activeInHierarchy) {
                    Is_GodSkill_05 = true;
                    StartCoroutine("PlayGodSkill_05");
                }
            }
        }

        /// <summary>
        /// 播放神技5
        /// </summary>
        private IEnumerator PlayGodSkill_05() {
            #region 移动并重置顺序

            // Same slot lookup and move as skill 1.
            Vector3 veToPos = Btn_GodSkill_05.transform.position;
            Btn_GodSkill_05.transform.DOLocalMoveY(-698.0f, 0.3f); // 统一移动

            if (veToPos == Ve_Cao_1) {
                Go_Cao_Par.transform.GetChild(0).GetComponent<Image>().gameObject.SetActive(false);
            }

            if (veToPos == Ve_Cao_2) {
                Go_Cao_Par.transform.GetChild(1).GetComponent<Image>().gameObject.SetActive(false);
            }

            if (veToPos == Ve_Cao_3) {
                Go_Cao_Par.transform.GetChild(2).GetComponent<Image>().gameObject.SetActive(false);
            }


            if (AudioFxManager.instance.AttackBtnDazhao.isPlaying == false) {
                AudioFxManager.instance.AttackBtnDazhao.Play();
            }

            #endregion

            #region 技能

            //等技能移动
            yield return new WaitForSeconds(.3f);

            GO_GodSkill_05_BtnEffct.SetActive(true); // btn效果

            //等特效播放
            yield return new WaitForSeconds(.8f);
            //停止游戏后再播放，直到技能播放完毕

            Time.timeScale =
                0.0f; // 这里不要第一帧就停止  Go_GodSkill_01_Ani.GetComponent<Animation>().Play();，等Go_GodSkill_01_Ani被激活菜播放。
            // Intro speed is 1.5 with the speed-up on and 1.1 without.
            Go_GodSkill_05_Ani.SetActive(true);
            if (View_BattleSpecialSpeed._Instance.ToIsSpeed) {
                Go_GodSkill_05_Ani.GetComponent<Animator>().speed = 1.5f;
            } else {
                Go_GodSkill_05_Ani.GetComponent<Animator>().speed = 1.1f;
            }

            #endregion
        }


        /// <summary>
        /// 播放神技5战斗效果
        /// </summary>
        public void PlayGodSkill_05_ATK() {
            ///这里是播放完成后的执行方法（当前执行相应的效果）  PlayHitFunting() 使用该方法后自动播放后面带有activy=false的相关方法
            if (View_BattleSpecialSpeed._Instance.ToIsSpeed) {
                // Plain damage after 1.1 scaled seconds, using the Inspector-visible multiplier.
                Go_GodSkill_05_Ani.SetActive(false);
                Time.timeScale = 2.6f;
                Go_GodSkill_05_ATK_Ani.SetActive(true);
                // For example, with ATK 100 and the default multiplier 14.9, the hit is 1490.
                var floAHit = GodSikllHitNum(_FloHitMul_05);
                StartCoroutine(PlayHitFunting(Go_GodSkill_05_ATK_Ani, GO_GodSkill_05_BtnEffct, Btn_GodSkill_05,
                    floAHit, 1.1f, false, false));
            } else {
                Go_GodSkill_05_Ani.SetActive(false);
                Time.timeScale = 1.3f;
                Go_GodSkill_05_ATK_Ani.SetActive(true);
                var floAHit = GodSikllHitNum(_FloHitMul_05);
                StartCoroutine(PlayHitFunting(Go_GodSkill_05_ATK_Ani, GO_GodSkill_05_BtnEffct, Btn_GodSkill_05,
                    floAHit, 1.1f, false, false));
            }
        }


        /// <summary>
        /// 重置所有的神技动画
        /// </summary>
        public void ResetAllGodSkill() {
            // Only the animation objects are deactivated. Cooldown flags, timers, buttons and
            // highlights are left as they are. Null checks let this run even when some skills are
            // not assigned.
            if (Go_GodSkill_01_Ani != null)
                Go_GodSkill_01_Ani.SetActive(false);
            if (Go_GodSkill_02_Ani != null)
                Go_GodSkill_02_Ani.SetActive(false);
            if (Go_GodSkill_03_Ani != null)
                Go_GodSkill_03_Ani.SetActive(false);
            if (Go_GodSkill_04_Ani != null)
                Go_GodSkill_04_Ani.SetActive(false);
            if (Go_GodSkill_05_Ani != null)
                Go_GodSkill_05_Ani.SetActive(false);

            if (Go_GodSkill_01_ATK_Ani != null)
                Go_GodSkill_01_ATK_Ani.SetActive(false);
            if (Go_GodSkill_02_ATK_Ani != null)
                Go_GodSkill_02_ATK_Ani.SetActive(false);
            if (Go_GodSkill_03_ATK_Ani != null)
                Go_GodSkill_03_ATK_Ani.SetActive(false);
            if (Go_GodSkill_04_ATK_Ani != null)
                Go_GodSkill_04_ATK_Ani.SetActive(false);
            if (Go_GodSkill_05_ATK_Ani != null)
                Go_GodSkill_05_ATK_Ani.SetActive(false);

            // Unfreezes time at 1.3, the same value the attack methods use without the speed-up,
            // so a reset during a frozen intro resumes the game.
            Time.timeScale = 1.3f; // 重置所有的效果动画，其实大部分是独立出来的。
        }

        #endregion


        #region 技能的公共链接方法

        /// <summary>
        /// 神技技能造成伤害的当前和数字
        /// </summary>
        public float GodSikllHitNum(float Mul) {
            // Result is current ATK times the multiplier, with no rounding or clamping here. A
            // multiplier of 0 gives 0.
            var floMINATK = PlayerKernalDataProxy.GetInstance().GetCurrentATK();
            var floRes = floMINATK * Mul;
            return floRes;
        }

        /// <summary>
        /// 攻击效果函数
        /// </summary>
        private IEnumerator PlayHitFunting(GameObject obj, GameObject Effct, Button btnMove, float floHit, float waiTime,
            bool isInvincibleo, bool isPoisoning) {
            // Invincibility branch: it never yields, so the whole branch runs in the frame the
            // coroutine starts. It grants invincibility, drops the button to -736 over 0.6 s, and
            // hides the highlight and the attack animation, dealing no damage.
            if (isInvincibleo) {
                //这个设置的是无敌的内容
                Ctrl_PlayerAnimation._Instance.Skill_Invincibleo(); // 只持续一次攻击
                // 1.位置降下去
                btnMove.transform.DOLocalMoveY(-736.0f, .6f); // 统一移动
                // 2.效果高亮消失
                Effct.SetActive(false);
                // 3.相关效果动画消失
                obj.SetActive(false);
            } else {
                //震动函数
                if (Ctrl_CamShock._Instance != null) {
                    // Camera shake is optional and skipped if no shake controller exists.
                    Ctrl_CamShock._Instance.CamShock();
                }

                // Both damage branches drop the button, wait waiTime in scaled seconds so the hit
                // animation can play, hide the highlight and the animation, and only then apply
                // floHit. A time scale change during the wait lengthens or shortens it in real
                // time.
                if (isPoisoning) // 播放毒攻击
                {
                    // 1.位置降下去
                    btnMove.transform.DOLocalMoveY(-736.0f, .6f); // 统一移动
                    //等技能移动
                    yield return new WaitForSeconds(waiTime); //技能动画播放生效
                    // 2.效果高亮消失
                    Effct.SetActive(false);
                    // 3.相关效果动画消失
                    obj.SetActive(false);


                    //播放中毒动画
                    Ctrl_PlayerAnimation._Instance.ToEnemyPoisoning(floHit);
                } else {
                    // 1.位置降下去
                    btnMove.transform.DOLocalMoveY(-736.0f, .6f); // 统一移动
                    //等技能移动
                    yield return new WaitForSeconds(waiTime); //技能动画播放生效
                    // 2.效果高亮消失
                    Effct.SetActive(false);
                    // 3.相关效果动画消失
                    obj.SetActive(false);


                    //播放掉血动画
                    Ctrl_PlayerAnimation._Instance.ToEnemyHurt(floHit);
                }
            }
        }

        #endregion
    }
}
