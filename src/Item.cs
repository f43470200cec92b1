/*
 * Holds prefId, which AllItems.getByPrefId matches on, and myOldLandId.
 */
using UnityEngine;

public class Item : MonoBehaviour {

	public int prefId;
	public int myOldLandId;
}
