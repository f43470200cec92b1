// Stand-in for Easy Save 2: keeps saved values in memory by save location.
using System.Collections.Generic;
using System.Linq;

public class ES2Settings {
	public enum SaveLocation { File }
	public SaveLocation saveLocation;
}

public class ES2 {
	public static Dictionary<string, object> store = new Dictionary<string, object>();

	public static void Save(object value, string path) => store["File" + path] = value;

	/// <summary>
	/// Only keys with a "?" tag after the file match, unlike Easy Save 2, which checks the file
	/// itself.
	/// </summary>
	public static bool Exists(string file, ES2Settings settings) => store.Keys.Any(path => path.StartsWith(settings.saveLocation + file + "?"));

	public static T Load<T>(string path, ES2Settings settings) => (T)store[settings.saveLocation + path];
}
