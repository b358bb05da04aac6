// Stand-in for UnityScript's Boo runtime (Boo.Lang.dll), which no registry serves: the one call that povorot makes.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Boo joins the two sides as a string when one of them is a string.
		public static object op_Addition(object lhs, object rhs)
		{
			return string.Concat(lhs, rhs);
		}
	}
}
