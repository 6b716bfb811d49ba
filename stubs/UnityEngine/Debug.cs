// Stand-in for Unity's UnityEngine.Debug: only the members the logger calls, writing to the console.
namespace UnityEngine
{
    public static class Debug
    {
        // Methods

        static public void Log(object message)
        {
            System.Console.WriteLine(message);
        }

        static public void LogWarning(object message)
        {
            System.Console.Error.WriteLine("Warning: " + message);
        }

        static public void LogError(object message)
        {
            System.Console.Error.WriteLine("Error: " + message);
        }
    }
}
