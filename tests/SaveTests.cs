/*
 * Checks the save layer and its helpers directly, without playing: a load brings back the values
 * from the last save, broken or missing save files are rewritten with defaults, the Umeng JSON
 * parser round-trips its text, and a permission request is recorded when permission isn't granted.
 * Each test starts the loading scene first, so TestHost has emptied the data folder and reset
 * static state.
 */
using System.IO;
using Global;
using Model;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class SaveTests
    {
        [Fact]
        public void SaveThenLoadRoundTripsChangedValues()
        {
            TestHost.Start("0_LoadingScense");
            // Money starts at 1000, so the save holds 1234; the later +1 (1235) is undone by the
            // load.
            PlayerExtanlDataProxy.GetInstance().AddMoneyNum(234);
            PlayerFamingDataProxy.GetInstance().GinsengYear = 17;
            GlobalParaMgr.Is_Btn_Skills = true;
            SaveAndLoading.GetInstance().SaveGameProcess();

            PlayerExtanlDataProxy.GetInstance().AddMoneyNum(1);
            PlayerFamingDataProxy.GetInstance().GinsengYear = 3;
            GlobalParaMgr.Is_Btn_Skills = false;
            SaveAndLoading.GetInstance().LoadingGame_GlobalParameter();

            Assert.Equal(1234, PlayerExtanlDataProxy.GetInstance().GetMoneyNum());
            Assert.Equal(17, PlayerFamingDataProxy.GetInstance().GinsengYear);
            Assert.True(GlobalParaMgr.Is_Btn_Skills);
        }

        [Fact]
        public void MissingOrBrokenSaveFilesAreRewrittenWithDefaults()
        {
            TestHost.Start("0_LoadingScense");
            string kernal = Path.Combine(TestHost.Dir, "KernalData.xml");
            // The unclosed tag makes KernalData.xml unreadable, and FamingData.xml is removed
            // outright.
            File.WriteAllText(kernal, "<broken");
            File.Delete(Path.Combine(TestHost.Dir, "FamingData.xml"));

            SaveAndLoading.GetInstance().LoadingGame_GlobalParameter();

            Assert.Contains("<MaxHealth>300</MaxHealth>", File.ReadAllText(kernal));
            Assert.Contains("<LucidumYear>1</LucidumYear>", File.ReadAllText(Path.Combine(TestHost.Dir, "FamingData.xml")));
        }

        [Fact]
        public void UmengJsonParsesAndWritesBack()
        {
            // The name holds an escaped quote, and the list mixes a number with an object.
            Umeng.JSONNode root = Umeng.JSON.Parse("{\"name\":\"a\\\"b\",\"list\":[1,{\"x\":2.5}],\"n\":42}");

            Assert.Equal("a\"b", root["name"].Value);
            Assert.Equal("2.5", root["list"][1]["x"].Value);
            Assert.Equal(2, root["list"].Count);
            string text = root.ToString();
            // Writing out, parsing and writing out again gives the same text.
            Assert.Equal(text, Umeng.JSON.Parse(text).ToString());
            Assert.Contains("\"n\":42", text.Replace(" ", ""));
        }

        [Fact]
        public void PermissionRequestedWhenNotGranted()
        {
            TestHost.Start("0_LoadingScense");
            // Set true first, so the test sees the request clear it.
            GameData_StatisticalAnalysi._Instance.bool_Permission = true;

            AndroidPermissionMgr.GetRequestPermission("android.permission.READ_PHONE_STATE");

            Assert.Contains("android.permission.READ_PHONE_STATE", UnityEngine.Android.Permission.Requested);
            Assert.False(GameData_StatisticalAnalysi._Instance.bool_Permission);
        }
    }
}
