/*
 * Holds a player's stats in backing fields behind properties: health, maximum health, attack, a
 * derived power value, ten skill levels and ten skill multipliers. Each property setter raises the
 * static evePlayerKernalData event with a Global.KayValuesUpdate that carries the property's name
 * and new value, but only when a handler is attached. The constructor writes the backing fields
 * directly, so building an object notifies no one. The derived proxy keeps the first instance
 * built in a static field that GetInstance returns. It adds game rules on top of the setters:
 * minimum damage, healing capped at the maximum, increments forced non-negative with Mathf.Abs,
 * one-step level raises, and skill damage as Attack times a multiplier.
 */
using UnityEngine;

namespace Model {
public class PlayerKernalData {

    /// <summary>
    /// The event is static, so a handler attached once receives changes from every instance of this
    /// class and the proxy. Only the key string in the payload tells which property changed, and
    /// nothing identifies the sending object.
    /// </summary>
    public static event Global.del_PlayerKernalModel evePlayerKernalData;

    //玩家数据
    //血量
    float _FloHealth;
    /// <summary>
    /// The setter accepts any float, negative or above MaxHealth included. The only bounds are the
    /// ones the proxy's methods apply before assigning.
    /// </summary>
    public float Health {
        get {
            return _FloHealth;
        }
        set {
            _FloHealth = value;
            // Raising a C# event with no subscribers would throw a NullReferenceException, so
            // every setter guards the call. With no handler attached, the value is stored
            // silently.
            if (evePlayerKernalData != null) {
                // The key string is the only identifier listeners get, so it must stay in step
                // with whatever handlers compare against. The value is read back through the
                // getter, so it equals what was just stored.
                Global.KayValuesUpdate kv = new Global.KayValuesUpdate ("Health", Health);
                evePlayerKernalData (kv);
            }
        }
    }
    //血量上限
    float _FloMaxHealth;
    public float MaxHealth {
        get {
            return _FloMaxHealth;
        }
        set {
            _FloMaxHealth = value;
            if (evePlayerKernalData != null) {
                Global.KayValuesUpdate kv = new Global.KayValuesUpdate ("MaxHealth", MaxHealth);
                evePlayerKernalData (kv);
            }
        }
    }
    //攻击力
    float _FloAttack;
    public float Attack {
        get {
            return _FloAttack;
        }
        set {
            _FloAttack = value;
            if (evePlayerKernalData != null) {
                // Power is derived only here, as Attack * 72: Attack 5 gives Power 360. It is
                // recomputed only when a listener is attached, and its setter raises the "Power"
                // notification. Until Attack is set with a listener present, Power keeps its old
                // value.
                Power = Attack * 72f;
                // Because Power is assigned first, a handler receives the "Power" update before
                // the "Attack" update for the same change.
                Global.KayValuesUpdate kv = new Global.KayValuesUpdate ("Attack", Attack);
                evePlayerKernalData (kv);
            }
        }
    }
    /// <summary>
    /// Unlike the other backing fields, this one is public, and GetCurrentPower reads it directly.
    /// Writing to it from outside bypasses the setter and raises no notification.
    /// </summary>
    public float _FloPower;
    /// <summary>
    /// The constructor takes no power value, so Power starts at 0 and stays there until Attack is
    /// assigned while a listener is attached.
    /// </summary>
    public float Power {
        get {
            return _FloPower;
        }
        set {
            _FloPower = value;
            if (evePlayerKernalData != null) {
                Global.KayValuesUpdate kv = new Global.KayValuesUpdate ("Power", Power);
                evePlayerKernalData (kv);
            }
        }
    }
    //技能升级
    int _IntSkillLevel_P1_Quan;
    /// <summary>
    /// Skill levels are plain ints with no bounds check in the setter. The proxy's Add methods only
    /// ever raise them by one.
    /// </summary>
    public int SkillLevel_P1_Quan {
        get {
            return _IntSkillLevel_P1_Quan;
        }
        set {
            _IntSkillLevel_P1_Quan = value;
            if (evePlayerKernalData != null) {
                Global.KayValuesUpdate kv = new Global.KayValuesUpdate ("SkillLevel_P1_Quan", SkillLevel_P1_Quan);
                evePlayerKernalData (kv);
            }
        }
    }
    int _IntSkillLevel_P2_Jiao;
    public int SkillLevel_P2_Jiao {
        get {
            return _IntSkillLevel_P2_Jiao;
        }
        set {
            _IntSkillLevel_P2_Jiao = value;
            if (evePlayerKernalData != null) {
                Global.KayValuesUpdate kv = new Global.KayValuesUpdate ("SkillLevel_P2_Jiao", SkillLevel_P2_Jiao);
                evePlayerKernalData (kv);
            }
        }
    }
    int _IntSkillLevel_P3_Tou;
    public int SkillLevel_P3_Tou {
        get {
            return _IntSkillLevel_P3_Tou;
        }
        set {
            _IntSkillLevel_P3_Tou = value;
            if (evePlayerKernalData != null) {
                Global.KayValuesUpdate kv = new Global.KayValuesUpdate ("SkillLevel_P3_Tou", SkillLevel_P3_Tou);
                evePlayerKernalData (kv);
            }
        }
    }
    int _IntSkillLevel_P4_XianYu;
    public int SkillLevel_P4_XianYu {
        get {
            return _IntSkillLevel_P4_XianYu;
        }
        set {
            _IntSkillLevel_P4_XianYu = value;
            if (evePlayerKernalData != null) {
                Global.KayValuesUpdate kv = new Global.KayValuesUpdate ("SkillLevel_P4_XianYu", SkillLevel_P4_XianYu);
                evePlayerKernalData (kv);
            }
        }
    }
    int _IntSkillLevel_P5_Majie;
    public int SkillLevel_P5_Majie {
        get {
            return _IntSkillLevel_P5_Majie;
        }
        set {
            _IntSkillLevel_P5_Majie = value;
            if (evePlayerKernalData != null) {
                Global.KayValuesUpdate kv = new Global.KayValuesUpdate ("SkillLevel_P5_Majie", SkillLevel_P5_Majie);
                evePlayerKernalData (kv);
            }
        }
    }
    int _IntSkillLevel_X1_Yujian;
    public int SkillLevel_X1_Yujian {
        get {
            return _IntSkillLevel_X1_Yujian;
        }
        set {
            _IntSkillLevel_X1_Yujian = value;
            if (evePlayerKernalData != null) {
                Global.KayValuesUpdate kv = new Global.KayValuesUpdate ("SkillLevel_X1_Yujian", SkillLevel_X1_Yujian);
                evePlayerKernalData (kv);
            }
        }
    }
    int _IntSkillLevel_X2;
    public int SkillLevel_X2 {
        get {
            return _IntSkillLevel_X2;
        }
        set {
            _IntSkillLevel_X2 = value;
            if (evePlayerKernalData != null) {
                Global.KayValuesUpdate kv = new Global.KayValuesUpdate ("SkillLevel_X2", SkillLevel_X2);
                evePlayerKernalData (kv);
            }
        }
    }
    int _IntSkillLevel_X3;
    public int SkillLevel_X3 {
        get {
            return _IntSkillLevel_X3;
        }
        set {
            _IntSkillLevel_X3 = value;
            if (evePlayerKernalData != null) {
                Global.KayValuesUpdate kv = new Global.KayValuesUpdate ("SkillLevel_X3", SkillLevel_X3);
                evePlayerKernalData (kv);
            }
        }
    }
    int _IntSkillLevel_X4;
    public int SkillLevel_X4 {
        get {
            return _IntSkillLevel_X4;
        }
        set {
            _IntSkillLevel_X4 = value;
            if (evePlayerKernalData != null) {
                Global.KayValuesUpdate kv = new Global.KayValuesUpdate ("SkillLevel_X4", SkillLevel_X4);
                evePlayerKernalData (kv);
            }
        }
    }
    int _IntSkillLevel_X5;
    public int SkillLevel_X5 {
        get {
            return _IntSkillLevel_X5;
        }
        set {
            _IntSkillLevel_X5 = value;
            if (evePlayerKernalData != null) {
                Global.KayValuesUpdate kv = new Global.KayValuesUpdate ("SkillLevel_X5", SkillLevel_X5);
                evePlayerKernalData (kv);
            }
        }
    }
    //技能强度倍数
    float _FloMulSkill_P1;
    /// <summary>
    /// Multipliers are combined with Attack by the proxy's DisplayATKSkill methods. The setter
    /// itself imposes no sign or range.
    /// </summary>
    public float MulSkill_P1 {
        get {
            return _FloMulSkill_P1;
        }
        set {
            _FloMulSkill_P1 = value;
            if (evePlayerKernalData != null) {
                Global.KayValuesUpdate kv = new Global.KayValuesUpdate ("MulSkill_P1", MulSkill_P1);
                evePlayerKernalData (kv);
            }
        }
    }
    float _FloMulSkill_P2;
    public float MulSkill_P2 {
        get {
            return _FloMulSkill_P2;
        }
        set {
            _FloMulSkill_P2 = value;
            if (evePlayerKernalData != null) {
                Global.KayValuesUpdate kv = new Global.KayValuesUpdate ("MulSkill_P2", MulSkill_P2);
                evePlayerKernalData (kv);
            }
        }
    }
    float _FloMulSkill_P3;
    public float MulSkill_P3 {
        get {
            return _FloMulSkill_P3;
        }
        set {
            _FloMulSkill_P3 = value;
            if (evePlayerKernalData != null) {
                Global.KayValuesUpdate kv = new Global.KayValuesUpdate ("MulSkill_P3", MulSkill_P3);
                evePlayerKernalData (kv);
            }
        }
    }
    float _FloMulSkill_P4;
    public float MulSkill_P4 {
        get {
            return _FloMulSkill_P4;
        }
        set {
            _FloMulSkill_P4 = value;
            if (evePlayerKernalData != null) {
                Global.KayValuesUpdate kv = new Global.KayValuesUpdate ("MulSkill_P4", MulSkill_P4);
                evePlayerKernalData (kv);
            }
        }
    }
    float _FloMulSkill_P5;
    public float MulSkill_P5 {
        get {
            return _FloMulSkill_P5;
        }
        set {
            _FloMulSkill_P5 = value;
            if (evePlayerKernalData != null) {
                Global.KayValuesUpdate kv = new Global.KayValuesUpdate ("MulSkill_P5", MulSkill_P5);
                evePlayerKernalData (kv);
            }
        }
    }
    float _FloMulSkill_X1;
    public float MulSkill_X1 {
        get {
            return _FloMulSkill_X1;
        }
        set {
            _FloMulSkill_X1 = value;
            if (evePlayerKernalData != null) {
                Global.KayValuesUpdate kv = new Global.KayValuesUpdate ("MulSkill_X1", MulSkill_X1);
                evePlayerKernalData (kv);
            }
        }
    }
    float _FloMulSkill_X2;
    public float MulSkill_X2 {
        get {
            return _FloMulSkill_X2;
        }
        set {
            _FloMulSkill_X2 = value;
            if (evePlayerKernalData != null) {
                Global.KayValuesUpdate kv = new Global.KayValuesUpdate ("MulSkill_X2", MulSkill_X2);
                evePlayerKernalData (kv);
            }
        }
    }
    float _FloMulSkill_X3;
    public float MulSkill_X3 {
        get {
            return _FloMulSkill_X3;
        }
        set {
            _FloMulSkill_X3 = value;
            if (evePlayerKernalData != null) {
                Global.KayValuesUpdate kv = new Global.KayValuesUpdate ("MulSkill_X3", MulSkill_X3);
                evePlayerKernalData (kv);
            }
        }
    }
    float _FloMulSkill_X4;
    public float MulSkill_X4 {
        get {
            return _FloMulSkill_X4;
        }
        set {
            _FloMulSkill_X4 = value;
            if (evePlayerKernalData != null) {
                Global.KayValuesUpdate kv = new Global.KayValuesUpdate ("MulSkill_X4", MulSkill_X4);
                evePlayerKernalData (kv);
            }
        }
    }
    float _FloMulSkill_X5;
    public float MulSkill_X5 {
        get {
            return _FloMulSkill_X5;
        }
        set {
            _FloMulSkill_X5 = value;
            if (evePlayerKernalData != null) {
                Global.KayValuesUpdate kv = new Global.KayValuesUpdate ("MulSkill_X5", MulSkill_X5);
                evePlayerKernalData (kv);
            }
        }
    }
    //数据载入
    public PlayerKernalData (float Health, float MaxHealth, float Attack, int SkillLevel_P1_Quan, int SkillLevel_P2_Jiao, int SkillLevel_P3_Tou, int SkillLevel_P4_XianYu, int SkillLevel_P5_Majie, int SkillLevel_X1_Yujian, int SkillLevel_X2, int SkillLevel_X3, int SkillLevel_X4, int SkillLevel_X5, float MulSkill_P1, float MulSkill_P2, float MulSkill_P3, float MulSkill_P4, float MulSkill_P5, float MulSkill_X1, float MulSkill_X2, float MulSkill_X3, float MulSkill_X4, float MulSkill_X5) {

        // Fields are written directly rather than through the properties, so construction raises
        // no events and Power keeps its default of 0. The parameters share the property names, so
        // the this-qualified backing fields are needed to avoid assigning a parameter to itself.
        this._FloHealth = Health;
        this._FloMaxHealth = MaxHealth;
        this._FloAttack = Attack;

        this._IntSkillLevel_P1_Quan = SkillLevel_P1_Quan;
        this._IntSkillLevel_P2_Jiao = SkillLevel_P2_Jiao;
        this._IntSkillLevel_P3_Tou = SkillLevel_P3_Tou;
        this._IntSkillLevel_P4_XianYu = SkillLevel_P4_XianYu;
        this._IntSkillLevel_P5_Majie = SkillLevel_P5_Majie;
        this._IntSkillLevel_X1_Yujian = SkillLevel_X1_Yujian;
        this._IntSkillLevel_X2 = SkillLevel_X2;
        this._IntSkillLevel_X3 = SkillLevel_X3;
        this._IntSkillLevel_X4 = SkillLevel_X4;
        this._IntSkillLevel_X5 = SkillLevel_X5;

        this._FloMulSkill_P1 = MulSkill_P1;
        this._FloMulSkill_P2 = MulSkill_P2;
        this._FloMulSkill_P3 = MulSkill_P3;
        this._FloMulSkill_P4 = MulSkill_P4;
        this._FloMulSkill_P5 = MulSkill_P5;
        this._FloMulSkill_X1 = MulSkill_X1;
        this._FloMulSkill_X2 = MulSkill_X2;
        this._FloMulSkill_X3 = MulSkill_X3;
        this._FloMulSkill_X4 = MulSkill_X4;
        this._FloMulSkill_X5 = MulSkill_X5;
    }
    /// <summary>
    /// With the parameterless constructor private, any subclass must chain to the full constructor,
    /// as PlayerKernalDataProxy does.
    /// </summary>
    private PlayerKernalData () {

    }
}

/// <summary>
/// Adds game rules and a shared instance on top of the stat properties. Every change still goes
/// through the base setters, so each method that modifies a stat raises the matching notification.
/// </summary>
public class PlayerKernalDataProxy : PlayerKernalData {
    /// <summary>
    /// Set only by the first constructor call and never cleared here. It remains the object
    /// GetInstance returns for as long as the program runs.
    /// </summary>
    public static PlayerKernalDataProxy _Instant;
    /// <summary>
    /// Floor for the damage taken per hit in DecreaseHealthValues.
    /// </summary>
    public const int ENEMY_MIN_ATK = 1;
    public const int Player_MIN = 0;
    public const int OF = 0;
    public PlayerKernalDataProxy (float Health, float MaxHealth, float Attack, int SkillLevel_P1_Quan, int SkillLevel_P2_Jiao, int SkillLevel_P3_Tou, int SkillLevel_P4_XianYu, int SkillLevel_P5_Majie, int SkillLevel_X1_Yujian, int SkillLevel_X2, int SkillLevel_X3, int SkillLevel_X4, int SkillLevel_X5, float MulSkill_P1, float MulSkill_P2, float MulSkill_P3, float MulSkill_P4, float MulSkill_P5, float MulSkill_X1, float MulSkill_X2, float MulSkill_X3, float MulSkill_X4, float MulSkill_X5) : base (Health, MaxHealth, Attack, SkillLevel_P1_Quan, SkillLevel_P2_Jiao, SkillLevel_P3_Tou, SkillLevel_P4_XianYu, SkillLevel_P5_Majie, SkillLevel_X1_Yujian, SkillLevel_X2, SkillLevel_X3, SkillLevel_X4, SkillLevel_X5, MulSkill_P1, MulSkill_P2, MulSkill_P3, MulSkill_P4, MulSkill_P5, MulSkill_X1, MulSkill_X2, MulSkill_X3, MulSkill_X4, MulSkill_X5) {
        // A second construction still completes and yields a usable object; only the log marks it.
        // Because the event is static, that object's setters notify the same listeners, while
        // GetInstance keeps returning the first one.
        if (_Instant == null) {
            _Instant = this;
        }
        else {
            Debug.LogError ("" + GetType () + "/" + "PlayerKernalDataProxy()" + "/" + "不允许构造函数重复实例化，请检查!");
        }
    }

    /// <summary>
    /// Before any proxy has been constructed, this logs a warning and returns null, so callers must
    /// construct one first or check the result.
    /// </summary>
    public static PlayerKernalDataProxy GetInstance () {
        if (_Instant != null) {
            return _Instant;
        }
        else {
            Debug.LogWarning ("GetInstance()/请先调用构造函数");
            return null;
        }
    }

    //血量系统
    public void DecreaseHealthValues (float enemyAttackValue) {
        // Damage is max(attack, 1). An attack of 7 removes 7. An attack of 1, 0.5 or a negative
        // value removes 1. No lower clamp is applied, so Health 3 hit for 7 becomes -4.
        if (enemyAttackValue > ENEMY_MIN_ATK) {
            this.Health -= enemyAttackValue;
        }
        else {
            this.Health -= ENEMY_MIN_ATK;
        }

    }

    public void IncreaseHealthValues (float healthValue) //血量回复
    {
        // Healing is capped at MaxHealth. With Health 80 and MaxHealth 100, healing 15 gives 95
        // and healing 30 sets 100. The amount is not made positive, so healing -10 gives 70. If
        // Health already equals or exceeds MaxHealth, any call sets it to MaxHealth.
        if (this.Health + healthValue < this.MaxHealth) {
            this.Health += healthValue;
        }
        else {
            this.Health = this.MaxHealth;
        }

    }
    /// <summary>
    /// GetCurrentHealth and DisplayHealth return the same value through the property getter and
    /// raise no event.
    /// </summary>
    public float GetCurrentHealth () {
        return this.Health;
    }
    public float DisplayHealth () {
        return this.Health;
    }

    public void IncreaseMaxHealth (float increaseHealth) //血量上限增加
    {
        // Mathf.Abs makes any input an increase, so -20 and 20 both add 20. Current Health is left
        // unchanged.
        this.MaxHealth += Mathf.Abs (increaseHealth);

    }

    /// <summary>
    /// Returns the same value as DisplayMaxHealth.
    /// </summary>
    public float GetMaxHealth () {
        return this.MaxHealth;
    }

    public float DisplayMaxHealth () {
        return this.MaxHealth;
    }

    public float DisplayAttack () {
        // Returns the same value as GetCurrentATK.
        return Attack;
    }

    //攻击力系统

    public float GetCurrentATK () {
        return this.Attack;
    }
    public float GetCurrentPower () {
        // Reads the backing field directly, which gives the same result as the Power getter.
        return this._FloPower;
    }
    public void IncreaseMaxATK (float increaseATK) {
        // The increase goes through Attack's setter, so with a listener attached Power is
        // re-derived as well. Attack 5 plus 2 becomes 7, Power becomes 504, and handlers get
        // "Power" and then "Attack".
        this.Attack += Mathf.Abs (increaseATK);
    }

    //技能系统
    #region -<技能>
    #region - <技能升级系统>
    //技能一
    public int DisplaySkillLevel_P1_Quan () {
        return SkillLevel_P1_Quan;
    }
    public void AddSkillLevel_P1_Quan () {
        // Each Add method reads the level through the getter, adds one and writes it back through
        // the setter, raising one notification per call. There is no upper limit.
        int val = SkillLevel_P1_Quan + 1;
        SkillLevel_P1_Quan = val;
    }
    //技能二
    public int DisplaySkillLevel_P2_Jiao () {
        return SkillLevel_P2_Jiao;
    }
    public void AddSkillLevel_P2_Jiao () {
        // Same one-step raise as the first skill, with one notification per call.
        int val = SkillLevel_P2_Jiao + 1;
        SkillLevel_P2_Jiao = val;
    }
    //技能三
    public int DisplaySkillLevel_P3_Tou () {
        return SkillLevel_P3_Tou;
    }
    public void AddSkillLevel_P3_Tou () {
        int val = SkillLevel_P3_Tou + 1;
        SkillLevel_P3_Tou = val;
    }
    //技能四
    public int DisplaySkillLevel_P4_XianYu () {
        return this.SkillLevel_P4_XianYu;
    }
    public void AddSkillLevel_P4_XianYu () {
        // Same one-step raise, reading and writing through the property.
        int val = SkillLevel_P4_XianYu + 1;
        SkillLevel_P4_XianYu = val;
    }
    //技能五
    public int DisplaySkillLevel_P5_Majie () {
        return SkillLevel_P5_Majie;
    }
    public void AddSkillLevel_P5_Majie () {
        int val = SkillLevel_P5_Majie + 1;
        SkillLevel_P5_Majie = val;
    }
    //主动一
    public int DisplaySkillLevel_X1_Yujian () {
        return SkillLevel_X1_Yujian;
    }
    public void AddSkillLevel_X1_Yujian () {
        // Active skill levels use the same read, add one and write pattern as the passive ones.
        int val = SkillLevel_X1_Yujian + 1;
        SkillLevel_X1_Yujian = val;
    }
    //主动二
    public int DisplaySkillLevel_X2 () {
        return SkillLevel_X2;
    }
    public void AddSkillLevel_X2 () {
        int val = SkillLevel_X2 + 1;
        SkillLevel_X2 = val;
    }
    //主动三
    public int DisplaySkillLevel_X3 () {
        return SkillLevel_X3;
    }
    public void AddSkillLevel_X3 () {
        int val = SkillLevel_X3 + 1;
        SkillLevel_X3 = val;
    }
    //主动四
    public int DisplaySkillLevel_X4 () {
        return SkillLevel_X4;
    }
    public void AddSkillLevel_X4 () {
        // Same one-step raise through the setter.
        int val = SkillLevel_X4 + 1;
        SkillLevel_X4 = val;
    }
    //主动五
    public int DisplaySkillLevel_X5 () {
        return SkillLevel_X5;
    }
    public void AddSkillLevel_X5 () {
        int val = SkillLevel_X5 + 1;
        SkillLevel_X5 = val;
    }
    #endregion

    #region - <技能倍率系统>
    #region - <被动技能>
    //泉心
    public float DisplayATKSkill_P1_Quan () {
        // Skill damage is computed on each call as Attack times the multiplier and is never
        // stored, so it raises no event. Attack 10 with MulSkill_P1 1.5 gives 15.
        return this.Attack * MulSkill_P1;
    }
    public float DisplayMulSkill_P1 () {
        return this.MulSkill_P1;
    }
    public void AddMulSkill_P1 (float MulNum) {
        // Mathf.Abs makes every call an increase, so adding -0.2 or 0.2 both add 0.2. Through this
        // method the multiplier can only grow.
        this.MulSkill_P1 += Mathf.Abs (MulNum);
    }
    //胶
    public float DisplayATKSkill_P2_Jiao () {
        // Same formula as the first passive skill, using the second multiplier.
        return this.Attack * MulSkill_P2;
    }
    public float DisplayMulSkill_P2 () {
        return this.MulSkill_P2;
    }
    public void AddMulSkill_P2 (float MulNum) {
        this.MulSkill_P2 += Mathf.Abs (MulNum);
    }
    //头
    public float DisplayATKSkill_P3_Tou () {
        return this.Attack * MulSkill_P3;
    }
    public float DisplayMulSkill_P3 () {
        return this.MulSkill_P3;
    }
    public void AddMulSkill_P3 (float MulNum) {
        this.MulSkill_P3 += Mathf.Abs (MulNum);
    }
    //鲜鱼
    public float DisplayATKSkill_P4_XianYu () {
        // Attack times the fourth passive multiplier. With Attack 8 and multiplier 2, it returns
        // 16.
        return this.Attack * MulSkill_P4;
    }
    public float DisplayMulSkill_P4 () {
        return this.MulSkill_P4;
    }
    public void AddMulSkill_P4 (float MulNum) {
        this.MulSkill_P4 += Mathf.Abs (MulNum);
    }
    //马街
    public float DisplayATKSkill_P5_Majie () {
        return this.Attack * MulSkill_P5;
    }
    public float DisplayMulSkill_P5 () {
        return this.MulSkill_P5;
    }
    public void AddMulSkill_P5 (float MulNum) {
        this.MulSkill_P5 += Mathf.Abs (MulNum);
    }
    #endregion
    #region - <主动技能>
    //御剑
    public float DisplayATKSkill_X1_Yujian () {
        // Active skill damage uses the same Attack times multiplier formula. It reflects the
        // current Attack, so raising Attack immediately raises every skill's damage.
        return this.Attack * MulSkill_X1;
    }
    public float DisplayMulSkill_X1 () {
        return this.MulSkill_X1;
    }
    public void AddMulSkill_X1 (float MulNum) {
        this.MulSkill_X1 += Mathf.Abs (MulNum);
    }
    //X2
    public float DisplayATKSkill_X2 () {
        return this.Attack * MulSkill_X2;
    }
    public float DisplayMulSkill_X2 () {
        return this.MulSkill_X2;
    }
    public void AddMulSkill_X2 (float MulNum) {
        // The absolute value is added through the setter, so a listener gets one "MulSkill_X2"
        // update.
        this.MulSkill_X2 += Mathf.Abs (MulNum);
    }
    //X3
    public float DisplayATKSkill_X3 () {
        return this.Attack * MulSkill_X3;
    }
    public float DisplayMulSkill_X3 () {
        return this.MulSkill_X3;
    }
    public void AddMulSkill_X3 (float MulNum) {
        this.MulSkill_X3 += Mathf.Abs (MulNum);
    }
    //X4
    public float DisplayATKSkill_X4 () {
        return this.Attack * MulSkill_X4;
    }
    public float DisplayMulSkill_X4 () {
        return this.MulSkill_X4;
    }
    public void AddMulSkill_X4 (float MulNum) {
        this.MulSkill_X4 += Mathf.Abs (MulNum);
    }
    //X5
    public float DisplayATKSkill_X5 () {
        // With a multiplier still at 0, this returns 0 whatever the Attack.
        return this.Attack * MulSkill_X5;
    }
    public float DisplayMulSkill_X5 () {
        return this.MulSkill_X5;
    }
    public void AddMulSkill_X5 (float MulNum) {
        // Same non-negative increase through the setter as the other multipliers.
        this.MulSkill_X5 += Mathf.Abs (MulNum);
    }
    #endregion 
    #endregion 
    #endregion

    /// <summary>
    /// Each property is assigned its own value so that its setter fires once. Listeners then
    /// receive every stat, for example after construction, which raises no events. The values do
    /// not change. Power is not reassigned here, but Attack's setter re-derives it (raising "Power")
    /// when a listener is present.
    /// </summary>
    public void DisplayAllOriginalValues () {
        // Each self-assignment reads through the getter and writes through the setter. With a
        // listener attached, handlers receive Health, then MaxHealth, then Power and Attack, then
        // the ten levels and the ten multipliers, in that order. With no listener attached, the
        // method has no observable effect.
        Health = Health;
        MaxHealth = MaxHealth;
        Attack = Attack;

        SkillLevel_P1_Quan = SkillLevel_P1_Quan;
        SkillLevel_P2_Jiao = SkillLevel_P2_Jiao;
        SkillLevel_P3_Tou = SkillLevel_P3_Tou;
        SkillLevel_P4_XianYu = SkillLevel_P4_XianYu;
        SkillLevel_P5_Majie = SkillLevel_P5_Majie;
        SkillLevel_X1_Yujian = SkillLevel_X1_Yujian;
        SkillLevel_X2 = SkillLevel_X2;
        SkillLevel_X3 = SkillLevel_X3;
        SkillLevel_X4 = SkillLevel_X4;
        SkillLevel_X5 = SkillLevel_X5;

        MulSkill_P1 = MulSkill_P1;
        MulSkill_P2 = MulSkill_P2;
        MulSkill_P3 = MulSkill_P3;
        MulSkill_P4 = MulSkill_P4;
        MulSkill_P5 = MulSkill_P5;
        MulSkill_X1 = MulSkill_X1;
        MulSkill_X2 = MulSkill_X2;
        MulSkill_X3 = MulSkill_X3;
        MulSkill_X4 = MulSkill_X4;
        MulSkill_X5 = MulSkill_X5;

    }

}
}
