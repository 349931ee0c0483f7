// Stand-in for the Unity engine: called members only.
namespace UnityEngine
{
    public class MonoBehaviour { }
    public static class Mathf { public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value; }
}
