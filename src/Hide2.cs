/*
 * Deactivates the assigned object when a left click lands on a collider whose tag contains "50".
 */
using UnityEngine;

public class Hide2 : MonoBehaviour {
	public GameObject objName;

	// Update is called once per frame
	void Update (){
		if (Input.GetMouseButtonDown (0)) {
			Vector2 RayPos = new Vector2 (Camera.main.ScreenToWorldPoint (Input.mousePosition).x, Camera.main.ScreenToWorldPoint (Input.mousePosition).y);

			// A zero direction makes this a point test at the cursor's world position.
			RaycastHit2D hit = Physics2D.Raycast (RayPos, Vector2.zero);
			if (hit.collider != null) {
				if (hit.collider.tag.Contains ("50")) {

					
                        objName.SetActive(false);
					}

			}
		}
	}
}
