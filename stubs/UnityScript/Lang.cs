// Stand-in for UnityScript.Lang: the scripts name the namespace in their using lines and call
// nothing of it. A namespace needs one type to be visible from another assembly.
namespace UnityScript.Lang
{
	internal static class Placeholder { }
}
