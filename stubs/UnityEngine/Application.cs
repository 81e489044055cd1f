// Stands in for the Unity engine's Application: Quit ends the player, which the host reads from quitRequested.
namespace UnityEngine
{
    public static class Application
    {
        public static bool quitRequested { get; private set; }

        public static void Quit()
        {
            quitRequested = true;
        }
    }
}
