/*
 * Drives a navigation menu. On Start it shows or hides each assigned button according to its
 * GlobalParaMgr unlock flag, then subscribes click handlers to the buttons. Each handler writes
 * its target into the shared GlobalParaMgr.NextScenesName and calls LoadingSecnesProgress. That
 * method turns the value into a scene name through ConvertEnumToStr and starts an asynchronous
 * load. A per-instance flag lets only the first click start a load.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Global;
using Kernal;
using DG.Tweening;

namespace Global
{
public class GlobalGotoScene : MonoBehaviour {

    /// <summary>
    /// Inspector-assigned buttons. Any left unassigned is skipped by both the visibility pass and
    /// the registration pass.
    /// </summary>
    public Button Btn_Farming;
    public Button Btn_Spirit;
    public Button Btn_Devour;
    public Button Btn_Plot;
    public Button Btn_Practice;
    public Button Btn_Right_Practice;
    public Button Btn_Skills;
  

    /// <summary>
    /// Set to true by the first load request and never cleared in this class, so it stays true for
    /// the life of this component.
    /// </summary>
    bool _IsLoading = false;//场景是否加载

    // Use this for initialization
    void Start () {
        // Visibility is read from the flags only here. Changing a GlobalParaMgr button flag later
        // does not update the buttons until Start runs again in a new instance.
        PlayerLevelDispalyBtn();
        RigisterBtn();
    }

    /// <summary>
    /// 注册Btn点击事件
    /// </summary>
    void RigisterBtn()
    {
        if (Btn_Farming != null)
        {
            // Start runs once per component, so each handler is added once. Hidden buttons are
            // still registered, so they respond if something activates them later.
            EventTriggerListener.Get(Btn_Farming.gameObject).onClick += Go_Farming;//药田界面
        }
        if (Btn_Spirit != null)
        {
            EventTriggerListener.Get(Btn_Spirit.gameObject).onClick += Go_Spirit;//精灵界面
        }
        if (Btn_Devour != null)
        {
            EventTriggerListener.Get(Btn_Devour.gameObject).onClick += Go_Devour;//吞噬
        }
        if (Btn_Plot != null)
        {
            EventTriggerListener.Get(Btn_Plot.gameObject).onClick += Go_Plot;//剧情界面
        }
        if (Btn_Practice != null)
        {
            EventTriggerListener.Get(Btn_Practice.gameObject).onClick += Go_Practice;//修炼界面
        }
        if (Btn_Right_Practice != null)
        {
            // Both practice buttons share Go_Practice and lead to the same scene; only their
            // visibility flags differ.
            EventTriggerListener.Get(Btn_Right_Practice.gameObject).onClick += Go_Practice;//修炼右侧按钮
        }
        if (Btn_Skills != null)
        {
            EventTriggerListener.Get(Btn_Skills.gameObject).onClick += Go_Skills;//技能界面
        }
    }

    /// <summary>
    /// 去药田界面
    /// </summary>
    /// <param name="go"></param>
    void Go_Farming(GameObject go)
    {
        // NextScenesName has to be written before LoadingSecnesProgress, which reads it to choose
        // the scene. The write happens even while a load is running, so a later click still
        // changes the shared value although no new load begins.
        GlobalParaMgr.NextScenesName = ScenesEnum.FarmingScenes;
        LoadingSecnesProgress();
    }

    /// <summary>
    /// 去精灵界面
    /// </summary>
    /// <param name="go"></param>
    void Go_Spirit(GameObject go)
    {
        // The spirit button loads JulingScense, which the name table maps to 7_Juling.
        GlobalParaMgr.NextScenesName = ScenesEnum.JulingScense;
        LoadingSecnesProgress();
    }

    /// <summary>
    /// 去吞噬
    /// </summary>
    /// <param name="go"></param>
    void Go_Devour(GameObject go)
    {
        GlobalParaMgr.NextScenesName = ScenesEnum.DevourScense;
        LoadingSecnesProgress();
    }

    /// <summary>
    /// 去剧情界面
    /// </summary>
    /// <param name="go"></param>
    void Go_Plot(GameObject go)
    {
        GlobalParaMgr.NextScenesName = ScenesEnum.PlotScenes;
        LoadingSecnesProgress();
    }

    /// <summary>
    /// 去修炼界面
    /// </summary>
    /// <param name="go"></param>
    void Go_Practice(GameObject go)
    {
        GlobalParaMgr.NextScenesName = ScenesEnum.PracticeScense;
        LoadingSecnesProgress();
    }

    /// <summary>
    /// 去技能界面
    /// </summary>
    /// <param name="go"></param>
    void Go_Skills(GameObject go)
    {
        GlobalParaMgr.NextScenesName = ScenesEnum.SkillScense;
        LoadingSecnesProgress();
    }

    /// <summary>
    /// Sets each assigned button active exactly when its flag is true. With the GlobalParaMgr
    /// defaults, only the farming and plot buttons are shown.
    /// </summary>
    void PlayerLevelDispalyBtn()
    {
        if (GlobalParaMgr.Is_Btn_Farming)
        {
            if (Btn_Farming != null)
            {
                Btn_Farming.gameObject.SetActive(true);
            }
        }
        else
        {
            if (Btn_Farming != null)
            {
                Btn_Farming.gameObject.SetActive(false);
            }
        }

        if (GlobalParaMgr.Is_Btn_Spirit)
        {
            if (Btn_Spirit != null)
            {
                Btn_Spirit.gameObject.SetActive(true);
            }
        }
        else
        {
            if (Btn_Spirit != null)
            {
                Btn_Spirit.gameObject.SetActive(false);
            }
        }

        if (GlobalParaMgr.Is_Btn_Devour)
        {
            if (Btn_Devour != null)
            {
                Btn_Devour.gameObject.SetActive(true);
            }
        }
        else
        {
            if (Btn_Devour != null)
            {
                Btn_Devour.gameObject.SetActive(false);
            }
        }

        if (GlobalParaMgr.Is_Btn_Plot)
        {
            if (Btn_Plot != null)
            {
                Btn_Plot.gameObject.SetActive(true);
            }
        }
        else
        {
            if (Btn_Plot != null)
            {
                Btn_Plot.gameObject.SetActive(false);
            }
        }

        if (GlobalParaMgr.Is_Btn_Practice)
        {
            if (Btn_Practice != null)
            {
                Btn_Practice.gameObject.SetActive(true);
            }
        }
        else
        {
            if (Btn_Practice != null)
            {
                Btn_Practice.gameObject.SetActive(false);
            }
        }

        if (GlobalParaMgr.Is_Btn_Right_Practice)
        {
            if (Btn_Right_Practice != null)
            {
                Btn_Right_Practice.gameObject.SetActive(true);
            }
        }
        else
        {
            if (Btn_Right_Practice != null)
            {
                Btn_Right_Practice.gameObject.SetActive(false);
            }
        }

        if (GlobalParaMgr.Is_Btn_Skills)
        {
            if (Btn_Skills != null)
            {
                Btn_Skills.gameObject.SetActive(true);
            }
        }
        else
        {
            if (Btn_Skills != null)
            {
                Btn_Skills.gameObject.SetActive(false);
            }
        }
    }


    /// <summary>
    /// 加载场景
    /// </summary>
    public void LoadingSecnesProgress()
    {
        // Ignores repeat clicks: once the first click has set _IsLoading to true, later calls do
        // nothing in this instance.
        if (!_IsLoading)
        {
            _IsLoading = true;
            // LoadSceneAsync called with only a name uses single mode, which unloads the current
            // scene and this component with it. An instance in the next scene therefore starts
            // with _IsLoading false.
            SceneManager.LoadSceneAsync(ConvertEnumToStr.GetInstance().GetStrByEnumScenes(GlobalParaMgr.NextScenesName));
        }
    }
}
}
