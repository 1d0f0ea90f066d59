// Stand-in for UnityEngine.Resources and the art types (Sprite, Renderer, SpriteRenderer, ParticleSystem, Camera): missing art is blank.
using System;

namespace UnityEngine
{
	public static class Resources
	{
		/// <summary>
		/// Unity gives null for a missing asset; this stub always makes a blank one named by the
		/// path.
		/// </summary>
		public static Object Load(string nPath, Type nType)
		{
			if (typeof(Component).IsAssignableFrom(nType))
			{
				var tG = new GameObject(nPath);
				tG.SetActive(false);
				return tG.AddComponent(nType);
			}
			var tO = (Object)Activator.CreateInstance(nType, true);
			tO.name = nPath;
			return tO;
		}
		public static T Load<T>(string nPath) where T : Object { return (T)Load(nPath, typeof(T)); }
	}

	public class Sprite : Object { }

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public int sortingOrder { get; set; }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Camera : Behaviour { }
}
