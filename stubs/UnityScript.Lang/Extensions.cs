// Stands in for UnityScript.Lang.Extensions: the `length` of a builtin array.
namespace UnityScript.Lang
{
	public static class Extensions
	{
		public static int get_length(System.Array a)
		{
			return a.Length;
		}
	}
}
