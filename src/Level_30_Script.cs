using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level_30_Script : MonoBehaviour {
	public GameObject prefab;
	public Transform empty;
	private int i = 1;
	// Use this for initialization
	void Start () {
		StartCoroutine (Instantiation(empty));
	}
	
	void LateUpdate () {
		if (i <= 5 && !IsInvoking ("Instantiation"))
		{
			Invoke("Instantiation", 5);
		}
	}

	// Invoke calls only a method without parameters: this one starts the next spawn.
	void Instantiation () {
		if (i <= 5)
			StartCoroutine (Instantiation(empty));
	}

	/// <summary>
	/// Waits one second of scaled time, spawns prefab at empty, and counts the spawn in i.
	/// </summary>
	IEnumerator Instantiation(Transform empty)
	{
		yield return new WaitForSeconds(1);
		Instantiate(prefab, empty.position, Quaternion.identity);
		i++;
	}
}
