/*
 * Opens and closes the settings menu from the head-icon and close buttons, and wipes progress from
 * the reset button. Reset asks SaveAndLoading to reset the saved game, destroys the tagged data
 * and background-audio objects, and loads the loading scene asynchronously.
 */
using UnityEngine;
using UnityEngine.UI ;
using Kernal;
using Global;
using Control;
using UnityEngine.SceneManagement;
/// <summary>
/// 右上角的游戏设置界面
/// </summary>
public class View_SetInterface : MonoBehaviour {

	/// <summary>
	/// 设置目录，含重置数据和开发团队介绍
	/// </summary>
	public GameObject Go_SetItem ;
	/// <summary>
	/// 头像按钮
	/// </summary>
	public Button Btn_HeadIcon ;
	/// <summary>
	/// 关闭设置按钮
	/// </summary>
	public Button Btn_CloesSet ;
	/// <summary>
	/// 重置数据按钮
	/// </summary>
	public Button Btn_ResetData ;


	void Start(){
		RigisterBtn();
	}

    #region UI交互

	private void RigisterBtn(){
		if(Btn_ResetData != null){
			EventTriggerListener .Get (Btn_ResetData.gameObject).onClick += ResetGameData;
		}
		if(Btn_HeadIcon != null){
			EventTriggerListener .Get (Btn_HeadIcon.gameObject).onClick += DisplaySetItem;
		}
		if(Btn_CloesSet != null){
			EventTriggerListener .Get (Btn_CloesSet.gameObject).onClick += CloseSetItem;
		}

	}

	/// <summary>
	/// 显示设置界面
	/// </summary>
	/// <param name="go"></param>
	private void DisplaySetItem(GameObject go){

		Go_SetItem .SetActive (true);


	}
	/// <summary>
	/// 关闭设置界面
	/// </summary>
	/// <param name="go"></param>
	private void CloseSetItem(GameObject go){

		Go_SetItem .SetActive (false);


	}

    #endregion

    #region 重置游戏数据
    /// <summary>
    /// 重置游戏数据
    /// </summary>
    /// <param name="go"></param>
    private void ResetGameData(GameObject go){
		//可支配元气值归零
		//产作业量归零
		//对ui进行刷新
		SaveAndLoading.GetInstance ().ResetGameProcess ();
		// FindGameObjectWithTag returns only one active object per tag, so only that object is
		// destroyed for each tag.
		Destroy (GameObject.FindGameObjectWithTag(Tag.Tag_KeepData));
        Destroy(GameObject.FindGameObjectWithTag(Tag.Tag_AudiosBG));
        // The target scene is stored in GlobalParaMgr before loading, so the loading step reads it
        // from there.
        GlobalParaMgr.NextScenesName = ScenesEnum.LoadingScenes;

        LoadingSecnesProgress();

	}
    /// <summary>
    /// 加载场景进度
    /// </summary>
    public void LoadingSecnesProgress()
    {

        // The enum is converted to a scene name and loaded asynchronously; the returned operation
        // is not kept, so load progress is not followed here.
        Application.LoadLevelAsync(ConvertEnumToStr.GetInstance().GetStrByEnumScenes(GlobalParaMgr.NextScenesName));
    }
    #endregion
}
