/*
 * Turns its Button into a scene launcher. A click stores the chosen scene enum in
 * GlobalParaMgr.NextScenesName, then starts an asynchronous load of the scene name that
 * ConvertEnumToStr returns for that enum.
 */
using UnityEngine;
using UnityEngine.UI;
using Global;
using Kernal;

public class PlotBtnTo_Leve : MonoBehaviour
{

    private bool IsLoading = false;

    private Button Btn_ToLevel;

    public Global.ScenesEnum _CurrentScenesEnum;
    public Global.ScenesEnum CurrentScenesEnum
    {
        get { return _CurrentScenesEnum; }
        set { _CurrentScenesEnum = value; }
    }

    void Start()
    {

        Btn_ToLevel = this.gameObject.GetComponent<Button>();
        // If this object has no Button, no click handler is attached and the component does
        // nothing.
        if (Btn_ToLevel != null)
        {
            Kernal.EventTriggerListener.Get(Btn_ToLevel.gameObject).onClick += ClickBtnToLevel;
        }
    }

    void ClickBtnToLevel(GameObject go)
    {
        CurrentScenesEnum = this.CurrentScenesEnum;

        // The enum is stored globally before loading starts, and the load reads its name back from
        // that global value.
        Global.GlobalParaMgr.NextScenesName = CurrentScenesEnum;

        LoadingSecnesProgress();

    }

    public void LoadingSecnesProgress()
    {
        if (!IsLoading)
        {
            // The flag is set before the load starts and is never cleared here, so repeated clicks
            // cannot start a second load.
            IsLoading = true;

            Application.LoadLevelAsync(Global.ConvertEnumToStr.GetInstance().GetStrByEnumScenes(Global.GlobalParaMgr.NextScenesName));
        }

    }


}
