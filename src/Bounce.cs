using UnityEngine;

public class Bounce : MonoBehaviour {

    private Rigidbody2D rig;

    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    /// <summary>
    /// Contains matches any tag that has "Bounce" in it.
    /// </summary>
    void OnCollisionEnter2D(Collision2D hit)
    {
        if (hit.collider.tag.Contains("Bounce")) {
           
        }
    }
}
