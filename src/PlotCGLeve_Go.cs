/*
 * Ends a level on its own. On the first frame whose count is a multiple of ten, it writes the
 * configured scene into GlobalParaMgr.NextScenesName, clears Is_StartCG, saves progress and starts
 * loading that scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Global;

//公共类继承在每一关的最后一个节点上(剧情控制点结束时所有的场景脚本参数相同)
public class PlotCGLeve_Go : MonoBehaviour
{
  
    void Awake()
    {
        // This self-assignment only passes the inspector value through the setter; it changes
        // nothing.
        CurrentScenesEnum = CurrentScenesEnum;

    }

    public ScenesEnum _CurrentScenesEnum;
    public ScenesEnum CurrentScenesEnum
    {
        get
        {
            return _CurrentScenesEnum;
     
        }
        set
        {
            _CurrentScenesEnum = value;

        }
    }


 


    bool IsLoading = false;
    private void Update()
    {
        if (Time.frameCount % 10 == 0)
        {
            if (Singe == true)
            {
                Singe = false;
                //告诉一下场景接下来该去哪里
                Global.GlobalParaMgr.NextScenesName = CurrentScenesEnum;
                LoadingSecnesProgress();
            }
        }
    }

    bool Singe = true;

    public void LoadingSecnesProgress()
    {
       
            // IsLoading stops a second call, including a direct public call, from saving again and
            // starting another load.
            if (!IsLoading)
        {
            IsLoading = true;

            //保存一下进度
            Global.GlobalParaMgr.Is_StartCG = false;//重置关卡开始判断,进入关卡时重新判断是否为开始CG
            Global.SaveAndLoading.GetInstance().SaveGameProcess();//保存关卡进度
            Application.LoadLevelAsync(Global.ConvertEnumToStr.GetInstance().GetStrByEnumScenes(Global.GlobalParaMgr.NextScenesName));
        }
    }
}
