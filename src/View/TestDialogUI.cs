/*
 * Test screen that plays left-side dialog group 1 through DialogUIMgr, once on start and again on
 * each call.
 */
using UnityEngine;
using UnityEngine.UI;
using Global;

namespace View
{
/// <summary>
/// 测试
/// </summary>
public class TestDialogUI : MonoBehaviour
{
	void Start ()
    {
        DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, 1);
    }

    public void DisplayNextDialogInfo()
    {
        // A true result is logged as the end of the dialog.
        if (DialogUIMgr._Instance.DisplayNextDialog(DialogType.LeftDialogs, 1))
        {
            Kernal.Log.Write(this.GetType() + "/DisplayNextDialogInfo()/ 对话结束");
        }
    }
}
}
