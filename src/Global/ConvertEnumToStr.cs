/*
 * Maps each ScenesEnum value to the scene name string that Unity loads by name. One lazily created
 * instance builds the whole table in its private constructor on the first GetInstance call, and
 * GetStrByEnumScenes answers lookups from it. GlobalGotoScene passes the result straight to
 * SceneManager.LoadSceneAsync, so every name here has to match a scene included in the build. The
 * table is filled once and never changed afterwards.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Global
{
    /// <summary>
    /// 将枚 举类转换成string类型
    /// </summary>
    public class ConvertEnumToStr
    {
        /// <summary>
        /// Holds the one shared instance; it stays null until the first GetInstance call and is
        /// reused for the rest of the run after that.
        /// </summary>
        private static ConvertEnumToStr _Instance; //单例实现

        /// <summary>
        /// Filled only by the constructor. Insertion order has no effect on lookups, and each enum
        /// key may be added only once.
        /// </summary>
        private Dictionary<ScenesEnum, string> _DicScenesEnumLib; //Key=场景枚举   Value=场景名

        /// <summary>
        /// Private so the table can only be built through GetInstance. Dictionary.Add throws
        /// ArgumentException on a repeated key, so listing an enum value twice makes the
        /// constructor, and with it GetInstance, throw before the instance is stored.
        /// </summary>
        private ConvertEnumToStr()
        {
            _DicScenesEnumLib = new Dictionary<ScenesEnum, string>();


            _DicScenesEnumLib.Add(ScenesEnum.LoadingScenes, "0_LoadingScense");
            _DicScenesEnumLib.Add(ScenesEnum.FarmingScenes, "1_FarmingScene");
            _DicScenesEnumLib.Add(ScenesEnum.TestScenes, "100_TestDialogsScenes");
            _DicScenesEnumLib.Add(ScenesEnum.TestScenes00, "Test_00");
            _DicScenesEnumLib.Add(ScenesEnum.PlotScenes, "2_PlotScene");
            _DicScenesEnumLib.Add(ScenesEnum.PracticeScense, "4_Practice");
            _DicScenesEnumLib.Add(ScenesEnum.SkillScense, "5_Skill");
            _DicScenesEnumLib.Add(ScenesEnum.DevourScense, "6_Devour");
            _DicScenesEnumLib.Add(ScenesEnum.JulingScense, "7_Juling");
            // TestBattleScenes and BattleScene2_2 are separate keys with different names: this one
            // yields Test_3_BattleScene2_2, the other yields 3_BattleScene2_2.
            _DicScenesEnumLib.Add(ScenesEnum.TestBattleScenes, "Test_3_BattleScene2_2");     //战斗场景
            _DicScenesEnumLib.Add(ScenesEnum.CGVideo, "0_CGVideo");
            _DicScenesEnumLib.Add(ScenesEnum.Fighting, "3_BattleScene1_1");         //第一章第一关的战斗
            _DicScenesEnumLib.Add(ScenesEnum.StartScenes, "0_PlotLeve_0");          //剧情开头(开始CG之后)


            // Plot-level keys are not added in numeric order; for example, PlotLeve_2_1 and
            // PlotLeve_2_2 come before PlotLeve_2. Order does not matter for dictionary lookup.
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_0, "0_PlotLeve_0");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_1, "3_PlotLeve_1");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_1_6, "3_PlotLeve_1_6");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_1_7, "3_PlotLeve_1_7");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_1_7_1, "3_PlotLeve_1_7_1");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_2_1, "3_PlotLeve_2_1");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_2_2, "3_PlotLeve_2_2");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_2, "3_PlotLeve_2");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_3, "3_PlotLeve_3");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_4, "3_PlotLeve_4");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_2_4, "3_PlotLeve_2_4");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_2_4_1, "3_PlotLeve_2_4_1");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_2_5, "3_PlotLeve_2_5");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_2_8, "3_PlotLeve_2_8");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_2_8_1, "3_PlotLeve_2_8_1");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_2_9, "3_PlotLeve_2_9");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_2_10, "3_PlotLeve_2_10");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_3_1, "3_PlotLeve_3_1");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_3_2, "3_PlotLeve_3_2");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_3_2_1, "3_PlotLeve_3_2_1");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_3_4, "3_PlotLeve_3_4");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_3_5, "3_PlotLeve_3_5");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_3_7, "3_PlotLeve_3_7");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_3_7_1, "3_PlotLeve_3_7_1");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_3_10, "3_PlotLeve_3_10");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_3_10_1, "3_PlotLeve_3_10_1");
            _DicScenesEnumLib.Add(ScenesEnum.PlotLeve_3_9, "3_PlotLeve_3_9");


            // Battle scenes follow one pattern, where BattleSceneX_Y maps to 3_BattleSceneX_Y; for
            // example, BattleScene1_4 yields 3_BattleScene1_4. Chapter 1 stops at 8 entries, while
            // chapters 2 and 3 run to 10.
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene1_1, "3_BattleScene1_1");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene1_2, "3_BattleScene1_2");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene1_3, "3_BattleScene1_3");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene1_4, "3_BattleScene1_4");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene1_5, "3_BattleScene1_5");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene1_6, "3_BattleScene1_6");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene1_7, "3_BattleScene1_7");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene1_8, "3_BattleScene1_8");

            _DicScenesEnumLib.Add(ScenesEnum.BattleScene2_1, "3_BattleScene2_1");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene2_2, "3_BattleScene2_2");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene2_3, "3_BattleScene2_3");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene2_4, "3_BattleScene2_4");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene2_5, "3_BattleScene2_5");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene2_6, "3_BattleScene2_6");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene2_7, "3_BattleScene2_7");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene2_8, "3_BattleScene2_8");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene2_9, "3_BattleScene2_9");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene2_10, "3_BattleScene2_10");

            _DicScenesEnumLib.Add(ScenesEnum.BattleScene3_1, "3_BattleScene3_1");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene3_2, "3_BattleScene3_2");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene3_3, "3_BattleScene3_3");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene3_4, "3_BattleScene3_4");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene3_5, "3_BattleScene3_5");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene3_6, "3_BattleScene3_6");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene3_7, "3_BattleScene3_7");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene3_8, "3_BattleScene3_8");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene3_9, "3_BattleScene3_9");
            _DicScenesEnumLib.Add(ScenesEnum.BattleScene3_10, "3_BattleScene3_10");


        }

        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call,
        /// so the table is built at most once.
        /// </summary>
        public static ConvertEnumToStr GetInstance()
        {

            if (_Instance == null)
            {
                _Instance = new ConvertEnumToStr();

            }
            return _Instance;
        }

        /// <summary>
        /// Returns the scene name for a key by indexing the dictionary directly; for example,
        /// ScenesEnum.FarmingScenes gives 1_FarmingScene.
        /// </summary>
        public string GetStrByEnumScenes(ScenesEnum scenesEnum)
        {

            // The guard only covers a missing or empty table. A key absent from the table is not
            // caught here, and the indexer throws KeyNotFoundException for it.
            if ((_DicScenesEnumLib != null) && ((_DicScenesEnumLib.Count) >= 1))
            {
                return _DicScenesEnumLib[scenesEnum];
            }

            // Reached only when the table is null or has no entries. The warning is logged and
            // null is returned in place of a scene name.
            Debug.LogWarning(GetType() + "/GetStrByEnumScenes()/ _DicScenesEnumLib.Count<=0 !,please  check!");
            return null;
        }
    }
}
