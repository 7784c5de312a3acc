// Stand-in for Unity's UnityEngine: only what the plug-in calls.
namespace UnityEngine
{
    public static class Random
    {
        // A float from 0 to 1.
        public static float value => (float)System.Random.Shared.NextDouble();
    }
}
