using System;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Starts the host with no stored PlayerPrefs and runs its commands, reading what it prints.</summary>
public abstract class HostTest {
	static readonly string home = Path.Combine (Path.GetTempPath (), "war-shooter-tests");
	readonly StringWriter output = new StringWriter ();
	Host host;

	protected HostTest () {
		Environment.SetEnvironmentVariable ("HOME", home);
		if (Directory.Exists (home))
			Directory.Delete (home, true);
		Console.SetOut (output);
		Restart ();
	}

	/// <summary>Ends the program and starts it again, as a user would.</summary>
	protected void Restart () {
		host = new Host ();
	}

	protected string[] Run (params string[] commands) {
		output.GetStringBuilder ().Clear ();
		foreach (string command in commands)
			host.Run (command);
		return output.ToString ().Split ('\n', StringSplitOptions.RemoveEmptyEntries).Select (l => l.TrimEnd ('\r')).ToArray ();
	}

	protected string Show (string obj, string member) {
		return Run ("show " + obj + " " + member).Single ();
	}

	protected float Number (string obj, string member) {
		return float.Parse (Show (obj, member), System.Globalization.CultureInfo.InvariantCulture);
	}

	/// <summary>The names of the active objects.</summary>
	protected string[] Active () {
		return Run ("show").Skip (1).ToArray ();
	}

	protected static int Count (string[] lines, string line) {
		return lines.Count (l => l == line);
	}
}
