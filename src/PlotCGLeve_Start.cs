/*
 * Drives the opening story panels. Awake publishes this instance through _Instance so that
 * PlotCGLeve_DisplayStart can reach it, and Start wires up the buttons. Each DiasplayToAnim step
 * hides one panel and shows the next, from Go_Anim1 through Go_Anim4. Btn_GoNext instead shows the
 * Go object.
 */
using UnityEngine;
using UnityEngine.UI;
using Kernal;
using Global;

public  class PlotCGLeve_Start : MonoBehaviour {
    public static PlotCGLeve_Start _Instance;
    public GameObject Go;
    public Button Btn_GoNext_1;
    public Button Btn_GoNext_2;
    public Button Btn_GoNext_3;
    public Button Btn_GoNext;

    public GameObject Go_Anim1;
    public GameObject Go_Anim2;
    public GameObject Go_Anim3;
    public GameObject Go_Anim4;

    private void Awake()
    {
        _Instance = this;
    }

	// Use this for initialization
	void Start () {
        // Records a play-start event with the analytics object, then applies the same one-shot
        // Is_AudioBG rule as the other scenes: keep the audio once, otherwise destroy the level
        // audio.
        GameData_StatisticalAnalysi._Instance.EventToStartPlay("进入游戏");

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

      
        if (Btn_GoNext != null)
        {
            EventTriggerListener.Get(Btn_GoNext.gameObject).onClick += DiasplayGo;
        }
        if (Btn_GoNext_1 != null)
        {
            EventTriggerListener.Get(Btn_GoNext_1.gameObject).onClick += DiasplayToAnim2;
        }
        if (Btn_GoNext_2 != null)
        {
            EventTriggerListener.Get(Btn_GoNext_2.gameObject).onClick += DiasplayToAnim3;
        }
        if (Btn_GoNext_3 != null)
        {
            EventTriggerListener.Get(Btn_GoNext_3.gameObject).onClick +=DiasplayToAnim4;
        }

    }


    public void DiasplayToAnim2(GameObject  go)
    {
        print("跳转2");
        // Go_Anim1 and Go_Anim2 must be assigned, because unlike the buttons they are not
        // null-checked.
        Go_Anim1.SetActive(false);
        Go_Anim2.SetActive(true);
        if (Btn_GoNext_2 != null)
        {
           EventTriggerListener.Get(Btn_GoNext_2.gameObject).onClick += DiasplayToAnim3;

        }
    }



    public void DiasplayToAnim3(GameObject go)
    {
   
        Go_Anim2.SetActive(false);
        Go_Anim3.SetActive(true);
        if (Btn_GoNext_3 != null)
        {
            EventTriggerListener.Get(Btn_GoNext_3.gameObject).onClick += DiasplayToAnim4;

        }
    }

    public void DiasplayToAnim4(GameObject go)
    {
        // This is the last step: no further button is wired, so Go_Anim4 stays shown.
        Go_Anim3.SetActive(false);
        Go_Anim4.SetActive(true);
    }


    private void DiasplayGo(GameObject go)
    {
        Go.SetActive(true);
    }
}
