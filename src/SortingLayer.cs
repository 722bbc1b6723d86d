/*
 * Puts this sprite on the "Fronttowers" sorting layer when the grandparent's BuildingPlace has
 * SortingFront set, and otherwise on "UnitsAndTowers".
 */
using UnityEngine;

public class SortingLayer : MonoBehaviour {

	SpriteRenderer sprite;

	void Start () {
		sprite = GetComponent<SpriteRenderer>();
		if (transform.parent.parent.GetComponent<BuildingPlace>().SortingFront) {
			sprite.sortingLayerName = "Fronttowers";
		} else {
			sprite.sortingLayerName = "UnitsAndTowers";
		}
	}
	// Update is called once per frame
	void Update ( ) {
	}
}
