using UnityEngine;

public class SortingLayerForMortar : MonoBehaviour {

	ParticleSystemRenderer mortarparticlesys;
	AttackRanged attackranged_aux;

	void Start () {
		// The AttackRanged of the tower that this particle system belongs to.
		attackranged_aux = GetComponentInParent<AttackRanged>();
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
