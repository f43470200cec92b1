/*
 * Persists one placed item per land tile and respawns it on load. Each tile keeps a prefab id, an
 * occupied flag and a y rotation in three ES2 files, tagged "id" plus its number. Start seeds
 * defaults if no flag file exists, reads the values back, and spawns the matching prefab when
 * flagged. The update methods overwrite these entries when an item is placed or moved.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LandItem : MonoBehaviour {

	public int id;
	public int prefabId;
	public bool flag;
	public int yRot;
	
	LandItem landItem;
	// Use this for initialization
	IEnumerator Start () {
		
		// The object's name must be a plain integer, because it becomes the tile id and storage
		// tag; otherwise int.Parse throws.
		id = int.Parse(transform.name);
		
		landItem = new LandItem();
		yield return new WaitForSeconds(.5f);
		ES2Settings settings = new ES2Settings();
        settings.saveLocation = ES2Settings.SaveLocation.File;
		
        string queryPrefab = "prefabIds.bytes?" + "tag=id" + id.ToString();
        string queryFlag = "flag.bytes?" + "tag=id" + id.ToString();
		string queryyRot = "yRot.bytes?" + "tag=id" + id.ToString();
		yield return new WaitForSeconds(.5f);
		
		
		// Seeding is skipped once the flag file exists at all, whatever tags it holds.
		if (!ES2.Exists("flag.bytes",settings)) {
			// The delay grows with id, so tile 50 waits 0.5 seconds, spreading out the writes of
			// many tiles.
			yield return new WaitForSeconds(id * 0.01f);
			ES2.Save(prefabId ,queryPrefab);
			ES2.Save(flag,queryFlag);
			ES2.Save(yRot,queryyRot);
			Debug.Log("saving new item ");
		}
		
		
			yield return new WaitForSeconds(id * 0.01f);
		prefabId = ES2.Load<int>("prefabIds.bytes?" + "tag=id" + id.ToString(),settings);
		flag = ES2.Load<bool>("flag.bytes?" + "tag=id" + id.ToString(),settings);
		yRot = ES2.Load<int>("yRot.bytes?" + "tag=id" + id.ToString(),settings);
		
		// Only flagged tiles spawn; the prefab comes from AllItems by id and turns to the saved
		// angle over one second.
		if(flag) {
			AllItems allItems = FindObjectOfType<AllItems>();
			Item myItemToSpawn = allItems.getByPrefId(prefabId);
			GameObject spawnedItem = Instantiate(myItemToSpawn.gameObject, transform.position, Quaternion.identity) as GameObject;
			iTween.RotateTo(spawnedItem, iTween.Hash("y",yRot, "time",1f));
		}
		
	}
	
	public void updatePrefab(GameObject editItem) {
		
		string queryPrefab = "prefabIds.bytes?" + "tag=id" + id.ToString();
        string queryFlag = "flag.bytes?" + "tag=id" + id.ToString();
		string queryyRot = "yRot.bytes?" + "tag=id" + id.ToString();
		
		Item item = editItem.GetComponent<Item>();
		// Stored in whole degrees, so an angle of 89.6 saves as 90.
		int yAngle = (int)Mathf.Round(editItem.transform.eulerAngles.y);

		prefabId = item.prefId;
		yRot  = yAngle;
		flag = true;
		ES2.Save(prefabId ,queryPrefab);
		ES2.Save(flag,queryFlag);
		ES2.Save(yRot,queryyRot);
		print("updating in database");
	}
	
	public void updateLandChange(GameObject editItem) {
		//set false on it's old lands
		ES2.Save(false,"flag.bytes" + "?tag=id" + editItem.GetComponent<Item>().myOldLandId.ToString());

		// These are the same writes as updatePrefab, made after the old tile is cleared so the
		// item loads only here.
		string queryPrefab = "prefabIds.bytes?" + "tag=id" + id.ToString();
        string queryFlag = "flag.bytes?" + "tag=id" + id.ToString();
		string queryyRot = "yRot.bytes?" + "tag=id" + id.ToString();
		
		Item item = editItem.GetComponent<Item>();
		int yAngle = (int)Mathf.Round(editItem.transform.eulerAngles.y);

		prefabId = item.prefId;
		yRot  = yAngle;
		flag = true;
		ES2.Save(prefabId ,queryPrefab);
		ES2.Save(flag,queryFlag);
		ES2.Save(yRot,queryyRot);
		print("updating Land changed in database");
	}

}
