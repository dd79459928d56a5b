/*
 * Holds the player's realm level, cultivation points, bonus cultivation points, spirit stones and
 * stamina, and announces every change through the static evePlayerExtanlData event as a key/value
 * update. Each property setter stores the raw value first. Only when the event has a subscriber
 * does it build the display text, cache it in a public _Lase… string and raise the event. Level
 * maps 0–24 to realm names for the current and next stage, and the numeric setters shorten large
 * values with 万, 亿, 兆 and 兆兆 suffixes. The constructor writes backing fields directly, so no event
 * fires and the cached strings keep their initial values until a setter runs.
 */
using UnityEngine;

namespace Model {
    /// <summary>
    /// 玩家的   状态
    /// </summary>
    public class PlayerExtanlData
    {
        /// <summary>
        /// Static, so subscribers hear changes from any instance; every setter checks it for null
        /// before raising it.
        /// </summary>
        public static event Global.del_PlayerKernalModel evePlayerExtanlData;
        /// <summary>
        /// Public cached display texts; the constructor leaves them at these defaults, and the
        /// Level setter overwrites both when it runs with a subscriber.
        /// </summary>
        public string _LaseLevelText = "凡人";
        public string _LaseNextLevelText = "练气期：一层";
        public  string LaseLevelText {
            get { return _LaseLevelText;}
            // Unlike Level, this setter only stores the text and raises an update keyed
            // "LaseLevelText"; it does not touch _LaseNextLevelText or the level number.
            set {
                this._LaseLevelText = value;
                if (evePlayerExtanlData != null)
                {
                    Global.KayValuesUpdate KVU = new Global.KayValuesUpdate("LaseLevelText", this.LaseLevelText);
                    evePlayerExtanlData(KVU);
                }
            } 
        }
        #region  基础属性
        private int _IntLevel;
        public int Level
        {
            get { return _IntLevel; }
            // The number is always stored, but GetLevelText and GetNextLevelText track the level
            // only while the event has a subscriber.
            set {
                _IntLevel = value;
                if (evePlayerExtanlData != null)
                {
                    string KeyText="";
                    string nextKeyText = "";
                    // Each level from 0 to 24 sets the current realm name and the one after it; a
                    // level outside that range matches no branch and leaves both texts empty.
                    if (this.Level == 0)
                    {
                        KeyText = "凡人";
                        nextKeyText = "练气：一层";
                    }
                    if (this.Level == 1)
                    {
                        KeyText = "练气：一层";
                        nextKeyText = "练气：二层";
                    }
                    if (this.Level == 2)
                    {
                        KeyText = "练气：二层";
                        nextKeyText = "练气：三层";
                    }
                    if (this.Level == 3)
                    {
                        KeyText = "练气：三层";
                        nextKeyText = "练气：四层";
                    }
                    if (this.Level == 4)
                    {
                        KeyText = "练气：四层";
                        nextKeyText = "练气：五层";
                    }
                    if (this.Level == 5)
                    {
                        KeyText = "练气：五层";
                        nextKeyText = "练气：六层";
                    }
                    if (this.Level == 6)
                    {
                        KeyText = "练气：六层";
                        nextKeyText = "练气：七层";
                    }
                    if (this.Level == 7)
                    {
                        KeyText = "练气：七层";
                        nextKeyText = "练气：八层";
                    }
                    if (this.Level == 8)
                    {
                        KeyText = "练气：八层";
                        nextKeyText = "练气：九层";
                    }
                    if (this.Level == 9)
                    {
                        KeyText = "练气：九层";
                        nextKeyText = "练气：十层";
                    }
                    if (this.Level == 10)
                    {
                        KeyText = "练气：十层";
                        nextKeyText = "练气：十一层";
                    }
                    if (this.Level == 11)
                    {
                        KeyText = "练气：十一层";
                        nextKeyText = "练气：十二层";
                    }
                    if (this.Level == 12)
                    {
                        KeyText = "练气：十二层";
                        nextKeyText = "练气：十三层";
                    }
                    if (this.Level == 13)
                    {
                        KeyText = "练气：十三层";
                        nextKeyText = "练气：十四层";
                    }
                    if (this.Level == 14)
                    {
                        KeyText = "练气：十四层";
                        nextKeyText = "练气：十五层";
                    }
                    if (this.Level == 15)
                    {
                        KeyText = "练气：十五层";
                        nextKeyText = "练气：十六层";
                    }
                    if (this.Level == 16)
                    {
                        KeyText = "练气：十六层";
                        nextKeyText = "练气：十七层";
                    }
                    if (this.Level == 17)
                    {
                        KeyText = "练气：十七层";
                        nextKeyText = "练气：十八层";
                    }
                    if (this.Level == 18)
                    {
                        KeyText = "练气：十八层";
                        nextKeyText = "练气：十九层";
                    }
                    if (this.Level == 19)
                    {
                        KeyText = "练气：十九层";
                        nextKeyText = "练气：二十层";
                    }
                    // Level 20 is the last 练气 stage, so its next text is the first 筑基 stage;
                    // levels from 21 onward count 筑基 layers from one.
                    if (this.Level == 20)
                    {
                        KeyText = "练气：二十层";
                        nextKeyText = "筑基：一层";
                    }
                    if (this.Level == 21)
                    {
                        KeyText = "筑基：一层";
                        nextKeyText = "筑基：二层";
                    }
                    if (this.Level == 22)
                    {
                        KeyText = "筑基：二层";
                        nextKeyText = "筑基：三层";
                    }
                    if (this.Level == 23)
                    {
                        KeyText = "筑基：三层";
                        nextKeyText = "筑基：四层";
                    }
                    if (this.Level == 24)
                    {
                        KeyText = "筑基：四层";
                        nextKeyText = "筑基：五层";
                    }
                    // Writes go straight to the backing fields, skipping the LaseLevelText setter,
                    // so only the single "Level" update below is raised, and it carries the
                    // current name rather than the number.
                    this._LaseLevelText = KeyText;
                    this._LaseNextLevelText = nextKeyText;
                    Global.KayValuesUpdate KVU = new Global.KayValuesUpdate("Level",KeyText);
                    evePlayerExtanlData(KVU);
                }
            }
        }

        private float _FloVitalityNum;
        public float VitalityNum
        {
            get { return _FloVitalityNum; }
            set {
                _FloVitalityNum = value;
                if (evePlayerExtanlData != null)
                {
                    // Round-trips the float through its default string form, then formats it with
                    // two decimals; the length of that text (digits, point and two decimals) picks
                    // the unit branch.
                    float NumB = float.Parse(this.VitalityNum.ToString());
                    string VitalityNum = NumB.ToString("0.00");
                    // Lengths 8–11 mean 5–8 integer digits: dropping five characters keeps the
                    // digits above the last four and adds 万, then a point goes three characters
                    // from the end. E.g. 123456.78 gives "123456.78" (length 9), then "1234万",
                    // then "12.34万"; the value is truncated, not rounded.
                    if (VitalityNum.Length > 7 && VitalityNum.Length < 12)
                    {
                        VitalityNum = VitalityNum.Substring(0, VitalityNum.Length - 5) + "万";
                       string D = VitalityNum.Substring(0, VitalityNum.Length - 3)+ "."+ VitalityNum.Substring(VitalityNum.Length -3);
                        this._LaseVitalityNum = D;
                        Global.KayValuesUpdate KVU = new Global.KayValuesUpdate("VitalityNum", D);
                        evePlayerExtanlData(KVU);
                    }
                    else if (VitalityNum.Length >= 12 && VitalityNum.Length < 16)
                    {
                        VitalityNum = VitalityNum.Substring(0, VitalityNum.Length - 9) + "亿";
                        string D = VitalityNum.Substring(0, VitalityNum.Length - 3) + "." + VitalityNum.Substring(VitalityNum.Length - 3);
                        this._LaseVitalityNum = D;
                        Global.KayValuesUpdate KVU = new Global.KayValuesUpdate("VitalityNum", D);
                        evePlayerExtanlData(KVU);
                    }
                    else if (VitalityNum.Length >= 16 && VitalityNum.Length < 20)
                    {
                        VitalityNum = VitalityNum.Substring(0, VitalityNum.Length - 13) + "兆";
                        string D = VitalityNum.Substring(0, VitalityNum.Length - 3) + "." + VitalityNum.Substring(VitalityNum.Length - 3);
                        this._LaseVitalityNum = D;
                        Global.KayValuesUpdate KVU = new Global.KayValuesUpdate("VitalityNum", D);
                        evePlayerExtanlData(KVU);
                    }
                    else if (VitalityNum.Length >= 20)
                    {
                        VitalityNum = VitalityNum.Substring(0, VitalityNum.Length - 17) + "兆兆";
                        string D = VitalityNum.Substring(0, VitalityNum.Length - 4) + "." + VitalityNum.Substring(VitalityNum.Length - 4);
                        this._LaseVitalityNum = D;
                        Global.KayValuesUpdate KVU = new Global.KayValuesUpdate("VitalityNum", D);
                        evePlayerExtanlData(KVU);
                    }
                    else
                    {
                        Global.KayValuesUpdate KVU = new Global.KayValuesUpdate("VitalityNum", VitalityNum);
                        this._LaseVitalityNum = VitalityNum;
                        evePlayerExtanlData(KVU);
                    }
                   
                }
            }
        }
        /// <summary>
        /// Last formatted cultivation text; null until the VitalityNum setter runs with a
        /// subscriber.
        /// </summary>
        public string _LaseVitalityNum;
        //追加元婴增益属性；
        private float _FloVitalityADDNum;
        public float VitalityADDNum
        {
            get { return _FloVitalityADDNum; }
            set {
                _FloVitalityADDNum = value;
                if (evePlayerExtanlData != null)
                {
                    float NumB = float.Parse(this.VitalityADDNum.ToString());
                    string VitalityADDNum = NumB.ToString("0.00");
                    // Same length thresholds as VitalityNum, but one character fewer is dropped
                    // and the point goes four from the end, giving three decimals: 12345.67 gives
                    // "1234万", then "1.234万".
                    if (VitalityADDNum.Length > 7 && VitalityADDNum.Length < 12)
                    {
                        VitalityADDNum = VitalityADDNum.Substring(0, VitalityADDNum.Length - 4) + "万";
                        string D = VitalityADDNum.Substring(0, VitalityADDNum.Length - 4) + "." + VitalityADDNum.Substring(VitalityADDNum.Length - 4);
                        this._LaseAddVitalityNum = D;
                        Global.KayValuesUpdate KVU = new Global.KayValuesUpdate("VitalityADDNum", D);
                        evePlayerExtanlData(KVU);
                    }
                    else if (VitalityADDNum.Length >= 12 && VitalityADDNum.Length < 16)
                    {
                        VitalityADDNum = VitalityADDNum.Substring(0, VitalityADDNum.Length - 8) + "亿";
                        string D = VitalityADDNum.Substring(0, VitalityADDNum.Length - 4) + "." + VitalityADDNum.Substring(VitalityADDNum.Length - 4);
                        this._LaseAddVitalityNum = D;
                        Global.KayValuesUpdate KVU = new Global.KayValuesUpdate("VitalityADDNum", D);
                        evePlayerExtanlData(KVU);
                    }
                    else if (VitalityADDNum.Length >= 16 && VitalityADDNum.Length < 20)
                    {
                        VitalityADDNum = VitalityADDNum.Substring(0, VitalityADDNum.Length - 12) + "兆";
                        string D = VitalityADDNum.Substring(0, VitalityADDNum.Length - 4) + "." + VitalityADDNum.Substring(VitalityADDNum.Length - 4);
                        this._LaseAddVitalityNum = D;
                        Global.KayValuesUpdate KVU = new Global.KayValuesUpdate("VitalityADDNum", D);
                        evePlayerExtanlData(KVU);
                    }
                    else if (VitalityADDNum.Length >= 20)
                    {
                        // The 兆兆 branch drops sixteen characters and puts the point five from the
                        // end, again leaving three digits between the point and the suffix.
                        VitalityADDNum = VitalityADDNum.Substring(0, VitalityADDNum.Length - 16) + "兆兆";
                        string D = VitalityADDNum.Substring(0, VitalityADDNum.Length - 5) + "." + VitalityADDNum.Substring(VitalityADDNum.Length - 5);
                        this._LaseAddVitalityNum = D;
                        Global.KayValuesUpdate KVU = new Global.KayValuesUpdate("VitalityADDNum", D);
                        evePlayerExtanlData(KVU);
                    }
                    else
                    {
                        Global.KayValuesUpdate KVU = new Global.KayValuesUpdate("VitalityADDNum", VitalityADDNum);
                        this._LaseAddVitalityNum = VitalityADDNum;
                        evePlayerExtanlData(KVU);
                    }
                 
                }
            }
        }
        public string _LaseAddVitalityNum;


        private int _IntMoneyNum;
        public int MoneyNum
        {
            get { return _IntMoneyNum; }
            set {
                _IntMoneyNum = value;
                if (evePlayerExtanlData != null)
                {
                    // Works on the integer's digits with no decimals. Texts of 5–8 characters keep
                    // those above the last four and add 万 (123456 gives "12万"). Texts of 9–13 keep
                    // those above the last eight and add 亿 (2147483647 gives "21亿"). Shorter texts
                    // such as "9999" pass through as they are.
                    string MoneyNum = this.MoneyNum.ToString();
                    if (MoneyNum.Length > 4 && MoneyNum.Length < 9)
                    {
                        MoneyNum = MoneyNum.Substring(0, MoneyNum.Length - 4)+"万";
                        Global.KayValuesUpdate KVU = new Global.KayValuesUpdate("MoneyNum", MoneyNum);
                        this._LaseMoneyNum = MoneyNum;
                        evePlayerExtanlData(KVU);
                    }
                    else if (MoneyNum.Length >= 9 && MoneyNum.Length < 14)
                    {
                        MoneyNum = MoneyNum.Substring(0, MoneyNum.Length - 8) + "亿";
                        Global.KayValuesUpdate KVU = new Global.KayValuesUpdate("MoneyNum", MoneyNum);
                        this._LaseMoneyNum = MoneyNum;
                        evePlayerExtanlData(KVU);
                    }
                    else
                    {
                        Global.KayValuesUpdate KVU = new Global.KayValuesUpdate("MoneyNum", MoneyNum);
                        this._LaseMoneyNum = MoneyNum;
                        evePlayerExtanlData(KVU);   
                    }
                }
            }
        }
        public string _LaseMoneyNum;

        private int _IntStrength;
        public int Strength
        {
            get { return _IntStrength; }
            set {
                _IntStrength = value;
                if (evePlayerExtanlData != null)
                {
                    // Stamina is sent as the raw int, with no formatting or cached text.
                    Global.KayValuesUpdate KVU = new Global.KayValuesUpdate("Strength", this.Strength);
                    evePlayerExtanlData(KVU);
                }
            }
        }
        #endregion

        private PlayerExtanlData() { }
        /// <summary>
        /// Writes the backing fields directly, so construction raises no event and leaves the
        /// cached number texts null.
        /// </summary>
        public PlayerExtanlData(int Level, float VitalityNum,float VitalityADDNum, int MoneyNum, int Strength)
        {
            this._IntLevel = Level;
            this._FloVitalityNum = VitalityNum;
            this._IntMoneyNum = MoneyNum;
            this._FloVitalityADDNum = VitalityADDNum;
            this._IntStrength = Strength;
        }
    }
}
