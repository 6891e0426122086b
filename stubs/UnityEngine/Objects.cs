// A stand-in for the Unity engine's API, not the engine: scene objects and their components,
// with only the members that the scripts and the example call. Nothing is drawn or animated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class GameObject
	{
		readonly List<Component> components = new List<Component>();
		public string name;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
		}

		public Transform transform => GetComponent<Transform>();
		public Renderer renderer => GetComponent<Renderer>();

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// Calls the method of that name, private ones included, on every component that has one,
		/// as the engine does for Start, Update and OnGUI and for the app's messages. An exception
		/// that the method throws reaches the caller as it is.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method == null)
				{
					continue;
				}
				try
				{
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
				}
				catch (TargetInvocationException e)
				{
					ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
			}
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public GUIText guiText => gameObject.GetComponent<GUIText>();
		public Animation animation => gameObject.GetComponent<Animation>();
		public Renderer renderer => gameObject.GetComponent<Renderer>();
		public ParticleSystem particleSystem => gameObject.GetComponent<ParticleSystem>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 forward => rotation * new Vector3(0, 0, 1);

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(float x, float y, float z)
		{
			position = position + rotation * new Vector3(x, y, z);
		}

		/// <summary>Turns by these Euler degrees about the object's own axes.</summary>
		public void Rotate(Vector3 eulers)
		{
			rotation = rotation * Quaternion.Euler(eulers);
		}

		/// <summary>Turns to face the target, keeping the world's up above.</summary>
		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			float degrees = 180f / MathF.PI;
			rotation = Quaternion.Euler(new Vector3(-MathF.Atan2(d.y, MathF.Sqrt(d.x * d.x + d.z * d.z)), MathF.Atan2(d.x, d.z), 0) * degrees);
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class LensFlare : Behaviour
	{
		public float brightness;
	}

	public class ParticleSystem : Component
	{
		public float emissionRate;
	}

	public class AnimationState
	{
		public string name;
		public float speed = 1;
	}

	/// <summary>Holds a state for each clip that is asked for; it plays nothing.</summary>
	public class Animation : Component, IEnumerable
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name))
				{
					states[name] = new AnimationState { name = name };
				}
				return states[name];
			}
		}

		public IEnumerator GetEnumerator() => states.Values.GetEnumerator();
	}
}
