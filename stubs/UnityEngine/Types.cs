/*
 * Stand-in for the Unity engine's value types and assets (not the engine itself): vectors,
 * rotations, colours, yield instructions, and the assets and components that only draw or sound
 * (Sprite, AudioClip, AudioSource, Animator, Material, Camera, TextAsset). They keep the values the
 * code sets so a run can read them back; nothing is drawn and nothing sounds.
 */
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
        public static float Distance(Vector2 a, Vector2 b) { return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y)); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public override string ToString() { return "(" + x + ", " + y + ")"; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).sqrMagnitude < 1e-10f; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public float sqrMagnitude { get { return x * x + y * y + z * z; } }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
        public override bool Equals(object o) { return o is Vector3 v && this == v; }
        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    /// <summary>A rotation kept as Euler angles (plain: nothing is rendered).</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;
        public static Quaternion identity { get { return new Quaternion(); } }
        public static Quaternion Euler(Vector3 e) { return new Quaternion { eulerAngles = e }; }

        public static Quaternion LookRotation(Vector3 forward)
        {
            float yaw = (float)(Math.Atan2(forward.x, forward.z) * 180 / Math.PI);
            float pitch = (float)(-Math.Atan2(forward.y, Math.Sqrt(forward.x * forward.x + forward.z * forward.z)) * 180 / Math.PI);
            return Euler(new Vector3(pitch, yaw, 0));
        }
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class PropertyAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class TextAsset : Object
    {
        public string text { get; private set; }
        public TextAsset() { }
        public TextAsset(string text) { this.text = text; }
    }

    public class Material : Object
    {
        public readonly System.Collections.Generic.Dictionary<string, float> floats = new System.Collections.Generic.Dictionary<string, float>();
        public void SetFloat(string name, float value) { floats[name] = value; }
    }

    /// <summary>Keeps isPlaying; plays nothing. Playing stops when the object is deactivated.</summary>
    public class AudioSource : Behaviour
    {
        private bool playing;
        public float pitch = 1f;
        public bool loop;
        public bool isPlaying { get { return playing && isActiveAndEnabled; } }
        public void Play() { playing = true; }
        public void Stop() { playing = false; }
    }

    public class Animator : Behaviour
    {
        public float speed = 1f;
    }

    public class Camera : Behaviour { }

    public class AndroidJavaObject
    {
        /// <summary>
        /// Unity's constructor creates a Java object on the device; this one ignores the class name
        /// and arguments.
        /// </summary>
        public AndroidJavaObject(string className, params object[] args) { }
    }

    public static class RectTransformUtility
    {
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            // Unity projects the point onto the rectangle's plane through the camera and may
            // return false. This stub ignores the rectangle and camera, gives the screen point
            // with z 0, and always returns true.
            worldPoint = screenPoint;
            return true;
        }
    }
}
