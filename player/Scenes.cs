/*
 * The scene list: for each scene name the code loads, the components the scene holds and the few
 * Inspector values it needs. Scenes themselves are not written: a component's null public fields
 * of an engine type get a blank child object named after the field, holding that component, and
 * the tagged objects and named children that the scene's code looks up are made here.
 * Each group of scenes sits in its own file under Scenes/ (partial class).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Player
{
    public static partial class Scenes
    {
        public const string StartScene = "0_LoadingScense";

        private static readonly Dictionary<string, Action> list = new Dictionary<string, Action>();

        private static void Register(Action build, params string[] names)
        {
            foreach (string n in names) list[n] = build;
        }

        public static IEnumerable<string> Names { get { Init(); return list.Keys; } }

        public static void Build(string name)
        {
            Init();
            if (!list.TryGetValue(name, out Action build)) throw new ArgumentException("unknown scene " + name);
            build();
        }

        private static bool ready;

        private static void Init()
        {
            if (ready) return;
            ready = true;
            foreach (MethodInfo m in typeof(Scenes).GetMethods(BindingFlags.Static | BindingFlags.NonPublic).Where(m => m.Name.StartsWith("Register_")))
                m.Invoke(null, null);
        }

        /// <summary>A new object, under a parent when given, with a tag when given.</summary>
        public static GameObject Obj(string name, Transform parent = null, string tag = null)
        {
            GameObject go = new GameObject(name);
            if (tag != null) go.tag = tag;
            if (parent != null) go.transform.SetParent(parent);
            return go;
        }

        /// <summary>A new object holding a component (filled, see Fill).</summary>
        public static T Obj<T>(string name, Transform parent = null, string tag = null) where T : Component
        {
            return Add<T>(Obj(name, parent, tag));
        }

        /// <summary>Adds a component and gives its null engine fields blank children.</summary>
        public static T Add<T>(GameObject go) where T : Component
        {
            T c = go.GetComponent<T>() ?? go.AddComponent<T>();
            Fill(c);
            return c;
        }

        /// <summary>Every null public field of an engine type gets a blank child named after the field.</summary>
        public static void Fill(Component c)
        {
            for (Type t = c.GetType(); t != null && t.Assembly != typeof(GameObject).Assembly; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                    if (f.GetValue(c) == null && f.FieldType.Assembly == typeof(GameObject).Assembly
                        && (f.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(f.FieldType)))
                        Part(c, f.Name, c.transform);
        }

        /// <summary>A child named after the owner's field, holding the field's component (a Button also gets an Image), set into the field.</summary>
        public static GameObject Part(Component owner, string field, Transform parent)
        {
            GameObject go = Obj(field, parent);
            Type type = owner.GetType().GetField(field).FieldType;
            if (type != typeof(GameObject))
            {
                if (typeof(UnityEngine.UI.Selectable).IsAssignableFrom(type)) go.AddComponent<UnityEngine.UI.Image>();
                go.AddComponent(type);
            }
            Set(owner, field, go);
            return go;
        }

        /// <summary>Sets the owner's field to the object or to its component of the field's type.</summary>
        public static void Set(Component owner, string field, GameObject go)
        {
            FieldInfo f = owner.GetType().GetField(field);
            f.SetValue(owner, f.FieldType == typeof(GameObject) ? (object)go : go.GetComponent(f.FieldType));
        }

        /// <summary>Makes sure the object has at least n children, each holding the components given.</summary>
        public static void Children(GameObject go, int n, params Type[] components)
        {
            for (int i = go.transform.childCount; i < n; i++)
            {
                GameObject child = Obj(go.name + "_" + i, go.transform);
                foreach (Type t in components) child.AddComponent(t);
            }
        }
    }
}
