// A stand-in for the Unity engine: renderers, materials, animations, lights and the camera, drawing nothing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material[] materials = { new Material() };
		public Material material { get { return materials[0]; } }
	}

	public class TrailRenderer : Renderer
	{
	}

	public class Material
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public void SetTextureOffset(string propertyName, Vector2 offset)
		{
			offsets[propertyName] = offset;
		}

		public Vector2 GetTextureOffset(string propertyName)
		{
			return offsets.TryGetValue(propertyName, out var offset) ? offset : Vector2.zero;
		}

		public void SetColor(string propertyName, Color color)
		{
			colors[propertyName] = color;
		}

		public Color GetColor(string propertyName)
		{
			return colors.TryGetValue(propertyName, out var color) ? color : new Color();
		}
	}

	// plays nothing: prints the clip that starts and remembers it
	public class Animation : Behaviour
	{
		string clip;

		public bool Play(string animation)
		{
			Console.WriteLine(name + ": " + animation);
			clip = animation;
			return true;
		}

		public bool IsPlaying(string animation)
		{
			return clip == animation;
		}
	}

	public class Light : Behaviour
	{
	}

	public class Camera : Behaviour
	{
		public static Camera main
		{
			// Returns any camera on an active object, with no tag or enabled check, whereas
			// Unity's Camera.main wants an enabled camera tagged MainCamera.
			get { return GameObject.all.Where(g => g.activeSelf).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		// from the camera's position plus (x, y, 0), along +z
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position + new Vector3(position.x, position.y, 0), new Vector3(0, 0, 1));
		}
	}
}
