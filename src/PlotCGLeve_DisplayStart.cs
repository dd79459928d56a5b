/*
 * Lets an animation object move the opening sequence forward by itself. Every tenth frame, each
 * is_Anim flag that is true calls the matching PlotCGLeve_Start step and passes this object. The
 * flags are never cleared here, so the call repeats every tenth frame for as long as a flag stays
 * true.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlotCGLeve_DisplayStart : MonoBehaviour
{



    public bool is_Anim1 = false;
    public bool is_Anim2 = false;
    public bool is_Anim3 = false;

    private void Update()
    {
        if (Time.frameCount%10 == 0)
        {
            if (is_Anim1)
            {
                PlotCGLeve_Start._Instance.DiasplayToAnim2(this.gameObject);
            }
            if (is_Anim2)
            {
                PlotCGLeve_Start._Instance.DiasplayToAnim3(this.gameObject);
            }
            if (is_Anim3)
            {
                PlotCGLeve_Start._Instance.DiasplayToAnim4(this.gameObject);
            }
        }
       
    }

    public void LoadingSecnesProgress()
    {
        Application.LoadLevelAsync(Global.ConvertEnumToStr.GetInstance().GetStrByEnumScenes(Global.GlobalParaMgr.NextScenesName));
    }
}
