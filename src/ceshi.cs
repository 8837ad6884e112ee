/*
 * Rebuild destroys the previous room's objects, then creates and builds a fresh normal-map room
 * with no event.
 */
using UnityEngine;

public class ceshi : MonoBehaviour {
	
	private RandomRoom2 room;

	private void Start() {
	}
	
	// Update is called once per frame
	private void Update() {
	}

	public void Rebuild() {
		if (room != null) {
            // The game object and quad are destroyed separately, and each only if it exists.
            if (room.gameObject != null) {
                Destroy(room.gameObject);
            }
            if (room.gameQuad != null) {
                Destroy(room.gameQuad);
            }
        }
       
        room = new RandomRoom2(GlobalConfig.MapType.Normal, GlobalConfig.EventType.None);
        room.BuildGameObject(null, null);
    }
}
