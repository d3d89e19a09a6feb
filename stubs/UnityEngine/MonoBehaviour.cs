// Stand-in for the Unity engine (UnityEngine): not Unity itself, only what the game calls.
namespace UnityEngine
{
	public class Object { }
	public class Component : Object { }
	public class Behaviour : Component { }
	public class MonoBehaviour : Behaviour { }
}
