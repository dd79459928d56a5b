/*
 * The host example: a console player that does the engine host's part. It registers the scene
 * list, loads the start scene (the loading scene, or the one named on the command line), steps
 * frames and takes typed commands: click NAME, drag NAME TARGET, wait SECONDS, show, scene, quit.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Player
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Start(args.Length > 0 ? args[0] : Scenes.StartScene);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string reply;
                try { reply = Run(line); }
                catch (Exception e) { reply = "error: " + e.Message; }
                if (reply == null) break;
                if (reply.Length > 0) Console.WriteLine(reply);
            }
            Quit();
            return 0;
        }

        /// <summary>
        /// Registers the scene list and prefabs, then starts at the loading scene. Another scene is
        /// reached through the loading scene's start (managers made, save read), as its next load.
        /// </summary>
        public static void Start(string scene)
        {
            EngineHost.Reset();
            EngineHost.SceneBuilder = Scenes.Build;
            EngineHost.PrefabProvider = Prefabs.Get;
            if (!Scenes.Names.Contains(scene)) throw new ArgumentException("unknown scene " + scene);
            EngineHost.RedirectNextLoad = scene == Scenes.StartScene ? null : scene;
            EngineHost.LoadSceneNow(Scenes.StartScene);
            Wait(0.1f);
        }

        public static void Quit() { EngineHost.SendToAll("OnApplicationQuit"); }

        public static void Wait(float seconds)
        {
            int frames = Math.Max(1, (int)Math.Round(seconds / EngineHost.FrameSeconds));
            for (int i = 0; i < frames; i++) EngineHost.Step();
        }

        /// <summary>Runs one typed command and gives its echo; null means quit.</summary>
        public static string Run(string line)
        {
            string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) return "";
            switch (w[0])
            {
                case "click":
                    if (w.Length < 2) return "usage: click NAME";
                    return Click(w[1]) ? Echo("clicked " + w[1]) : "no active object " + w[1];
                case "drag":
                    if (w.Length < 3) return "usage: drag NAME TARGET";
                    return Drag(w[1], w[2]) ? Echo("dragged " + w[1] + " to " + w[2]) : "no active object " + w[1] + " or " + w[2];
                case "wait":
                    float s;
                    if (w.Length < 2 || !float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out s)) return "usage: wait SECONDS";
                    Wait(s);
                    return "waited " + w[1] + "s, scene " + EngineHost.ActiveScene;
                case "show": return Show();
                case "scene": return EngineHost.ActiveScene;
                case "quit": return null;
                default: return "unknown command " + w[0] + " (click, drag, wait, show, scene, quit)";
            }
        }

        private static string Echo(string what)
        {
            EngineHost.Step();
            EngineHost.Step();
            return what + ", scene " + EngineHost.ActiveScene;
        }

        public static GameObject Find(string name)
        {
            return EngineHost.AllObjects().FirstOrDefault(go => go.name == name && go.activeInHierarchy);
        }

        /// <summary>A pointer click on the active object of that name.</summary>
        public static bool Click(string name)
        {
            GameObject go = Find(name);
            if (go == null) return false;
            PointerEventData data = new PointerEventData { pointerEnter = go, pointerPress = go };
            foreach (IPointerClickHandler h in go.GetComponents<IPointerClickHandler>())
                if (!(h is Behaviour b) || b.enabled) h.OnPointerClick(data);
            return true;
        }

        /// <summary>Begin, drag and end a drag of one object onto another.</summary>
        public static bool Drag(string name, string target)
        {
            GameObject go = Find(name), to = Find(target);
            if (go == null || to == null) return false;
            PointerEventData data = new PointerEventData { pointerPress = go, pointerEnter = go };
            foreach (IBeginDragHandler h in go.GetComponents<IBeginDragHandler>()) h.OnBeginDrag(data);
            data.pointerEnter = to;
            data.position = to.transform.position;
            foreach (IDragHandler h in go.GetComponents<IDragHandler>()) h.OnDrag(data);
            foreach (IEndDragHandler h in go.GetComponents<IEndDragHandler>()) h.OnEndDrag(data);
            return true;
        }

        /// <summary>The active scene, then every active Text as name: text.</summary>
        public static string Show()
        {
            StringWriter sw = new StringWriter();
            sw.Write("scene " + EngineHost.ActiveScene);
            foreach (GameObject go in EngineHost.AllObjects())
                if (go.activeInHierarchy)
                    foreach (Text t in go.GetComponents<Text>())
                        if (t.enabled && !string.IsNullOrEmpty(t.text)) sw.Write("\n" + go.name + ": " + t.text.Replace("\n", " "));
            return sw.ToString();
        }
    }
}
