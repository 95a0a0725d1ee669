/*
 * On a left click, hides the collider under the cursor if its GameObject's name equals objName,
 * spawning the particles prefab at its position and playing the tap sound.
 */
using UnityEngine;

public class Hide_Rope : MonoBehaviour {
	public string objName;
	public GameObject particles;
	private SoundController mySound;
	// Use this for initialization
	void Start () {
		// Found once here; every matching click uses it.
		mySound=FindObjectOfType<SoundController>();
		
	}
	
	// Update is called once per frame
	void Update (){

			if (Input.GetMouseButtonDown (0)) {
				Vector2 RayPos = new Vector2 (Camera.main.ScreenToWorldPoint (Input.mousePosition).x, Camera.main.ScreenToWorldPoint (Input.mousePosition).y);

				RaycastHit2D hit = Physics2D.Raycast (RayPos, Vector2.zero);

				if (hit.collider != null) {

				if (hit.collider.name == objName) {
						hit.collider.gameObject.SetActive(false);
						Instantiate (particles, hit.transform.position, Quaternion.identity);
							mySound.tap.Play();
					}
				}
			}
	}
}
