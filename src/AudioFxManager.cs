/*
 * Sound-effect manager, kept alive across scenes: holds the game's one-shot sounds and the battle
 * music as AudioSources (one per field), and switches between the battle music and the menu
 * background music (AudioFxBG) when a battle starts and ends.
 */
using UnityEngine;

/// <summary>
/// 音效管理器 (常驻)
/// </summary>
public class AudioFxManager : MonoBehaviour
{
    /// <summary>
    /// 单例, Awake 中赋值
    /// </summary>
    public static AudioFxManager instance;

    #region 音效
    public AudioSource AttackBtnDazhao;     //大招按钮
    public AudioSource AttackHitSound;      //攻击命中
    public AudioSource BattleBG;            //战斗背景音乐
    public AudioSource BombSound;           //爆炸
    public AudioSource GaizhangSound;       //盖章
    public AudioSource GameOvergSound;      //游戏结束
    public AudioSource GetIconSound;        //获得图标
    public AudioSource JiasuBGSound;        //加速背景
    public AudioSource JiasuSound;          //加速
    public AudioSource JiesuoSound;         //解锁
    public AudioSource JingyaSound;         //惊讶
    public AudioSource ResultIcon;          //结果图标
    public AudioSource ResultMoveSound;     //结果移动
    public AudioSource ShengjiSound;        //升级
    public AudioSource TuboshuSound;        //土拨鼠
    public AudioSource Ui_BtnSound;         //按钮
    public AudioSource Ui_HuoDeSound;       //获得
    public AudioSource Ui_ShengjiSound;     //UI升级
    public AudioSource XiaohaoSound;        //消耗
    public AudioSource ZhuanpanSound;       //转盘
    #endregion

    void Awake()
    {
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// 进入战斗: 播放战斗音乐, 关闭菜单背景音乐
    /// </summary>
    public void GoToBattleAudio()
    {
        BattleBG.Play();
        if (AudioFxBG.instance != null)
        {
            AudioFxBG.instance.StopAudioBG();
        }
    }

    /// <summary>
    /// 离开战斗: 停止战斗音乐, 恢复菜单背景音乐 (若还在)
    /// </summary>
    public void GoToNotBattleAudio()
    {
        BattleBG.Stop();
        if (AudioFxBG.instance != null)
        {
            AudioFxBG.instance.PlayAudioBG();
        }
    }
}
