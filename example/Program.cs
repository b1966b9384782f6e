// The start: does the engine's part for the scripts. It builds the scene named on the command
// line, then reads one command a line from standard input (see README.md).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

// Invariant culture makes float.Parse in wait and move, Convert.ChangeType in set and the number
// formats in show all use a decimal point, so "1.5" means the same on any machine.
CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
// The first argument names the scene, and Kitchen is built when none is given. Load also runs the
// engine for zero seconds, so every Awake and Start has run before the first command.
Scenes.Load(args.Length > 0 ? args[0] : "Kitchen");
string line;
// ReadLine gives null at the end of input, so a piped file of commands runs through and the
// program exits.
while ((line = Console.ReadLine()) != null) {
	// A double-quoted run becomes one word without its quotes (group 1); anything else splits on
	// white space. For example, send "Label - Points" Awake gives the three words send, Label -
	// Points and Awake.
	var words = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Value).ToArray();
	// A blank or all-space line yields no words and is skipped.
	if (words.Length == 0) {
		continue;
	}
	// Any exception from a command, such as a missing object or a number that will not parse, is
	// printed with its line and the loop goes on. Exceptions thrown inside script methods are
	// already caught and logged by Engine.Call.
	try {
		Run(words);
	} catch (Exception e) {
		Console.WriteLine("Error in \"" + line + "\": " + e.Message);
	}
}

// The key is the verb plus its argument count, so move Player 1 2 becomes "move/3". A known verb
// with the wrong number of arguments ends at "Unknown command", and words[1..] are never read out
// of range.
static void Run(string[] words) {
	string command = words[0] + "/" + (words.Length - 1);
	if (command == "load/1") {
		Scenes.Load(words[1]);
	} else if (command == "wait/1") {
		Engine.Run(float.Parse(words[1]));
	} else if (command == "show/0") {
		Show();
	} else if (command == "send/2") {
		// Every behaviour on the object is asked for a parameterless method of that name, private
		// ones included. The result is false only when none has one.
		if (!Find(words[1]).SendMessage(words[2])) {
			Console.WriteLine(words[1] + " has no method " + words[2]);
		}
	} else if (command == "hit/2") {
		// Imitates a trigger contact: the first object's behaviours get OnTriggerEnter2D with the
		// second object's Collider2D.
		Find(words[1]).SendMessage("OnTriggerEnter2D", Find(words[2]).GetComponent<Collider2D>());
	} else if (command == "move/3") {
		// Only the local position is set, relative to any parent, and z is forced to 0.
		Find(words[1]).transform.localPosition = new Vector3(float.Parse(words[2]), float.Parse(words[3]), 0);
	} else if (command == "set/3") {
		bool found = false;
		// The field is set on every component that declares it, public or private, and found is
		// true if any did.
		foreach (var component in Find(words[1]).components) {
			var field = component.GetType().GetField(words[2], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			// Convert.ChangeType turns the text into the field's type, for example "1" into a
			// float for set BesoinsModifier joyPlus 1. A type it cannot convert to throws, and the
			// loop reports it.
			field?.SetValue(component, Convert.ChangeType(words[3], field.FieldType));
			found |= field != null;
		}
		if (!found) {
			Console.WriteLine(words[1] + " has no field " + words[2]);
		}
	} else {
		Console.WriteLine("Unknown command: " + string.Join(" ", words));
	}
}

static GameObject Find(string name) {
	// Only active objects are found, so a hidden one, such as the game-over panel, cannot be
	// named. A miss throws instead of returning null.
	return GameObject.Find(name) ?? throw new ArgumentException("no active object named " + name);
}

static void Show() {
	var objects = Engine.objects;
	Console.WriteLine($"t {Engine.clock:0.00} s, scene {Application.loadedLevelName}");
	// Visible needs both an active object chain and an enabled UISprite. The playing and inactive
	// lists below take every object, active or not.
	Console.WriteLine("visible: " + string.Join(", ", objects.Where(o => o.activeInHierarchy && o.GetComponent<UISprite>()?.enabled == true).Select(o => o.name)));
	Console.WriteLine("playing: " + string.Join(", ", objects.Where(o => o.GetComponent<UISpriteAnimation>()?.isPlaying == true).Select(o => o.name)));
	Console.WriteLine("inactive: " + string.Join(", ", objects.Where(o => !o.activeInHierarchy).Select(o => o.name)));
	foreach (var o in objects) {
		if (o.GetComponent<UILabel>() != null) {
			Console.WriteLine($"label \"{o.name}\": {o.GetComponent<UILabel>().text}");
		}
		// The Rigidbody2D objects are the Block food and the Climb player, and the "Tree" objects
		// are the Climb trees.
		if (o.GetComponent<Rigidbody2D>() != null || o.name.StartsWith("Tree")) {
			Console.WriteLine($"position \"{o.name}\": {o.transform.localPosition}");
		}
		// played stays null until Animation.Play is called, so objects that never played anything
		// are skipped.
		if (o.GetComponent<Animation>()?.played != null) {
			Console.WriteLine($"animation \"{o.name}\": {o.GetComponent<Animation>().played}");
		}
		if (o.GetComponent<AudioSource>()?.played != null) {
			Console.WriteLine("sound: " + o.GetComponent<AudioSource>().played.name);
		}
	}
	// Rates get six decimals because they are small. For example, 1/3600 prints as 0.000278
	// instead of the 0.0003 the bar format would give.
	foreach (var need in new[] { "Joy", "Hunger", "Toilet", "Sleep" }) {
		Console.WriteLine($"Bar{need} {PlayerPrefs.GetFloat("Bar" + need):0.####}, Plus{need} {PlayerPrefs.GetFloat("Plus" + need):0.######}, Min{need} {PlayerPrefs.GetFloat("Min" + need):0.######}");
	}
	Console.WriteLine($"BlockScore {PlayerPrefs.GetInt("BlockScore")}, ClimbScore {PlayerPrefs.GetInt("ClimbScore")}");
}
