// Stand-in for the engine's scripted component and its coroutines.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        /// <summary>Runs the coroutine at once up to its first yield; the frames go on with it.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Run(routine);
        }

        /// <summary>Starts the coroutine method of that name, private or public, with no arguments.</summary>
        public void StartCoroutine(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
            {
                Debug.Log("Coroutine '" + methodName + "' couldn't be started: " + GetType().Name + " has no such method");
                return;
            }
            Engine.Run((IEnumerator)method.Invoke(this, null));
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
}
