/*
 * Sets up a battle level. Start switches the audio to battle music, removes the background-music
 * object and caches the player. LoadLeveConfig then reads the chosen level value and dresses the
 * scene: it swaps the background, foreground and reward sprites through DynamicLoadLeve, starts
 * the enemy spawn coroutine, and resizes the enemy it finds by tag. The reward amount stored by
 * DynamicLoadLeve is read back through FloMoneyNum. DisplayWinFrame or DisplayLoseFrame then ends
 * the fight by showing a result panel and hiding the cached player.
 */
using Kernal;
using UnityEngine;
using UnityEngine.UI;
using Global;
using View;

namespace Control
{
    /// <summary>
    /// 四个 黄色UI 渲染
    /// </summary>
    public class Ctrl_LeveFrame : BaseControl
    {

        /// <summary>
        /// Found by tag in Start and hidden by DisplayWinFrame and DisplayLoseFrame, so both of
        /// those rely on Start having already run.
        /// </summary>
        GameObject _GoPlayer;
        /// <summary>
        /// Holds the object tagged Tag_AudiosBG only long enough for Start to destroy it; the field
        /// is not read anywhere else.
        /// </summary>
        GameObject _GoAudiosBG;

        /// <summary>
        /// Static handle assigned in Awake; if more than one instance exists in a scene, the one
        /// whose Awake runs last is the one kept.
        /// </summary>
        public static Ctrl_LeveFrame _Instance;

        /// <summary>
        /// Every level case in LoadLeveConfig activates this object, and only None leaves it as it
        /// was; nothing in this class deactivates it.
        /// </summary>
        public GameObject _GoGyude;
        //物体
        public LeveConfig _LeveConfig;
        /// <summary>
        /// Plain wrapper over _LeveConfig. Set it before calling LoadLeveConfig, because the switch
        /// reads the field at call time; changing it afterwards does not reload an already prepared
        /// level.
        /// </summary>
        public LeveConfig CurrentLeveConfig
        {
            get { return _LeveConfig; }
            set { _LeveConfig = value; }
        }


        //借用原资源Bg
        public GameObject Go_Sence_BG;
        /// <summary>
        /// Foreground image whose sprite DynamicLoadLeve replaces. Levels that pass no foreground
        /// path get a fallback sprite instead of keeping the previous level's foreground.
        /// </summary>
        public GameObject Go_Sence_Qian;
        /// <summary>
        /// Go_EnemyPos and Go_EnemyParent are handed unchanged to SpawnEnemy for every level case.
        /// </summary>
        public Transform Go_EnemyPos;
        public Transform Go_EnemyParent;

        /// <summary>
        /// Go_Win and Go_Lose are shown by the result methods at the end of the class;
        /// Go_Reward_Icon receives the reward sprite in DynamicLoadLeve.
        /// </summary>
        public GameObject Go_Win, Go_Reward_Icon, Go_Lose;
        /// <summary>
        /// Shows the reward label exactly as given, for example "x100". It is not derived from
        /// FloMoneyNum, so the label and the amount match only when callers pass matching values.
        /// </summary>
        public Text Txt_Reward_Num;

        //结束获得金币数
        private int _FloMoneyNum;
        /// <summary>
        /// Reward amount for the current level. DynamicLoadLeve writes the backing field directly,
        /// so loading a level overwrites any value set earlier through this property.
        /// </summary>
        public int FloMoneyNum
        {
            get { return _FloMoneyNum; }
            set
            {
                this._FloMoneyNum = value;
            }
        }


        private void Awake()
        {
            _Instance = this;
        }


        /// <summary>
        /// Enemy object found by tag during the last LoadLeveConfig call, kept so its scale can be
        /// set; each level load overwrites it.
        /// </summary>
        GameObject _GoEnmy;
        // Start is called before the first frame update
        void Start()
        {
            // Enables the battle background audio object first, then asks the AudioFxManager
            // singleton to switch to battle audio.
            AudioFxManager.instance.BattleBG.gameObject.SetActive(true);
            
            AudioFxManager.instance.GoToBattleAudio();        

            // FindGameObjectWithTag returns at most one object, so only one object tagged
            // Tag_AudiosBG is destroyed here; when none exists the result is null and the destroy
            // is skipped.
            _GoAudiosBG = GameObject.FindGameObjectWithTag(Global.Tag.Tag_AudiosBG);
            if (_GoAudiosBG != null)
            {
                GameObject.Destroy(this._GoAudiosBG);
            }
            // Set to true whether or not a background audio object was found and destroyed above.
            GlobalParaMgr.Is_AudioBG = true;

            // Looked up once here; the result methods use this cached reference, so a player
            // object created after Start is not picked up.
            _GoPlayer = GameObject.FindGameObjectWithTag(Global.Tag.Player);
 

        }



        /// <summary>
        /// 加载关卡具体配置
        /// </summary>
        public void LoadLeveConfig()
        {

            

            // Every level case follows the same four steps: show _GoGyude, swap the scene and
            // reward art with DynamicLoadLeve, start SpawnEnemy with that level's prefab path,
            // then find the tagged enemy and set its scale. None does nothing, and so does any
            // value that has no case here.
            switch (_LeveConfig)
            {
                case LeveConfig.None:
                    break;
                // Levels 1_1 to 1_4 share the Leve1_1 background and foreground art and differ
                // only in the enemy prefab path.
                case LeveConfig.Leve1_1:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG,"UI/BattleScene/B_03_Leve1_1_BG_T", Go_Sence_Qian,"UI/BattleScene/B_03_Leve1_1_Qian", Go_Reward_Icon,"UI/Common/02_Money_Big","x100" , 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_Shuijin_1", true, Go_EnemyPos, Go_EnemyParent));

                    // StartCoroutine runs SpawnEnemy up to its first yield before it returns, so
                    // this lookup finds whatever object carries the enemy tag at that moment. If
                    // several objects carry the tag, only the one FindGameObjectWithTag returns is
                    // rescaled.
                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    // Most levels use scale 1. Levels 2_5 to 2_8 use 1.1, and 3_7 to 3_10 use 1.2,
                    // which makes the enemy 20 percent larger on each axis.
                    _GoEnmy.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                // The only case that touches the tutorial: once its enemy is set up, it moves the
                // battle guide to Step7 and asks the guide to check the level state.
                case LeveConfig.Leve1_2:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve1_1_BG_T", Go_Sence_Qian, "UI/BattleScene/B_03_Leve1_1_Qian", Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_Shuijin_2", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1f, 1f, 1f);
                    //------ 新手引导 ------  -> View_BattleGuideStep
                    View.View_BattleGuideStep.Instance.CurrentGuideStateStep = Global.GuideStateStep.Step7;
                    // Must stay after the step assignment above; swapping the two lines would run
                    // the check before Step7 is stored.
                    View.View_BattleGuideStep.Instance.GetCheckLeveState();
                    break;
                case LeveConfig.Leve1_3:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve1_1_BG_T", Go_Sence_Qian, "UI/BattleScene/B_03_Leve1_1_Qian", Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_1_Mutouren", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                case LeveConfig.Leve1_4:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve1_1_BG_T", Go_Sence_Qian, "UI/BattleScene/B_03_Leve1_1_Qian", Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_Banzhang_1_4", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                // Levels 1_5 to 1_8 switch to the Leve1_2 background and foreground art; their
                // enemies keep scale 1.
                case LeveConfig.Leve1_5:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve1_2_BG_T", Go_Sence_Qian, "UI/BattleScene/B_03_Leve1_2_Qian", Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_Guanzi_1_5", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                case LeveConfig.Leve1_6:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve1_2_BG_T", Go_Sence_Qian, "UI/BattleScene/B_03_Leve1_2_Qian", Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_Guanzi_1_6", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                case LeveConfig.Leve1_7:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve1_2_BG_T", Go_Sence_Qian, "UI/BattleScene/B_03_Leve1_2_Qian", Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_Guanzi_1_7", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                case LeveConfig.Leve1_8:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve1_2_BG_T", Go_Sence_Qian, "UI/BattleScene/B_03_Leve1_2_Qian", Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_GuanWang_1_8", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                // Levels 2_1 to 2_4, and 2_8 further down, use the Leve2_1 art.
                case LeveConfig.Leve2_1:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve2_1_BG", Go_Sence_Qian, "UI/BattleScene/B_03_Leve2_1_Qian", Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_Xiaobai_2_1", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                case LeveConfig.Leve2_2:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve2_1_BG", Go_Sence_Qian, "UI/BattleScene/B_03_Leve2_1_Qian", Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_Fugui_2_2", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                case LeveConfig.Leve2_3:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve2_1_BG", Go_Sence_Qian, "UI/BattleScene/B_03_Leve2_1_Qian", Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_Zhifa_2_3", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                case LeveConfig.Leve2_4:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve2_1_BG", Go_Sence_Qian, "UI/BattleScene/B_03_Leve2_1_Qian", Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_Zhifa_2_4", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                // Levels 2_5 to 2_7 pass null as the foreground path, so DynamicLoadLeve
                // substitutes its fallback foreground sprite. These are also the first levels
                // whose enemy is scaled to 1.1.
                case LeveConfig.Leve2_5:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve2_2_BG", Go_Sence_Qian, null, Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_Mutouren_2_5", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
                    break;
                case LeveConfig.Leve2_6:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve2_2_BG", Go_Sence_Qian, null, Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_Mutouren_2_6", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
                    break;
                case LeveConfig.Leve2_7:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve2_2_BG", Go_Sence_Qian, null, Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_Mutouren_2_7", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
                    break;
                // Goes back to the Leve2_1 art but keeps the 1.1 enemy scale of levels 2_5 to 2_7.
                case LeveConfig.Leve2_8:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve2_1_BG", Go_Sence_Qian, "UI/BattleScene/B_03_Leve2_1_Qian", Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_Tieren_2_8", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
                    break;
                // Levels 2_9 and 2_10 already use the Leve3_1 art, the same art as levels 3_1 to
                // 3_4, and return the enemy scale to 1.
                case LeveConfig.Leve2_9:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve3_1_BG", Go_Sence_Qian, "UI/BattleScene/B_03_Leve3_1_Qian", Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_TongA_2_9", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                case LeveConfig.Leve2_10:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve3_1_BG", Go_Sence_Qian, "UI/BattleScene/B_03_Leve3_1_Qian", Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_TongB_2_10", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                case LeveConfig.Leve3_1:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve3_1_BG", Go_Sence_Qian, "UI/BattleScene/B_03_Leve3_1_Qian", Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_Licheng_3_1", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                case LeveConfig.Leve3_2:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve3_1_BG", Go_Sence_Qian, "UI/BattleScene/B_03_Leve3_1_Qian", Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_Wanghu_3_2", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                case LeveConfig.Leve3_3:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve3_1_BG", Go_Sence_Qian, "UI/BattleScene/B_03_Leve3_1_Qian", Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_Tiedan_3_3", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                case LeveConfig.Leve3_4:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve3_1_BG", Go_Sence_Qian, "UI/BattleScene/B_03_Leve3_1_Qian", Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_ChenJinlin_3_4", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                // Levels 3_5 to 3_10 use the Leve3_2 art.
                case LeveConfig.Leve3_5:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve3_2_BG", Go_Sence_Qian, "UI/BattleScene/B_03_Leve3_2_Qian", Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_TongC_3_5", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                case LeveConfig.Leve3_6:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve3_2_BG", Go_Sence_Qian, "UI/BattleScene/B_03_Leve3_2_Qian", Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_TongD_3_6", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1f, 1f, 1f);
                    break;
                // From this level through 3_10 the enemy is scaled to 1.2 instead of 1.
                case LeveConfig.Leve3_7:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve3_2_BG", Go_Sence_Qian, "UI/BattleScene/B_03_Leve3_2_Qian", Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_Baixiaofei_3_7", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                    break;
                case LeveConfig.Leve3_8:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve3_2_BG", Go_Sence_Qian, "UI/BattleScene/B_03_Leve3_2_Qian", Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_TongE_3_8", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1.2f,1.2f, 1.2f);
                    break;
                case LeveConfig.Leve3_9:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve3_2_BG", Go_Sence_Qian, "UI/BattleScene/B_03_Leve3_2_Qian", Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_WangQiang_3_9", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                    break;
                case LeveConfig.Leve3_10:
                    this._GoGyude.SetActive(true);
                    //界面UI修改
                    DynamicLoadLeve(Go_Sence_BG, "UI/BattleScene/B_03_Leve3_2_BG", Go_Sence_Qian, "UI/BattleScene/B_03_Leve3_2_Qian", Go_Reward_Icon, "UI/Common/02_Money_Big", "x100", 100);
                    //敌人生成
                    StartCoroutine(SpawnEnemy("Prafab/Enemy/GO_Batian_3_10", true, Go_EnemyPos, Go_EnemyParent));

                    _GoEnmy = GameObject.FindGameObjectWithTag(Global.Tag.Tag_Enemys);
                    _GoEnmy.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
                    break;

            }
   
            

        }



        /// <summary>
        /// 修改关卡UI
        /// </summary>
        /// <param name="BG"></param>
        /// <param name="BGPath"></param>
        /// <param name="RewardIcon"></param>
        /// <param name="RewardIconPath"></param>
        /// <param name="Num"></param>
        /// <param name="Money"></param>
        public void DynamicLoadLeve(GameObject BG ,string BGPath , GameObject Qian , string QianPath  ,  GameObject RewardIcon, string RewardIconPath, string Num, int Money)
        {
            // BG, Qian and RewardIcon must each carry an Image component. The loaded sprite goes
            // into overrideSprite, which the Image draws in place of its own sprite without
            // replacing that sprite.
            BG.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>(BGPath, true);
            // Only null triggers the fallback; an empty string is passed on to the loader as it
            // is. The fallback means the foreground always gets a freshly loaded sprite and never
            // keeps the previous level's one.
            if (QianPath == null)
            {
                QianPath = "UI/BattleScene/B_03_QianKong";
                Qian.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>(QianPath, true);
            }
            else
            {
                Qian.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>(QianPath, true);
            }
            // The reward icon, label and amount are set together. For every level in
            // LoadLeveConfig the values are the big money icon, the label "x100" and the amount
            // 100.
            RewardIcon.GetComponent<Image>().overrideSprite = ResourcesMgr.GetInstance().LoadResource<Sprite>(RewardIconPath, true);
            this.Txt_Reward_Num.text = Num;
            // Writes the backing field directly, so FloMoneyNum returns this amount, the coin
            // count the field's comment describes as gained at the end, until another level is
            // loaded or the property is set.
            this._FloMoneyNum = Money;
        }



        /// <summary>
        /// 胜利页面显示
        /// </summary>
        public void DisplayWinFrame()
        {
            // Shows the win panel and hides the player cached in Start. Neither result method
            // hides the other's panel, so calling both leaves both panels visible.
            this.Go_Win.SetActive(true);
            this._GoPlayer.SetActive(false);
        }

        /// <summary>
        /// 失败页面显示
        /// </summary>
        public void DisplayLoseFrame()
        {
            // Mirrors DisplayWinFrame for the lose panel: it hides the same cached player object
            // rather than looking it up again.
            this.Go_Lose.SetActive(true);
            this._GoPlayer.SetActive(false);
        }

    }
}
