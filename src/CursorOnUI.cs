/*
 * Logs its object's name at startup and caches the scene's GameManager.
 */
using UnityEngine;

public class CursorOnUI : MonoBehaviour {

    GameManager gameManager;
	// Use this for initialization
	void Start () {
		Debug.Log("its meeeeeeeeee " + gameObject.name);
        gameManager = FindObjectOfType<GameManager>();
    }


}
