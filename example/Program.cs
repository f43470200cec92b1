// The start: plays the engine's part for src/ and logs each job.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Program {

	static Item[] items;

	/// <summary>
	/// Makes a new named GameObject, which the stub adds to the scene, and returns the T added to
	/// it.
	/// </summary>
	static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	/// <summary>
	/// New game: clears the scene, adds items with prefIds 7 and 8 and one LandItem per name, 10
	/// apart on x ("x" fourth sits at 30), then runs Play.
	/// </summary>
	static LandItem[] Lands(params string[] names) {
		GameObject.scene.Clear();
		items = Add<AllItems>("AllItems").items = new Item[] { Add<Item>("table"), Add<Item>("chair") };
		items[0].prefId = 7;
		items[1].prefId = 8;
		LandItem[] lands = new LandItem[names.Length];
		for (int i = 0; i < names.Length; i++) {
			lands[i] = Add<LandItem>(names[i]);
			lands[i].transform.position.x = i * 10;
		}
		Play();
		return lands;
	}

	static void ShowLands() {
		for (int id = 0; id < 3; id++) Debug.Log("plot " + id + ": " + ES2.store["FileprefabIds.bytes?tag=id" + id] + " " + ES2.store["Fileflag.bytes?tag=id" + id] + " " + ES2.store["FileyRot.bytes?tag=id" + id]);
		foreach (GameObject g in GameObject.scene) if (g.name.EndsWith("(Clone)")) Debug.Log("spawned " + g.name + " at " + g.transform.position + " turned to " + g.transform.eulerAngles.y);
	}

	static void ShowFamily(FamilyUI family) {
		string line = "onUI " + GameObject.FindObjectOfType<GameManager>().onUI + ", panel " + family.pnInventory.gameObject.activeSelf + ", close " + family.closeFamilies.activeSelf;
		foreach (Toggle toggle in family.otherFamilies) line += ", toggle " + toggle.enabled + " " + toggle.transform.FindChild("Background").GetComponent<Image>().color;
		Debug.Log(line);
	}

	// Each Start, then coroutines in game time: each due one resumes once, one that yields in a later frame.
	static void Play() {
		List<IEnumerator> routines = new List<IEnumerator>();
		// ToArray snapshots the scene because a Start may add objects, and growing a List while
		// enumerating it throws.
		foreach (GameObject g in GameObject.scene.ToArray())
			foreach (Component c in g.components) routines.Add(Begin(c));
		float[] dues = new float[routines.Count];
		// Dues start at 0, so every Start runs in the first pass; time then jumps to the earliest
		// due, and the loop stops once all are float.MaxValue.
		for (float now = 0; now < float.MaxValue; now = dues.Min())
			for (int i = 0; i < routines.Count; i++) {
				if (dues[i] != now) continue;
				// Cleared before resuming, so a routine that ends or throws is never resumed
				// again.
				dues[i] = float.MaxValue;
				try {
					if (routines[i].MoveNext()) dues[i] = now + ((WaitForSeconds)routines[i].Current).seconds;
				} catch (Exception e) {
					// GetBaseException unwraps the TargetInvocationException that Invoke wraps
					// around an exception from Start, so the inner type, such as FormatException,
					// is logged.
					Debug.Log(e.GetBaseException().GetType().Name + ": " + e.GetBaseException().Message);
				}
			}
	}

	static IEnumerator Begin(Component script) {
		// A public Start is not found with these flags; a void Start gives null, so Begin ends
		// after that call.
		IEnumerator routine = script.GetType().GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null) as IEnumerator;
		while (routine != null && routine.MoveNext()) yield return routine.Current;
	}

	public static void Main() {
		LandItem[] lands = Lands("0", "1", "2", "x");
		ShowLands();
		items[0].transform.eulerAngles.y = 89.6f;
		lands[1].updatePrefab(items[0].gameObject);
		lands[0].updatePrefab(items[1].gameObject);
		items[1].transform.eulerAngles.y = 180;
		lands[2].updateLandChange(items[1].gameObject);
		ShowLands();
		// A second game built from what the first saved: Lands clears the scene, not ES2.store.
		Lands("0", "1", "2");
		ShowLands();
		foreach (int others in new int[] { 2, 0 }) {
			GameObject.scene.Clear();
			Add<GameManager>("GameManager");
			Add<CursorOnUI>("cursor");
			FamilyUI family = Add<FamilyUI>("family");
			family.pnInventory = Add<InventoryUI>("pnInventory");
			family.closeFamilies = new GameObject("closeFamilies");
			family.otherFamilies = new Toggle[others];
			for (int i = 0; i < others; i++) {
				family.otherFamilies[i] = Add<Toggle>("family" + i);
				// Background is a separate object parented to the toggle, which is how
				// ShowFamily's FindChild reaches its Image.
				Add<Image>("Background").transform.parent = family.otherFamilies[i].transform;
			}
			Play();
			ShowFamily(family);
			family.toglePressed();
			ShowFamily(family);
			family.btnCloseFamilies();
			ShowFamily(family);
		}
	}
}
