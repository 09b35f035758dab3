// The host's part, as Unity's player would play it: loads level 0, then reads the player's keys, mouse and walking from standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Application.levels = new Action[] { Level.Build };
		Application.LoadLevel(0);
		string line;
		while ((line = Console.ReadLine()) != null)
			Do(line);
	}

	/// <summary>
	/// The first word picks the command. For every command but key and wait, the remaining words,
	/// rejoined with single spaces, name the target, so "show  Main   Camera" finds "Main Camera".
	/// </summary>
	public static void Do(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		var rest = string.Join(" ", words.Skip(1));
		float[] move = null;
		switch (words[0])
		{
		// Every word after key must be a KeyCode name, matched case-sensitively, or the line is
		// not a command. All the keys go down together, stay down for exactly one frame, then are
		// released.
		case "key" when words.Length > 1 && words.Skip(1).All(k => Enum.IsDefined(typeof(KeyCode), k)):
			var keys = words.Skip(1).Select(Enum.Parse<KeyCode>).ToArray();
			foreach (var key in keys)
				Input.Press(key);
			Application.RunFrame();
			foreach (var key in keys)
				Input.Release(key);
			return;
		// A count of zero or less runs no frame.
		case "wait" when words.Length == 2 && int.TryParse(words[1], out var frames):
			for (int i = 0; i < frames; i++)
				Application.RunFrame();
			return;
		// The last three words are the move direction, and the words between them name the target:
		// "bump crate 0 0 1" bumps crate moving along +z. If a number fails to parse, no case
		// matches and the line is not a command.
		case "bump" when words.Length > 4 && TryNumbers(words.Skip(words.Length - 3), out move):
			rest = string.Join(" ", words.Skip(1).Take(words.Length - 4));
			break;
		case "go": case "look": case "touch": case "leave": case "enter": case "show":
			break;
		default:
			Console.WriteLine("not a command: " + line);
			return;
		}

		var target = GameObject.Find(rest);
		var player = GameObject.Find("player");
		if (target == null)
		{
			Console.WriteLine("no object named " + rest);
			return;
		}
		var collider = target.GetComponent<Collider>();
		// Only enter and bump pass the target's collider on, so only they need one.
		if (collider == null && (words[0] == "enter" || words[0] == "bump"))
		{
			Console.WriteLine(rest + " has no collider");
			return;
		}
		switch (words[0])
		{
		case "go":
			player.transform.position = target.transform.position;
			break;
		case "look":
			var fromCamera = target.transform.position - Camera.main.transform.position;
			Input.mousePosition = new Vector3(fromCamera.x, fromCamera.y, 0);
			break;
		case "touch":
			// touch and leave message the target's own scripts with an empty Collision, whereas
			// enter and bump message the player.
			target.SendMessage("OnCollisionEnter", new Collision());
			break;
		case "leave":
			target.SendMessage("OnCollisionExit", new Collision());
			break;
		case "enter":
			player.SendMessage("OnTriggerEnter", collider);
			break;
		case "bump":
			player.SendMessage("OnControllerColliderHit", new ControllerColliderHit { collider = collider, moveDirection = new Vector3(move[0], move[1], move[2]) });
			break;
		case "show":
			Show(target);
			break;
		}
	}

	static bool TryNumbers(System.Collections.Generic.IEnumerable<string> words, out float[] numbers)
	{
		// Invariant culture makes "0.5" parse under any locale. A word that fails becomes NaN, so
		// it, or a literal NaN, makes the result false.
		numbers = words.Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out var n) ? n : float.NaN).ToArray();
		return !numbers.Any(float.IsNaN);
	}

	static void Show(GameObject target)
	{
		var text = target.name + ": active " + target.activeSelf + ", position " + target.transform.position + ", angles " + target.transform.localEulerAngles;
		var renderer = target.GetComponent<Renderer>();
		if (renderer != null)
			text += ", _MainTex " + renderer.material.GetTextureOffset("_MainTex") + ", _TintColor " + renderer.material.GetColor("_TintColor");
		var body = target.GetComponent<Rigidbody>();
		if (body != null)
			text += ", velocity " + body.velocity;
		Console.WriteLine(text);
	}
}
