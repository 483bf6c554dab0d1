// Stand-in for two namespaces of the Unity engine that the game's scripts import without using
// anything from them.

namespace UnityEngine.SceneManagement
{
	class Unused
	{
	}
}

namespace UnityEngine.UI
{
	class Unused
	{
	}
}
