// The start: does the engine's part and no more. It builds the two scenes in code with the game's scripts on
// their objects, registers them with Application, loads Menu and reads typed commands, one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		// With no argument the hunt uses Picking; any argument other than exactly "Picking2" also
		// gives Picking, because the hunt's builder tests only for "Picking2".
		Start(args.FirstOrDefault() ?? "Picking");
		// Reads until end of input, where ReadLine returns null. Frames advance only when a
		// command runs Engine.Frame, so time stands still between lines.
		for (var line = Console.ReadLine(); line != null; line = Console.ReadLine())
		{
			Run(line);
		}
	}

	/// <summary>Registers the scenes, with that shooter (Picking or Picking2) in the hunt, and loads Menu.</summary>
	public static void Start(string shooter)
	{
		Application.levels["Menu"] = MenuScene;
		// A lambda, so the hunt is built afresh with the same shooter each time the level loads,
		// not once here.
		Application.levels["escenaFPS"] = () => HuntScene(shooter);
		// LoadLevel only marks Menu as pending. The Frame below builds it at that frame's end, so
		// Menu's scripts get Awake and Main now, and Start on the next frame.
		Application.LoadLevel("Menu");
		Engine.Frame();
	}

	public static void Run(string command)
	{
		// Splits into at most two parts, so "portal 7|Ana|tok" keeps its argument whole. An empty
		// line gives the word "" and falls to the default case.
		var words = command.Split(' ', 2);
		var rest = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			case "wait":
				// Seconds over the fixed 0.02 s step, rounded: "wait 6.5" runs 325 frames and
				// "wait 0.02" runs one. A negative or tiny value runs none.
				for (var frames = Math.Round(double.Parse(rest, CultureInfo.InvariantCulture) / Time.deltaTime); frames > 0; frames--)
				{
					Engine.Frame();
				}
				break;
			case "click":
				// Two numbers in GUI pixels from the top left; fewer than two throws on the index.
				var point = rest.Split(' ').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
				Input.Click(point[0], point[1]);
				// The click lasts one frame only: Input.EndFrame clears it, so the frame runs at
				// once.
				Engine.Frame();
				break;
			case "hold":
				// The key stays held across frames, but GetKeyDown is true only in the frame run
				// next.
				Input.Press(rest);
				Engine.Frame();
				break;
			case "release":
				Input.Release(rest);
				Engine.Frame();
				break;
			case "aim":
				// Stands for the scene's first-person mouse look.
				var view = Camera.main.transform;
				// No frame runs here. A name that Find does not know gives null, and reading its
				// transform throws.
				view.rotation = Quaternion.LookRotation(GameObject.Find(rest).transform.position - view.position);
				break;
			case "portal":
				GameObject.Find("KongregateAPI").SendMessage("OnKongregateAPILoaded", rest);
				break;
			case "screen":
				Console.WriteLine(Application.loadedLevelName);
				Console.WriteLine("cursor locked: " + Screen.lockCursor);
				// These are the lines OnGUI drew in the last frame, since each frame clears them
				// first.
				GUI.drawn.ForEach(Console.WriteLine);
				break;
			default:
				Console.WriteLine("unknown command: " + command);
				break;
		}
	}

	/// <summary>
	/// Called inside Engine.Load, so scripts added here wake only after every object of the scene
	/// exists.
	/// </summary>
	static void MenuScene()
	{
		var menu = new GameObject("Menu");
		Placeholders(menu.AddComponent<Menu>());
		menu.AddComponent<AudioSource>();
		new GameObject("Titulo").AddComponent<AudioSource>();
		new GameObject("KongregateAPI").AddComponent<KongregateAPI>();
		new GameObject("Raton").AddComponent<OcultarMouse>();
	}

	static void HuntScene(string shooter)
	{
		var camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 1.7f, 0);
		// The only Camera built, so Camera.main finds this one.
		camera.AddComponent<Camera>().fieldOfView = 47;
		camera.AddComponent<Zoom>();
		camera.AddComponent<CameraCool>();

		var gun = new GameObject("ArmaPre");
		// There is no parenting, so this local position is the gun's world position.
		gun.transform.localPosition = new Vector3(0.1353647f, 1.5f, 0.3f);
		Clips(gun, "Disparar", "Recargar", "Estatico", "Andar");
		gun.AddComponent<Animar_Arma>();
		gun.AddComponent<Apuntar_Arma>();
		gun.AddComponent<abuncan>();
		gun.AddComponent<AudioSource>();

		// The prefabs rest under the ground, out of the hunt.
		var bird = new GameObject("PajaroPrefab");
		bird.transform.position = new Vector3(0, -50, 0);
		bird.AddComponent<Collider>();
		// Without gravity the physics step leaves these bodies where they are placed.
		bird.AddComponent<Rigidbody>().useGravity = false;
		Clips(bird, "Volar");
		bird.AddComponent<PajaroScript>();
		bird.AddComponent<AudioSource>();
		var mark = new GameObject("Marca");
		mark.transform.position = new Vector3(0, -50, 0);
		mark.AddComponent<CreateDecal>();
		var rain = new GameObject("Lluvia");
		rain.transform.position = new Vector3(0, -50, 0);
		rain.AddComponent<Rigidbody>().useGravity = false;

		var hunter = new GameObject("Cazador");
		// dynamic lets either script type take target1 and target2 by name, resolved at run time.
		dynamic picking = shooter == "Picking2" ? hunter.AddComponent<Picking2>() : hunter.AddComponent<Picking>();
		picking.target1 = mark;
		picking.target2 = bird;
		hunter.AddComponent<AudioSource>();

		var ground = new GameObject("terreno");
		ground.transform.position = new Vector3(0, -0.5f, 0);
		// A 400 by 1 by 400 box centred at y -0.5, so its top face lies at y 0.
		ground.AddComponent<Collider>().size = new Vector3(400, 1, 400);
		var cube = new GameObject("Cube");
		// A default 1 by 1 by 1 box standing on the ground, its top at y 1.
		cube.transform.position = new Vector3(2, 0.5f, 12);
		cube.AddComponent<Collider>();

		new GameObject("Cesped");
		new GameObject("Pradera").AddComponent<Instance_Cesped>();
		new GameObject("Nubes").AddComponent<Instance_Arbol>().lluvia = rain;
		for (int index = 0; index < 3; index++)
		{
			var tree = new GameObject("Arbol" + index);
			// Three trees at x -10, 0 and 10, all at z 25.
			tree.transform.position = new Vector3(index * 10 - 10, 0, 25);
			tree.AddComponent<Animar_Arboles>();
		}

		var hud = new GameObject("GUI");
		Placeholders(hud.AddComponent<Gui>());
		Placeholders(hud.AddComponent<GuiPunteros>());
		Placeholders(new GameObject("Opciones").AddComponent<Opciones>());
		new GameObject("LOGOTUENTI").AddComponent<GUITexture>().enabled = false;
		new GameObject("LOGOFACEBOOK").AddComponent<GUITexture>().enabled = false;
		new GameObject("Raton").AddComponent<OcultarMouse>();
	}

	/// <summary>The scene's clips; their length is the scene's own choice.</summary>
	static void Clips(GameObject owner, params string[] names)
	{
		// Every clip lasts 0.5 s, so at speed 1 Animation.Step stops it after 25 frames.
		var animation = owner.AddComponent<Animation>();
		foreach (var name in names)
		{
			animation.AddClip(name, 0.5f);
		}
	}

	/// <summary>The art is not here: each texture field gets a blank placeholder named after it.</summary>
	static void Placeholders(MonoBehaviour script)
	{
		// GetFields without flags returns public fields only, static ones included; fields of type
		// Texture2D qualify too.
		foreach (var field in script.GetType().GetFields().Where(f => typeof(Texture).IsAssignableFrom(f.FieldType)))
		{
			// Named after the field, so a drawn label prints that name, as in "Label (0, -3, 1000,
			// 1000) textureToDisplay".
			field.SetValue(script, new Texture2D { name = field.Name });
		}
	}
}
