// The console host: it plays the part of the Unity player. It opens scene 0, then reads one
// command a line (see README.md), runs frames of 1/60 s and prints what the game prints.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Host {
	public Host () {
		Runtime.Start (Scenes.Build);
		Runtime.Frame ();
	}

	public static void Main () {
		Host host = new Host ();
		string line;
		while (!Runtime.quit && (line = Console.ReadLine ()) != null)
			host.Run (line);
	}

	public void Run (string line) {
		string[] a = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		int loads = Runtime.loads;
		try {
			if (a.Length > 0)
				Do (a);
			// A scene opened by this command shows its first frame, as the player would.
			while (loads != Runtime.loads && !Runtime.quit) {
				loads = Runtime.loads;
				Runtime.Frame ();
			}
		} catch (Exception e) {
			Console.WriteLine ("error: " + (e.InnerException ?? e).Message);
		}
	}

	static void Do (string[] a) {
		GameObject go;
		object owner;
		MemberInfo member;
		switch (a [0]) {
		case "load":
			Runtime.Load (int.Parse (a [1]));
			break;
		case "click":
			Click (a [1], a.Length > 2 ? a [2] : null);
			break;
		case "key":
			KeyCode key;
			if (!char.IsLetter (a [1] [0]) || !Enum.TryParse (a [1], out key)) {
				Console.WriteLine ("no key " + a [1]);
				break;
			}
			Input.held.Add (key);
			Frames (a.Length > 2 ? a [2] : "0");
			Input.held.Remove (key);
			Runtime.Frame ();
			break;
		case "wait":
			Frames (a [1]);
			break;
		case "set":
			if (Resolve (a [1], a [2], out owner, out member))
				Set (owner, member, a [3]);
			break;
		case "destroy":
			if ((go = Find (a [1])) != null)
				Runtime.Kill (go);
			break;
		case "show":
			if (a.Length == 1) {
				Console.WriteLine ("scene " + Application.loadedLevel + ", timeScale " + Runtime.Num (Time.timeScale));
				foreach (GameObject o in Runtime.objects.Where (o => o.activeInHierarchy))
					Console.WriteLine (o.name);
			} else if (Resolve (a [1], a [2], out owner, out member)) {
				object value = Get (owner, member);
				Console.WriteLine (value == null ? "null" : value is float ? Runtime.Num ((float)value) : value.ToString ());
			}
			break;
		default:
			Console.WriteLine ("no command " + a [0]);
			break;
		}
	}

	/// <summary>A UI button: the first script in the scene with that public method, then a frame.</summary>
	static void Click (string method, string value) {
		foreach (MonoBehaviour b in Runtime.objects.SelectMany (o => o.GetComponents<MonoBehaviour> ())) {
			MethodInfo m = b.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (m == null)
				continue;
			ParameterInfo[] p = m.GetParameters ();
			m.Invoke (b, p.Length == 0 ? null : new object[] { Parse (value, p [0].ParameterType) });
			Runtime.Frame ();
			return;
		}
		Console.WriteLine ("no method " + method);
	}

	static void Frames (string seconds) {
		int n = Math.Max (1, (int)Math.Round (float.Parse (seconds, CultureInfo.InvariantCulture) / Runtime.frame));
		for (int i = 0; i < n && !Runtime.quit; i++)
			Runtime.Frame ();
	}

	static GameObject Find (string name) {
		GameObject go = Runtime.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy) ?? Runtime.objects.FirstOrDefault (o => o.name == name);
		if (go == null)
			Console.WriteLine ("no object " + name);
		return go;
	}

	/// <summary>OBJECT and COMPONENT.MEMBER[.MEMBER]: the owner of the last member, and that member.</summary>
	static bool Resolve (string objectName, string path, out object owner, out MemberInfo member) {
		owner = Find (objectName);
		member = null;
		if (owner == null)
			return false;
		string[] names = path.Split ('.');
		GameObject go = (GameObject)owner;
		owner = names [0] == "GameObject" ? go : names [0] == "Transform" ? go.transform : go.GetComponents<Component> ().FirstOrDefault (c => c.GetType ().Name == names [0]);
		for (int i = 1; owner != null && i < names.Length; i++) {
			member = owner.GetType ().GetMember (names [i], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).FirstOrDefault ();
			if (member == null || i == names.Length - 1)
				break;
			owner = Get (owner, member);
		}
		if (owner == null || member == null)
			Console.WriteLine ("no member " + path);
		return owner != null && member != null;
	}

	static object Get (object owner, MemberInfo member) {
		FieldInfo f = member as FieldInfo;
		return f != null ? f.GetValue (owner) : ((PropertyInfo)member).GetValue (owner);
	}

	static void Set (object owner, MemberInfo member, string value) {
		FieldInfo f = member as FieldInfo;
		if (f != null)
			f.SetValue (owner, Parse (value, f.FieldType));
		else
			((PropertyInfo)member).SetValue (owner, Parse (value, ((PropertyInfo)member).PropertyType));
	}

	/// <summary>A number, a bool, or x,y,z for a Vector3.</summary>
	static object Parse (string value, Type type) {
		if (type != typeof (Vector3))
			return Convert.ChangeType (value, type, CultureInfo.InvariantCulture);
		float[] v = value.Split (',').Select (s => float.Parse (s, CultureInfo.InvariantCulture)).ToArray ();
		return new Vector3 (v [0], v [1], v [2]);
	}
}
