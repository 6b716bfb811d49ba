// Stand-in for Unity's UnityEngine.ScriptableObject: an empty base class.
namespace UnityEngine
{
    public class ScriptableObject
    {
    }
}
