/*
 * The loading scene's start (0_LoadingScense). Ctrl_KeepModeData in the same scene makes the data
 * proxies in its Awake; Start here reads the save into them and GlobalParaMgr, then loads the
 * opening CG scene while Is_StartCG is set, otherwise the saved NextScenesName.
 */
using UnityEngine;
using Global;

namespace Control
{
    /// <summary>
    /// 加载场景：读取存档，进入开始CG或下一个场景
    /// </summary>
    public class Ctrl_LoadingScenes : MonoBehaviour
    {
        void Start()
        {
            SaveAndLoading.GetInstance().LoadingGame_GlobalParameter();
            ScenesEnum next = GlobalParaMgr.Is_StartCG ? ScenesEnum.CGVideo : GlobalParaMgr.NextScenesName;
            Application.LoadLevelAsync(ConvertEnumToStr.GetInstance().GetStrByEnumScenes(next));
        }
    }
}
