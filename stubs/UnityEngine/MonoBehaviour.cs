// Stand-in for the Unity engine: MonoBehaviour, its messages found by name whatever their access,
// Invoke and coroutines.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool started;

        internal object Call(string methodName, params object[] args)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        internal void Send(string methodName)
        {
            if (Call(methodName) is IEnumerator routine)
                StartCoroutine(routine);
        }

        internal void Enable()
        {
            if (!awoken)
            {
                awoken = true;
                Send("Awake");
            }
            Send("OnEnable");
        }

        public void Invoke(string methodName, float time)
        {
            InvokeRepeating(methodName, time, 0);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            PlayerLoop.timers.Add(new PlayerLoop.Timer { owner = this, method = methodName, due = Time.time + time, rate = repeatRate, frame = PlayerLoop.frame });
        }

        // Runs to its first yield at once, as in Unity.
        public void StartCoroutine(IEnumerator routine)
        {
            PlayerLoop.Timer timer = new PlayerLoop.Timer { owner = this, routine = routine };
            PlayerLoop.timers.Add(timer);
            PlayerLoop.Resume(timer);
        }

        /// <summary>
        /// Both StartCoroutine overloads return nothing here, unlike Unity, where they return a
        /// Coroutine.
        /// </summary>
        public void StartCoroutine(string methodName, object value)
        {
            StartCoroutine((IEnumerator)Call(methodName, value));
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
