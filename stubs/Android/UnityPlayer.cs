// Stands in for the Java side of the Android plugin: Java's way back into the engine, a message to a named GameObject.
namespace AndroidPlugins
{
	public static class UnityPlayer
	{
		public static void UnitySendMessage(string gameObjectName, string methodName, string message)
		{
			UnityEngine.GameObject.Find(gameObjectName)?.SendMessage(methodName, message);
		}
	}
}
