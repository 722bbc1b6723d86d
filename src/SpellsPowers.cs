/*
 * Finds a CameraShake in the scene at start and sets its thunder flag when count is 1 or its fire
 * flag when count is 2.
 */
using UnityEngine;

public class SpellsPowers : MonoBehaviour {

	CameraShake shake;
	public int count;

	void Start () {
		shake = FindObjectOfType<CameraShake>();
		switch (count) {
		case 1:
			shake.ShakeCheckThunder = true;
			break;
		case 2:
			shake.ShakeCheckFire = true;
			break;
		default:
			break;
		}

	}
	// Update is called once per frame
	void Update ( ) {
	}
}
