using System;
using System.Globalization;
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts afresh: an empty scene, the clock at zero, empty save data, an English system,
/// and the console captured in output.
/// </summary>
public abstract class EngineTest : IDisposable {
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new StringWriter();

	protected EngineTest () {
		Host.Reset();
		PlayerPrefs.DeleteAll();
		Language("en-US");
		Console.SetOut(output);
	}

	public void Dispose () {
		Console.SetOut(console);
	}

	protected static void Language (string culture) {
		CultureInfo.CurrentCulture = new CultureInfo(culture);
	}

	/// <summary>
	/// A script on an object of its own; inactive objects wait for the test to set the fields.
	/// </summary>
	protected static T Add<T> (bool active = true) where T : Component, new() {
		GameObject obj = new GameObject(typeof(T).Name);
		obj.SetActive(active);
		return obj.AddComponent<T>();
	}

	protected static GameObject Inactive (string name) {
		GameObject obj = new GameObject(name);
		obj.SetActive(false);
		return obj;
	}
}
