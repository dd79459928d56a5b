/*
 * Menu background music, on an object tagged Tag_AudiosBG that is kept across scenes. The first
 * one to wake becomes the instance and plays; a copy that a later scene brings along while the
 * instance is still alive stays silent, and DestroyLevelAudioBG removes it, so the music carries
 * on without a restart. Scenes call DestroyLevelAudioBG unless GlobalParaMgr.Is_AudioBG says the
 * scene's own copy must be kept (at the first scene, and after a battle destroyed the old one).
 */
using UnityEngine;

/// <summary>
/// 背景音乐 (常驻, Tag_AudiosBG)
/// </summary>
public class AudioFxBG : MonoBehaviour
{
    /// <summary>
    /// 常驻的那一份, Awake 中赋值
    /// </summary>
    public static AudioFxBG instance;

    /// <summary>
    /// 本对象上的背景音乐
    /// </summary>
    private AudioSource _AudioBG;

    /// <summary>
    /// 新场景自带的一份 (instance 还在时醒来的)
    /// </summary>
    private AudioFxBG _LevelAudioBG;

    void Awake()
    {
        if (instance != null)
        {
            instance._LevelAudioBG = this;
            return;
        }
        instance = this;
        gameObject.tag = Global.Tag.Tag_AudiosBG;
        DontDestroyOnLoad(gameObject);
        _AudioBG = GetComponent<AudioSource>();
        if (_AudioBG == null)
        {
            _AudioBG = gameObject.AddComponent<AudioSource>();
        }
        _AudioBG.loop = true;
        _AudioBG.Play();
    }

    /// <summary>
    /// 销毁关卡场景自带的背景音乐, 只留常驻的一份
    /// </summary>
    public void DestroyLevelAudioBG()
    {
        if (_LevelAudioBG != null)
        {
            Destroy(_LevelAudioBG.gameObject);
            _LevelAudioBG = null;
        }
    }

    /// <summary>
    /// 恢复背景音乐 (离开战斗)
    /// </summary>
    public void PlayAudioBG()
    {
        _AudioBG.Play();
    }

    /// <summary>
    /// 暂停背景音乐 (进入战斗)
    /// </summary>
    public void StopAudioBG()
    {
        _AudioBG.Stop();
    }
}
