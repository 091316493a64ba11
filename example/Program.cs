// The start: does the engine's part for the game's scripts. It builds the scene as the Unity
// inspector would, runs a first frame, then one frame for each command read from standard input.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Static, so the tests reach the scene built here through player and inv.
/// </summary>
public static class Game {
	const string Commands = "commands: key K (i, e, 1-9), click X Y, rclick X Y, walk X Y Z, or a blank line";
	public static GameObject player;
	public static InvTest inv;

	public static void Build() {
		// Each GameObject constructor adds itself to Host.scene, so the reset must come first or
		// an earlier build's objects would stay live beside the new ones.
		Host.Reset();
		new GameObject("Loader").AddComponent<NewBehaviourScript>();
		player = Body("Player", "Player", new Vector3(0, 0, 0), 1);
		// Camera and Hand sit at zero offset under the player, so moving the player carries both.
		GameObject camera = Child("Camera", player.transform);
		inv = Child("Hand", camera.transform).AddComponent<InvTest>();
		foreach(string weapon in new[] { "sword", "axe", "pickaxe", "bow" })
			Child(weapon, inv.transform);
		inv.camera = camera;
		inv.selectedPanTexture = new Texture2D { name = "selectedPanTexture" };
		inv.craftIco = new Texture2D { name = "craftIco" };
		inv.invIco = new Texture2D { name = "invIco" };
		inv.sel = new GUIStyle { normal = { background = new Texture2D { name = "sel" } } };
		inv.selIt = new InvTest.Itam { name = "" };
		// Each slot is its own object; an empty name marks an empty slot, as the tests read it.
		inv.panel = Slots(9);
		inv.Inventor = Slots(72);
		inv.Recipes = new[] {
			Recipe("planks", Items.ItemType.item, "wood", "wood", "wood"),
			Recipe("pickaxe", Items.ItemType.weapon, "iron", "wood", "string"),
			Recipe("bow", Items.ItemType.weapon, "wood", "string", "feather")
		};
		// Items lie along +z, the default forward, at z 2 to 11: wood at 2 to 5, stone at 6 and 7,
		// then sword, axe, iron and string. Indices 6 and 7 are made weapons.
		string[] row = { "wood", "wood", "wood", "wood", "stone", "stone", "sword", "axe", "iron", "string" };
		for(int i = 0; i < row.Length; i++){
			Items item = Body(row[i], "Item", new Vector3(0, 0, 2 + i), 0.4f).AddComponent<Items>();
			item.name = row[i];
			item.myType = i == 6 || i == 7 ? Items.ItemType.weapon : Items.ItemType.item;
		}
		Body("wall", "Untagged", new Vector3(0, 0, 14), 1);
		Teleport east = Zone(10), west = Zone(-10);
		east.target = west;
		west.target = east;
	}

	static GameObject Body(string name, string tag, Vector3 position, float radius) {
		GameObject body = new GameObject(name);
		body.tag = tag;
		body.transform.position = position;
		body.AddComponent<SphereCollider>().radius = radius;
		return body;
	}

	static GameObject Child(string name, Transform parent) {
		GameObject child = new GameObject(name);
		child.transform.parent = parent;
		return child;
	}

	static Teleport Zone(float x) {
		GameObject zone = Body("zone", "Untagged", new Vector3(x, 0, 0), 1);
		// As a trigger, its components get OnTriggerEnter and OnTriggerExit from Host.Frame when
		// another sphere starts or stops overlapping it.
		zone.GetComponent<SphereCollider>().isTrigger = true;
		return zone.AddComponent<Teleport>();
	}

	static InvTest.Itam[] Slots(int count) {
		return Enumerable.Range(0, count).Select(i => new InvTest.Itam { name = "" }).ToArray();
	}

	static InvTest.Recipe Recipe(string name, Items.ItemType type, string first, string second, string third) {
		return new InvTest.Recipe { name = name, MyType = type, item1 = new InvTest.Itam { name = first }, item2 = new InvTest.Itam { name = second }, item3 = new InvTest.Itam { name = third } };
	}

	/// <summary>
	/// Runs one frame for a command; false, with no frame run, when the command is not known.
	/// </summary>
	public static bool Run(string line) {
		// RemoveEmptyEntries turns a blank or all-space line into zero words, which runs a plain
		// frame.
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// An argument that fails to parse becomes NaN, so numeric is false: "click 10 x" gives
		// [10, NaN] and Run returns false.
		float[] number = word.Skip(1).Select(w => float.TryParse(w, out float n) ? n : float.NaN).ToArray();
		bool numeric = !number.Any(float.IsNaN);
		if(word.Length == 0)
			Host.Frame();
		else if(word[0] == "key" && word.Length == 2)
			Host.Frame(word[1]);
		else if((word[0] == "click" || word[0] == "rclick") && number.Length == 2 && numeric)
			Host.Frame(null, word[0] == "click" ? 0 : 1, number[0], number[1]);
		else if(word[0] == "walk" && number.Length == 3 && numeric){
			// The position is set before the frame, so that frame's trigger pass already sees it.
			player.transform.position = new Vector3(number[0], number[1], number[2]);
			Host.Frame();
		}
		else
			return false;
		return true;
	}

	public static string[] Weapons() {
		// Iterating a Transform yields its direct children, here the four weapon objects.
		return inv.transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).Select(t => t.name).ToArray();
	}

	public static string[] WorldItems() {
		return Host.scene.Where(g => g.GetComponent<Items>()).Select(g => g.name).ToArray();
	}

	static void Main() {
		Build();
		// The first frame sends Start and Main to each behaviour, so levels loaded there are
		// printed next.
		Host.Frame();
		Console.WriteLine("levels loaded: " + string.Join(", ", Host.levels));
		Console.WriteLine(Commands);
		for(string line; (line = Console.ReadLine()) != null;){
			if(!Run(line)){
				Console.WriteLine(Commands);
				continue;
			}
			// Only controls with content from the last OnGUI pass are printed, with - for a
			// missing style.
			foreach(Host.Drawn d in Host.drawn.Where(d => !string.IsNullOrEmpty(d.content)))
				Console.WriteLine($"{d.kind} {d.rect.x:F0},{d.rect.y:F0} {d.rect.width:F0}x{d.rect.height:F0} {d.content} {d.style ?? "-"}");
			Vector3 p = player.transform.position;
			Console.WriteLine($"player {p.x} {p.y} {p.z}; weapons shown: {string.Join(" ", Weapons())}; world items: {string.Join(" ", WorldItems())}");
		}
	}
}
