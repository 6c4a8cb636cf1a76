// Stand-in for the Unity engine (UnityEngine): the members the game calls, plus the player loop
// (Engine) that Unity runs around them. Visible state stays readable and each change prints a line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public class GameObject
    {
        public readonly string name;

        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            if (activeSelf == value)
                return;
            activeSelf = value;
            Console.WriteLine(name + (value ? " shown" : " hidden"));
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            if (component is MonoBehaviour behaviour)
                Engine.Add(behaviour);
            return component;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Step(routine);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine(gameObject.name + " played");
        }

        public void Stop()
        {
            isPlaying = false;
            Console.WriteLine(gameObject.name + " stopped");
        }
    }

    public class Animator : Component
    {
        public void SetTrigger(string name)
        {
            Console.WriteLine(gameObject.name + " animator: " + name);
        }
    }

    /// <summary>
    /// Not a Unity API: the part of the player that Unity runs itself. BuildSettings lists the
    /// scenes by index, each a builder of its GameObjects; Frame runs one frame at about 60 a second.
    /// </summary>
    public static class Engine
    {
        public static readonly List<Action> BuildSettings = new List<Action>();

        private static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly List<(IEnumerator routine, DateTime resumeAt)> coroutines =
            new List<(IEnumerator routine, DateTime resumeAt)>();
        private static int? sceneToLoad;
        private static long frameCount;

        internal static void Add(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
        }

        internal static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex >= 0 && sceneBuildIndex < BuildSettings.Count)
                sceneToLoad = sceneBuildIndex;
            else
                Console.WriteLine("Scene " + sceneBuildIndex + " is not in the Build Settings");
        }

        /// <summary>
        /// Runs the routine up to its next yield and, unless it ended, keeps it until its wait is over.
        /// </summary>
        internal static void Step(IEnumerator routine)
        {
            if (routine.MoveNext())
                coroutines.Add((routine,
                    DateTime.Now.AddSeconds((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        public static void Frame()
        {
            if (sceneToLoad is int sceneBuildIndex)
            {
                sceneToLoad = null;
                Unload();
                Console.WriteLine("Scene " + sceneBuildIndex + " loaded");
                BuildSettings[sceneBuildIndex]();
                var loaded = behaviours.ToList();
                loaded.ForEach(behaviour => Send(behaviour, "Awake"));
                loaded.ForEach(behaviour => Send(behaviour, "Start"));
            }

            UniRx.Observable.EveryUpdateSubject.OnNext(frameCount++);

            foreach (var coroutine in coroutines.Where(coroutine => coroutine.resumeAt <= DateTime.Now).ToList())
            {
                coroutines.Remove(coroutine);
                Step(coroutine.routine);
            }

            Thread.Sleep(1000 / 60);
        }

        /// <summary>
        /// As the player quits: the scene's behaviours get OnDisable and OnDestroy.
        /// </summary>
        public static void Quit()
        {
            Unload();
            Console.WriteLine("Quit");
        }

        private static void Unload()
        {
            foreach (var behaviour in behaviours)
            {
                Send(behaviour, "OnDisable");
                Send(behaviour, "OnDestroy");
            }

            behaviours.Clear();
            coroutines.Clear();
        }

        private static void Send(MonoBehaviour behaviour, string message)
        {
            behaviour.GetType()
                .GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                    null, Type.EmptyTypes, null)
                ?.Invoke(behaviour, null);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// Single mode: the current scene is replaced at the next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.LoadScene(sceneBuildIndex);
        }
    }
}
