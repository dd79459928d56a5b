/*
 * Loads the next scene either from a button or from a timer. On the first frame whose count is a
 * multiple of ten, click handlers are attached to the two buttons once: Btn_PlotLeve1 targets
 * BattleScene1_3 and Btn_GO targets PlotLeve_0. In the "0_CGVideo" scene, a coroutine runs the
 * Btn_GO path by itself after 34.2 seconds. Each path first writes GlobalParaMgr.NextScenesName,
 * and LoadingSecnesProgress then reads it and starts an async load.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PlotCGLeve_Btn : MonoBehaviour
{
    public Button Btn_PlotLeve1;
    private GameObject _GoAudiosBG;
    public Button Btn_GO;
    public bool Singe = true;

    void Start()
    {
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "0_CGVideo")
        {
            StartCoroutine(Tiaoguo(34.2f));
        }
        Time.timeScale = 1.0f;
        // Is_AudioBG is a one-shot flag. When it is set, the background audio is kept and the flag
        // is cleared; otherwise any existing AudioFxBG has its level audio destroyed.
        if (Global.GlobalParaMgr.Is_AudioBG)
        {
            Global.GlobalParaMgr.Is_AudioBG = false;

        }
        else
        {
            if (AudioFxBG.instance != null)
            {
                AudioFxBG.instance.DestroyLevelAudioBG();
            }
        }

    }


    private void Update()
    {
        if (Time.frameCount % 10 == 0)
        {
            if (Singe == true)
            {
                Singe = false;
                RigisterBtn();
            }
        }
    }



    //在场景切换后等待UI挂载完成再注册按钮方法，因为在这关卡和岛屿之间跳转切换的时候场景切换后UI还没有挂载上去，按钮是空的，自身无法重新注册方法。
    private void RigisterBtn()
    {
        if (Btn_PlotLeve1 != null)
        {
            Kernal.EventTriggerListener.Get(Btn_PlotLeve1.gameObject).onClick += ClickPlotLeve1;
        }
        if (Btn_GO != null)
        {
            Kernal.EventTriggerListener.Get(Btn_GO.gameObject).onClick += ClickTiaoguo;
        }

    }
    bool IsLoading;
    bool IsBtn;
    //1-3关 3D战斗关
    private void ClickPlotLeve1(GameObject go)
    {
        if (!IsLoading)
        {
            IsLoading = true;
            Global.GlobalParaMgr.NextScenesName = Global.ScenesEnum.BattleScene1_3;
            IsLoading = false;
            LoadingSecnesProgress();
        }


    }

    IEnumerator Tiaoguo(float waiTime)
    {
        yield return new WaitForSeconds(waiTime);
        ClickTiaoguo(this.gameObject);
    }


    //跳过动画
    private void ClickTiaoguo(GameObject go)
    {
        // IsBtn is only ever set to true, so the timer and a click together start the skip path at
        // most once.
        if (!IsBtn && !IsLoading)
        {
            IsBtn = true;
            Global.GlobalParaMgr.NextScenesName = Global.ScenesEnum.PlotLeve_0;
            IsLoading = false;
            LoadingSecnesProgress();
        }

    }


    public void LoadingSecnesProgress()
    {
        if (!IsLoading)
        {
            IsLoading = true;
            Application.LoadLevelAsync(Global.ConvertEnumToStr.GetInstance().GetStrByEnumScenes(Global.GlobalParaMgr.NextScenesName));
        }
    }
}
