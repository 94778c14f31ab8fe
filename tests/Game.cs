// Runs each test in a new run of the game: the game, the start and the stand-in loaded afresh, no saved totals.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.Loader;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game
{
	public static StringWriter Output;

	/// <summary>Runs the calling test again in a new run and says so; false where it is that run.</summary>
	protected bool Fresh([CallerMemberName] string test = null)
	{
		if (AssemblyLoadContext.GetLoadContext(GetType().Assembly) != AssemblyLoadContext.Default)
		{
			return false;
		}
		var type = new NewRun().LoadFromAssemblyPath(GetType().Assembly.Location).GetType(GetType().FullName);
		try
		{
			type.GetMethod(test).Invoke(Activator.CreateInstance(type), null);
		}
		catch (TargetInvocationException e)
		{
			ExceptionDispatchInfo.Throw(e.InnerException);
		}
		return true;
	}

	class NewRun : AssemblyLoadContext
	{
		protected override Assembly Load(AssemblyName name)
		{
			var path = Path.Combine(AppContext.BaseDirectory, name.Name + ".dll");
			return name.Name is "Tests" or "Example" or "Assembly-CSharp" or "Stubs" ? LoadFromAssemblyPath(path) : null;
		}
	}

	protected static void Start(string shooter = "Picking", bool keepSaved = false)
	{
		if (!keepSaved)
		{
			File.Delete("PlayerPrefs.txt");
		}
		Console.SetOut(Output = new StringWriter());
		Program.Start(shooter);
	}

	/// <summary>Typed commands, as at the start's prompt.</summary>
	protected static void Type(params string[] commands)
	{
		foreach (var command in commands)
		{
			Program.Run(command);
		}
	}

	/// <summary>The hunt, loaded as the menu loads it.</summary>
	protected static void Hunt(string shooter = "Picking")
	{
		Start(shooter);
		Application.LoadLevel("escenaFPS");
		Engine.Frame();
	}
}
