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
		/// <summary>Sets the property, or else the field, of that name on target.</summary>
		public static void SetProperty(object target, string name, object value)
		{
			var property = target.GetType().GetProperty(name);
			if (property != null)
			{
				property.SetValue(target, Coerce(value, property.PropertyType));
				return;
			}
			var field = target.GetType().GetField(name);
			field.SetValue(target, Coerce(value, field.FieldType));
		}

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

		public static string op_Addition(string lhs, string rhs)
		{
			return lhs + rhs;
		}
	}
}
