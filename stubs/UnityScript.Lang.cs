// Replaces UnityScript.Lang, the UnityScript runtime library: the members that the scripts call, doing the real work.
using System;
using System.Reflection;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		/// <summary>
		/// Calls the method of that name on target, or the static one where target is a Type, taking the
		/// overload that the args fit; optional parameters left out get their defaults.
		/// </summary>
		public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
		{
			var type = target as Type ?? target.GetType();
			var flags = BindingFlags.Public | (target is Type ? BindingFlags.Static : BindingFlags.Instance);
			foreach (var method in type.GetMethods(flags))
			{
				var parameters = method.GetParameters();
				if (method.Name != name || args.Length > parameters.Length)
				{
					continue;
				}
				var values = new object[parameters.Length];
				var fits = true;
				for (int index = 0; index < parameters.Length && fits; index++)
				{
					values[index] = index < args.Length ? args[index] : Type.Missing;
					fits = index < args.Length
						? (args[index] == null ? !parameters[index].ParameterType.IsValueType : parameters[index].ParameterType.IsInstanceOfType(args[index]))
						: parameters[index].IsOptional;
				}
				if (fits)
				{
					return method.Invoke(target is Type ? null : target, values);
				}
			}
			throw new MissingMethodException(type.FullName, name);
		}
	}

	public static class UnityBuiltins
	{
		public static int parseInt(string value)
		{
			return int.Parse(value);
		}
	}
}
