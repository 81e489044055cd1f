// Stands in for the Unity engine: the base classes of a script, with only the members src/ uses.
using System;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class Component : Object
    {
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        // Unity writes this to the player's log; here the log is standard error.
        public static void print(object message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
