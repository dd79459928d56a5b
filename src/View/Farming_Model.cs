/*
 * Drives ten crop-growth progress bars on the farm screen, one slider per crop, each backed by a
 * private float that Update advances every frame. The speed for each crop is read fresh from
 * PlayerFamingDataProxy every frame, so a change made there shows on the next frame without any
 * call into this class. A bar fills while its value is at most 1, jumps straight to full when its
 * speed exceeds 0.04, and drops back to 0 on the frame after it passes 1. The static Instance is
 * set in Awake, so other code can reach the screen once it has woken.
 */
using Control;
using UnityEngine;
using UnityEngine.UI;
using Model;
using Global;

namespace View
{
public class Farming_Model : BaseControl
{

    /// <summary>
    /// Holds the most recently woken instance; with two copies in a scene, the later Awake wins.
    /// </summary>
    public static Farming_Model Instance;
    private int IntLevel;
    private float FloVitalityNum=1;                    //生命灵气基础数值
    private float FloVitalityAddNum;                    //额外增加的生命灵气
    private int IntMoneyNum = 1000;                    //修仙币基础数值

    //宠物状态信息
    private float FloHealth = 1;                        //健康度
    private float FloMaxHealth = 300;                   //最大健康度
    private float FloAttack = 6;                       //攻击力，默认6点
    //宠物收入增长速度,每帧
    private float _FloLucidumSpeed = 0.012f;
    private float _FloGinsengSpeed = 0.009f;
    private float _FloLitchiSpeed = 0.008f;
    private float _FloPumpkinSpeed = 0.007f;
    private float _FloDurianSpeed = 0.006f;
    private float _FloPitayaSpeed = 0.005f;
    private float _FloBromelSpeed = 0.0045f;
    private float _FloMangoSpeed = 0.0035f;
    private float _FloLongcaoSpeed = 0.0025f;
    private float _FloFlowerSpeed = 0.0015f;

    /// <summary>
    /// Each public slider pairs with the private float below it. The float is the bar's real fill
    /// and is copied to the slider at the end of its block every frame, so it ranges from 0 to
    /// about 1 plus one step.
    /// </summary>
    public Slider Sli_LucidumProgress;
    private float _FloLucidumProgress;
    public Slider Sli_GinsengProgress;
    private float _FloGinsengProgress;
    public Slider Sli_LitchiProgress;
    private float _FloLitchiProgress;
    public Slider Sli_PumpkinProgress;
    private float _FloPumpkinProgress;
    public Slider Sli_DurianProgress;
    private float _FloDurianProgress;
    public Slider Sli_PitayaProgress;
    private float _FloPitayaProgress;
    public Slider Sli_BromelProgress;
    private float _FloBromelProgress;
    public Slider Sli_MangoProgress;
    private float _FloMangoProgress;
    public Slider Sli_LongcaoProgress;
    private float _FloLongcaoProgress;
    public Slider Sli_FlowerProgress;
    private float _FloFlowerProgress;

    private float FloLucidumProduce = 1f;//每帧灵气值

    void Awake()
    {
        Instance = this;
    }
    void Start() { }
    /// <summary>
    /// Runs the same fill-and-reset block once per crop. The ten blocks differ only in the speed
    /// getter, the progress field and the slider, so a change to the rule must be made in all ten.
    /// </summary>
    void Update()
    {
        UpgradeVitalityProduce();

        // A value of exactly 1.0 still takes this branch and gains another step. Example at a
        // speed of 0.012: after 83 frames the value is 0.996, frame 84 takes it to 1.008, and
        // frame 85 resets it to 0.
        if (_FloLucidumProgress <= 1.0f)
        {
            float _LucidumSpeed = PlayerFamingDataProxy.GetInstance().GetLucidumSpeed();
            // The step is added once per frame with no Time.deltaTime, so the fill rate follows
            // the frame rate and Time.timeScale does not change it.
            _FloLucidumProgress += _LucidumSpeed;
            // Above 0.04 per frame the bar is pinned at 1.0. Because 1.0 still passes the check
            // above, it is pinned again every frame and never resets while the speed stays that
            // high. At 0.05 the value goes 1.0 + 0.05 = 1.05, then straight back to 1.0.
            if (_LucidumSpeed > 0.04)
            {
                _FloLucidumProgress = 1.0f;
            }
        }
        else if (_FloLucidumProgress > 1.0f)
        {
            _FloLucidumProgress = 0f;
        }
        Sli_LucidumProgress.value = _FloLucidumProgress;

        if (_FloGinsengProgress <= 1.0f)
        {
            float _GinsengSpeed = PlayerFamingDataProxy.GetInstance().GetGinsengSpeed();
            _FloGinsengProgress += _GinsengSpeed;
            if (_GinsengSpeed > 0.04)
            {
                _FloGinsengProgress = 1.0f;
            }
        }
        else if (_FloGinsengProgress > 1.0f)
        {
            _FloGinsengProgress = 0f;
        }
        Sli_GinsengProgress.value = _FloGinsengProgress;

        if (_FloLitchiProgress <= 1.0f)
        {
            float _LitchiSpeed = PlayerFamingDataProxy.GetInstance().GetLitchiSpeed();
            _FloLitchiProgress += _LitchiSpeed;
            if (_LitchiSpeed > 0.04)
            {
                _FloLitchiProgress = 1.0f;
            }
        }
        else if (_FloLitchiProgress > 1.0f)
        {
            _FloLitchiProgress = 0f;
        }
        Sli_LitchiProgress.value = _FloLitchiProgress;

        if (_FloPumpkinProgress <= 1.0f)
        {
            float _PumpkinSpeed = PlayerFamingDataProxy.GetInstance().GetPumpkinSpeed();
            _FloPumpkinProgress += _PumpkinSpeed;
            if (_PumpkinSpeed > 0.04)
            {
                _FloPumpkinProgress = 1.0f;
            }
        }
        else if (_FloPumpkinProgress > 1.0f)
        {
            _FloPumpkinProgress = 0f;
        }
        Sli_PumpkinProgress.value = _FloPumpkinProgress;

        if (_FloDurianProgress <= 1.0f)
        {
            float _DurianSpeed = PlayerFamingDataProxy.GetInstance().GetDurianSpeed();
            _FloDurianProgress += _DurianSpeed;
            if (_DurianSpeed > 0.04)
            {
                _FloDurianProgress = 1.0f;
            }
        }
        else if (_FloDurianProgress > 1.0f)
        {
            _FloDurianProgress = 0f;
        }
        Sli_DurianProgress.value = _FloDurianProgress;

        if (_FloPitayaProgress <= 1.0f)
        {
            float _PitayaSpeed = PlayerFamingDataProxy.GetInstance().GetPitayaSpeed();
            _FloPitayaProgress += _PitayaSpeed;
            if (_PitayaSpeed > 0.04)
            {
                _FloPitayaProgress = 1.0f;
            }
        }
        else if (_FloPitayaProgress > 1.0f)
        {
            _FloPitayaProgress = 0f;
        }
        Sli_PitayaProgress.value = _FloPitayaProgress;

        if (_FloBromelProgress <= 1.0f)
        {
            float _BromelSpeed = PlayerFamingDataProxy.GetInstance().GetBromelSpeed();
            _FloBromelProgress += _BromelSpeed;
            if (_BromelSpeed > 0.04)
            {
                _FloBromelProgress = 1.0f;
            }
        }
        else if (_FloBromelProgress > 1.0f)
        {
            _FloBromelProgress = 0f;
        }
        Sli_BromelProgress.value = _FloBromelProgress;

        if (_FloMangoProgress <= 1.0f)
        {
            float _MangoSpeed = PlayerFamingDataProxy.GetInstance().GetMangoSpeed();
            _FloMangoProgress += _MangoSpeed;
            if (_MangoSpeed > 0.04)
            {
                _FloMangoProgress = 1.0f;
            }
        }
        else if (_FloMangoProgress > 1.0f)
        {
            _FloMangoProgress = 0f;
        }
        Sli_MangoProgress.value = _FloMangoProgress;

        if (_FloLongcaoProgress <= 1.0f)
        {
            float _LongcaoSpeed = PlayerFamingDataProxy.GetInstance().GetLongcaoSpeed();
            _FloLongcaoProgress += _LongcaoSpeed;
            if (_LongcaoSpeed > 0.04)
            {
                _FloLongcaoProgress = 1.0f;
            }
        }
        else if (_FloLongcaoProgress > 1.0f)
        {
            _FloLongcaoProgress = 0f;
        }
        Sli_LongcaoProgress.value = _FloLongcaoProgress;

        if (_FloFlowerProgress <= 1.0f)
        {
            float _FlowerSpeed = PlayerFamingDataProxy.GetInstance().GetFlowerSpeed();
            _FloFlowerProgress += _FlowerSpeed;
            if (_FlowerSpeed > 0.04)
            {
                _FloFlowerProgress = 1.0f;
            }
        }
        else if (_FloFlowerProgress > 1.0f)
        {
            _FloFlowerProgress = 0f;
        }
        Sli_FlowerProgress.value = _FloFlowerProgress;
    }
}
}
