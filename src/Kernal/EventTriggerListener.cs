/*
 * Click listener component. Get finds the listener on a GameObject or adds one, callers register
 * void(GameObject) handlers on onClick with += and -=, and a pointer click on the object calls
 * onClick with that object.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace Kernal
{
    /// <summary>
    /// UI点击事件监听
    /// </summary>
    public class EventTriggerListener : MonoBehaviour, IPointerClickHandler
    {
        //点击委托
        public delegate void VoidDelegate(GameObject go);

        //点击事件
        public VoidDelegate onClick;

        /// <summary>
        /// 得到监听器(没有就添加一个)
        /// </summary>
        public static EventTriggerListener Get(GameObject go)
        {
            EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
            if (listener == null)
            {
                listener = go.AddComponent<EventTriggerListener>();
            }
            return listener;
        }

        /// <summary>
        /// 点击
        /// </summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            if (onClick != null)
            {
                onClick(gameObject);
            }
        }
    }
}
