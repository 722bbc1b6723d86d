/*
 * This menu controller's public methods are meant as UI button handlers. Panels open either
 * through SetActive or through bool flags on an animator. Animated panels close by setting a
 * "Back" flag, and a coroutine then clears both flags after a short delay. The detail methods show
 * one entry at a time: the clicked button's name with "1" appended names a scene object. That
 * object is moved to a display position, while the previously shown object, remembered in a string
 * field, is moved off to the side. A counter cycles the tips text through twelve strings.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Options : MonoBehaviour {
	public GameObject shop_panel;
	public GameObject achievements_panel;
	public GameObject encyclopedia_panel;
	public GameObject HeroRoom_panel;
	public GameObject tower_panel;
	public GameObject enemies_panel;

	public string currentTowerstr;
	public GameObject Bowman11;
	public GameObject Bowman21;
	public GameObject Bowman31;
	public GameObject Bowman41;
	public GameObject Bowman51;
	public GameObject Ballista11;
	public GameObject Ballista21;
	public GameObject Ballista31;
	public GameObject Ballista41;
	public GameObject Ballista51;
	public GameObject Barracks11;
	public GameObject Barracks21;
	public GameObject Barracks31;
	public GameObject Barracks41;
	public GameObject Barracks51;
	public GameObject Magic11;
	public GameObject Magic21;
	public GameObject Magic31;
	public GameObject Magic41;
	public GameObject Magic51;
	public GameObject Mortar11;
	public GameObject Mortar21;
	public GameObject Mortar31;
	public GameObject Mortar41;
	public GameObject Mortar51;
	public GameObject Enemies_panel;

	public string currentEnemiesStr;
	public GameObject Enemy11;
	public GameObject Enemy21;
	public GameObject Enemy31;
	public GameObject Enemy41;
	public GameObject Enemy51;
	public GameObject Enemy61;
	public GameObject Enemy71;
	public GameObject Enemy81;
	public GameObject Enemy91;
	public GameObject Enemy101;
	public GameObject Enemy111;
	public GameObject Enemy121;
	public GameObject Enemy131;
	public GameObject Enemy141;
	public GameObject Enemy151;
	public GameObject Enemy161;
	public GameObject Enemy171;
	public GameObject Enemy181;
	public GameObject Enemy191;
	public GameObject Enemy201;
	public GameObject Enemy211;
	public GameObject Enemy221;
	public GameObject Enemy231;
	public GameObject Enemy241;
	public GameObject Enemy251;
	public GameObject Enemy261;
	public GameObject Enemy271;

	public GameObject tips_panel;
	public Text tipsText;
	public Button nextTipsbtn;
	public string currentHeroStr;
	public GameObject Hero11;
	public GameObject Hero21;
	public GameObject Hero31;
	public GameObject Hero41;
	public GameObject Hero51;

	/// <summary>
	/// These are public, so a value set in the Inspector replaces these initializers. The default
	/// names the entry that the first detail click moves aside.
	/// </summary>
	public string previousTowerstr = "Bowman11";
	public string previousEnemiesStr = "Enemy11";
	/// <summary>
	/// Starting at 1, the first tip click shows the tip numbered "2." and sets the counter to 2.
	/// </summary>
	public int tipstextcount = 1;

	public string previousHeroStr = "Hero11";

	public Animator heroRoomanim;
	public Animator achievementpanel;

	void Start () {
		string activeHero = PlayerPrefs.GetString( "Heros" );
	}

	public void shop() {
		shop_panel.SetActive( true );
	}

	/// <summary>
	/// Achievement and encyclopedia use flags on one shared animator rather than activating a
	/// panel.
	/// </summary>
	public void achievement() {
		achievementpanel.SetBool( "AchievementPanel", true );
	}

	public void encyclopedia() {
		achievementpanel.SetBool( "EncyclospediaPanel", true );
	}

	/// <summary>
	/// Only activates the panel. heroRoom below also starts the animator.
	/// </summary>
	public void heroroom() {
		HeroRoom_panel.SetActive( true );
	}

	public void Tower() {
		tower_panel.SetActive( true );
	}

	public void Enemies() {
		enemies_panel.SetActive( true );
	}

	public void Tips() {
		tips_panel.SetActive( true );
	}

	public void heroRoom() {
		HeroRoom_panel.SetActive( true );
		heroRoomanim.SetBool( "HeroRoom", true );
	}

	/// <summary>
	/// HeroRoomBack plays the closing animation. The coroutine then resets both flags after 0.5
	/// seconds so that the next open starts from a clean state.
	/// </summary>
	public void heroRoom_close_btn() {
		
		heroRoomanim.SetBool( "HeroRoomBack", true );
		StartCoroutine( heroRoom_closed_btn( ) );

	}

	IEnumerator heroRoom_closed_btn() {
		yield return new WaitForSeconds( 0.5f );
		heroRoomanim.SetBool( "HeroRoomBack", false );
		heroRoomanim.SetBool( "HeroRoom", false );
	}

	public void TowerDetails() {

		// Appending the int concatenates strings, so a button named "Bowman1" yields "Bowman11".
		// This requires a currently selected UI object, or the access throws.
		currentTowerstr = EventSystem.current.currentSelectedGameObject.name + 1;

		// Clicking the entry already shown skips the move-away and only places it again.
		if (currentTowerstr != previousTowerstr) {
			// Entries are parked at x = 20 instead of being deactivated. GameObject.Find only
			// returns active objects, so a deactivated entry would come back null and throw here
			// or below.
			GameObject.Find( previousTowerstr ).transform.position = new Vector3( 20, 0, 0 );
		}
		Debug.Log( currentTowerstr );
		GameObject.Find( currentTowerstr ).transform.position = new Vector3( 3.3f, -0.55f, 0 );
		previousTowerstr = currentTowerstr;
	}

	public void EnemiesDetails() {

		// This uses the same naming and parking scheme as TowerDetails, applied to enemy entries.
		currentEnemiesStr = EventSystem.current.currentSelectedGameObject.name + 1;

		if (currentEnemiesStr != previousEnemiesStr) {
			GameObject.Find( previousEnemiesStr ).transform.position = new Vector3( 20, 0, 0 );
		}
		Debug.Log( currentEnemiesStr );
		GameObject.Find( currentEnemiesStr ).transform.position = new Vector3( 3.3f, -0.55f, 0 );
		previousEnemiesStr = currentEnemiesStr;
	}

	/// <summary>
	/// Heroes use a different display position and park at x = 15.
	/// </summary>
	public void HerosDetails() {
		currentHeroStr = EventSystem.current.currentSelectedGameObject.name + 1;

		if (currentHeroStr != previousHeroStr) {
			GameObject.Find( previousHeroStr ).transform.position = new Vector3( 15, 0, 0 );
		}
		GameObject.Find( currentHeroStr ).transform.position = new Vector3( 3.2f, 0, 0 );
		previousHeroStr = currentHeroStr;
	}

	public void NextTipsbtn() {
		
		// Each case shows one tip and advances the counter. The last case resets it to 0, so the
		// cycle continues from tip "1.". A count outside 0 to 11 changes nothing.
		switch (tipstextcount) {
		case 0:
			tipsText.text = "1.Consider upgrading the tower rather than building new one.";
			tipstextcount++;
			break;
		case 1:
			tipsText.text = "2.Visit shop to upgrade the power of the towers with the diamonds won.";
			tipstextcount++;
			break;
		case 2:
			tipsText.text = "3.Consider utilizing daily reward programs.";
			tipstextcount++;
			break;
		case 3:
			tipsText.text = "4.Mortar tower do more damage to slow moving units.";
			tipstextcount++;
			break;
		case 4:
			tipsText.text = "5.When enemies get crowded, they move slowly.";
			tipstextcount++;
			break;
		case 5:
			tipsText.text = "6.Use meteor power followed by thunder to inflict maximum damage.";
			tipstextcount++;
			break;
		case 6:
			tipsText.text = "7.Only archers, magic and gunman attack enemies.";
			tipstextcount++;
			break;
		case 7:
			tipsText.text = "8.tAdd archer tower near barracks to maximize the damage on enemies.";
			tipstextcount++;
			break;
		case 8:
			tipsText.text = "9.Bombs from mortar tower do more damage on the epicenter of the impact.";
			tipstextcount++;
			break;
		case 9:
			tipsText.text = "10.Aim meteor power ahead of your enemies depending on their speed.";
			tipstextcount++;
			break;
		case 10:
			tipsText.text = "11.Adjust the defending point of the barracks soldiers based on the enemy concentration. ";
			tipstextcount++;
			break;
		case 11:
			tipsText.text = "12.Upgrading barracks instantly trains new soldiers.";
			tipstextcount = 0;
			break;
		}
	}

	/// <summary>
	/// The 0.2 second wait lets the back animation start before both encyclopedia flags are
	/// cleared.
	/// </summary>
	public void Encyclopediaback() {
		achievementpanel.SetBool( "EncyclospediaPanelBack", true );
		StartCoroutine( waitencycback( ) );
	}

	IEnumerator waitencycback() {
		yield return new WaitForSeconds( 0.2f );
		achievementpanel.SetBool( "EncyclospediaPanel", false );
		achievementpanel.SetBool( "EncyclospediaPanelBack", false );
	}

	/// <summary>
	/// This closes the achievement panel the same way, with its own pair of flags.
	/// </summary>
	public void Achivementback() {

		achievementpanel.SetBool( "AchievementPanelBack", true );
		StartCoroutine( waitachievementback( ) );
	}

	IEnumerator waitachievementback() {
		yield return new WaitForSeconds( 0.2f );
		achievementpanel.SetBool( "AchievementPanel", false );
		achievementpanel.SetBool( "AchievementPanelBack", false );
	}

	/// <summary>
	/// The tower, enemy, tips and hero panels close by deactivation alone, with no animation.
	/// </summary>
	public void Towerback() {
		tower_panel.SetActive( false );
	}

	public void Enemyback() {
		enemies_panel.SetActive( false );
	}

	public void Tipsback() {
		tips_panel.SetActive( false );
	}

	public void Heroback() {
		HeroRoom_panel.SetActive( false );
	}

	void Update ( ) {
	}
}
