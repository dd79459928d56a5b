/*
 * Scenes of the start: the loading scene (the persistent managers and the loading start), the
 * opening CG scene and the opening story panels (0_PlotLeve_0).
 */
using UnityEngine;
using UnityEngine.UI;
using Control;
using Global;

namespace Player
{
    public static partial class Scenes
    {
        private static void Register_Start()
        {
            Register(Loading, "0_LoadingScense");
            Register(CGVideo, "0_CGVideo");
            Register(PlotLeve0, "0_PlotLeve_0");
        }

        /// <summary>The kept data object (top bar data, offline time), the persistent managers on it, the menu music and the loading start.</summary>
        private static void Loading()
        {
            GameObject keep = Obj("_KeepModeData", null, Tag.Tag_KeepData);
            keep.AddComponent<Ctrl_KeepModeData>();
            Add<OfflineTimeManager>(keep);
            Add<GameData_StatisticalAnalysi>(keep);
            Add<AudioFxManager>(keep);
            Add<AudioRoleManager>(keep);
            Obj<AudioFxBG>("_AudioFxBG", null, Tag.Tag_AudiosBG);
            Obj<Ctrl_LoadingScenes>("_LoadingScenes");
        }

        private static void CGVideo()
        {
            Obj<PlotCGLeve_Btn>("CGVideo");
        }

        /// <summary>Four opening panels, the last one (Go) ends the opening and goes to the farm.</summary>
        private static void PlotLeve0()
        {
            PlotCGLeve_Start start = Obj<PlotCGLeve_Start>("PlotCGLeve_Start");
            start.Go.SetActive(false);
            start.Go_Anim2.SetActive(false);
            start.Go_Anim3.SetActive(false);
            start.Go_Anim4.SetActive(false);
            start.Btn_GoNext_1.transform.SetParent(start.Go_Anim1.transform);
            start.Btn_GoNext_2.transform.SetParent(start.Go_Anim2.transform);
            start.Btn_GoNext_3.transform.SetParent(start.Go_Anim3.transform);
            start.Btn_GoNext.transform.SetParent(start.Go_Anim4.transform);
            Add<PlotCGLeve_Go>(start.Go).CurrentScenesEnum = ScenesEnum.FarmingScenes;
        }
    }
}
