/*
 * Shakes the assigned camera for breakDuration seconds using DOTween, and other scripts reach it
 * through the static _Instance that Awake sets.
 */
using DG.Tweening;
using UnityEngine;
namespace Control
{
    public class Ctrl_CamShock : MonoBehaviour
    {


        public static Ctrl_CamShock _Instance;
        public float breakDuration;
        public Transform cam;
        private void Awake()
        {
            _Instance = this;
        }


        /// <summary>
        /// 镜头颤动
        /// </summary>
        public void CamShock()
        {
            cam.DOShakePosition(breakDuration, 0.15f, 20, 90f, false, true);

        }
    }
}
