/*
 * On Awake, each of the five tower kinds gets the same pass. The first four upgrade buttons are
 * disabled, the stored unlock level is read from PlayerPrefs, and only the button whose one-based
 * position equals that level is enabled again. The five passes share no state and run in a fixed
 * order.
 */
using UnityEngine;
using UnityEngine.UI;


public class LevelUnlockForUpgrading : MonoBehaviour {
	public Button[ ] ballistaUpgradebtns;
	public Button[ ] barracksUpgradebtns;
	public Button[ ] bowmanUpgradebtns;
	public Button[ ] magicUpgradebtns;
	public Button[ ] mortarUpgradebtns;

	private void Awake( ) {
		// Indices 0 to 3 are written directly, so each array needs at least four buttons or Awake
		// throws IndexOutOfRangeException. Any button past index 3 is not disabled here.
		ballistaUpgradebtns[ 0 ].interactable = false;
		ballistaUpgradebtns[ 1 ].interactable = false;
		ballistaUpgradebtns[ 2 ].interactable = false;
		ballistaUpgradebtns[ 3 ].interactable = false;

		// When the key has never been saved, the default of 1 enables the first button.
		int ballistaLastLevel = PlayerPrefs.GetInt( "ballistaLevelUnlock", 1 );

		// At most one button is enabled. For example, a stored level of 3 matches at i = 2, which
		// is the third button. A level of 0, or one above the array length, matches nothing and
		// leaves every button disabled.
		for (int i=0; i<ballistaUpgradebtns.Length; i++) {
			if (i + 1 == ballistaLastLevel) {
				ballistaUpgradebtns[ i ].interactable = true;
			}
		}

		barracksUpgradebtns[ 0 ].interactable = false;
		barracksUpgradebtns[ 1 ].interactable = false;
		barracksUpgradebtns[ 2 ].interactable = false;
		barracksUpgradebtns[ 3 ].interactable = false;

		int barracksLastLevel = PlayerPrefs.GetInt( "barracksLevelUnlock", 1 );

		for (int i=0; i<barracksUpgradebtns.Length; i++) {
			if (i + 1 == barracksLastLevel) {
				barracksUpgradebtns[ i ].interactable = true;
			}
		}

		bowmanUpgradebtns[ 0 ].interactable = false;
		bowmanUpgradebtns[ 1 ].interactable = false;
		bowmanUpgradebtns[ 2 ].interactable = false;
		bowmanUpgradebtns[ 3 ].interactable = false;

		int bowmanLastLevel = PlayerPrefs.GetInt( "bowmanLevelUnlock", 1 );

		for (int i=0;i <bowmanUpgradebtns.Length; i++) {
			if (i + 1 == bowmanLastLevel) {
				bowmanUpgradebtns[ i ].interactable = true;
			}
		}
		magicUpgradebtns[ 0 ].interactable = false;
		magicUpgradebtns[ 1 ].interactable = false;
		magicUpgradebtns[ 2 ].interactable = false;
		magicUpgradebtns[ 3 ].interactable = false;

		int magicLastLevel = PlayerPrefs.GetInt( "magicLevelUnlock", 1 );

		for (int i=0; i <magicUpgradebtns.Length; i++) {
			if (i + 1 == magicLastLevel) {
				magicUpgradebtns[ i ].interactable = true;
			}
		}

		mortarUpgradebtns[ 0 ].interactable = false;
		mortarUpgradebtns[ 1 ].interactable = false;
		mortarUpgradebtns[ 2 ].interactable = false;
		mortarUpgradebtns[ 3 ].interactable = false;

		int mortarLastLevel = PlayerPrefs.GetInt( "mortarLevelUnlock", 1 );

		for (int i=0; i<mortarUpgradebtns.Length; i++) {
			if (i + 1 == mortarLastLevel) {
				mortarUpgradebtns[ i ].interactable = true;
			}
		}
	}
}
