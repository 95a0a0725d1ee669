/*
 * Holds three audio sources, which the host's Build creates for each scene.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {
	public AudioSource tap, fall, button;
}
