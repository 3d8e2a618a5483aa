// The engine's part for the scripts in src/, and no logic of the game: registers the scenes in build
// order, lays out in code the objects each script looks up, and turns typed commands into button presses
// (click METHOD), trigger contacts (enter|exit OBJECT TAG), time (wait SECONDS) and readings (show NAME).
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using SWS;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Click, enter, exit and wait run frames of the stub engine after acting, and show only reads
/// state.
/// </summary>
public static class Game
{
	/// <summary>
	/// Length of one simulated frame in seconds. Click, enter and exit each run one frame
	/// afterwards, and wait runs Math.Round(seconds / 0.02) of them. For example, wait 0.5 gives 25
	/// frames, while wait 0.01 gives a quotient of 0.5, which rounds to even, so no frames run.
	/// </summary>
	const float frame = 0.02f;

	/// <summary>
	/// Runs once, before the first use of Game, and fills the scene list in build order: mainmenu
	/// is 0, scene 1 is 1, selection_scene 2, busselection 3 and NewDemo 4. These are the numbers
	/// Application.LoadLevel(int) and loadedLevel use.
	/// </summary>
	static Game()
	{
		Engine.AddScene("mainmenu", Menu);
		Engine.AddScene("scene 1", Play);
		Engine.AddScene("selection_scene", Menu);
		Engine.AddScene("busselection", Menu);
		Engine.AddScene("NewDemo", Play);
	}

	public static void Main()
	{
		Load("mainmenu");
		// Engine.quit is checked before each read, so the line that calls Application.Quit is the
		// last one run.
		for (string line; !Engine.quit && (line = System.Console.ReadLine()) != null;) Run(line);
	}

	public static void Load(string scene) => Engine.Load(scene);

	/// <summary>Runs one typed command; a line it cannot run is answered with one line saying so.</summary>
	public static void Run(string line)
	{
		// Empty entries are dropped, so repeated spaces don't matter. rest rejoins the words after
		// the command with single spaces, so names such as control change Button still match. An
		// empty line leaves command null and ends in cannot run.
		var words = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
		var rest = string.Join(' ', words.Skip(1));
		var command = words.FirstOrDefault();
		// Runs only if some active behaviour has a public, parameterless method of that name;
		// otherwise the later branches are tried and the line ends as cannot run.
		if (command == "click" && Button(rest) is { } button)
		{
			// An exception from the handler is logged rather than thrown. The frame that follows
			// starts behaviours the handler activated and performs any scene load it requested.
			Engine.Send(button, rest);
			Engine.Frame(frame);
		}
		else if ((command == "enter" || command == "exit") && words.Length > 2
			&& GameObject.Find(string.Join(' ', words[1..^1])) is { } target && target
			&& GameObject.FindGameObjectWithTag(words[^1])?.GetComponent<Collider>() is { } other && other)
		{
			// The object name is every word between the command and the last word, which is a tag.
			// For example, enter trafficcar Player finds the active trafficcar and the Collider of
			// the first active object tagged Player, which is busbody in the Play layout. The
			// target needs no collider itself, and every MonoBehaviour on it gets the message.
			Engine.Trigger(target, command == "enter" ? "OnTriggerEnter" : "OnTriggerExit", other);
			Engine.Frame(frame);
		}
		else if (command == "wait" && float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
			for (var i = 0; i < System.Math.Round(seconds / frame); i++) Engine.Frame(frame);
		else if (command == "show" && Engine.objects.FirstOrDefault(o => o.name == rest) is { } shown) Show(shown);
		else System.Console.WriteLine($"cannot run: {line}");
	}

	/// <summary>The first behaviour on an active object that has a public method of that name and no arguments.</summary>
	static MonoBehaviour Button(string method) => Engine.objects.Where(o => o.activeInHierarchy)
		.SelectMany(o => o.GetComponents<MonoBehaviour>())
		.FirstOrDefault(b => b.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance, System.Type.EmptyTypes) != null);

	/// <summary>
	/// Prints the object, then one line per component in the order added, so the Transform made by
	/// the constructor comes first.
	/// </summary>
	static void Show(GameObject o)
	{
		var t = o.transform;
		System.Console.WriteLine($"{o.name} {(o.activeInHierarchy ? "active" : "inactive")} position={t.position} scale={t.localScale} parent={Text(t.parent)}");
		foreach (var c in o.GetComponents<Component>())
		{
			var parts = new List<string> { c.GetType().Name };
			if (c is Behaviour b) parts.Add($"enabled={b.enabled}");
			// Walks from the component's type up its bases and stops at Component, Behaviour or
			// MonoBehaviour, so engine members like gameObject are skipped. A script's public
			// fields and properties, static ones included, are printed. For a Transform only
			// Transform itself is walked, giving position, rotation, localScale and parent.
			for (var type = c.GetType(); type != typeof(Component) && type != typeof(Behaviour) && type != typeof(MonoBehaviour); type = type.BaseType)
				foreach (var m in type.GetMembers(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
					if (m is FieldInfo f) parts.Add($"{f.Name}={Text(f.GetValue(c))}");
					else if (m is PropertyInfo p && p.GetIndexParameters().Length == 0) parts.Add($"{p.Name}={Text(p.GetValue(c))}");
			System.Console.WriteLine(string.Join(' ', parts));
		}
	}

	/// <summary>
	/// Case order matters. Unity objects come first so a destroyed one prints none, and strings
	/// precede IEnumerable so they aren't split into characters. Numbers use the invariant culture,
	/// and lists recurse: path's waypoints print as [waypoint0, waypoint10, waypoint20].
	/// </summary>
	static string Text(object value) => value switch
	{
		null => "none",
		UnityEngine.Object o => o ? o.name : "none",
		string s => s,
		IEnumerable e => "[" + string.Join(", ", e.Cast<object>().Select(Text)) + "]",
		System.IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
		_ => value.ToString()
	};

	/// <summary>
	/// The GameObject constructor already puts the object in the scene list. An object made
	/// inactive stays there but is skipped by Find, tag lookup, Update and click lookup.
	/// </summary>
	static GameObject Make(string name, string tag = "Untagged", bool active = true, GameObject parent = null)
	{
		var o = new GameObject(name) { tag = tag };
		o.SetActive(active);
		if (parent) o.transform.parent = parent.transform;
		return o;
	}

	/// <summary>
	/// Taken out of the scene list at once, so it is never found, started or updated, and a scene
	/// load does not remove it. Instantiate can still copy it into the scene.
	/// </summary>
	static GameObject Prefab(string name)
	{
		var o = new GameObject(name);
		Engine.objects.Remove(o);
		return o;
	}

	static AudioSource Speaker(Component script) => script.gameObject.AddComponent<AudioSource>();
	static AudioClip Clip(string name) => new AudioClip { name = name };

	/// <summary>Gives each Material field of the script a material named as the field.</summary>
	static void Paint(Component script)
	{
		// GetFields without flags sees only public instance fields, and only those declared
		// exactly as Material. The tests then identify a copied material by its field name.
		foreach (var f in script.GetType().GetFields().Where(f => f.FieldType == typeof(Material)))
			f.SetValue(script, new Material { name = f.Name });
	}

	/// <summary>A new object for each named GameObject field of the script, named as the field.</summary>
	static void Named(Component script, params string[] fields)
	{
		// Each name must be a public field of the script's type, or GetField gives null and the
		// call throws. The new objects are active, untagged and at top level.
		foreach (var f in fields) script.GetType().GetField(f).SetValue(script, Make(f));
	}

	/// <summary>A passenger: disabled Animator and splineMove, and the script that starts them.</summary>
	static GameObject Walker<T>(string name, bool active) where T : Component, new()
	{
		// The stub engine neither starts nor updates disabled behaviours, so the walker stays
		// still until something enables its Animator and splineMove.
		var o = Make(name, active: active);
		o.AddComponent<Animator>().enabled = false;
		o.AddComponent<splineMove>().enabled = false;
		o.AddComponent<T>();
		return o;
	}

	/// <summary>
	/// Layout shared by the three menu scenes. The inactive loading object is given to both
	/// sceneManager and changeweather, so they work on one object.
	/// </summary>
	static void Menu()
	{
		var menu = Make("menu");
		var scenes = menu.AddComponent<sceneManager>();
		menu.AddComponent<MENULOADADS>();
		menu.AddComponent<mainmenuads>();
		scenes.loading = Make("loading", active: false);
		scenes.weatherselection = Make("weatherpanel");
		scenes.weatherselection.AddComponent<changeweather>().loading = scenes.loading;
		scenes.carrearselection = Make("modepanel", active: false);
		scenes.carrearselection.AddComponent<EVP.carrearSelection>();
		scenes.carrearselection.AddComponent<Panelads>();
		Make("animcan");

		var car = Make("menucar");
		car.AddComponent<Renderer>();
		var colors = car.AddComponent<ChangeCarColor>();
		Paint(colors);
		colors.FrontFlag = Make("frontflag").AddComponent<Renderer>();
		colors.BackFlag = Make("backflag").AddComponent<Renderer>();
	}

	/// <summary>
	/// Layout for scene 1 and NewDemo. The bus is tagged bus and has two tagged children with
	/// colliders, busbody tagged Player and door tagged ride. This lets enter X bus, enter X Player
	/// and enter X ride each pick a different collider.
	/// </summary>
	static void Play()
	{
		var bus = Make("bus", "bus");
		bus.AddComponent<Rigidbody>();
		bus.AddComponent<Collider>();
		bus.AddComponent<RCCCarControllerV2>();
		bus.AddComponent<Renderer>();
		var colors = bus.AddComponent<ChangeColorInGame>();
		Paint(colors);
		colors.BackFlag = Make("busflag").AddComponent<Renderer>();
		Make("busbody", "Player", parent: bus).AddComponent<Collider>();
		Make("door", "ride", parent: bus).AddComponent<Collider>();

		var hud = Make("hud");
		// This loading object is new on every load of this layout and separate from the menu's.
		hud.AddComponent<sceneManager>().loading = Make("loading", active: false);
		hud.AddComponent<playareaads>();
		hud.AddComponent<csAnimationPlay>();

		Make("RCCCanvas");
		var start = Make("startbutton").AddComponent<carstart>();
		start.audio = Speaker(start);
		start.impact = Clip("impact");

		// rcccam starts active and orbitcam inactive, so exactly one camera is active at first.
		// rcccam is also handed to drop.
		var rcccam = Make("rcccam");
		rcccam.AddComponent<RCCCarCamera>();
		var cameras = Make("camswitch").AddComponent<changecam>();
		cameras.rcccam = rcccam;
		cameras.orbitcam = Make("orbitcam", active: false);

		var steer = Make("steer").AddComponent<ChangeControl>();
		steer.RedCar = bus;
		steer.Right = Make("right");
		steer.Left = Make("left");

		Make("headlightbutton").AddComponent<headlights>();
		foreach (var side in new[] { "headlightL", "headlightR" })
		{
			var lamp = Make(side);
			lamp.AddComponent<Light>();
			lamp.AddComponent<headlightmaNAGER>();
		}

		var thunder = Make("thunder").AddComponent<thundermanager>();
		thunder.audio = Speaker(thunder);
		thunder.thundersound = Clip("thunder1");
		thunder.thunder2 = Clip("thunder2");
		thunder.rain = Make("rain");
		thunder.Snow = Make("snow");

		var indicator = Make("indicatorbutton").AddComponent<indicator>();
		// Makes ten active objects named after the fields; only m and other1 get an Animator and
		// Image.
		Named(indicator, "m", "other1", "mi", "oi", "doubledeckerMi", "doubledecker0i", "PLayerMi", "Player0i", "GreenBusMi", "GreenBus0i");
		foreach (var o in new[] { indicator.m, indicator.other1 })
		{
			o.AddComponent<Animator>();
			o.AddComponent<Image>();
		}

		var horn = Make("horn").AddComponent<playhorn>();
		horn.audio = Speaker(horn);
		horn.impact = Clip("horn");
		// Three waypoints 10 units apart on x, children of path. The stub splineMove covers 5
		// units a second, so each leg takes 2 seconds and the loop runs 0, 10, 20, then back to 0.
		var path = Make("path").AddComponent<PathManager>();
		path.waypoints = new[] { 0f, 10f, 20f }.Select(x =>
		{
			var point = Make($"waypoint{x}", parent: path.gameObject);
			point.transform.position = new Vector3(x, 0, 0);
			return point.transform;
		}).ToArray();
		// trafficcar has no collider, which Trigger does not need on the target.
		var traffic = Make("trafficcar");
		traffic.AddComponent<splineMove>().pathContainer = path;
		traffic.AddComponent<avoidtrafic>().car = traffic;
		Make("wheel").AddComponent<rotatetyre>().mycar = traffic;

		Make("animcan");
		Make("camchange");
		Make("interiorempty", "Empty");
		Make("interiorfull", "passengerinterior");
		// One fade object, inactive at first, is shared by pickup and drop.
		var fade = Make("fade", active: false);
		var pickup = Make("pickup").AddComponent<pickup>();
		pickup.audio = Speaker(pickup);
		pickup.impact = Clip("impact");
		pickup.sprite = Make("pickupsprite");
		pickup.fade = fade;
		Walker<passangerwalk>("passenger", true);

		Make("finishcam").transform.position = new Vector3(0, 8, -12);
		Make("control change Button").AddComponent<changecontrol>();
		var drop = Make("drop").AddComponent<drop>();
		drop.audio = Speaker(drop);
		drop.impact = Clip("impact");
		drop.rcccam = rcccam;
		drop.fade = fade;
		Named(drop, "gola", "steering");
		drop.passangers = Walker<dropwalk>("droppassenger1", false);
		drop.passangers1 = Walker<dropwalk>("droppassenger2", false);
		drop.passangers2 = Walker<dropwalk>("droppassenger3", false);

		Make("gameover").AddComponent<gameover>();
		// Starts at zero scale; the game-over test expects scale 1 after a hit.
		Make("over").transform.localScale = new Vector3(0, 0, 0);

		var barrier = Make("barrier", parent: Make("gate")).AddComponent<openbarrier>();
		barrier.red = Make("red");
		barrier.green = Make("green", active: false);

		Make("racebutton").AddComponent<dragable>();

		var light = Make("lamp").AddComponent<Light>();
		light.intensity = 2;
		light.gameObject.AddComponent<csLightIntancityControl>()._light = light;

		// Both prefabs stay out of the scene list, so only their clones, spark(Clone) and
		// garagedata(Clone), can be found.
		var spawner = Make("spawner").AddComponent<csPrefebMake>();
		spawner.MakePrefeb = Prefab("spark").transform;
		spawner.DeadTime = 1;
		Make("garage").AddComponent<testinstiate>().garagedate = Prefab("garagedata").transform;
		Make("oldpath").AddComponent<disablepath>();
		var parked = Make("parkedcar");
		parked.AddComponent<RCCCarControllerV2>();
		parked.AddComponent<soundOff>();
	}
}
