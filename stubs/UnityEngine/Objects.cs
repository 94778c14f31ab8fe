// Stands in for the Unity engine's objects and components (UnityEngine): a scene of GameObjects kept in memory; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>A copy of the GameObject, each component copied with its own state, placed there and woken.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var copy = new GameObject(source.name + "(Clone)") { layer = source.layer };
			foreach (var component in source.components.Skip(1))
			{
				copy.Add(component.Copy());
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var script in copy.components.OfType<MonoBehaviour>().ToList())
			{
				Engine.Enter(script);
			}
			return copy;
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			Engine.destroyed.Add((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			(target as GameObject ?? ((Component)target).gameObject).kept = true;
		}

		/// <summary>An array of that element type, in creation order.</summary>
		public static Object[] FindObjectsOfType(Type type)
		{
			var found = Engine.Components<Component>().Where(type.IsInstanceOfType).ToArray();
			var array = Array.CreateInstance(type, found.Length);
			found.CopyTo(array, 0);
			return (Object[])array;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool kept;
		public int layer;

		/// <summary>The new object enters the running scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = Add(new Transform());
			Engine.objects.Add(this);
		}

		public Transform transform { get; }
		public Animation animation => GetComponent<Animation>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Collider collider => GetComponent<Collider>();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = Add(new T());
			if (component is MonoBehaviour script)
			{
				Engine.Enter(script);
			}
			return component;
		}

		internal T Add<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

		/// <summary>Calls that method on the object's scripts.</summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (var script in components.OfType<MonoBehaviour>())
			{
				Engine.Send(script, methodName, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Animation animation => gameObject.animation;
		public AudioSource audio => gameObject.audio;
		public Camera camera => GetComponent<Camera>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal virtual Component Copy() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	/// <summary>A script: the engine calls its Awake, Main, Start, FixedUpdate, Update and OnGUI by name.</summary>
	public class MonoBehaviour : Behaviour
	{
	}

	public sealed class GUITexture : Behaviour
	{
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	/// <summary>No parenting: the local position and angles are the world ones.</summary>
	public sealed class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 localPosition
		{
			get => position;
			set => position = value;
		}

		public Vector3 eulerAngles
		{
			get => rotation.eulerAngles;
			set => rotation = Quaternion.Euler(value.x, value.y, value.z);
		}

		public Vector3 localEulerAngles
		{
			get => eulerAngles;
			set => eulerAngles = value;
		}

		public void Translate(Vector3 translation) => position += rotation * translation;

		public void Rotate(Vector3 eulerAngles) => rotation *= Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);

		public void Rotate(float xAngle, float yAngle, float zAngle) => Rotate(new Vector3(xAngle, yAngle, zAngle));
	}

	public sealed class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float[] layerCullDistances = new float[32];

		public static Camera main => Engine.Components<Camera>().FirstOrDefault();

		/// <summary>A ray from the camera through that screen point, in pixels from the bottom left.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			var scale = MathF.Tan(fieldOfView * MathF.PI / 360) / (Screen.height / 2f);
			var direction = new Vector3((position.x - Screen.width / 2f) * scale, (position.y - Screen.height / 2f) * scale, 1);
			return new Ray(transform.position, transform.rotation * direction);
		}
	}

	public sealed class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = true;
			Console.WriteLine("AudioSource Play: " + gameObject.name);
		}

		public void Stop()
		{
			isPlaying = false;
			Console.WriteLine("AudioSource Stop: " + gameObject.name);
		}
	}

	public sealed class AnimationState
	{
		public float speed = 1;
		public float time;
		public float length;
		internal bool playing;

		internal AnimationState Copy() => (AnimationState)MemberwiseClone();
	}

	/// <summary>Clips by name with a length in seconds; a playing clip moves on by deltaTime times its speed.</summary>
	public sealed class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name] => states[name];

		public void AddClip(string name, float length) => states[name] = new AnimationState { length = length };

		/// <summary>Starts that clip from 0 and stops the others.</summary>
		public void Play(string animation)
		{
			foreach (var state in states.Values)
			{
				state.playing = false;
			}
			states[animation].time = 0;
			states[animation].playing = true;
		}

		public bool IsPlaying(string name) => states[name].playing;

		internal void Step()
		{
			foreach (var state in states.Values.Where(s => s.playing))
			{
				state.time += Time.deltaTime * state.speed;
				state.playing = state.time < state.length;
			}
		}

		internal override Component Copy()
		{
			var copy = (Animation)base.Copy();
			copy.states = states.ToDictionary(pair => pair.Key, pair => pair.Value.Copy());
			return copy;
		}
	}

	public sealed class Rigidbody : Component
	{
		public bool useGravity = true;
		public Vector3 velocity;
		internal bool asleep;

		public void Sleep() => asleep = true;
	}

	/// <summary>A box of its size around its object's position, kept axis-aligned.</summary>
	public sealed class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = Vector3.one;
	}
}
