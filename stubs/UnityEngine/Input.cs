// Stands in for the Unity engine's keyboard input: a key is down only during the frame it went down in.
namespace UnityEngine
{
    public enum KeyCode
    {
        Space,
        A, B, C, D, E, F, G, H, I, J, K, L, M,
        N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
    }

    public static class Input
    {
        internal static KeyCode? keyDown;

        public static bool anyKeyDown
        {
            get { return keyDown != null; }
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keyDown == key;
        }
    }
}
