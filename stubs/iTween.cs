// Stand-in for iTween: there are no frames, so RotateTo turns to the hash's "y" at once.
using System.Collections;
using UnityEngine;

public class iTween {
	public static Hashtable Hash(params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void RotateTo(GameObject target, Hashtable args) =>
		target.transform.eulerAngles.y = System.Convert.ToSingle(args["y"]);
}
