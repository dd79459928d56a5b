/*
 * Stand-in for the Unity UI package (UnityEngine.UI) and the event system's pointer and drag
 * interfaces (UnityEngine.EventSystems): components that only draw keep the values the code sets
 * (text, sprites, colours, fill, slider value, interactable) so a run can read them back.
 */
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = new Color(1, 1, 1, 1);
        public Material material = new Material();
    }

    public class Image : Graphic
    {
        public Sprite overrideSprite;
        public float fillAmount = 1f;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
        public Image image { get { return gameObject.GetComponent<Image>(); } }
    }

    public class Button : Selectable { }

    public class Slider : Selectable
    {
        private float _value;
        public float value
        {
            get { return _value; }
            set { _value = value < 0f ? 0f : value > 1f ? 1f : value; }
        }
    }

    public class ScrollRect : Behaviour { }

    public class GridLayoutGroup : Behaviour
    {
        public Vector2 cellSize;
    }

    public class CanvasGroup : Behaviour
    {
        public bool blocksRaycasts = true;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public GameObject pointerEnter;
        public GameObject pointerPress;
        public Vector2 position;
        public Camera pressEventCamera;
    }

    public interface IEventSystemHandler { }

    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }

    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }

    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }

    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
}

namespace UnityEngine.Android
{
    /// <summary>Stand-in for the device's permission dialog: remembers what was requested and granted.</summary>
    public struct Permission
    {
        public static readonly HashSet<string> Requested = new HashSet<string>();
        public static readonly HashSet<string> Granted = new HashSet<string>();

        public static bool HasUserAuthorizedPermission(string permission) { return Granted.Contains(permission); }

        public static void RequestUserPermission(string permission) { Requested.Add(permission); }
    }
}
