// Stands in for the Unity engine's Random, backed by .NET's shared random source.
namespace UnityEngine
{
    public static class Random
    {
        // A whole number from minInclusive up to, but not including, maxExclusive.
        public static int Range(int minInclusive, int maxExclusive)
        {
            return System.Random.Shared.Next(minInclusive, maxExclusive);
        }
    }
}
