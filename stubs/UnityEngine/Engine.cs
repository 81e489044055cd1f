// Stands in for the part of the Unity engine that runs a script: Start once, then each frame
// FixedUpdate, then Update. Scripts declare these private, so they are found by name, as Unity does.
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static void Start(MonoBehaviour script)
        {
            Call(script, "Start");
        }

        // Runs one frame with the given key down, or with none.
        public static void Frame(MonoBehaviour script, KeyCode? keyDown)
        {
            Input.keyDown = keyDown;
            Call(script, "FixedUpdate");
            Call(script, "Update");
            Input.keyDown = null;
        }

        static void Call(MonoBehaviour script, string method)
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            script.GetType().GetMethod(method, flags)?.Invoke(script, null);
        }
    }
}
