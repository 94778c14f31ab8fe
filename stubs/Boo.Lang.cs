// Replaces Boo.Lang, the Boo runtime library: the members that the scripts call, doing the real work.
using System;
using System.Collections;

namespace Boo.Lang
{
	public class List<T> : System.Collections.Generic.List<T>
	{
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object Coerce(object value, Type toType)
		{
			return value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);
		}

		public static int UnboxInt32(object value)
		{
			return Convert.ToInt32(value);
		}

		/// <summary>Indexes an array or a list; the name "" is the default indexer.</summary>
		public static object GetSlice(object target, string name, object[] args)
		{
			return ((IList)target)[Convert.ToInt32(args[0])];
		}
	}
}
