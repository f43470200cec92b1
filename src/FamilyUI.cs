/*
 * Switches between a row of family toggles and an inventory panel. Pressing a toggle sets
 * GameManager.onUI, disables and greys out every toggle, and shows the inventory and its close
 * button. Closing reverses each of these steps.
 */
using UnityEngine;
using UnityEngine.UI;

public class FamilyUI : MonoBehaviour {

	//family 
		public Toggle[] otherFamilies;
		public InventoryUI pnInventory;
		public GameObject closeFamilies;
	// Use this for initialization
	void Start () {
		// Both panels start hidden, so only the toggles show until one is pressed.
		pnInventory.gameObject.SetActive(false);
		closeFamilies.SetActive(false);
	}
	
	public void toglePressed() {
		
		GameManager gManager = FindObjectOfType<GameManager>();
		gManager.onUI = true;
		
		foreach(Toggle toggle in otherFamilies) {
			toggle.enabled = false;
			toggle.transform.FindChild("Background").GetComponent<Image>().color = new Color(100,100,100,0.5f);
		}

		pnInventory.gameObject.SetActive(true); 
		closeFamilies.SetActive(true);
	}
	
	public void btnCloseFamilies() {
		foreach(Toggle toggle in otherFamilies) {
			toggle.enabled = true;
			
			toggle.transform.FindChild("Background").GetComponent<Image>().color = new Color(255,255,255,1);
		}
		
		pnInventory.gameObject.SetActive(false); 
		closeFamilies.SetActive(false);
		FindObjectOfType<GameManager>().onUI = false;
	}
}
