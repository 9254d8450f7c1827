// Stand-in for the Unity engine, which is not on this machine and is not rebuilt here.
// It holds only the engine members that the scripts, the example and the tests call, each doing
// its plain work on objects in memory: a scene of live GameObjects, their components and their
// parents and children. Nothing is rendered and no frame runs, so Destroy takes effect at once.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	/// <summary>
	/// Here == compares references, so a destroyed object's reference stays non-null, unlike Unity,
	/// whose overloaded == makes destroyed objects equal null.
	/// </summary>
	public class Object
	{
		public string name { get; set; }

		/// <summary>
		/// Throws InvalidCastException for anything but a GameObject, unlike Unity, which also
		/// clones components and assets.
		/// </summary>
		public static Object Instantiate (Object original)
		{
			GameObject go = (GameObject)original;
			return go.Copy(go.name + "(Clone)");
		}

		// Takes a GameObject and its children out of the scene and out of its parent's children.
		public static void Destroy (Object obj)
		{
			if (obj != null)
			{
				((GameObject)obj).Remove();
			}
		}
	}

	public class Texture : Object
	{
	}

	public class Material : Object
	{
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public Texture mainTexture
		{
			get { return GetTexture("_MainTex"); }
			set { SetTexture("_MainTex", value); }
		}

		public void SetTexture (string propertyName, Texture texture)
		{
			textures[propertyName] = texture;
		}

		public Texture GetTexture (string propertyName)
		{
			Texture texture;
			textures.TryGetValue(propertyName, out texture);
			return texture;
		}

		public void SetColor (string propertyName, Color color)
		{
			colors[propertyName] = color;
		}

		public Color GetColor (string propertyName)
		{
			return colors[propertyName];
		}
	}

	public class GameObject : Object
	{
		static List<GameObject> scene = new List<GameObject>();
		List<Component> components = new List<Component>();

		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public static GameObject Find (string name)
		{
			return scene.Find(go => go.name == name);
		}

		/// <summary>
		/// Any tag works here, and an unused one gives an empty array, unlike Unity, which throws
		/// for undefined tags.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return scene.FindAll(go => go.tag == tag).ToArray();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component component in components)
			{
				if (component is T)
				{
					return (T)component;
				}
			}
			return null;
		}

		internal GameObject Copy (string copyName)
		{
			GameObject copy = new GameObject(copyName);
			copy.tag = tag;
			copy.transform.localScale = transform.localScale;
			copy.transform.localPosition = transform.localPosition;
			foreach (Component component in components)
			{
				if (component != transform)
				{
					copy.components.Add(component.CopyTo(copy));
				}
			}
			for (int i = 0; i < transform.childCount; i++)
			{
				GameObject child = transform.GetChild(i).gameObject;
				child.Copy(child.name).transform.parent = copy.transform;
			}
			return copy;
		}

		internal void Remove ()
		{
			transform.parent = null;
			while (transform.childCount > 0)
			{
				transform.GetChild(0).gameObject.Remove();
			}
			scene.Remove(this);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Camera camera { get { return gameObject.camera; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal Component CopyTo (GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		List<Transform> children = new List<Transform>();

		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localPosition;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
			}
		}

		public int childCount { get { return children.Count; } }

		public int GetChildCount ()
		{
			return childCount;
		}

		public Transform GetChild (int index)
		{
			return children[index];
		}

		public Transform FindChild (string name)
		{
			return children.Find(child => child.gameObject.name == name);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Renderer : Component
	{
		/// <summary>
		/// A plain field that returns the material set, unlike Unity's Renderer.material, which can
		/// hand back a per-renderer copy.
		/// </summary>
		public Material material;
		public bool enabled = true;
	}

	public class TrailRenderer : Renderer
	{
	}

	public class ParticleSystem : Component
	{
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
	}

	public class AudioListener : Behaviour
	{
	}

	public class GUITexture : Component
	{
		public Texture texture;
	}

	public static class Screen
	{
		// Set by the host, as the device's screen would be.
		public static int width { get; set; }
		/// <summary>
		/// Settable here; in Unity, Screen.width and Screen.height are read-only.
		/// </summary>
		public static int height { get; set; }
	}
}
