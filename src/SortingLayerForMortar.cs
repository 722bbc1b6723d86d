using UnityEngine;

public class SortingLayerForMortar : MonoBehaviour {

	ParticleSystemRenderer mortarparticlesys;
	AttackRanged attackranged_aux;

	void Start () {
		// Uses the first AttackRanged found in the scene, not one tied to this particle system, so
		// with several towers the layer may follow another tower.
		attackranged_aux = FindObjectOfType<AttackRanged>();
		mortarparticlesys = GetComponent<ParticleSystemRenderer>();
		// Only the exact string "Up" picks BombUp; any other value, including null, gives
		// BombDown.
		if (attackranged_aux.UpOrDown == "Up")
		{
			mortarparticlesys.sortingLayerName = "BombUp";
		}
else
		{
			mortarparticlesys.sortingLayerName = "BombDown";
		}
	}
	// Update is called once per frame
	void Update ( ) {
	}
}
