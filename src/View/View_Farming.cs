/*
 * Runs a Unity farming panel with ten herb tiles. The player waters each herb by spending
 * vitality, either once per click or as many times as current vitality allows. Each frame, Update
 * reads vitality and every herb's current per-watering cost from the data proxies and grays out
 * tiles the player cannot afford; in max mode it also shows the count and total that ComputeList
 * works out. Click handlers turn those numbers into a cost increase, pass it to Ctrl_Farming and
 * play a short effect. Unlock state and the daily max-watering unlock are kept in GlobalParaMgr
 * flags, which Start, the level-unlock coroutines and the rewarded-video path read, set and save.
 */
using Control;
using Global;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Kernal;
using Model;

namespace View
{
    /// <summary>
    /// MonoBehaviour behind the farming panel. Awake, then the Start coroutine and then Update
    /// drive the setup and per-frame refresh, and button clicks arrive through EventTriggerListener
    /// callbacks that receive the clicked GameObject.
    /// </summary>
    public class View_Farming : MonoBehaviour
    {
        /// <summary>
        /// Assigned in Awake, so if two of these views exist the one that wakes last is the one
        /// other code reaches through _Instance.
        /// </summary>
        public static View_Farming _Instance;

        /// <summary>
        /// Chooses which branch each Add handler runs. It starts at One, and only BtnMax changes
        /// it, always together with Is_One and a Display_BtxMax call so that the label matches the
        /// mode.
        /// </summary>
        private MainBtn _BtnState = MainBtn.One;
        public GameObject GoUI_Dialog;

        /// <summary>
        /// Per-herb multiple M used in the cost step s = C/10 - C/(C/M) - C*(M/200). For a non-zero
        /// cost C the middle term reduces to M, so s = C/10 - M - C*M/200. A negative M enlarges
        /// the step and a positive M shrinks it.
        /// </summary>
        private float IntLucidumMultiple = -0.7f;
        private float IntGinsengMultiple = -0.1f;
        private float IntLitchiMultiple = -6.0f;
        private float IntPumpkinMultiple = -5.5f;
        private float IntDurianMultiple = -4.3f;
        private float IntPitayaMultiple = -1.7f;
        private float IntBromelMultiple = 0.2f;
        private float IntMangoMultiple = 2f;
        private float IntLongcaoMultiple = 4f;
        /// <summary>
        /// With M = 6 the step works out to 0.07C - 6, which is negative for C below about 85.7.
        /// For example, C = 50 gives 5 - 6 - 1.5 = -2.5, so the next cost would be lower than the
        /// current one.
        /// </summary>
        private float IntFlowerMultiple = 6f;
        /// <summary>
        /// Latch for the rewarded-video button. DisplayUnlockMax clears it, BtnVideoMax sets it
        /// before starting the analytics call so that repeated taps do nothing, and a successful
        /// Return_Abs clears it again. It is a separate field from Is_Btn, whose name differs only
        /// in letter case.
        /// </summary>
        private bool is_Btn;

        /// <summary>
        /// Shared tips panel. CommonTips fills it in one of two layouts: icon layout uses Img_Icon
        /// with Txt_TipsIcon_1, and text layout uses Txt_written. Txt_Tipstex carries the heading
        /// in both layouts.
        /// </summary>
        public GameObject GoTipsBG;
        public Image Img_Icon;
        public Text Txt_TipsIcon_1;
        public Text Txt_written;
        public Text Txt_Tipstex;

        /// <summary>
        /// Start shows Btn_UnlockMax only while max watering is locked, and a successful video
        /// hides it. Btn_VideoMax sits on the tips panel and starts the video flow; BtnMax also
        /// accepts its object as a source for the mode toggle.
        /// </summary>
        public Button Btn_UnlockMax;
        public Button Btn_VideoMax;

        /// <summary>
        /// Per-herb effect objects. The matching Btn_Ani coroutine switches each one on for 0.3
        /// seconds after a watering.
        /// </summary>
        public GameObject Go_Ani_Lucidum;
        public GameObject Go_Ani_Ginseng;
        public GameObject Go_Ani_Litchi;
        public GameObject Go_Ani_Pumpkin;
        public GameObject Go_Ani_Durian;
        public GameObject Go_Ani_Pitaya;
        public GameObject Go_Ani_Bromel;
        public GameObject Go_Ani_Mango;
        public GameObject Go_Ani_Longcao;
        public GameObject Go_Ani_Flower;
        /// <summary>
        /// One shared effect object. GetTipsUnlockUI moves it above whichever tile it is
        /// announcing, so unlocks that overlap in time all reposition this same object.
        /// </summary>
        public GameObject Go_UnlockEffct;


        #region---显示浇灌按钮的次数---
        /// <summary>
        /// Mirrors _BtnState as a bool for BtnMax's toggle. True means the next toggle enters max
        /// mode, and false means it returns to single watering.
        /// </summary>
        bool Is_One = true;

        /// <summary>
        /// Awake runs before Start, so the click handlers are wired and the mode label reads x1
        /// before Start's delayed setup. The inspector references used by the registration must
        /// already be assigned when the object wakes.
        /// </summary>
        private void Awake()
        {
            _Instance = this;
            RigisterTxtAndBtn();
            Display_BtxMax();
        }

        /// <summary>
        /// Cached by GetVitalityAndConsume. The max-mode branches of the Add handlers read this
        /// value and the cost fields without refreshing them, relying on Update having refreshed
        /// them during the current or previous frame.
        /// </summary>
        private float FloVitalityNum;
        /// <summary>
        /// True only while in max mode. It turns on Update's per-frame preview of how many
        /// waterings each herb can take and what they cost in total.
        /// </summary>
        private bool _Enable;
        /// <summary>
        /// Turns on Update's affordability mask. Start and every handler set it to true, and this
        /// class never sets it back to false, so after Start the mask is recomputed every frame.
        /// </summary>
        private bool Is_Btn=false;

        /// <summary>
        /// Current per-watering cost of each herb as reported by PlayerFamingDataProxy. Each value
        /// is the base cost C that the step formula and ComputeList advance from.
        /// </summary>
        private float FloLucidum_Consume;
        private float FloGinseng_Consume;
        private float FloLitchi_Consume;
        private float FloPumpkin_Consume;
        private float FloDurian_Consume;
        private float FloPitaya_Consume;
        private float FloBromel_Consume;
        private float FloMango_Consume;
        private float FloLongcao_Consume;
        private float FloFlower_Consume;

        // Start is called before the first frame update
        IEnumerator Start()
        {
            // Start is a coroutine so that the level unlocks can wait 0.2 seconds. The unlock-max
            // button is visible only while the daily unlock has not been granted in GlobalParaMgr.
            if (Global.GlobalParaMgr.Is_UnlockMax==false)
            {
                Btn_UnlockMax.gameObject.SetActive(true);
            }
            else
            {
                Btn_UnlockMax.gameObject.SetActive(false);
            }

            // Turns on the affordability mask before any Update reads it, then applies each herb's
            // locked or unlocked look. Any unlocked herb whose tip flag is still false shows its
            // unlock tip at this point.
            Is_Btn = true;
            GuideisEnable();

            // Level unlocks begin 0.2 seconds after Start, after the initial lock state from
            // GuideisEnable is already on screen. Each unlock then waits another 0.5 seconds
            // before clearing its flag.
            yield return new WaitForSeconds(0.2f);

            LevelToUnlockFunction();

            // The intro dialog appears once per raised flag. The flag is cleared as soon as the
            // dialog opens, and Go_Polt stays hidden while it is shown.
            if (Global.GlobalParaMgr.Is_FarmingDialog)
            {
                GoUI_Dialog.SetActive(true);
                Global.GlobalParaMgr.Is_FarmingDialog = false;
                Go_Polt.SetActive(false);
            }

            // These controller calls run after the level-unlock coroutines have been started. The
            // coroutines have not finished at this point, because each still has its own 0.5
            // second wait ahead.
            Control.Ctrl_Farming.Instance.InstansAllGassNum();
            Control.Ctrl_Farming.Instance.InstansPlayerExtanl();
        }

        /// <summary>
        /// 判断是否在
        /// </summary>
        private void GuideisEnable()
        {
            // Applies each herb's stored unlock flag to its tile, both ways. Every Enable_*_Item
            // except Lucidum's may start an unlock tip, so several tips can be queued in one pass
            // and they then share Go_UnlockEffct.
            if (Global.GlobalParaMgr.Is_LucidumEnable == false)
            {
                Disable_Lucidum_Item();
            }
            else
            {
                Enable_Lucidum_Item();
            }

            if (Global.GlobalParaMgr.Is_GinsengEnable == false)
            {
                Disable_Ginseng_Item();
            }
            else
            {
                Enable_Ginseng_Item();
            }

            if (Global.GlobalParaMgr.Is_LitchiEnable == false)
            {
                Disable_Litchi_Item();
            }
            else
            {
                Enable_Litchi_Item();
            }

            if (Global.GlobalParaMgr.Is_PumpkinEnable == false)
            {
                Disable_Pumpkin_Item();
            }
            else
            {
                Enable_Pumpkin_Item();
            }

            if (Global.GlobalParaMgr.Is_DurianEnable == false)
            {
                Disable_Durian_Item();
            }
            else
            {
                Enable_Durian_Item();
            }

            if (Global.GlobalParaMgr.Is_PitayaEnable == false)
            {
                Disable_Pitaya_Item();
            }
            else
            {
                Enable_Pitaya_Item();
            }

            if (Global.GlobalParaMgr.Is_BromelEnable == false)
            {
                Disable_Bromel_Item();
            }
            else
            {
                Enable_Bromel_Item();
            }

            if (Global.GlobalParaMgr.Is_MangoEnable == false)
            {
                Disable_Mango_Item();
            }
            else
            {
                Enable_Mango_Item();
            }

            if (Global.GlobalParaMgr.Is_LongcaoEnable == false)
            {
                Disable_Longcao_Item();
            }
            else
            {
                Enable_Longcao_Item();
            }

            if (Global.GlobalParaMgr.Is_FlowerEnable == false)
            {
                Disable_Flower_Item();
            }
            else
            {
                Enable_Flower_Item();
            }

        }
        /// <summary>
        /// Two independent per-frame passes: the max-mode preview runs when _Enable is set, then
        /// the affordability mask runs when Is_Btn is set. Each pass refreshes the cached numbers
        /// first, so click handlers see values at most one frame old.
        /// </summary>
        void Update()
        {
            if (_Enable == true)
            {
                #region//点击显示按钮

                // Refreshes vitality and costs before ComputeList, so the preview reflects any
                // watering made since the last frame.
                GetVitalityAndConsume();

                //仙草浇灌宝石消耗和个数
                ArrayList arrl = ComputeList(FloVitalityNum, FloLucidum_Consume, FloGinseng_Consume, FloLitchi_Consume, FloPumpkin_Consume, FloDurian_Consume, FloPitaya_Consume, FloBromel_Consume, FloMango_Consume, FloLongcao_Consume, FloFlower_Consume);

                // Each herb owns three slots, in this order: total cost of the counted waterings
                // (float), cost of the next watering after them (float), and the count (int). The
                // casts must match the boxed types exactly, because unboxing a boxed int as float
                // throws InvalidCastException.
                float Lucidum_consume = (float)arrl[0];
                float Single_Lucidum_consume = (float)arrl[1];
                int Super_Lucidum_Number = (int)arrl[2];
                float Ginseng_consume = (float)arrl[3];
                float Single_Ginseng_consume = (float)arrl[4];
                int Super_Ginseng_Number = (int)arrl[5];
                float Litchi_consume = (float)arrl[6];
                float Single_Litchi_consume = (float)arrl[7];
                int Super_Litchi_Number = (int)arrl[8];
                float Pumpkin_consume = (float)arrl[9];
                float Single_Pumpkin_consume = (float)arrl[10];
                int Super_Pumpkin_Number = (int)arrl[11];
                float Durian_consume = (float)arrl[12];
                float Single_Durian_consume = (float)arrl[13];
                int Super_Durian_Number = (int)arrl[14];
                float Pitaya_consume = (float)arrl[15];
                float Single_Pitaya_consume = (float)arrl[16];
                int Super_Pitaya_Number = (int)arrl[17];
                float Bromel_consume = (float)arrl[18];
                float Single_Bromel_consume = (float)arrl[19];
                int Super_Bromel_Number = (int)arrl[20];
                float Mango_consume = (float)arrl[21];
                float Single_Mango_consume = (float)arrl[22];
                int Super_Mango_Number = (int)arrl[23];
                float Longcao_consume = (float)arrl[24];
                float Single_Longcao_consume = (float)arrl[25];
                int Super_Longcao_Number = (int)arrl[26];
                float Flower_consume = (float)arrl[27];
                float Single_Flower_consume = (float)arrl[28];
                int Super_Flower_Number = (int)arrl[29];

                // Unlocked herbs show their max count and its total cost. Locked herbs show one
                // watering at the base cost, the same text SingleClickAndConsume writes.
                if (GlobalParaMgr.Is_LucidumEnable == true)
                {
                    Tex_LucidumNum.text = Super_Lucidum_Number.ToString();
                    Tex_LucidumConsume.text = Ctrl_Farming.Instance.LucidumSumToString(Lucidum_consume);
                }
                else
                {
                    Tex_LucidumNum.text = 1.ToString();
                    Tex_LucidumConsume.text = Ctrl_Farming.Instance.LucidumSumToString(FloLucidum_Consume);
                }

                if (GlobalParaMgr.Is_GinsengEnable == true)
                {
                    Tex_GinsengNum.text = Super_Ginseng_Number.ToString();
                    Tex_GinsengConsume.text = Ctrl_Farming.Instance.GinsengSumToString(Ginseng_consume);
                }
                else
                {
                    Tex_GinsengNum.text = 1.ToString();
                    Tex_GinsengConsume.text = Ctrl_Farming.Instance.GinsengSumToString(FloGinseng_Consume);
                }

                if (GlobalParaMgr.Is_LitchiEnable == true)
                {
                    Tex_LitchiNum.text = Super_Litchi_Number.ToString();
                    Tex_LitchiConsume.text = Ctrl_Farming.Instance.LitchiSumToString(Litchi_consume);
                }
                else
                {
                    Tex_LitchiNum.text = 1.ToString();
                    Tex_LitchiConsume.text = Ctrl_Farming.Instance.LitchiSumToString(FloLitchi_Consume);
                }

                if (GlobalParaMgr.Is_PumpkinEnable == true)
                {
                    Tex_PumpkinNum.text = Super_Pumpkin_Number.ToString();
                    Tex_PumpkinConsume.text = Ctrl_Farming.Instance.PumpkinSumToString(Pumpkin_consume);
                }
                else
                {
                    Tex_PumpkinNum.text = 1.ToString();
                    Tex_PumpkinConsume.text = Ctrl_Farming.Instance.PumpkinSumToString(FloPumpkin_Consume);
                }

                if (GlobalParaMgr.Is_DurianEnable == true)
                {
                    Tex_DurianNum.text = Super_Durian_Number.ToString();
                    Tex_DurianConsume.text = Ctrl_Farming.Instance.DurianSumToString(Durian_consume);
                }
                else
                {
                    Tex_DurianNum.text = 1.ToString();
                    Tex_DurianConsume.text = Ctrl_Farming.Instance.DurianSumToString(FloDurian_Consume);
                }

                if (GlobalParaMgr.Is_PitayaEnable == true)
                {
                    Tex_PitayaNum.text = Super_Pitaya_Number.ToString();
                    Tex_PitayaConsume.text = Ctrl_Farming.Instance.PitayaSumToString(Pitaya_consume);
                }
                else
                {
                    Tex_PitayaNum.text = 1.ToString();
                    Tex_PitayaConsume.text = Ctrl_Farming.Instance.PitayaSumToString(FloPitaya_Consume);
                }

                if (GlobalParaMgr.Is_BromelEnable == true)
                {
                    Tex_BromelNum.text = Super_Bromel_Number.ToString();
                    Tex_BromelConsume.text = Ctrl_Farming.Instance.BromelSumToString(Bromel_consume);
                }
                else
                {
                    Tex_BromelNum.text = 1.ToString();
                    Tex_BromelConsume.text = Ctrl_Farming.Instance.BromelSumToString(FloBromel_Consume);
                }

                if (GlobalParaMgr.Is_MangoEnable == true)
                {
                    Tex_MangoNum.text = Super_Mango_Number.ToString();
                    Tex_MangoConsume.text = Ctrl_Farming.Instance.MangoSumToString(Mango_consume);
                }
                else
                {
                    Tex_MangoNum.text = 1.ToString();
                    Tex_MangoConsume.text = Ctrl_Farming.Instance.MangoSumToString(FloMango_Consume);
                }

                if (GlobalParaMgr.Is_LongcaoEnable == true)
                {
                    Tex_LongcaoNum.text = Super_Longcao_Number.ToString();
                    Tex_LongcaoConsume.text = Ctrl_Farming.Instance.LongcaoSumToString(Longcao_consume);
                }
                else
                {
                    Tex_LongcaoNum.text = 1.ToString();
                    Tex_LongcaoConsume.text = Ctrl_Farming.Instance.LongcaoSumToString(FloLongcao_Consume);
                }

                if (GlobalParaMgr.Is_FlowerEnable == true)
                {
                    Tex_FlowerNum.text = Super_Flower_Number.ToString();
                    Tex_FlowerConsume.text = Ctrl_Farming.Instance.FlowerSumToString(Flower_consume);
                }
                else
                {
                    Tex_FlowerNum.text = 1.ToString();
                    Tex_FlowerConsume.text = Ctrl_Farming.Instance.FlowerSumToString(FloFlower_Consume);
                }
                #endregion
            }
            // Grays out and disables any tile whose next watering costs more than current
            // vitality, and restores it otherwise. Every Add handler checks interactable, so this
            // mask is also what stops unaffordable clicks from doing anything.
            if (Is_Btn == true)
            {
                GetVitalityAndConsume();

                #region//可交互状态灰色遮罩
                // Example: with vitality 80 and a cost of 100 the tile is disabled. Once vitality
                // reaches 100, the next frame re-enables it, because an equal amount counts as
                // affordable.
                if (FloLucidum_Consume > FloVitalityNum)
                {
                    Disable_Lucidum();
                }
                else if (FloLucidum_Consume <= FloVitalityNum)
                {
                    Go_LucidumWhiteBlack.SetActive(false);
                    But_Lucidum.interactable = true;
                }

                if (FloGinseng_Consume > FloVitalityNum)
                {
                    Disable_Ginseng();
                }
                else if (FloGinseng_Consume <= FloVitalityNum)
                {
                    Go_GinsengWhiteBlack.SetActive(false);
                    But_Ginseng.interactable = true;
                }

                if (FloLitchi_Consume > FloVitalityNum)
                {
                    Disable_Litchi();
                }
                else if (FloLitchi_Consume <= FloVitalityNum)
                {
                    Go_LitchiWhiteBlack.SetActive(false);
                    But_Litchi.interactable = true;
                }

                if (FloPumpkin_Consume > FloVitalityNum)
                {
                    Disable_Pumpkin();
                }
                else if (FloPumpkin_Consume <= FloVitalityNum)
                {
                    Go_PumpkinWhiteBlack.SetActive(false);
                    But_Pumpkin.interactable = true;
                }

                if (FloDurian_Consume > FloVitalityNum)
                {
                    Disable_Durian();
                }
                else if (FloDurian_Consume <= FloVitalityNum)
                {
                    Go_DurianWhiteBlack.SetActive(false);
                    But_Durian.interactable = true;
                }

                if (FloPitaya_Consume > FloVitalityNum)
                {
                    Disable_Pitaya();
                }
                else if (FloPitaya_Consume <= FloVitalityNum)
                {
                    Go_PitayaWhiteBlack.SetActive(false);
                    But_Pitaya.interactable = true;
                }

                if (FloBromel_Consume > FloVitalityNum)
                {
                    Disable_Bromel();
                }
                else if (FloBromel_Consume <= FloVitalityNum)
                {
                    Go_BromelWhiteBlack.SetActive(false);
                    But_Bromel.interactable = true;
                }

                if (FloMango_Consume > FloVitalityNum)
                {
                    Disable_Mango();
                }
                else if (FloMango_Consume <= FloVitalityNum)
                {
                    Go_MangoWhiteBlack.SetActive(false);
                    But_Mango.interactable = true;
                }

                if (FloLongcao_Consume > FloVitalityNum)
                {
                    Disable_Longcao();
                }
                else if (FloLongcao_Consume <= FloVitalityNum)
                {
                    Go_LongcaoWhiteBlack.SetActive(false);
                    But_Longcao.interactable = true;
                }

                if (FloFlower_Consume > FloVitalityNum)
                {
                    Disable_Flower();
                }
                else if (FloFlower_Consume <= FloVitalityNum)
                {
                    Go_FlowerWhiteBlack.SetActive(false);
                    But_Flower.interactable = true;
                }

                #endregion
            }


        }
        //浇灌这几个字的显示
        private void RigisterTxtAndBtn()
        {
            // Runs once from Awake, so each handler is attached once per view. Every handler
            // receives the clicked GameObject and compares it with its own button, so a handler
            // only acts on clicks from its own button.
            if (But_Lucidum != null)
            {
                EventTriggerListener.Get(But_Lucidum.gameObject).onClick += AddLucidum;
            }
            if (But_Ginseng != null)
            {
                EventTriggerListener.Get(But_Ginseng.gameObject).onClick += AddGinseng;
            }
            if (But_Litchi != null)
            {
                EventTriggerListener.Get(But_Litchi.gameObject).onClick += AddLitchi;
            }
            if (But_Pumpkin != null)
            {
                EventTriggerListener.Get(But_Pumpkin.gameObject).onClick += AddPumpkin;
            }
            if (But_Durian != null)
            {
                EventTriggerListener.Get(But_Durian.gameObject).onClick += AddDurian;
            }
            if (But_Pitaya != null)
            {
                EventTriggerListener.Get(But_Pitaya.gameObject).onClick += AddPitaya;
            }
            if (But_Bromel != null)
            {
                EventTriggerListener.Get(But_Bromel.gameObject).onClick += AddBromel;
            }
            if (But_Mango != null)
            {
                EventTriggerListener.Get(But_Mango.gameObject).onClick += AddMango;
            }
            if (But_Longcao != null)
            {
                EventTriggerListener.Get(But_Longcao.gameObject).onClick += AddLongcao;
            }
            if (But_Flower != null)
            {
                EventTriggerListener.Get(But_Flower.gameObject).onClick += AddFlower;
            }
            // But_Max goes through BtnMax, which either toggles the mode or falls back to the
            // unlock panel. Btn_UnlockMax opens the unlock tips panel directly.
            if (But_Max != null)
            {
                EventTriggerListener.Get(But_Max.gameObject).onClick += BtnMax;
            }
            if (Btn_UnlockMax != null)
            {
                EventTriggerListener.Get(Btn_UnlockMax.gameObject).onClick += DisplayUnlockMax;
            }
        }


        // Commonds Bt Click Use === === == == = =  =  =   =    =
        //显示1或者Max变化
        private void Display_BtxMax()
        {
            // Only rewrites the label from _BtnState, so callers must change the state before
            // calling it.
            switch (_BtnState)
            {
                case MainBtn.One:
                    Text_Max.text = "x1";
                    break;
                case MainBtn.Max:
                    Text_Max.text = "最大";
                    break;
            }
        }
        //浇灌Btn的max和1
        private void BtnMax(GameObject go)
        {
            // Without the daily unlock, any click routed here just opens the unlock panel. With
            // the unlock, clicks from But_Max or Btn_VideoMax toggle the mode according to Is_One,
            // and clicks from other objects are ignored.
            if (GlobalParaMgr.Is_UnlockMax == true)
            {
                if (go == But_Max.gameObject || go == Btn_VideoMax.gameObject)
                {
                    if (Is_One == true)
                    {
                        // Entering max mode sets _Enable, which starts Update's preview; from the
                        // next frame the preview overwrites the count and cost labels.
                        _Enable = true;
                        Is_Btn = true;
                        _BtnState = MainBtn.Max;
                        Display_BtxMax();
                        Is_One = false;
                    }
                    else
                    {
                        // Leaving max mode stops the preview, so SingleClickAndConsume resets
                        // every label to one watering at the current cost. Without this call the
                        // last max-mode figures would stay on screen.
                        _Enable = false;
                        SingleClickAndConsume();
                        Is_Btn = true;
                        _BtnState = MainBtn.One;
                        Display_BtxMax();
                        Is_One = true;
                    }
                }
            }
            else
            {
                DisplayUnlockMax(go);
            }
        }
        private void AddLucidum(GameObject go)
        {
            // Ignores clicks while Update's mask has the tile disabled, so by the time either
            // branch runs, vitality covers at least one watering at the current cost.
            if (go == But_Lucidum.gameObject && But_Lucidum.interactable)
            {
                switch (_BtnState)
                {
                    case MainBtn.One:
                        #region //点击浇灌一次增加的钱

                        // The single-watering branch refreshes the costs itself, so it uses the
                        // latest proxy values even if Update has not run since the last change.
                        GetVitalityAndConsume();

                        //算出浇灌一次得多少灵气
                        float total_lucidum = (FloLucidum_Consume / 10) - (FloLucidum_Consume / (FloLucidum_Consume / IntLucidumMultiple)) - (FloLucidum_Consume * (IntLucidumMultiple / 200));

                        // Arguments are the cost of this watering, the increase to the next cost,
                        // and a count of one. The Max branch and the level unlocks call
                        // Ctrl_Farming with arguments in the same order.
                        Ctrl_Farming.Instance.Add_Lucidum(FloLucidum_Consume, total_lucidum, 1);

                        Is_Btn = true;
                        // Started by method name, so this string must match the coroutine's name
                        // exactly. A rename stops the effect from playing without causing a
                        // compile error.
                        StartCoroutine("Btn_Ani_LucidumEffect");

                        break;
                    #endregion

                    case MainBtn.Max:
                        #region //点击浇灌最大一次增加的钱

                        //ArrayList 解析
                        ArrayList arrlucidum = ComputeList(FloVitalityNum, FloLucidum_Consume, FloGinseng_Consume, FloLitchi_Consume, FloPumpkin_Consume, FloDurian_Consume, FloPitaya_Consume, FloBromel_Consume, FloMango_Consume, FloLongcao_Consume, FloFlower_Consume);
                        float con_lucidum = (float)arrlucidum[0];
                        float lucidum_total_consume = (float)arrlucidum[1];
                        int lucidum_num = (int)arrlucidum[2];

                        // Increase from the base cost to the cost after the counted waterings.
                        // Traced with base 100, multiple -0.7 and vitality 250: costs run 100,
                        // 111.05, 123.24, so two waterings fit, slot 0 is 211.05, slot 1 is 123.24
                        // and this difference is 23.24.
                        float total_lucidumConsume = lucidum_total_consume - FloLucidum_Consume;

                        // Hands over the total cost, the cost increase and the count in the same
                        // order as the single-watering branch. With the traced values the call is
                        // (211.05, 23.24, 2).
                        Ctrl_Farming.Instance.Add_Lucidum(con_lucidum, total_lucidumConsume, lucidum_num);

                        Is_Btn = true;
                        StartCoroutine("Btn_Ani_LucidumEffect");

                        break;
                        #endregion
                }
            }
        }
        private void AddGinseng(GameObject go)
        {
            if (go == But_Ginseng.gameObject && But_Ginseng.interactable)
            {
                switch (_BtnState)
                {
                    case MainBtn.One:
                        #region //点击浇灌一次增加的钱
                        // Clicking a locked tile unlocks it on the spot and sets the flag in
                        // GlobalParaMgr. Enable_Ginseng_Item may also start the one-time unlock
                        // tip.
                        if (GlobalParaMgr.Is_GinsengEnable == false)
                        {
                            Enable_Ginseng_Item();
                            GlobalParaMgr.Is_GinsengEnable = true;
                        }

                        GetVitalityAndConsume();

                        //算出浇灌一次得多少灵气
                        float total_ginseng = (FloGinseng_Consume / 10) - (FloGinseng_Consume / (FloGinseng_Consume / IntGinsengMultiple)) - (FloGinseng_Consume * (IntGinsengMultiple / 200));

                        Ctrl_Farming.Instance.Add_Ginseng(FloGinseng_Consume, total_ginseng, 1);

                        Is_Btn = true;

                        StartCoroutine("Btn_Ani_GinsengEffect");
                        break;
                    #endregion

                    case MainBtn.Max:
                        #region //点击浇灌最大一次增加的钱

                        if (GlobalParaMgr.Is_GinsengEnable == false)
                        {
                            Enable_Ginseng_Item();
                            GlobalParaMgr.Is_GinsengEnable = true;
                        }

                        // Slots 3 to 5 belong to Ginseng. Reading another offset would pass
                        // another herb's totals to Add_Ginseng.
                        ArrayList arrginseng = ComputeList(FloVitalityNum, FloLucidum_Consume, FloGinseng_Consume, FloLitchi_Consume, FloPumpkin_Consume, FloDurian_Consume, FloPitaya_Consume, FloBromel_Consume, FloMango_Consume, FloLongcao_Consume, FloFlower_Consume);
                        float con_ginseng = (float)arrginseng[3];
                        float ginseng_total_consume = (float)arrginseng[4];
                        int ginseng_num = (int)arrginseng[5];

                        // The Ginseng cost increase over all counted waterings; in single mode the
                        // same argument is just one step.
                        float total_ginsengConsume = ginseng_total_consume - FloGinseng_Consume;

                        Ctrl_Farming.Instance.Add_Ginseng(con_ginseng, total_ginsengConsume, ginseng_num);

                        Is_Btn = true;
                        StartCoroutine("Btn_Ani_GinsengEffect");
                        break;
                    #endregion
                }
            }
        }
        private void AddLitchi(GameObject go)
        {
            if (go == But_Litchi.gameObject && But_Litchi.interactable)
            {
                switch (_BtnState)
                {
                    case MainBtn.One:
                        #region //点击浇灌一次增加的钱

                        if (GlobalParaMgr.Is_LitchiEnable == false)
                        {
                            Enable_Litchi_Item();
                            GlobalParaMgr.Is_LitchiEnable = true;
                        }

                        GetVitalityAndConsume();

                        //算出浇灌一次得多少灵气
                        float total_Litchi = (FloLitchi_Consume / 10) - (FloLitchi_Consume / (FloLitchi_Consume / IntLitchiMultiple)) - (FloLitchi_Consume * (IntLitchiMultiple / 200));

                        Ctrl_Farming.Instance.Add_Litchi(FloLitchi_Consume, total_Litchi, 1);

                        Is_Btn = true;
                        StartCoroutine("Btn_Ani_LitchiEffect");
                        break;
                    #endregion

                    case MainBtn.Max:
                        #region //点击浇灌最大一次增加的钱

                        if (GlobalParaMgr.Is_LitchiEnable == false)
                        {
                            Enable_Litchi_Item();
                            GlobalParaMgr.Is_LitchiEnable = true;
                        }

                        ArrayList arrlitchi = ComputeList(FloVitalityNum, FloLucidum_Consume, FloGinseng_Consume, FloLitchi_Consume, FloPumpkin_Consume, FloDurian_Consume, FloPitaya_Consume, FloBromel_Consume, FloMango_Consume, FloLongcao_Consume, FloFlower_Consume);
                        // Slots 6 to 8 belong to Litchi.
                        float con_Litchi = (float)arrlitchi[6];
                        float litchi_total_consume = (float)arrlitchi[7];
                        int litchi_num = (int)arrlitchi[8];

                        float total_litchiConsume = litchi_total_consume - FloLitchi_Consume;

                        Ctrl_Farming.Instance.Add_Litchi(con_Litchi, total_litchiConsume, litchi_num);

                        Is_Btn = true;
                        StartCoroutine("Btn_Ani_LitchiEffect");
                        break;
                        #endregion
                }
            }
        }
        private void AddPumpkin(GameObject go)
        {
            if (go == But_Pumpkin.gameObject && But_Pumpkin.interactable)
            {
                switch (_BtnState)
                {
                    case MainBtn.One:
                        #region //点击浇灌一次增加的钱

                        if (GlobalParaMgr.Is_PumpkinEnable == false)
                        {
                            Enable_Pumpkin_Item();
                            GlobalParaMgr.Is_PumpkinEnable = true;
                        }

                        GetVitalityAndConsume();

                        //算出浇灌一次得多少灵气
                        float total_pumpkin = (FloPumpkin_Consume / 10) - (FloPumpkin_Consume / (FloPumpkin_Consume / IntPumpkinMultiple)) - (FloPumpkin_Consume * (IntPumpkinMultiple / 200));

                        Ctrl_Farming.Instance.Add_Pumpkin(FloPumpkin_Consume, total_pumpkin, 1);

                        Is_Btn = true;
                        StartCoroutine("Btn_Ani_PumpkinEffect");

                        break;
                    #endregion

                    case MainBtn.Max:
                        #region //点击浇灌最大一次增加的钱

                        if (GlobalParaMgr.Is_PumpkinEnable == false)
                        {
                            Enable_Pumpkin_Item();
                            GlobalParaMgr.Is_PumpkinEnable = true;
                        }

                        ArrayList arrpumpkin = ComputeList(FloVitalityNum, FloLucidum_Consume, FloGinseng_Consume, FloLitchi_Consume, FloPumpkin_Consume, FloDurian_Consume, FloPitaya_Consume, FloBromel_Consume, FloMango_Consume, FloLongcao_Consume, FloFlower_Consume);
                        // Slots 9 to 11 belong to Pumpkin.
                        float con_pumpkin = (float)arrpumpkin[9];
                        float pumpkin_total_consume = (float)arrpumpkin[10];
                        int pumpkin_num = (int)arrpumpkin[11];

                        float total_pumpkinConsume = pumpkin_total_consume - FloPumpkin_Consume;

                        Ctrl_Farming.Instance.Add_Pumpkin(con_pumpkin, total_pumpkinConsume, pumpkin_num);

                        Is_Btn = true;
                        StartCoroutine("Btn_Ani_PumpkinEffect");

                        break;
                        #endregion
                }
            }
        }
        private void AddDurian(GameObject go)
        {
            if (go == But_Durian.gameObject && But_Durian.interactable)
            {
                switch (_BtnState)
                {
                    case MainBtn.One:
                        #region //点击浇灌一次增加的钱

                        if (GlobalParaMgr.Is_DurianEnable == false)
                        {
                            Enable_Durian_Item();
                            GlobalParaMgr.Is_DurianEnable = true;
                        }

                        GetVitalityAndConsume();

                        //算出浇灌一次得多少灵气
                        float total_Durian = (FloDurian_Consume / 10) - (FloDurian_Consume / (FloDurian_Consume / IntDurianMultiple)) - (FloDurian_Consume * (IntDurianMultiple / 200));

                        Ctrl_Farming.Instance.Add_Durian(FloDurian_Consume, total_Durian, 1);

                        Is_Btn = true;
                        StartCoroutine("Btn_Ani_DurianEffect");

                        break;
                    #endregion

                    case MainBtn.Max:
                        #region //点击浇灌最大一次增加的钱

                        if (GlobalParaMgr.Is_DurianEnable == false)
                        {
                            Enable_Durian_Item();
                            GlobalParaMgr.Is_DurianEnable = true;
                        }

                        ArrayList arrDurian = ComputeList(FloVitalityNum, FloLucidum_Consume, FloGinseng_Consume, FloLitchi_Consume, FloPumpkin_Consume, FloDurian_Consume, FloPitaya_Consume, FloBromel_Consume, FloMango_Consume, FloLongcao_Consume, FloFlower_Consume);
                        // Slots 12 to 14 belong to Durian.
                        float con_Durian = (float)arrDurian[12];
                        float Durian_total_consume = (float)arrDurian[13];
                        int Durian_num = (int)arrDurian[14];

                        float total_DurianConsume = Durian_total_consume - FloDurian_Consume;

                        Ctrl_Farming.Instance.Add_Durian(con_Durian, total_DurianConsume, Durian_num);

                        Is_Btn = true;
                        StartCoroutine("Btn_Ani_DurianEffect");


                        break;
                    #endregion

                }
            }
        }
        private void AddPitaya(GameObject go)
        {
            if (go == But_Pitaya.gameObject && But_Pitaya.interactable)
            {
                switch (_BtnState)
                {
                    case MainBtn.One:
                        #region

                        if (GlobalParaMgr.Is_PitayaEnable == false)
                        {
                            Enable_Pitaya_Item();
                            GlobalParaMgr.Is_PitayaEnable = true;
                        }

                        GetVitalityAndConsume();

                        // Computes the same kind of single step as the other herbs. Pitaya's
                        // multiple is -1.7, so at C = 100 the step is 10 + 1.7 + 0.85 = 12.55.
                        float total_Pitaya = (FloPitaya_Consume / 10) - (FloPitaya_Consume / (FloPitaya_Consume / IntPitayaMultiple)) - (FloPitaya_Consume * (IntPitayaMultiple / 200));

                        Ctrl_Farming.Instance.Add_Pitaya(FloPitaya_Consume, total_Pitaya, 1);

                        Is_Btn = true;
                        StartCoroutine("Btn_Ani_PitayaEffect");

                        break;
                    #endregion

                    case MainBtn.Max:
                        #region

                        if (GlobalParaMgr.Is_PitayaEnable == false)
                        {
                            Enable_Pitaya_Item();
                            GlobalParaMgr.Is_PitayaEnable = true;
                        }

                        ArrayList arrPitaya = ComputeList(FloVitalityNum, FloLucidum_Consume, FloGinseng_Consume, FloLitchi_Consume, FloPumpkin_Consume, FloDurian_Consume, FloPitaya_Consume, FloBromel_Consume, FloMango_Consume, FloLongcao_Consume, FloFlower_Consume);
                        // Slots 15 to 17 belong to Pitaya.
                        float con_Pitaya = (float)arrPitaya[15];
                        float Pitaya_total_consume = (float)arrPitaya[16];
                        int Pitaya_num = (int)arrPitaya[17];

                        float total_PitayaConsume = Pitaya_total_consume - FloPitaya_Consume;

                        Ctrl_Farming.Instance.Add_Pitaya(con_Pitaya, total_PitayaConsume, Pitaya_num);

                        Is_Btn = true;
                        StartCoroutine("Btn_Ani_PitayaEffect");


                        break;
                    #endregion

                }
            }
        }
        private void AddBromel(GameObject go)
        {
            if (go == But_Bromel.gameObject && But_Bromel.interactable)
            {
                switch (_BtnState)
                {
                    case MainBtn.One:
                        #region //点击浇灌一次增加的钱

                        if (GlobalParaMgr.Is_BromelEnable == false)
                        {
                            Enable_Bromel_Item();
                            GlobalParaMgr.Is_BromelEnable = true;
                        }

                        GetVitalityAndConsume();

                        //算出浇灌一次得多少灵气
                        float total_Bromel = (FloBromel_Consume / 10) - (FloBromel_Consume / (FloBromel_Consume / IntBromelMultiple)) - (FloBromel_Consume * (IntBromelMultiple / 200));

                        Ctrl_Farming.Instance.Add_Bromel(FloBromel_Consume, total_Bromel, 1);

                        Is_Btn = true;
                        StartCoroutine("Btn_Ani_BromelEffect");
                        break;
                    #endregion

                    case MainBtn.Max:
                        #region //点击浇灌最大一次增加的钱

                        if (GlobalParaMgr.Is_BromelEnable == false)
                        {
                            Enable_Bromel_Item();
                            GlobalParaMgr.Is_BromelEnable = true;
                        }

                        ArrayList arrBromel = ComputeList(FloVitalityNum, FloLucidum_Consume, FloGinseng_Consume, FloLitchi_Consume, FloPumpkin_Consume, FloDurian_Consume, FloPitaya_Consume, FloBromel_Consume, FloMango_Consume, FloLongcao_Consume, FloFlower_Consume);
                        // Slots 18 to 20 belong to Bromel.
                        float con_Bromel = (float)arrBromel[18];
                        float Bromel_total_consume = (float)arrBromel[19];
                        int Bromel_num = (int)arrBromel[20];

                        float total_BromelConsume = Bromel_total_consume - FloBromel_Consume;

                        Ctrl_Farming.Instance.Add_Bromel(con_Bromel, total_BromelConsume, Bromel_num);

                        Is_Btn = true;
                        StartCoroutine("Btn_Ani_BromelEffect");
                        break;
                    #endregion
                }
            }
        }
        private void AddMango(GameObject go)
        {
            if (go == But_Mango.gameObject && But_Mango.interactable)
            {
                switch (_BtnState)
                {
                    case MainBtn.One:
                        #region //点击浇灌一次增加的钱

                        if (GlobalParaMgr.Is_MangoEnable == false)
                        {
                            Enable_Mango_Item();
                            GlobalParaMgr.Is_MangoEnable = true;
                        }

                        GetVitalityAndConsume();

                        //算出浇灌一次得多少灵气
                        float total_Mango = (FloMango_Consume / 10) - (FloMango_Consume / (FloMango_Consume / IntMangoMultiple)) - (FloMango_Consume * (IntMangoMultiple / 200));

                        Ctrl_Farming.Instance.Add_Mango(FloMango_Consume, total_Mango, 1);

                        Is_Btn = true;
                        StartCoroutine("Btn_Ani_MangoEffect");
                        break;
                    #endregion

                    case MainBtn.Max:
                        #region //点击浇灌最大一次增加的钱

                        if (GlobalParaMgr.Is_MangoEnable == false)
                        {
                            Enable_Mango_Item();
                            GlobalParaMgr.Is_MangoEnable = true;
                        }

                        ArrayList arrMango = ComputeList(FloVitalityNum, FloLucidum_Consume, FloGinseng_Consume, FloLitchi_Consume, FloPumpkin_Consume, FloDurian_Consume, FloPitaya_Consume, FloBromel_Consume, FloMango_Consume, FloLongcao_Consume, FloFlower_Consume);
                        // Slots 21 to 23 belong to Mango.
                        float con_Mango = (float)arrMango[21];
                        float Mango_total_consume = (float)arrMango[22];
                        int Mango_num = (int)arrMango[23];

                        float total_MangoConsume = Mango_total_consume - FloMango_Consume;

                        Ctrl_Farming.Instance.Add_Mango(con_Mango, total_MangoConsume, Mango_num);

                        Is_Btn = true;
                        StartCoroutine("Btn_Ani_MangoEffect");
                        break;
                    #endregion
                }
            }
        }
        private void AddLongcao(GameObject go)
        {
            if (go == But_Longcao.gameObject && But_Longcao.interactable)
            {
                switch (_BtnState)
                {
                    case MainBtn.One:
                        #region //点击浇灌一次增加的钱

                        if (GlobalParaMgr.Is_LongcaoEnable == false)
                        {
                            Enable_Longcao_Item();
                            GlobalParaMgr.Is_LongcaoEnable = true;
                        }

                        GetVitalityAndConsume();

                        //算出浇灌一次得多少灵气
                        float total_Longcao = (FloLongcao_Consume / 10) - (FloLongcao_Consume / (FloLongcao_Consume / IntLongcaoMultiple)) - (FloLongcao_Consume * (IntLongcaoMultiple / 200));

                        Ctrl_Farming.Instance.Add_Longcao(FloLongcao_Consume, total_Longcao, 1);

                        Is_Btn = true;
                        StartCoroutine("Btn_Ani_LongcaoEffect");
                        break;
                    #endregion

                    case MainBtn.Max:
                        #region //点击浇灌最大一次增加的钱

                        if (GlobalParaMgr.Is_LongcaoEnable == false)
                        {
                            Enable_Longcao_Item();
                            GlobalParaMgr.Is_LongcaoEnable = true;
                        }

                        ArrayList arrLongcao = ComputeList(FloVitalityNum, FloLucidum_Consume, FloGinseng_Consume, FloLitchi_Consume, FloPumpkin_Consume, FloDurian_Consume, FloPitaya_Consume, FloBromel_Consume, FloMango_Consume, FloLongcao_Consume, FloFlower_Consume);
                        // Slots 24 to 26 belong to Longcao.
                        float con_Longcao = (float)arrLongcao[24];
                        float Longcao_total_consume = (float)arrLongcao[25];
                        int Longcao_num = (int)arrLongcao[26];

                        float total_LongcaoConsume = Longcao_total_consume - FloLongcao_Consume;

                        Ctrl_Farming.Instance.Add_Longcao(con_Longcao, total_LongcaoConsume, Longcao_num);

                        Is_Btn = true;
                        StartCoroutine("Btn_Ani_LongcaoEffect");
                        break;
                    #endregion
                }
            }
        }
        private void AddFlower(GameObject go)
        {
            if (go == But_Flower.gameObject && But_Flower.interactable)
            {
                switch (_BtnState)
                {
                    case MainBtn.One:
                        #region //点击浇灌一次增加的钱

                        if (GlobalParaMgr.Is_FlowerEnable == false)
                        {
                            Enable_Flower_Item();
                            GlobalParaMgr.Is_FlowerEnable = true;
                        }

                        GetVitalityAndConsume();

                        //算出浇灌一次得多少灵气
                        float total_Flower = (FloFlower_Consume / 10) - (FloFlower_Consume / (FloFlower_Consume / IntFlowerMultiple)) - (FloFlower_Consume * (IntFlowerMultiple / 200));

                        Ctrl_Farming.Instance.Add_Flower(FloFlower_Consume, total_Flower, 1);

                        Is_Btn = true;
                        StartCoroutine("Btn_Ani_FlowerEffect");
                        break;
                    #endregion

                    case MainBtn.Max:
                        #region //点击浇灌最大一次增加的钱

                        if (GlobalParaMgr.Is_FlowerEnable == false)
                        {
                            Enable_Flower_Item();
                            GlobalParaMgr.Is_FlowerEnable = true;
                        }

                        ArrayList arrFlower = ComputeList(FloVitalityNum, FloLucidum_Consume, FloGinseng_Consume, FloLitchi_Consume, FloPumpkin_Consume, FloDurian_Consume, FloPitaya_Consume, FloBromel_Consume, FloMango_Consume, FloLongcao_Consume, FloFlower_Consume);
                        // Slots 27 to 29 belong to Flower, the last triple in the list.
                        float con_Flower = (float)arrFlower[27];
                        float Flower_total_consume = (float)arrFlower[28];
                        int Flower_num = (int)arrFlower[29];

                        float total_FlowerConsume = Flower_total_consume - FloFlower_Consume;

                        Ctrl_Farming.Instance.Add_Flower(con_Flower, total_FlowerConsume, Flower_num);

                        Is_Btn = true;
                        StartCoroutine("Btn_Ani_FlowerEffect");
                        break;
                    #endregion
                }
            }
        }
        #endregion

        #region---操作所有Go---
        /// <summary>
        /// Each herb tile has a button and two separate overlays. The WhiteBlack mask follows
        /// affordability in Update, and the Black_BG cover follows unlock state through the *_Item
        /// methods.
        /// </summary>
        public Button But_Max;
        public Button But_Lucidum;
        public GameObject Go_LucidumWhiteBlack;
        public GameObject Go_LucidumBlack_BG;
        public Button But_Ginseng;
        public GameObject Go_GinsengWhiteBlack;
        public GameObject Go_GinsengBlack_BG;
        public Button But_Litchi;
        public GameObject Go_LitchiWhiteBlack;
        public GameObject Go_LitchiBlack_BG;
        public Button But_Pumpkin;
        public GameObject Go_PumpkinWhiteBlack;
        public GameObject Go_PumpkinBlack_BG;
        public Button But_Durian;
        public GameObject Go_DurianWhiteBlack;
        public GameObject Go_DurianBlack_BG;
        public Button But_Pitaya;
        public GameObject Go_PitayaWhiteBlack;
        public GameObject Go_PitayaBlack_BG;
        public Button But_Bromel;
        public GameObject Go_BromelWhiteBlack;
        public GameObject Go_BromelBlack_BG;
        public Button But_Mango;
        public GameObject Go_MangoWhiteBlack;
        public GameObject Go_MangoBlack_BG;
        public Button But_Longcao;
        public GameObject Go_LongcaoWhiteBlack;
        public GameObject Go_LongcaoBlack_BG;
        public Button But_Flower;
        public GameObject Go_FlowerWhiteBlack;
        public GameObject Go_FlowerBlack_BG;
        /// <summary>
        /// Start hides this object whenever it shows the intro dialog.
        /// </summary>
        public GameObject Go_Polt;

        //小Max的文本
        public Text Text_Max;

        #region--灵芝---
        /// <summary>
        /// Per-herb text fields. Update and SingleClickAndConsume write the Consume and Num fields,
        /// and the *_Item methods switch Num, NumberUnit, NumberTxt and Unlock on or off.
        /// </summary>
        public Text Tex_LucidumConsume;
        public Text Tex_LucidumProduce;
        public Text Tex_LucidumYear;
        public Text Tex_LucidumTitleYear;
        public Text Tex_LucidumNum;
        public Text Txt_LucidumUnlock;
        public Text Txt_LucidumNumberUnit;
        public Text Txt_LucidumNumberTxt;
        #endregion

        #region---人参---
        public Text Tex_GinsengConsume;
        public Text Tex_GinsengProduce;
        public Text Tex_GinsengYear;
        public Text Tex_GinsengTitleYear;
        public Text Tex_GinsengNum;
        public Text Txt_GinsengUnlock;
        public Text Txt_GinsengNumberUnit;
        public Text Txt_GinsengNumberTxt;
        #endregion

        #region---荔枝草---
        public Text Tex_LitchiConsume;
        public Text Tex_LitchiProduce;
        public Text Tex_LitchiYear;
        public Text Tex_LitchiTitleYear;
        public Text Tex_LitchiNum;
        public Text Txt_LitchiUnlock;
        public Text Txt_LitchiNumberUnit;
        public Text Txt_LitchiNumberTxt;
        #endregion

        #region---南瓜果---
        public Text Tex_PumpkinConsume;
        public Text Tex_PumpkinProduce;
        public Text Tex_PumpkinYear;
        public Text Tex_PumpkinTitleYear;
        public Text Tex_PumpkinNum;
        public Text Txt_PumpkinUnlock;
        public Text Txt_PumpkinNumberUnit;
        public Text Txt_PumpkinNumberTxt;
        #endregion

        #region---榴莲精---
        public Text Tex_DurianConsume;
        public Text Tex_DurianProduce;
        public Text Tex_DurianYear;
        public Text Tex_DurianTitleYear;
        public Text Tex_DurianNum;
        public Text Txt_DurianUnlock;
        public Text Txt_DurianNumberUnit;
        public Text Txt_DurianNumberTxt;
        #endregion

        #region---火龙花---
        public Text Tex_PitayaConsume;
        public Text Tex_PitayaProduce;
        public Text Tex_PitayaYear;
        public Text Tex_PitayaTitleYear;
        public Text Tex_PitayaNum;
        public Text Txt_PitayaUnlock;
        public Text Txt_PitayaNumberUnit;
        public Text Txt_PitayaNumberTxt;
        #endregion

        #region---仙菠萝---
        public Text Tex_BromelConsume;
        public Text Tex_BromelProduce;
        public Text Tex_BromelYear;
        public Text Tex_BromelTitleYear;
        public Text Tex_BromelNum;
        public Text Txt_BromelUnlock;
        public Text Txt_BromelNumberUnit;
        public Text Txt_BromelNumberTxt;
        #endregion

        #region---芒果君---
        public Text Tex_MangoConsume;
        public Text Tex_MangoProduce;
        public Text Tex_MangoYear;
        public Text Tex_MangoTitleYear;
        public Text Tex_MangoNum;
        public Text Txt_MangoUnlock;
        public Text Txt_MangoNumberUnit;
        public Text Txt_MangoNumberTxt;
        #endregion

        #region---冰龙草---
        public Text Tex_LongcaoConsume;
        public Text Tex_LongcaoProduce;
        public Text Tex_LongcaoYear;
        public Text Tex_LongcaoTitleYear;
        public Text Tex_LongcaoNum;
        public Text Txt_LongcaoUnlock;
        public Text Txt_LongcaoNumberUnit;
        public Text Txt_LongcaoNumberTxt;
        #endregion

        #region---这是花---
        public Text Tex_FlowerConsume;
        public Text Tex_FlowerProduce;
        public Text Tex_FlowerYear;
        public Text Tex_FlowerTitleYear;
        public Text Tex_FlowerNum;
        public Text Txt_FlowerUnlock;
        public Text Txt_FlowerNumberUnit;
        public Text Txt_FlowerNumberTxt;
        #endregion

        #region//按钮是True状态=============================================================
        /// <summary>
        /// Public pairs that toggle one tile's mask and interactable state. Update applies the
        /// enabling change inline and calls the Disable_* method for the other case.
        /// </summary>
        public void Enable_Lucidum()
        {
            Go_LucidumWhiteBlack.SetActive(false);
            But_Lucidum.interactable = true;
        }
        public void Disable_Lucidum()
        {
            Go_LucidumWhiteBlack.SetActive(true);
            But_Lucidum.interactable = false;
        }
        public void Enable_Ginseng()
        {
            Go_GinsengWhiteBlack.SetActive(false);
            But_Ginseng.interactable = true;
        }
        public void Disable_Ginseng()
        {
            Go_GinsengWhiteBlack.SetActive(true);
            But_Ginseng.interactable = false;
        }
        public void Enable_Litchi()
        {
            Go_LitchiWhiteBlack.SetActive(false);
            But_Litchi.interactable = true;
        }
        public void Disable_Litchi()
        {
            Go_LitchiWhiteBlack.SetActive(true);
            But_Litchi.interactable = false;
        }
        public void Enable_Pumpkin()
        {
            Go_PumpkinWhiteBlack.SetActive(false);
            But_Pumpkin.interactable = true;
        }
        public void Disable_Pumpkin()
        {
            Go_PumpkinWhiteBlack.SetActive(true);
            But_Pumpkin.interactable = false;
        }
        public void Enable_Durian()
        {
            Go_DurianWhiteBlack.SetActive(false);
            But_Durian.interactable = true;
        }
        public void Disable_Durian()
        {
            Go_DurianWhiteBlack.SetActive(true);
            But_Durian.interactable = false;
        }
        public void Enable_Pitaya()
        {
            Go_PitayaWhiteBlack.SetActive(false);
            But_Pitaya.interactable = true;
        }
        public void Disable_Pitaya()
        {
            Go_PitayaWhiteBlack.SetActive(true);
            But_Pitaya.interactable = false;
        }
        public void Enable_Bromel()
        {
            Go_BromelWhiteBlack.SetActive(false);
            But_Bromel.interactable = true;
        }
        public void Disable_Bromel()
        {
            Go_BromelWhiteBlack.SetActive(true);
            But_Bromel.interactable = false;
        }
        public void Enable_Mango()
        {
            Go_MangoWhiteBlack.SetActive(false);
            But_Mango.interactable = true;
        }
        public void Disable_Mango()
        {
            Go_MangoWhiteBlack.SetActive(true);
            But_Mango.interactable = false;
        }
        public void Enable_Longcao()
        {
            Go_LongcaoWhiteBlack.SetActive(false);
            But_Longcao.interactable = true;
        }
        public void Disable_Longcao()
        {
            Go_LongcaoWhiteBlack.SetActive(true);
            But_Longcao.interactable = false;
        }
        public void Enable_Flower()
        {
            Go_FlowerWhiteBlack.SetActive(false);
            But_Flower.interactable = true;
        }
        public void Disable_Flower()
        {
            Go_FlowerWhiteBlack.SetActive(true);
            But_Flower.interactable = false;
        }
        #endregion

        #region//解锁
        //解锁
        private IEnumerator GetTipsUnlockUI(string RewarIcon, string GassTex,float WaiTime,GameObject Go_BG)
        {
            // Places the shared effect 20 units above the tile's world position, shows the tip,
            // closes it after WaiTime, and hides the effect 0.1 seconds later. If another unlock
            // starts within that window it moves the same effect, and this coroutine will still
            // hide it on its own schedule.
            Go_UnlockEffct.SetActive(true);
            Go_UnlockEffct.transform.position = new Vector3(Go_BG.transform.position.x,Go_BG.transform.position.y+20,Go_BG.transform.position.z);
            View_TipsReward.Instance.DiasplayTipsUnlock(RewarIcon, GassTex);
            yield return new WaitForSeconds(WaiTime);
            View_TipsReward.Instance.CloseTipsReward();
            yield return new WaitForSeconds(0.1f);
            Go_UnlockEffct.SetActive(false);
        }

        //灵芝按钮是否解锁Enable和Disable
        public void Enable_Lucidum_Item()
        {
            // Removes the lock cover, hides the lock label and shows the count fields. This is the
            // only Enable_*_Item method with no unlock tip.
            Go_LucidumBlack_BG.SetActive(false);
            Txt_LucidumUnlock.enabled = false;
            Txt_LucidumNumberUnit.enabled = true;
            Txt_LucidumNumberTxt.enabled = true;
            Tex_LucidumNum.enabled = true;
        }
        public void Disable_Lucidum_Item()
        {
            // Reverses Enable_Lucidum_Item's UI changes only; it leaves GlobalParaMgr untouched.
            Go_LucidumBlack_BG.SetActive(true);
            Txt_LucidumUnlock.enabled = true;
            Txt_LucidumNumberUnit.enabled = false;
            Txt_LucidumNumberTxt.enabled = false;
            Tex_LucidumNum.enabled = false;
        }

        //人参按钮是否解锁Enable和Disable
        public void Enable_Ginseng_Item()
        {
            Go_GinsengBlack_BG.SetActive(false);
            Txt_GinsengUnlock.enabled = false;
            Txt_GinsengNumberUnit.enabled = true;
            Txt_GinsengNumberTxt.enabled = true;
            Tex_GinsengNum.enabled = true;

            // The tip appears once. The flag is set right after the coroutine starts, so later
            // calls skip it, whether they come from GuideisEnable on each Start or from a later
            // click.
            if (GlobalParaMgr.Is_GinsengTips == false)
            {
                StartCoroutine(GetTipsUnlockUI("UI/Juling/J_03_Icon_02", "恭喜,解锁：新仙草 <人参>", 2.6f, Go_GinsengBlack_BG));
                GlobalParaMgr.Is_GinsengTips = true;
            }
        }
        public void Disable_Ginseng_Item()
        {
            // Reverses the UI changes only; neither the unlock flag nor the tip flag is reset, so
            // a later Enable call shows no second tip.
            Go_GinsengBlack_BG.SetActive(true);
            Txt_GinsengUnlock.enabled = true;
            Txt_GinsengNumberUnit.enabled = false;
            Txt_GinsengNumberTxt.enabled = false;
            Tex_GinsengNum.enabled = false;
        }

        //荔枝按钮是否解锁Enable和Disable
        public void Enable_Litchi_Item()
        {
            Go_LitchiBlack_BG.SetActive(false);
            Txt_LitchiUnlock.enabled = false;
            Txt_LitchiNumberUnit.enabled = true;
            Txt_LitchiNumberTxt.enabled = true;
            Tex_LitchiNum.enabled = true;

            // Same one-time tip guard as Ginseng, keyed on the Litchi tip flag.
            if (GlobalParaMgr.Is_LitchiTips == false)
            {
                StartCoroutine(GetTipsUnlockUI("UI/Juling/J_03_Icon_03", "恭喜,解锁：新仙草 <荔枝草>", 2.6f, Go_LitchiBlack_BG));
                GlobalParaMgr.Is_LitchiTips = true;
            }
        }
        public void Disable_Litchi_Item()
        {
            Go_LitchiBlack_BG.SetActive(true);
            Txt_LitchiUnlock.enabled = true;
            Txt_LitchiNumberUnit.enabled = false;
            Txt_LitchiNumberTxt.enabled = false;
            Tex_LitchiNum.enabled = false;
        }

        //南瓜按钮是否解锁Enable和Disable
        public void Enable_Pumpkin_Item()
        {
            Go_PumpkinBlack_BG.SetActive(false);
            Txt_PumpkinUnlock.enabled = false;
            Txt_PumpkinNumberUnit.enabled = true;
            Txt_PumpkinNumberTxt.enabled = true;
            Tex_PumpkinNum.enabled = true;

            // Same one-time tip guard, keyed on the Pumpkin tip flag. Level unlocks also reach
            // this method through LevelToUnlockPumpkin.
            if (GlobalParaMgr.Is_PumpkinTips == false)
            {
                StartCoroutine(GetTipsUnlockUI("UI/Juling/J_03_Icon_04", "恭喜,解锁：新仙草 <南瓜果>", 2.6f, Go_PumpkinBlack_BG));
                GlobalParaMgr.Is_PumpkinTips = true;
            }
        }
        public void Disable_Pumpkin_Item()
        {
            Go_PumpkinBlack_BG.SetActive(true); 
            Txt_PumpkinUnlock.enabled = true;
            Txt_PumpkinNumberUnit.enabled = false;
            Txt_PumpkinNumberTxt.enabled = false;
            Tex_PumpkinNum.enabled = false;
        }

        //榴莲按钮是否解锁Enable和Disable
        public void Enable_Durian_Item()
        {

            Go_DurianBlack_BG.SetActive(false);
            Txt_DurianUnlock.enabled = false;
            Txt_DurianNumberUnit.enabled = true;
            Txt_DurianNumberTxt.enabled = true;
            Tex_DurianNum.enabled = true;

            // Same one-time tip guard, keyed on the Durian tip flag.
            if (GlobalParaMgr.Is_DurianTips == false)
            {
                StartCoroutine(GetTipsUnlockUI("UI/Juling/J_03_Icon_05", "恭喜,解锁：新仙草 <榴莲精>", 2.6f, Go_DurianBlack_BG));
                GlobalParaMgr.Is_DurianTips = true;
            }
        }
        public void Disable_Durian_Item()
        {
            Go_DurianBlack_BG.SetActive(true);
            Txt_DurianUnlock.enabled = true;
            Txt_DurianNumberUnit.enabled = false;
            Txt_DurianNumberTxt.enabled = false;
            Tex_DurianNum.enabled = false;
        }

        //火龙花按钮是否解锁Enable和Disable
        public void Enable_Pitaya_Item()
        {
            Go_PitayaBlack_BG.SetActive(false);
            Txt_PitayaUnlock.enabled = false;
            Txt_PitayaNumberUnit.enabled = true;
            Txt_PitayaNumberTxt.enabled = true;
            Tex_PitayaNum.enabled = true;

            // Same one-time tip guard, keyed on the Pitaya tip flag.
            if (GlobalParaMgr.Is_PitayaTips == false)
            {
                StartCoroutine(GetTipsUnlockUI("UI/Juling/J_03_Icon_06", "恭喜,解锁：新仙草 <火龙花>", 2.6f, Go_PitayaBlack_BG));
                GlobalParaMgr.Is_PitayaTips = true;
            }
        }
        public void Disable_Pitaya_Item()
        {
            Go_PitayaBlack_BG.SetActive(true);
            Txt_PitayaUnlock.enabled = true;
            Txt_PitayaNumberUnit.enabled = false;
            Txt_PitayaNumberTxt.enabled = false;
            Tex_PitayaNum.enabled = false;
        }

        //仙菠萝按钮是否解锁Enable和Disable
        public void Enable_Bromel_Item()
        {
            Go_BromelBlack_BG.SetActive(false);
            Txt_BromelUnlock.enabled = false;
            Txt_BromelNumberUnit.enabled = true;
            Txt_BromelNumberTxt.enabled = true;
            Tex_BromelNum.enabled = true;

            // Same one-time tip guard, keyed on the Bromel tip flag.
            if (GlobalParaMgr.Is_BromelTips == false)
            {
                StartCoroutine(GetTipsUnlockUI("UI/Juling/J_03_Icon_07", "恭喜,解锁：新仙草 <仙菠萝>", 2.6f, Go_BromelBlack_BG));
                GlobalParaMgr.Is_BromelTips = true;
            }
        }
        public void Disable_Bromel_Item()
        {
            Go_BromelBlack_BG.SetActive(true);
            Txt_BromelUnlock.enabled = true;
            Txt_BromelNumberUnit.enabled = false;
            Txt_BromelNumberTxt.enabled = false;
            Tex_BromelNum.enabled = false;
        }

        //芒果按钮是否解锁Enable和Disable
        public void Enable_Mango_Item()
        {
            Go_MangoBlack_BG.SetActive(false);
            Txt_MangoUnlock.enabled = false;
            Txt_MangoNumberUnit.enabled = true;
            Txt_MangoNumberTxt.enabled = true;
            Tex_MangoNum.enabled = true;

            // Same one-time tip guard, keyed on the Mango tip flag.
            if (GlobalParaMgr.Is_MangoTips == false)
            {
                StartCoroutine(GetTipsUnlockUI("UI/Juling/J_03_Icon_08", "恭喜,解锁：新仙草 <芒果君>", 2.6f, Go_MangoBlack_BG));
                GlobalParaMgr.Is_MangoTips = true;
            }
        }
        public void Disable_Mango_Item()
        {
            Go_MangoBlack_BG.SetActive(true);
            Txt_MangoUnlock.enabled = true;
            Txt_MangoNumberUnit.enabled = false;
            Txt_MangoNumberTxt.enabled = false;
            Tex_MangoNum.enabled = false;
        }

        //冰桃按钮是否解锁Enable和Disable
        public void Enable_Longcao_Item()
        {
            Go_LongcaoBlack_BG.SetActive(false);
            Txt_LongcaoUnlock.enabled = false;
            Txt_LongcaoNumberUnit.enabled = true;
            Txt_LongcaoNumberTxt.enabled = true;
            Tex_LongcaoNum.enabled = true;

            // Same one-time tip guard, keyed on the Longcao tip flag.
            if (GlobalParaMgr.Is_LongcaoTips == false)
            {
                StartCoroutine(GetTipsUnlockUI("UI/Juling/J_03_Icon_09", "恭喜,解锁：新仙草 <冰龙草>", 2.6f, Go_LongcaoBlack_BG));
                GlobalParaMgr.Is_LongcaoTips = true;
            }
        }
        public void Disable_Longcao_Item()
        {
            Go_LongcaoBlack_BG.SetActive(true);
            Txt_LongcaoUnlock.enabled = true;
            Txt_LongcaoNumberUnit.enabled = false;
            Txt_LongcaoNumberTxt.enabled = false;
            Tex_LongcaoNum.enabled = false;
        }

        //这是花按钮是否解锁Enable和Disable
        public void Enable_Flower_Item()
        {
            Go_FlowerBlack_BG.SetActive(false);
            Txt_FlowerUnlock.enabled = false;
            Txt_FlowerNumberUnit.enabled = true;
            Txt_FlowerNumberTxt.enabled = true;
            Tex_FlowerNum.enabled = true;
            // Same one-time tip guard, keyed on the Flower tip flag.
            if (GlobalParaMgr.Is_FlowerTips == false)
            {
                StartCoroutine(GetTipsUnlockUI("UI/Juling/J_03_Icon_10", "恭喜,解锁：新仙草 <这是花>", 2.6f, Go_FlowerBlack_BG));
                GlobalParaMgr.Is_FlowerTips = true;
            }
        }
        public void Disable_Flower_Item()
        {
            Go_FlowerBlack_BG.SetActive(true);
            Txt_FlowerUnlock.enabled = true;
            Txt_FlowerNumberUnit.enabled = false;
            Txt_FlowerNumberTxt.enabled = false;
            Tex_FlowerNum.enabled = false;
        }
        #endregion
        #endregion

        #region --Dialog的浇灌一秒钟浇灌一次--
        //Dialog
        private void GetVitalityAndConsume()
        {
            // The one place the cached numbers are refreshed. It fetches the proxies through
            // GetInstance on every call, so they must be available from the first frame on.
            FloVitalityNum = PlayerExtanlDataProxy.GetInstance().GetVitalityNum();

            FloLucidum_Consume = PlayerFamingDataProxy.GetInstance().DisplayLucidumConsume();
            FloGinseng_Consume = PlayerFamingDataProxy.GetInstance().DisplayGinsengConsume();
            FloLitchi_Consume = PlayerFamingDataProxy.GetInstance().DisplayLitchiConsume();
            FloPumpkin_Consume = PlayerFamingDataProxy.GetInstance().DisplayPumpkinConsume();
            FloDurian_Consume = PlayerFamingDataProxy.GetInstance().DisplayDurianConsume();
            FloPitaya_Consume = PlayerFamingDataProxy.GetInstance().DisplayPitayaConsume();
            FloBromel_Consume = PlayerFamingDataProxy.GetInstance().DisplayBromelConsume();
            FloMango_Consume = PlayerFamingDataProxy.GetInstance().DisplayMangoConsume();
            FloLongcao_Consume = PlayerFamingDataProxy.GetInstance().DisplayLongcaoConsume();
            FloFlower_Consume = PlayerFamingDataProxy.GetInstance().DisplayFlowerConsume();
        }

        //点击浇灌一次的显示钱的消耗和个数
        private void SingleClickAndConsume()
        {
            // Resets every tile to one watering at its current cost, whatever its lock state.
            // Update's max preview writes the same text for locked herbs.
            GetVitalityAndConsume();

            Tex_LucidumNum.text = 1.ToString();
            Tex_GinsengNum.text = 1.ToString();
            Tex_LitchiNum.text = 1.ToString();
            Tex_PumpkinNum.text = 1.ToString();
            Tex_DurianNum.text = 1.ToString();
            Tex_PitayaNum.text = 1.ToString();
            Tex_BromelNum.text = 1.ToString();
            Tex_MangoNum.text = 1.ToString();
            Tex_LongcaoNum.text = 1.ToString();
            Tex_FlowerNum.text = 1.ToString();

            Tex_LucidumConsume.text = Ctrl_Farming.Instance.LucidumSumToString(FloLucidum_Consume);
            Tex_GinsengConsume.text = Ctrl_Farming.Instance.GinsengSumToString(FloGinseng_Consume);
            Tex_LitchiConsume.text = Ctrl_Farming.Instance.LitchiSumToString(FloLitchi_Consume);
            Tex_PumpkinConsume.text = Ctrl_Farming.Instance.PumpkinSumToString(FloPumpkin_Consume);
            Tex_DurianConsume.text = Ctrl_Farming.Instance.DurianSumToString(FloDurian_Consume);
            Tex_PitayaConsume.text = Ctrl_Farming.Instance.PitayaSumToString(FloPitaya_Consume);
            Tex_BromelConsume.text = Ctrl_Farming.Instance.BromelSumToString(FloBromel_Consume);
            Tex_MangoConsume.text = Ctrl_Farming.Instance.MangoSumToString(FloMango_Consume);
            Tex_LongcaoConsume.text = Ctrl_Farming.Instance.LongcaoSumToString(FloLongcao_Consume);
            Tex_FlowerConsume.text = Ctrl_Farming.Instance.FlowerSumToString(FloFlower_Consume);
        }

        //浇灌最大次数 -- 计算解析
        private ArrayList ComputeList(float VitalityNum, float LucidumConsume, float GinsengConsume, float LitchiConsume, float PumpkinConsume, float DurianConsume, float PitayaConsume, float BromelConsume, float MangoConsume, float LongcaoConsume, float FlowerConsume)
        {
            // Builds a 30-entry list with three entries per herb, in the fixed order Lucidum,
            // Ginseng, Litchi, Pumpkin, Durian, Pitaya, Bromel, Mango, Longcao, Flower. The cost
            // parameters are value copies, so the loops can advance them without changing the
            // cached fields.
            ArrayList list = new ArrayList();

            #region//变量定义
            //灵芝
            float Original_Lucidum = LucidumConsume;
            // Original_* starts as the base cost and becomes the running total. Single_* holds the
            // latest step, *_num the count, and *_consume the last cost reached.
            float Single_Lucidum = 0;
            int Lucidum_num = 0;
            float Lucidum_consume = 0;

            //人参
            float Original_Ginseng = GinsengConsume;
            float Single_Ginseng = 0;
            int Ginseng_num = 0;
            float Ginseng_consume = 0;

            //荔枝草
            float Original_Litchi = LitchiConsume;
            float Single_Litchi = 0;
            int Litchi_num = 0;
            float Litchi_consume = 0;

            //南瓜果
            float Original_Pumpkin = PumpkinConsume;
            float Single_Pumpkin = 0;
            int Pumpkin_num = 0;
            float Pumpkin_consume = 0;

            //榴莲精
            float Original_Durian = DurianConsume;
            float Single_Durian = 0;
            int Durian_num = 0;
            float Durian_consume = 0;

            //火龙花
            float Original_Pitaya = PitayaConsume;
            float Single_Pitaya = 0;
            int Pitaya_num = 0;
            float Pitaya_consume = 0;

            //仙菠萝
            float Original_Bromel = BromelConsume;
            float Single_Bromel = 0;
            int Bromel_num = 0;
            float Bromel_consume = 0;

            //芒果
            float Original_Mango = MangoConsume;
            float Single_Mango = 0;
            int Mango_num = 0;
            float Mango_consume = 0;

            //冰桃
            float Origina_Mango = LongcaoConsume;
            // Origina_Mango is the running total for the Longcao loop. It is a separate variable
            // from Original_Mango, which the Mango loop uses.
            float Single_Longcao = 0;
            int Longcao_num = 0;
            float Longcao_consume = 0;

            //这是花
            float Origina_Flower = FlowerConsume;
            float Single_Flower = 0;
            int Flower_num = 0;
            float Flower_consume = 0;
            #endregion

            #region //判断最大次数
            // Each pass adds one watering: it advances the cost by a step, adds the new cost to
            // the running total and counts it. The loop ends once the total exceeds vitality, so
            // at that point the total includes one cost too many. Traced with base 100, multiple
            // -0.7 and vitality 250, the total goes 100, then 211.05 (count 1), then 334.29 (count
            // 2), and the loop ends.
            while (VitalityNum >= Original_Lucidum)
            {
                Single_Lucidum = (LucidumConsume / 10) - (LucidumConsume / (LucidumConsume / IntLucidumMultiple)) - (LucidumConsume * (IntLucidumMultiple / 200));
                // The cost is advanced before it is added, so the total sums the costs 100, 111.05
                // and so on, not the step values.
                LucidumConsume += Single_Lucidum;
                Original_Lucidum += LucidumConsume;
                Lucidum_num++;
                Lucidum_consume = LucidumConsume;

            }
            while (VitalityNum >= Original_Ginseng)
            {
                Single_Ginseng = (GinsengConsume / 10) - (GinsengConsume / (GinsengConsume / IntGinsengMultiple)) - (GinsengConsume * (IntGinsengMultiple / 200));
                GinsengConsume += Single_Ginseng;
                Original_Ginseng += GinsengConsume;
                Ginseng_num++;
                Ginseng_consume = GinsengConsume;

            }
            while (VitalityNum >= Original_Litchi)
            {
                Single_Litchi = (LitchiConsume / 10) - (LitchiConsume / (LitchiConsume / IntLitchiMultiple)) - (LitchiConsume * (IntLitchiMultiple / 200));
                LitchiConsume += Single_Litchi;
                Original_Litchi += LitchiConsume;
                Litchi_num++;
                Litchi_consume = LitchiConsume;

            }
            while (VitalityNum >= Original_Pumpkin)
            {
                Single_Pumpkin = (PumpkinConsume / 10) - (PumpkinConsume / (PumpkinConsume / IntPumpkinMultiple)) - (PumpkinConsume * (IntPumpkinMultiple / 200));
                PumpkinConsume += Single_Pumpkin;
                Original_Pumpkin += PumpkinConsume;
                Pumpkin_num++;
                Pumpkin_consume = PumpkinConsume;

            }
            while (VitalityNum >= Original_Durian)
            {
                Single_Durian = (DurianConsume / 10) - (DurianConsume / (DurianConsume / IntDurianMultiple)) - (DurianConsume * (IntDurianMultiple / 200));
                DurianConsume += Single_Durian;
                Original_Durian += DurianConsume;
                Durian_num++;
                Durian_consume = DurianConsume;

            }
            while (VitalityNum >= Original_Pitaya)
            {
                Single_Pitaya = (PitayaConsume / 10) - (PitayaConsume / (PitayaConsume / IntPitayaMultiple)) - (PitayaConsume * (IntPitayaMultiple / 200));
                PitayaConsume += Single_Pitaya;
                Original_Pitaya += PitayaConsume;
                Pitaya_num++;
                Pitaya_consume = PitayaConsume;

            }
            while (VitalityNum >= Original_Bromel)
            {
                Single_Bromel = (BromelConsume / 10) - (BromelConsume / (BromelConsume / IntBromelMultiple)) - (BromelConsume * (IntBromelMultiple / 200));
                BromelConsume += Single_Bromel;
                Original_Bromel += BromelConsume;
                Bromel_num++;
                Bromel_consume = BromelConsume;

            }
            while (VitalityNum >= Original_Mango)
            {
                Single_Mango = (MangoConsume / 10) - (MangoConsume / (MangoConsume / IntMangoMultiple)) - (MangoConsume * (IntMangoMultiple / 200));
                MangoConsume += Single_Mango;
                Original_Mango += MangoConsume;
                Mango_num++;
                Mango_consume = MangoConsume;

            }
            while (VitalityNum >= Origina_Mango)
            {
                Single_Longcao = (LongcaoConsume / 10) - (LongcaoConsume / (LongcaoConsume / IntLongcaoMultiple)) - (LongcaoConsume * (IntLongcaoMultiple / 200));
                LongcaoConsume += Single_Longcao;
                Origina_Mango += LongcaoConsume;
                Longcao_num++;
                Longcao_consume = LongcaoConsume;

            }
            while (VitalityNum >= Origina_Flower)
            {
                Single_Flower = (FlowerConsume / 10) - (FlowerConsume / (FlowerConsume / IntFlowerMultiple)) - (FlowerConsume * (IntFlowerMultiple / 200));
                FlowerConsume += Single_Flower;
                Origina_Flower += FlowerConsume;
                Flower_num++;
                Flower_consume = FlowerConsume;

            }
            #endregion

            #region //最大次数的消耗
            // Removes the cost that pushed the total past vitality, so the total covers exactly
            // the counted waterings: 334.29 - 123.24 = 211.05 in the trace. If the loop never ran,
            // Lucidum_consume is still 0 and the total is unchanged.
            if (Original_Lucidum > VitalityNum)
            {
                Original_Lucidum -= Lucidum_consume;
            }
            // Matches when the loop never ran, that is when vitality is below the base cost: the
            // total and the cost both still equal the unmodified base, so the count is forced to
            // 1. Slot 0 then holds the base cost and slot 1 holds 0.
            if (Original_Lucidum == LucidumConsume)
            {
                Lucidum_num = 1;
            }
            if (Original_Ginseng > VitalityNum)
            {
                Original_Ginseng -= Ginseng_consume;
            }
            if (Original_Ginseng == GinsengConsume)
            {
                Ginseng_num = 1;
            }
            if (Original_Litchi > VitalityNum)
            {
                Original_Litchi -= Litchi_consume;
            }
            if (Original_Litchi == LitchiConsume)
            {
                Litchi_num = 1;
            }
            if (Original_Pumpkin > VitalityNum)
            {
                Original_Pumpkin -= Pumpkin_consume;
            }
            if (Original_Pumpkin == PumpkinConsume)
            {
                Pumpkin_num = 1;
            }
            if (Original_Durian > VitalityNum)
            {
                Original_Durian -= Durian_consume;
            }
            if (Original_Durian == DurianConsume)
            {
                Durian_num = 1;
            }
            if (Original_Pitaya > VitalityNum)
            {
                Original_Pitaya -= Pitaya_consume;
            }
            if (Original_Pitaya == PitayaConsume)
            {
                Pitaya_num = 1;
            }
            if (Original_Bromel > VitalityNum)
            {
                Original_Bromel -= Bromel_consume;
            }
            if (Original_Bromel == BromelConsume)
            {
                Bromel_num = 1;
            }
            if (Original_Mango > VitalityNum)
            {
                Original_Mango -= Mango_consume;
            }
            if (Original_Mango == MangoConsume)
            {
                Mango_num = 1;
            }
            // The Longcao correction uses Origina_Mango, keeping the Longcao running total apart
            // from Mango's.
            if (Origina_Mango > VitalityNum)
            {
                Origina_Mango -= Longcao_consume;
            }
            if (Origina_Mango == LongcaoConsume)
            {
                Longcao_num = 1;
            }
            if (Origina_Flower > VitalityNum)
            {
                Origina_Flower -= Flower_consume;
            }
            if (Origina_Flower == FlowerConsume)
            {
                Flower_num = 1;
            }
            #endregion
            #region//添加30个单位size
            // Fixed order within each triple: total, next cost, count. Every caller reads the list
            // by these indices, so reordering these Add calls shifts every herb's values.
            list.Add(Original_Lucidum);
            list.Add(Lucidum_consume);
            list.Add(Lucidum_num);

            list.Add(Original_Ginseng);
            list.Add(Ginseng_consume);
            list.Add(Ginseng_num);

            list.Add(Original_Litchi);
            list.Add(Litchi_consume);
            list.Add(Litchi_num);

            list.Add(Original_Pumpkin);
            list.Add(Pumpkin_consume);
            list.Add(Pumpkin_num);

            list.Add(Original_Durian);
            list.Add(Durian_consume);
            list.Add(Durian_num);

            list.Add(Original_Pitaya);
            list.Add(Pitaya_consume);
            list.Add(Pitaya_num);

            list.Add(Original_Bromel);
            list.Add(Bromel_consume);
            list.Add(Bromel_num);

            list.Add(Original_Mango);
            list.Add(Mango_consume);
            list.Add(Mango_num);

            list.Add(Origina_Mango);
            list.Add(Longcao_consume);
            list.Add(Longcao_num);

            list.Add(Origina_Flower);
            list.Add(Flower_consume);
            list.Add(Flower_num);
            #endregion
            return list;

        }
        #endregion



        #region--Tips相关--
        /// <summary>
        /// 通用提示UI
        /// </summary>
        /// <param name="TxtTips"></param>
        /// <param name="texcontent"></param>
        /// <param name="tipscontent"></param>
        private void CommonTips(string TxtTips, bool isImg, string texcontent, string tipscontent)
        {
            //若是图片就开启
            if (isImg == true)
            {
                // Icon layout shows the image with TxtTips and hides Txt_written. Text layout
                // clears Txt_TipsIcon_1 and puts texcontent into Txt_written. Both layouts write
                // tipscontent into Txt_Tipstex.
                Img_Icon.gameObject.SetActive(true);
                Txt_written.gameObject.SetActive(false);
                Txt_TipsIcon_1.text = TxtTips;
                Txt_Tipstex.text = tipscontent;
            }
            else
            {
                Txt_written.gameObject.SetActive(true);
                Img_Icon.gameObject.SetActive(false);
                Txt_TipsIcon_1.text = "";
                Txt_Tipstex.text = tipscontent;
                Txt_written.text = texcontent;
            }
        }

        /// <summary>
        /// 当获得物品提示可获得什么物品
        /// </summary>
        public void DisplayTipsGoods(string IconTxt)
        {
            // Activates the panel before filling it. The panel stays open until CloseTipsGoods
            // runs or a tap on the panel reaches CloseTips.
            GoTipsBG.SetActive(true);
            CommonTips(IconTxt, true, "", "恭喜，获得奖励");
        }
        /// <summary>
        /// 解锁最大灌溉的按钮显示出来
        /// </summary>
        /// <param name="go"></param>
        public void DisplayUnlockMax(GameObject go)
        {
            // Clearing is_Btn re-arms the video button each time the unlock panel opens, including
            // after a failed video.
            is_Btn = false;
            GoTipsBG.SetActive(true);
            CommonTips("", false, "每日可解锁一次，得到最大灌溉", "“最大”灌溉");

            // Both handlers are attached here each time the panel opens, rather than once in
            // RigisterTxtAndBtn. A tap on the panel background closes it through CloseTips.
            if (Btn_VideoMax != null)
            {
                EventTriggerListener.Get(Btn_VideoMax.gameObject).onClick += BtnVideoMax;
            }
            if (GoTipsBG != null)
            {
                EventTriggerListener.Get(GoTipsBG.gameObject).onClick += CloseTips;
            }
        }
        public void CloseTips(GameObject go)
        {
            GoTipsBG.SetActive(false);
        }
        /// <summary>
        /// 当获得物品提示,关闭按钮
        /// </summary>
        public void CloseTipsGoods()
        {
            GoTipsBG.SetActive(false);
        }
        /// <summary>
        /// 视频按钮
        /// </summary>
        /// <param name="go"></param>
        private void BtnVideoMax(GameObject go)
        {
            // Acts at most once until is_Btn is cleared again, either by DisplayUnlockMax or by a
            // successful Return_Abs. A failed video leaves is_Btn set.
            if (is_Btn==false)
            {
                is_Btn = true;
                StartCoroutine(AnalysiAndADFunction(0.05f));
            }
        }
        private IEnumerator AnalysiAndADFunction(float Num)
        {         
            // Waits Num seconds (0.05 when called from BtnVideoMax), then reports the unlock
            // request to GameData_StatisticalAnalysi. The outcome is handled in Return_Abs, which
            // the public ReturnAbs starts.
            yield return new WaitForSeconds(Num);
            GameData_StatisticalAnalysi._Instance.EventToUnlockMax("解锁最大灌溉");
        }

        public void ReturnAbs()
        {
            StartCoroutine(Return_Abs());
        }
        public IEnumerator Return_Abs()
        {
            // Both the wait time and the success flag come from GameData_StatisticalAnalysi. The
            // flag is read only after the wait, so it has to be set by then to count.
            float aa = GameData_StatisticalAnalysi._Instance.flo_adWaiTime;

            yield return new WaitForSeconds(aa);

            //成功播放广告的委托调用
            if (GameData_StatisticalAnalysi._Instance.bool_IsAd==true)
            {
                print("广告播放成功");

                // Grants max watering and stores the day as year, month and day joined with no
                // separators or zero padding. The game is saved before the mode switch below.
                GlobalParaMgr.Is_UnlockMax = true;
                int year = System.DateTime.Now.Year;
                int month = System.DateTime.Now.Month;
                int day = System.DateTime.Now.Day;

                GlobalParaMgr.St_UnlockMaxLastTime = year.ToString() + month.ToString() + day.ToString();

                
                SaveAndLoading.GetInstance().SaveGameProcess();

                // Passes the video button's object, so BtnMax switches to max watering.
                BtnMax(Btn_VideoMax.gameObject);

                // Hides the unlock button and the panel, and clears is_Btn so the video button
                // works on a later unlock prompt.
                Btn_UnlockMax.gameObject.SetActive(false);
                CloseTipsGoods();
                is_Btn = false;
            }
            else
            {
                print("广告播放失败");
                // On failure only the unlock flag and the panel change. is_Btn stays set until
                // DisplayUnlockMax runs again.
                GlobalParaMgr.Is_UnlockMax = false;
                CloseTipsGoods();
            }

        }
        #endregion

        #region---攻击动画效果---
        //攻击动画
        private IEnumerator Btn_Ani_LucidumEffect()
        {
            // Shows the effect and plays the shared sound, then hides the effect after 0.3
            // seconds. Clicking faster than that starts overlapping coroutines, and an earlier one
            // can hide the effect while a later one is still running.
            Go_Ani_Lucidum.SetActive(true);
            AudioFxManager.instance.Ui_HuoDeSound.Play();
            yield return new WaitForSeconds(0.3f);
            Go_Ani_Lucidum.SetActive(false);
        }

        private IEnumerator Btn_Ani_GinsengEffect()
        {
            Go_Ani_Ginseng.SetActive(true);
            AudioFxManager.instance.Ui_HuoDeSound.Play();
            yield return new WaitForSeconds(0.3f);
            Go_Ani_Ginseng.SetActive(false);
        }

        private IEnumerator Btn_Ani_LitchiEffect()
        {
            Go_Ani_Litchi.SetActive(true);
            AudioFxManager.instance.Ui_HuoDeSound.Play();
            yield return new WaitForSeconds(0.3f);
            Go_Ani_Litchi.SetActive(false);
        }

        private IEnumerator Btn_Ani_PumpkinEffect()
        {
            Go_Ani_Pumpkin.SetActive(true);
            AudioFxManager.instance.Ui_HuoDeSound.Play();
            yield return new WaitForSeconds(0.3f);
            Go_Ani_Pumpkin.SetActive(false);
        }

        private IEnumerator Btn_Ani_DurianEffect()
        {
            Go_Ani_Durian.SetActive(true);
            AudioFxManager.instance.Ui_HuoDeSound.Play();
            yield return new WaitForSeconds(0.3f);
            Go_Ani_Durian.SetActive(false);
        }

        private IEnumerator Btn_Ani_PitayaEffect()
        {
            Go_Ani_Pitaya.SetActive(true);
            AudioFxManager.instance.Ui_HuoDeSound.Play();
            yield return new WaitForSeconds(0.3f);
            Go_Ani_Pitaya.SetActive(false);
        }

        private IEnumerator Btn_Ani_BromelEffect()
        {
            Go_Ani_Bromel.SetActive(true);
            AudioFxManager.instance.Ui_HuoDeSound.Play();
            yield return new WaitForSeconds(0.3f);
            Go_Ani_Bromel.SetActive(false);
        }

        private IEnumerator Btn_Ani_MangoEffect()
        {
            Go_Ani_Mango.SetActive(true);
            AudioFxManager.instance.Ui_HuoDeSound.Play();
            yield return new WaitForSeconds(0.3f);
            Go_Ani_Mango.SetActive(false);
        }

        private IEnumerator Btn_Ani_LongcaoEffect()
        {
            Go_Ani_Longcao.SetActive(true);
            AudioFxManager.instance.Ui_HuoDeSound.Play();
            yield return new WaitForSeconds(0.3f);
            Go_Ani_Longcao.SetActive(false);
        }

        private IEnumerator Btn_Ani_FlowerEffect()
        {
            Go_Ani_Flower.SetActive(true);
            AudioFxManager.instance.Ui_HuoDeSound.Play();
            yield return new WaitForSeconds(0.3f);
            Go_Ani_Flower.SetActive(false);
        }

        #endregion

        #region---等级解锁功能---
        private void LevelToUnlockFunction()
        {
            // Starts all seven level checks at once, each with a 0.5 second wait. A check does
            // nothing unless its ToLevel flag is set. Lucidum, Ginseng and Litchi have no level
            // check here.
            StartCoroutine(LevelToUnlockPumpkin(0.5f));
            StartCoroutine(LevelToUnlockDurian(0.5f));
            StartCoroutine(LevelToUnlockPitaya(0.5f));
            StartCoroutine(LevelToUnlockBromel(0.5f));
            StartCoroutine(LevelToUnlockMango(0.5f));
            StartCoroutine(LevelToUnlockLongcao(0.5f));
            StartCoroutine(LevelToUnlockFlower(0.5f));
        }

        private IEnumerator LevelToUnlockPumpkin(float waiTime)
        {
            // A level unlock opens the tile if it is still locked and then performs one
            // single-mode watering through Ctrl_Farming, with the same arguments a single-mode
            // click would pass.
            if (GlobalParaMgr.Is_PumpkinEnableToLevel == true)
            {
                if (GlobalParaMgr.Is_PumpkinEnable == false)
                {
                    Enable_Pumpkin_Item();
                    GlobalParaMgr.Is_PumpkinEnable = true;
                }

                // Refreshes the costs, because this runs from Start before some Update passes may
                // have filled the cache.
                GetVitalityAndConsume();

                //算出浇灌一次得多少灵气
                float total_pumpkin = (FloPumpkin_Consume / 10) - (FloPumpkin_Consume / (FloPumpkin_Consume / IntPumpkinMultiple)) - (FloPumpkin_Consume * (IntPumpkinMultiple / 200));

                Ctrl_Farming.Instance.Add_Pumpkin(FloPumpkin_Consume, total_pumpkin, 1);
                StartCoroutine("Btn_Ani_PumpkinEffect");


                // The flag is cleared and saved only after the wait, so the sequence runs once per
                // raised flag. If the object is destroyed during the wait, the coroutine stops and
                // the flag stays set.
                yield return new WaitForSeconds(waiTime);
                GlobalParaMgr.Is_PumpkinEnableToLevel = false;
                SaveAndLoading.GetInstance().SaveGameProcess();
            }
        }
        private IEnumerator LevelToUnlockDurian(float waiTime)
        {
            // Durian's level unlock follows the same steps: unlock the tile if needed, refresh,
            // water once, then clear the flag and save.
            if (GlobalParaMgr.Is_DurianEnableToLevel == true)
            {
                if (GlobalParaMgr.Is_DurianEnable == false)
                {
                    Enable_Durian_Item();
                    GlobalParaMgr.Is_DurianEnable = true;
                }

                GetVitalityAndConsume();

                //算出浇灌一次得多少灵气
                float total_Durian = (FloDurian_Consume / 10) - (FloDurian_Consume / (FloDurian_Consume / IntDurianMultiple)) - (FloDurian_Consume * (IntDurianMultiple / 200));

                Ctrl_Farming.Instance.Add_Durian(FloDurian_Consume, total_Durian, 1);
                StartCoroutine("Btn_Ani_DurianEffect");
                yield return new WaitForSeconds(waiTime);
                GlobalParaMgr.Is_DurianEnableToLevel = false;
                SaveAndLoading.GetInstance().SaveGameProcess();
            }
        }
        private IEnumerator LevelToUnlockPitaya(float waiTime)
        {
            // Pitaya's level unlock follows the same steps. Its single step at C = 100 is 12.55.
            if (GlobalParaMgr.Is_PitayaEnableToLevel == true)
            {
                if (GlobalParaMgr.Is_PitayaEnable == false)
                {
                    Enable_Pitaya_Item();
                    GlobalParaMgr.Is_PitayaEnable = true;
                }

                GetVitalityAndConsume();

                float total_Pitaya = (FloPitaya_Consume / 10) - (FloPitaya_Consume / (FloPitaya_Consume / IntPitayaMultiple)) - (FloPitaya_Consume * (IntPitayaMultiple / 200));

                Ctrl_Farming.Instance.Add_Pitaya(FloPitaya_Consume, total_Pitaya, 1);

                StartCoroutine("Btn_Ani_PitayaEffect");
                yield return new WaitForSeconds(waiTime);
                GlobalParaMgr.Is_PitayaEnableToLevel = false;
                SaveAndLoading.GetInstance().SaveGameProcess();
            }
        }
        private IEnumerator LevelToUnlockBromel(float waiTime)
        {
            // Bromel's level unlock follows the same steps, with a 9.7 step at C = 100.
            if (GlobalParaMgr.Is_BromelEnableToLevel == true)
            {
                if (GlobalParaMgr.Is_BromelEnable == false)
                {
                    Enable_Bromel_Item();
                    GlobalParaMgr.Is_BromelEnable = true;
                }
                GetVitalityAndConsume();

                //算出浇灌一次得多少灵气
                float total_Bromel = (FloBromel_Consume / 10) - (FloBromel_Consume / (FloBromel_Consume / IntBromelMultiple)) - (FloBromel_Consume * (IntBromelMultiple / 200));

                Ctrl_Farming.Instance.Add_Bromel(FloBromel_Consume, total_Bromel, 1);

                StartCoroutine("Btn_Ani_BromelEffect");
                yield return new WaitForSeconds(waiTime);
                GlobalParaMgr.Is_BromelEnableToLevel = false;
                SaveAndLoading.GetInstance().SaveGameProcess();
            }
        }
        private IEnumerator LevelToUnlockMango(float waiTime)
        {
            // Mango's level unlock follows the same steps, with a 7 step at C = 100.
            if (GlobalParaMgr.Is_MangoEnableToLevel == true)
            {
                if (GlobalParaMgr.Is_MangoEnable == false)
                {
                    Enable_Mango_Item();
                    GlobalParaMgr.Is_MangoEnable = true;
                }

                GetVitalityAndConsume();

                //算出浇灌一次得多少灵气
                float total_Mango = (FloMango_Consume / 10) - (FloMango_Consume / (FloMango_Consume / IntMangoMultiple)) - (FloMango_Consume * (IntMangoMultiple / 200));

                Ctrl_Farming.Instance.Add_Mango(FloMango_Consume, total_Mango, 1);

                StartCoroutine("Btn_Ani_MangoEffect");
                yield return new WaitForSeconds(waiTime);
                GlobalParaMgr.Is_MangoEnableToLevel = false;
                SaveAndLoading.GetInstance().SaveGameProcess();
            }
        }
        private IEnumerator LevelToUnlockLongcao(float waiTime)
        {
            // Longcao's level unlock follows the same steps, with a 4 step at C = 100.
            if (GlobalParaMgr.Is_LongcaoEnableToLevel == true)
            {
                if (GlobalParaMgr.Is_LongcaoEnable == false)
                {
                    Enable_Longcao_Item();
                    GlobalParaMgr.Is_LongcaoEnable = true;
                }

                GetVitalityAndConsume();

                //算出浇灌一次得多少灵气
                float total_Longcao = (FloLongcao_Consume / 10) - (FloLongcao_Consume / (FloLongcao_Consume / IntLongcaoMultiple)) - (FloLongcao_Consume * (IntLongcaoMultiple / 200));

                Ctrl_Farming.Instance.Add_Longcao(FloLongcao_Consume, total_Longcao, 1);
                StartCoroutine("Btn_Ani_LongcaoEffect");

                yield return new WaitForSeconds(waiTime);
                GlobalParaMgr.Is_LongcaoEnableToLevel = false;
                SaveAndLoading.GetInstance().SaveGameProcess();
            }
        }
        private IEnumerator LevelToUnlockFlower(float waiTime)
        {
            // Flower's level unlock follows the same steps, with a step of 1 at C = 100.
            if (GlobalParaMgr.Is_FlowerEnableToLevel == true)
            {
                if (GlobalParaMgr.Is_FlowerEnable == false)
                {
                    Enable_Flower_Item();
                    GlobalParaMgr.Is_FlowerEnable = true;
                }

                GetVitalityAndConsume();

                //算出浇灌一次得多少灵气
                float total_Flower = (FloFlower_Consume / 10) - (FloFlower_Consume / (FloFlower_Consume / IntFlowerMultiple)) - (FloFlower_Consume * (IntFlowerMultiple / 200));

                Ctrl_Farming.Instance.Add_Flower(FloFlower_Consume, total_Flower, 1);
                StartCoroutine("Btn_Ani_FlowerEffect");

                yield return new WaitForSeconds(waiTime);
                GlobalParaMgr.Is_FlowerEnableToLevel = false;
                SaveAndLoading.GetInstance().SaveGameProcess();
            }
        }
        #endregion
    }

}
