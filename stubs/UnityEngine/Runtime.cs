// A stand-in for the Unity engine: the player loop, levels, input, time and screen.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		// what builds each level, as Unity's build settings list them; set by the host
		public static Action[] levels = new Action[0];

		public static void LoadLevel(int index)
		{
			GameObject.all.Clear();
			levels[index]();
		}

		static float unsteppedTime;

		// one frame: Start once before a behaviour's first update, FixedUpdate once for each fixed step of 0.02 that has passed, then Update and LateUpdate
		public static void RunFrame()
		{
			foreach (var behaviour in Running())
				if (!behaviour.started)
				{
					behaviour.started = true;
					behaviour.Call("Start");
				}
			// Fixed steps per frame have no cap here, unlike Unity, which limits them through
			// Time.maximumDeltaTime.
			for (unsteppedTime += Time.deltaTime; unsteppedTime >= 0.02f; unsteppedTime -= 0.02f)
				foreach (var behaviour in Running())
					behaviour.Call("FixedUpdate");
			foreach (var method in new[] { "Update", "LateUpdate" })
				foreach (var behaviour in Running())
					behaviour.Call(method);
			Input.down.Clear();
		}

		static List<MonoBehaviour> Running()
		{
			return GameObject.all.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToList();
		}
	}

	public enum KeyCode
	{
		E,
		F,
		LeftShift
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

		public static Vector3 mousePosition;

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return down.Contains(key);
		}

		// the host: a key pressed is down for the next frame and held until released
		public static void Press(KeyCode key)
		{
			held.Add(key);
			down.Add(key);
		}

		public static void Release(KeyCode key)
		{
			held.Remove(key);
		}
	}

	public static class Time
	{
		// the frame time, which the host sets
		public static float deltaTime = 0.02f;
	}

	public static class Screen
	{
		public static bool lockCursor;
	}
}
