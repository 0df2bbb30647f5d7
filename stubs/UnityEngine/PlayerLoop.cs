// Stand-in for the Unity engine: the player loop, the host's part and no Unity API. It runs frames
// at a fixed step and clears the scene.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        public const float step = 1 / 60f;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<GameObject> doomed = new List<GameObject>();
        internal static List<Timer> timers = new List<Timer>();
        internal static int frame;

        // A due Invoke (method) or a waiting coroutine (routine).
        internal class Timer
        {
            internal MonoBehaviour owner;
            internal string method;
            internal System.Collections.IEnumerator routine;
            internal float due;
            internal float rate;
            internal int frame;
        }

        // Each frame: Start of new behaviours, Update, due Invokes, coroutines, then the frame's destroys.
        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / step); n > 0; n--)
            {
                frame++;
                Time.deltaTime = step * Time.timeScale;
                Time.time += Time.deltaTime;
                foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
                {
                    if (!behaviour.started)
                    {
                        behaviour.started = true;
                        behaviour.Send("Start");
                    }
                }
                foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
                    if (behaviour && behaviour.started && behaviour.gameObject.activeSelf)
                        behaviour.Send("Update");
                foreach (Timer timer in timers.ToArray())
                {
                    if (!timers.Contains(timer) || timer.frame >= frame || Time.time < timer.due)
                        continue;
                    if (timer.routine != null)
                    {
                        Resume(timer);
                        continue;
                    }
                    if (timer.rate > 0)
                        timer.due += timer.rate;
                    else
                        timers.Remove(timer);
                    timer.owner.Call(timer.method);
                }
                foreach (GameObject gameObject in doomed.ToArray())
                    Kill(gameObject);
                doomed.Clear();
            }
        }

        internal static void Resume(Timer timer)
        {
            if (!timer.routine.MoveNext())
                timers.Remove(timer);
            else
                timer.due = timer.routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
            timer.frame = frame;
        }

        // OnDestroy runs, then the object leaves the scene and its Invokes and coroutines stop.
        internal static void Kill(GameObject gameObject)
        {
            if (!gameObject)
                return;
            foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>())
                if (behaviour.awoken)
                    behaviour.Send("OnDestroy");
            Drop(gameObject);
        }

        static void Drop(GameObject gameObject)
        {
            gameObject.destroyed = true;
            gameObject.components.ForEach(c => c.destroyed = true);
            objects.Remove(gameObject);
            timers.RemoveAll(t => t.owner.gameObject == gameObject);
        }

        // Empties the scene, so that the next one starts new.
        public static void Clear()
        {
            objects.ToList().ForEach(Drop);
            doomed.Clear();
            Time.time = 0;
            Time.timeScale = 1;
        }
    }
}
