/*
 * Looks up an item by prefId; the first match wins, else null.
 */
using UnityEngine;

public class AllItems : MonoBehaviour {

	public Item[] items;

	public Item getByPrefId(int prefId) {
		return System.Array.Find(items, item => item.prefId == prefId);
	}
}
