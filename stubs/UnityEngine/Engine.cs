// A plain stand-in for the Unity engine, not the engine: the loop that the host runs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        const decimal Step = 0.02m;
        static Action<string> sceneBuilder;

        public static decimal Time { get; private set; }

        /// <summary>
        /// Starts clean, with no objects at time 0, and builds the first scene.
        /// </summary>
        public static void Begin(string scene, Action<string> builder)
        {
            Object.Kept.Clear();
            Time = 0;
            sceneBuilder = builder;
            Load(scene);
        }

        /// <summary>
        /// Start on each behaviour not yet started, then Update on each, then the due Invokes,
        /// then a pending level load.
        /// </summary>
        public static void Frame(params KeyCode[] keys)
        {
            Input.Down.UnionWith(keys);
            List<MonoBehaviour> behaviours = Object.Live.OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.Started))
            {
                behaviour.Started = true;
                behaviour.Call("Start");
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                behaviour.Call("Update");
            }
            var due = MonoBehaviour.Pending.Where(i => i.Due <= Time).ToList();
            MonoBehaviour.Pending.RemoveAll(due.Contains);
            foreach (var invoke in due)
            {
                invoke.Owner.Call(invoke.Method);
            }
            Time += Step;
            Input.Down.Clear();
            if (Application.PendingLevel != null)
            {
                Load(Application.PendingLevel);
            }
        }

        static void Load(string scene)
        {
            Object.Live.RemoveAll(o => !Object.Kept.Contains(o));
            MonoBehaviour.Pending.RemoveAll(i => !Object.Live.Contains(i.Owner));
            Application.PendingLevel = null;
            Application.loadedLevelName = scene;
            sceneBuilder(scene);
        }
    }
}
