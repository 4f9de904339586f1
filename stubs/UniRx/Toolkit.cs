// Stand-in for the UniRx.Toolkit namespace, which generater.cs and guidetime.cs import but do not use.
namespace UniRx.Toolkit
{
	// A C# namespace exists only if it holds a type; this empty marker makes `using UniRx.Toolkit;` compile.
	public static class ToolkitNamespace
	{
	}
}
