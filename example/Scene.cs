// Does the engine's and the phone app's part for the scripts: builds the scene, delivers the app's
// messages and the device's tilt, runs the frames and prints what a person would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Scene
{
	public const float FrameTime = 0.02f;
	public readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
	bool started;

	/// <summary>
	/// One object for each script, named after its class, and a plain object for each object that
	/// a script's fields name, named "Script.field".
	/// </summary>
	public Scene()
	{
		Input.acceleration = Vector3.zero;
		Time.deltaTime = FrameTime;
		GUI.color = Color.white;
		RenderSettings.skybox = new Material();
		IEnumerable<Type> scripts = typeof(CameraD).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour)));
		foreach (Type type in scripts.OrderBy(t => t.Name, StringComparer.Ordinal))
		{
			Component script = Add(type.Name).AddComponent(type);
			foreach (FieldInfo field in type.GetFields())
			{
				string name = type.Name + "." + field.Name;
				if (field.FieldType == typeof(GameObject))
				{
					field.SetValue(script, Add(name));
				}
				if (field.FieldType == typeof(Transform))
				{
					field.SetValue(script, Add(name).transform);
				}
				if (field.FieldType == typeof(LensFlare))
				{
					field.SetValue(script, Add(name).AddComponent<LensFlare>());
				}
			}
		}
		foreach (string name in new[] { "name", "Coordenadas", "Coordenadas2", "NewBehaviourScript2" })
		{
			objects[name].AddComponent<GUIText>();
		}
		objects["AnimationControl"].AddComponent<Animation>();
		objects["Sol"].AddComponent<Animation>();
		objects["Particle"].AddComponent<ParticleSystem>();
		foreach (string name in new[] { "SkyL", "SkyL.lop", "LightOp.lop", "Rotate.cielo" })
		{
			objects[name].AddComponent<Renderer>();
		}
		// The name and coordinates readouts are the ones that the overlay shows and hides.
		controlp overlay = objects["controlp"].GetComponent<controlp>();
		overlay.ut = objects["name"];
		overlay.dt = objects["Coordenadas"];
		objects.Remove("controlp.ut");
		objects.Remove("controlp.dt");
		// A blank lens dirt texture, and plain values where the editor's inspector would set them.
		objects["NewBehaviourScript"].GetComponent<NewBehaviourScript>().texture = new Texture2D(2000, 1200);
		objects["Lookatm.target1"].transform.position = new Vector3(0, 0, 10);
		objects["Lookatm.target2"].transform.position = new Vector3(10, 0, 0);
		objects["SkyL"].renderer.material.color = Color.white;
		LightOp light = objects["LightOp"].GetComponent<LightOp>();
		light.intensity = 1;
		light.cieloIn = 1;
	}

	GameObject Add(string name)
	{
		objects[name] = new GameObject(name);
		return objects[name];
	}

	/// <summary>
	/// Takes "tilt X Y Z", or "OBJECT METHOD [VALUE]" as the app sends it. Throws what the
	/// script's method throws.
	/// </summary>
	public void Deliver(string line)
	{
		string[] words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		if (words[0] == "tilt")
		{
			float[] tilt = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Skip(1).Select(w => float.Parse(w, CultureInfo.InvariantCulture)).ToArray();
			Input.acceleration = new Vector3(tilt[0], tilt[1], tilt[2]);
			return;
		}
		string value = words.Length > 2 ? words[2] : null;
		// The app's messages are text, but for Rotate.SetRotation, which takes a bool.
		objects[words[0]].SendMessage(words[1], words[1] == "SetRotation" ? bool.Parse(value) : value);
	}

	/// <summary>Start before the first Update, then Update and OnGUI on the scripts of active objects.</summary>
	public void Frame()
	{
		foreach (string method in started ? new[] { "Update", "OnGUI" } : new[] { "Start", "Update", "OnGUI" })
		{
			foreach (GameObject o in objects.Values.ToArray())
			{
				if (o.activeSelf)
				{
					o.SendMessage(method);
				}
			}
		}
		started = true;
	}

	public void Print(TextWriter output)
	{
		foreach (GameObject o in objects.Values)
		{
			string line = o.name + " at " + o.transform.position + " facing " + o.transform.forward + (o.activeSelf ? " active" : " inactive");
			GUIText text = o.GetComponent<GUIText>();
			if (text != null)
			{
				line += " text \"" + text.text + "\"";
			}
			if (o.renderer != null)
			{
				line += " colour " + o.renderer.material.color;
			}
			LensFlare flare = o.GetComponent<LensFlare>();
			if (flare != null)
			{
				line += " flare " + flare.brightness + (flare.enabled ? " on" : " off");
			}
			Animation animation = o.GetComponent<Animation>();
			if (animation != null)
			{
				foreach (AnimationState state in animation)
				{
					line += " clip " + state.name + " speed " + state.speed;
				}
			}
			ParticleSystem particles = o.GetComponent<ParticleSystem>();
			if (particles != null)
			{
				line += " emission " + particles.emissionRate;
			}
			output.WriteLine(line);
		}
		output.WriteLine("GUI colour " + GUI.color + ", skybox tint " + RenderSettings.skybox.GetColor("_Tint"));
	}

	public static void Main()
	{
		Scene scene = new Scene();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				scene.Deliver(line);
			}
			catch (Exception e)
			{
				Console.WriteLine("rejected \"" + line + "\": " + e.GetType().Name + ": " + e.Message);
			}
			scene.Frame();
		}
		scene.Print(Console.Out);
	}
}
