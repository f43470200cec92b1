// Stand-in for Easy Save 2: keeps saved values in memory while the game runs, as PlayerPrefs does.
using System.Collections.Generic;
using System.Linq;

public class ES2Settings {
	public enum SaveLocation { PlayerPrefs }
	public SaveLocation saveLocation;
}

public class ES2 {
	public static Dictionary<string, object> store = new Dictionary<string, object>();

	public static void Save(object value, string path) => store[path] = value;

	public static bool Exists(string file, ES2Settings settings) => store.Keys.Any(path => path.StartsWith(file + "?"));

	public static T Load<T>(string path, ES2Settings settings) => (T)store[path];
}
