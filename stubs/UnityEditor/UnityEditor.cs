// Stand-in for Unity's UnityEditor namespace (editor not available here). src only names the
// namespace (EditorLoad.cs: "using UnityEditor;"), so it holds one empty editor class.
namespace UnityEditor
{
	public sealed class EditorApplication
	{
	}
}
