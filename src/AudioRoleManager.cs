/*
 * Voice-line manager, kept alive across scenes: one AudioSource per spoken line, named
 * <speaker>_<dialog number>_Sound after the dialog it voices. The farming tutorial plays and stops
 * them; the story dialogs switch their objects on and off.
 */
using UnityEngine;

/// <summary>
/// 角色配音管理器 (常驻)
/// </summary>
public class AudioRoleManager : MonoBehaviour
{
    /// <summary>
    /// 单例, Awake 中赋值
    /// </summary>
    public static AudioRoleManager instance;

    #region 角色配音
    /// <summary>
    /// These fields are public, so Unity serializes them and their clips are set on the object, not
    /// in code. A name holds the speaker and the dialog number; names with an extra number, such as
    /// Lingzhi_24_1 and Lingzhi_24_2 beside Lingzhi_24, keep several sources under one dialog
    /// number apart.
    /// </summary>
    public AudioSource Banzhang_32_Sound;
    public AudioSource Banzhang_34_Sound;
    public AudioSource Banzhang_37_Sound;
    public AudioSource Banzhang_40_Sound;
    public AudioSource Banzhang_55_Sound;
    public AudioSource Banzhang_57_Sound;
    public AudioSource Banzhang_59_Sound;
    public AudioSource Banzhang_61_Sound;
    public AudioSource Banzhang_62_Sound;
    public AudioSource Banzhang_64_Sound;
    public AudioSource Fugui_46_Sound;
    public AudioSource Fugui_48_Sound;
    public AudioSource Fugui_50_Sound;
    public AudioSource Licheng_65_Sound;
    public AudioSource Licheng_67_Sound;
    public AudioSource Licheng_69_Sound;
    public AudioSource Licheng_71_Sound;
    public AudioSource Lingzhi_10_Sound;
    public AudioSource Lingzhi_11_Sound;
    public AudioSource Lingzhi_12_1_Sound;
    public AudioSource Lingzhi_13_Sound;
    public AudioSource Lingzhi_14_Sound;
    public AudioSource Lingzhi_15_Sound;
    public AudioSource Lingzhi_24_1_Sound;
    public AudioSource Lingzhi_24_2_Sound;
    public AudioSource Lingzhi_24_Sound;
    public AudioSource Lingzhi_27_2_Sound;
    public AudioSource Lingzhi_43_Sound;
    public AudioSource Lingzhi_44_Sound;
    public AudioSource Lingzhi_45_Sound;
    public AudioSource Lingzhi_53_Sound;
    public AudioSource Tiedan_72_Sound;
    public AudioSource Tiedan_74_Sound;
    public AudioSource Tiedan_76_Sound;
    public AudioSource Tiedan_77_Sound;
    public AudioSource Tiedan_78_Sound;
    public AudioSource Tiedan_80_Sound;
    public AudioSource TongA_81_Sound;
    public AudioSource TongB_26_Sound;
    public AudioSource TongB_29_Sound;
    public AudioSource TongB_82_Sound;
    public AudioSource TongC_83_Sound;
    public AudioSource TongD_84_Sound;
    public AudioSource Xiaoyao_2_Sound;
    public AudioSource Xiaoyao_16_Sound;
    public AudioSource Xiaoyao_18_Sound;
    public AudioSource Xiaoyao_21_Sound;
    public AudioSource Xiaoyao_22_Sound;
    public AudioSource Xiaoyao_27_Sound;
    public AudioSource Xiaoyao_28_Sound;
    public AudioSource Xiaoyao_30_Sound;
    public AudioSource Xiaoyao_36_Sound;
    public AudioSource Xiaoyao_42_1_Sound;
    public AudioSource Xiaoyao_42_Sound;
    public AudioSource Xitong_4_Sound;
    public AudioSource Xitong_6_Sound;
    public AudioSource Xitong_7_Sound;
    public AudioSource Xitong_9_Sound;
    public AudioSource Xitong_27_1_Sound;
    public AudioSource Zhifa_49_Sound;
    public AudioSource Zhujiao_1_Sound;
    public AudioSource Zhujiao_3_Sound;
    public AudioSource Zhujiao_5_Sound;
    public AudioSource Zhujiao_8_Sound;
    public AudioSource Zhujiao_12_Sound;
    public AudioSource Zhujiao_17_Sound;
    public AudioSource Zhujiao_19_Sound;
    public AudioSource Zhujiao_20_Sound;
    public AudioSource Zhujiao_23_Sound;
    public AudioSource Zhujiao_25_Sound;
    public AudioSource Zhujiao_31_Sound;
    public AudioSource Zhujiao_33_Sound;
    public AudioSource Zhujiao_35_Sound;
    public AudioSource Zhujiao_38_Sound;
    public AudioSource Zhujiao_39_Sound;
    public AudioSource Zhujiao_41_Sound;
    public AudioSource Zhujiao_47_Sound;
    public AudioSource Zhujiao_51_Sound;
    public AudioSource Zhujiao_52_Sound;
    public AudioSource Zhujiao_54_Sound;
    public AudioSource Zhujiao_56_Sound;
    public AudioSource Zhujiao_58_Sound;
    public AudioSource Zhujiao_60_Sound;
    public AudioSource Zhujiao_63_Sound;
    public AudioSource Zhujiao_66_Sound;
    public AudioSource Zhujiao_68_Sound;
    public AudioSource Zhujiao_70_Sound;
    public AudioSource Zhujiao_73_Sound;
    public AudioSource Zhujiao_75_Sound;
    public AudioSource Zhujiao_79_Sound;
    #endregion

    /// <summary>
    /// Unlike AudioFxBG, Awake does not check for a live instance, so whichever manager wakes last
    /// becomes instance.
    /// </summary>
    void Awake()
    {
        instance = this;
        // In Loading this component sits on _KeepModeData, which is made without a parent, so
        // DontDestroyOnLoad keeps that whole object alive across scene loads, along with the other
        // managers on it.
        DontDestroyOnLoad(gameObject);
    }
}
