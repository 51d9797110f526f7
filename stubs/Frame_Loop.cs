// Stand-in for the game engine's player loop and scene manager (UnityEngine, UnityEngine.SceneManagement).
// Game time moves only through Run_Frame, which example/ and tests/ call; scenes are builders that
// example/ registers by index. Not the engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Frame_Loop
    {
        public class Pending_Invoke
        {
            public MonoBehaviour Owner;
            public string Method;
            public float Time;
        }

        public static float Time;
        public static bool Building;
        public static int Scene_Index = -1;
        public static List<GameObject> Objects = new List<GameObject>();
        public static List<Coroutine> Coroutines = new List<Coroutine>();
        public static List<Pending_Invoke> Invokes = new List<Pending_Invoke>();
        public static KeyCode Key_Down;
        static KeyCode key_next;
        static int scene_asked = -1;
        static Dictionary<int, Action> scenes = new Dictionary<int, Action>();

        public static void Register_Scene(int index, Action builder)
        {
            scenes[index] = builder;
        }

        public static void Ask_Scene(int index)
        {
            scene_asked = index;
        }

        /// <summary>The key counts as pressed during the next frame only.</summary>
        public static void Press_Key(KeyCode key)
        {
            key_next = key;
        }

        /// <summary>Destroys every object of the current scene with its coroutines, invokes and tweens, then builds the scene and wakes its active objects.</summary>
        public static void Load_Scene(int index)
        {
            foreach (GameObject gameObject in Objects)
            {
                gameObject.Destroy();
            }
            Objects.Clear();
            Coroutines.Clear();
            Invokes.Clear();
            DG.Tweening.Tween_Runner.Kill_All();
            scene_asked = -1;
            Scene_Index = index;
            Building = true;
            try
            {
                scenes[index]();
            }
            finally
            {
                Building = false;
            }
            foreach (GameObject gameObject in Objects.ToArray())
            {
                if (gameObject.transform.parent == null)
                {
                    gameObject.Wake();
                }
            }
        }

        /// <summary>Runs frames of the given length until the given game time has passed.</summary>
        public static void Run(float seconds, float frame = 1f / 30)
        {
            for (float passed = 0; passed < seconds - 0.0001f && !Application.Quit_Asked; passed += frame)
            {
                Run_Frame(frame);
            }
        }

        /// <summary>One frame: pending Starts, input, Update, due coroutines and invokes, tweens, LateUpdate, then an asked scene switch.</summary>
        public static void Run_Frame(float seconds)
        {
            Time += seconds;
            Key_Down = key_next;
            key_next = KeyCode.None;
            foreach (MonoBehaviour behaviour in Active_Behaviours())
            {
                if (!behaviour.Started && behaviour.Awoken)
                {
                    behaviour.Started = true;
                    behaviour.Call("Start");
                }
            }
            foreach (MonoBehaviour behaviour in Active_Behaviours())
            {
                if (behaviour.Started)
                {
                    behaviour.Call("Update");
                }
            }
            foreach (Coroutine coroutine in Coroutines.ToArray())
            {
                if (coroutine.Wake_Time <= Time && Coroutines.Contains(coroutine))
                {
                    Step(coroutine);
                }
            }
            foreach (Pending_Invoke invoke in Invokes.ToArray())
            {
                if (invoke.Time <= Time && Invokes.Remove(invoke) && !invoke.Owner.Destroyed)
                {
                    invoke.Owner.Call(invoke.Method);
                }
            }
            DG.Tweening.Tween_Runner.Update(seconds);
            foreach (MonoBehaviour behaviour in Active_Behaviours())
            {
                if (behaviour.Started)
                {
                    behaviour.Call("LateUpdate");
                }
            }
            Key_Down = KeyCode.None;
            if (scene_asked >= 0)
            {
                Load_Scene(scene_asked);
            }
        }

        static List<MonoBehaviour> Active_Behaviours()
        {
            List<MonoBehaviour> found = new List<MonoBehaviour>();
            foreach (GameObject gameObject in Objects.ToArray())
            {
                if (gameObject.activeInHierarchy)
                {
                    foreach (Component component in gameObject.Components)
                    {
                        if (component is MonoBehaviour behaviour && behaviour.enabled)
                        {
                            found.Add(behaviour);
                        }
                    }
                }
            }
            return found;
        }

        /// <summary>Runs a coroutine up to its next yield; a WaitForSeconds sets when it goes on.</summary>
        public static void Step(Coroutine coroutine)
        {
            while (coroutine.Steps.Count > 0)
            {
                System.Collections.IEnumerator top = coroutine.Steps.Peek();
                bool moved = false;
                if (!Guard(() => moved = top.MoveNext()))
                {
                    Coroutines.Remove(coroutine);
                    return;
                }
                if (!moved)
                {
                    coroutine.Steps.Pop();
                    continue;
                }
                if (top.Current is System.Collections.IEnumerator inner)
                {
                    coroutine.Steps.Push(inner);
                    continue;
                }
                coroutine.Wake_Time = Time + (top.Current is WaitForSeconds wait ? wait.Seconds : 0.0001f);
                return;
            }
            Coroutines.Remove(coroutine);
        }

        /// <summary>Runs the action; an exception is logged and the frame goes on, as in the engine.</summary>
        public static bool Guard(Action action)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception exception)
            {
                Exception inner = exception is TargetInvocationException ? exception.InnerException : exception;
                string trace = inner.StackTrace ?? "";
                int end = trace.IndexOf('\n');
                Debug.Log(inner.GetType().Name + ": " + inner.Message + " " + (end < 0 ? trace : trace.Substring(0, end)).Trim());
                return false;
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Switches to the scene at the end of the current frame.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Frame_Loop.Ask_Scene(sceneBuildIndex);
        }
    }
}
