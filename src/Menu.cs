/*
 * After the menu scene starts, the daily reward panel is shown three seconds later with its
 * animator flag set. A blur object then appears 1.5 seconds after that and is hidden after two
 * more seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class Menu : MonoBehaviour {
	public GameObject dailyRewardPanel;
	public Animator dailyRewardAnim;
	public GameObject menuBlur;


	void Start () {
		StartCoroutine( Main( ) );
	}

	IEnumerator Main( ) {
		yield return new WaitForSeconds( 3 );
		dailyRewardPanel.SetActive( true );
		// The string must match the animator's bool parameter name exactly.
		dailyRewardAnim.SetBool( "DailyReward", true );
		yield return new WaitForSeconds( 1.5f );
		menuBlur.SetActive( true );
		yield return new WaitForSeconds( 2 );
		menuBlur.SetActive( false );
	}

	// Update is called once per frame
	void Update ( ) {

	}
}
