/*
 * Builds the level-select screen from saved progress and runs the transition into a chosen level.
 * Start reads the highest reached level from PlayerPrefs and disables the buttons of levels past
 * it. It then activates the level objects and root groups for every level already passed, hides
 * the newly reached level's object, sets a matching Animator bool, and scrolls the view toward
 * that point. After that it asks each of the eighteen star display components to draw its stars.
 * The nextlevel method, which takes a scene name, closes a door, waits two seconds and loads that
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class LevelsUnlcok : MonoBehaviour {

	/// <summary>
	/// Indexed by level number minus one: element 0 is level 1's button. Start only ever disables
	/// buttons here and never enables them, so buttons of reached levels keep whatever interactable
	/// state the scene gives them.
	/// </summary>
	public Button[] nextLevelUnlock;
	/// <summary>
	/// The bool parameter names set on this Animator ("1stLevelFinished" through
	/// "17thLevelFinished") must exist in its controller. A name that does not match is not set.
	/// </summary>
	public Animator levelstartanim;
	/// <summary>
	/// Holds the raw saved progress value read a second time in Start. It selects which switch case
	/// builds the map and is not read anywhere else.
	/// </summary>
	int levelselectstate;

	/// <summary>
	/// Each levelN object is followed by four root objects. Reaching level n turns on roots 1
	/// through 4*(n-2), so each passed level beyond the first adds one group of four.
	/// </summary>
	public GameObject level1;
	public GameObject root1;
	public GameObject root2;
	public GameObject root3;
	public GameObject root4;

	public GameObject level2;
	public GameObject root5;
	public GameObject root6;
	public GameObject root7;
	public GameObject root8;

	public GameObject level3;
	public GameObject root9;
	public GameObject root10;
	public GameObject root11;
	public GameObject root12;


	public GameObject level4;
	public GameObject root13;
	public GameObject root14;
	public GameObject root15;
	public GameObject root16;

	public GameObject level5;
	public GameObject root17;
	public GameObject root18;
	public GameObject root19;
	public GameObject root20;

	public GameObject level6;
	public GameObject root21;
	public GameObject root22;
	public GameObject root23;
	public GameObject root24;

	public GameObject level7;
	public GameObject root25;
	public GameObject root26;
	public GameObject root27;
	public GameObject root28;

	public GameObject level8;
	public GameObject root29;
	public GameObject root30;
	public GameObject root31;
	public GameObject root32;

	public GameObject level9;
	public GameObject root33;
	public GameObject root34;
	public GameObject root35;
	public GameObject root36;

	public GameObject level10;
	public GameObject root37;
	public GameObject root38;
	public GameObject root39;
	public GameObject root40;

	public GameObject level11;
	public GameObject root41;
	public GameObject root42;
	public GameObject root43;
	public GameObject root44;

	public GameObject level12;
	public GameObject root45;
	public GameObject root46;
	public GameObject root47;
	public GameObject root48;

	public GameObject level13;
	public GameObject root49;
	public GameObject root50;
	public GameObject root51;
	public GameObject root52;

	public GameObject level14;
	public GameObject root53;
	public GameObject root54;
	public GameObject root55;
	public GameObject root56;

	public GameObject level15;
	public GameObject root57;
	public GameObject root58;
	public GameObject root59;
	public GameObject root60;

	public GameObject level16;
	public GameObject root61;
	public GameObject root62;
	public GameObject root63;
	public GameObject root64;

	public GameObject level17;
	public GameObject root65;
	public GameObject root66;
	public GameObject root67;
	public GameObject root68;

	/// <summary>
	/// Level 18 is the last one and has no root group after it. It is shown again only when
	/// progress reaches 19.
	/// </summary>
	public GameObject level18;



	/// <summary>
	/// Used only by the nextLevel coroutine to close the door before the scene changes. It must be
	/// assigned in the inspector.
	/// </summary>
	public Door_Script doorscriptaux;

	/// <summary>
	/// These eighteen references are filled by scene lookup in Start rather than by the inspector,
	/// which is why they can stay private.
	/// </summary>
	private Level1_StarsDisplay level1_starsdisplayaux;
	private Level2_StarsDisplay level2_starsdisplayaux;
	private Level3_StarsDisplay level3_starsdisplayaux;
	private Level4_StarsDisplay level4_starsdisplayaux;
	private Level5_StarsDisplay level5_starsdisplayaux;
	private Level6_StarsDisplay level6_starsdisplayaux;
	private Level7_StarsDisplay level7_starsdisplayaux;
	private Level8_StarsDisplay level8_starsdisplayaux;
	private Level9_StarsDisplay level9_starsdisplayaux;
	private Level10_StarsDisplay level10_starsdisplayaux;
	private Level11_StarsDisplay level11_starsdisplayaux;
	private Level12_StarsDisplay level12_starsdisplayaux;
	private Level13_StarsDisplay level13_starsdisplayaux;
	private Level14_StarsDisplay level14_starsdisplayaux;
	private Level15_StarsDisplay level15_starsdisplayaux;
	private Level16_StarsDisplay level16_starsdisplayaux;
	private Level17_StarsDisplay level17_starsdisplayaux;
	private Level18_StarsDisplay level18_starsdisplayaux;

	/// <summary>
	/// Used by cases 7 to 18 to move the horizontal scroll so the newest part of the map is in
	/// view.
	/// </summary>
	public ScrollRect scrollrect;
	
    /// <summary>
    /// The order matters here. Star components are looked up first, then buttons are locked, then
    /// the map is built, and the stars are drawn last, after the level objects have been switched
    /// on or off.
    /// </summary>
    void Start(){

		// FindObjectOfType returns the first active object of that type, or null if none is found.
		// Each of the eighteen types therefore has to be present and active in the scene when
		// Start runs, or the matching displaystar call below throws.
		level1_starsdisplayaux = FindObjectOfType<Level1_StarsDisplay>();
		level2_starsdisplayaux = FindObjectOfType<Level2_StarsDisplay>();
		level3_starsdisplayaux = FindObjectOfType<Level3_StarsDisplay>();
		level4_starsdisplayaux = FindObjectOfType<Level4_StarsDisplay>();
		level5_starsdisplayaux = FindObjectOfType<Level5_StarsDisplay>();
		level6_starsdisplayaux = FindObjectOfType<Level6_StarsDisplay>();
		level7_starsdisplayaux = FindObjectOfType<Level7_StarsDisplay>();
		level8_starsdisplayaux = FindObjectOfType<Level8_StarsDisplay>();
		level9_starsdisplayaux = FindObjectOfType<Level9_StarsDisplay>();
		level10_starsdisplayaux = FindObjectOfType<Level10_StarsDisplay>();
		level11_starsdisplayaux = FindObjectOfType<Level11_StarsDisplay>();
		level12_starsdisplayaux = FindObjectOfType<Level12_StarsDisplay>();
		level13_starsdisplayaux = FindObjectOfType<Level13_StarsDisplay>();
		level14_starsdisplayaux = FindObjectOfType<Level14_StarsDisplay>();
		level15_starsdisplayaux = FindObjectOfType<Level15_StarsDisplay>();
		level16_starsdisplayaux = FindObjectOfType<Level16_StarsDisplay>();
		level17_starsdisplayaux = FindObjectOfType<Level17_StarsDisplay>();
		level18_starsdisplayaux = FindObjectOfType<Level18_StarsDisplay>();

		/*
		 * Comprobación para ver si el nivel está desbloqueado o no.
		 */
		int levelReached = PlayerPrefs.GetInt("nextLevelReached1",1);
		// With levelReached = 3, indices 0, 1 and 2 (levels 1–3) stay as they are and every index
		// from 3 upward is made non-interactable. With the default of 1, only the first button is
		// left alone.
		for (int i = 0; i < nextLevelUnlock.Length; i++) {
			if (i + 1 > levelReached)
				nextLevelUnlock[i].interactable = false; //Si el siguiente nivel no esta desbloqueado, hace que no se pueda pinchar el boton.
		}
		
		/*
		 * Oculta el botón del sitguiente nivel en cuestión y muestra las ramas en el punto que estaba.
		 * Núcleo a partir de esta función
		 * */
		 levelselectstate = PlayerPrefs.GetInt("nextLevelReached1");
        // This read has no explicit default, so a missing key gives 0. Both 0 and 1 match no case,
        // which leaves the scene exactly as authored. Values above 19 also fall through and change
        // nothing.
        switch (levelselectstate)
        {
		// Level 2 has just been reached. Its object is hidden, no roots are shown yet, and level
		// 1's object is not touched.
		case 2:
			level2.SetActive (false);
			levelstartanim.SetBool ("1stLevelFinished",true);
				break;
		// General pattern for case n from 3 to 18: show the object of level n-1, show roots 1 to
		// 4*(n-2), hide level n's object, and set the bool for level n-1. For n = 3 that gives
		// roots 1–4 and "2ndLevelFinished".
		case 3:
			level2.SetActive (true);	
			root1.SetActive (true);
			root2.SetActive (true);
			root3.SetActive (true);
			root4.SetActive (true);
			level3.SetActive (false);
			levelstartanim.SetBool ("2ndLevelFinished",true);
				break;
		// Trace for n = 4: level3 is shown, roots 1–8 are shown, level4 is hidden, and
		// "3rdLevelFinished" is set.
		case 4:
			level3.SetActive (true);
			root1.SetActive (true);
			root2.SetActive (true);
			root3.SetActive (true);
			root4.SetActive (true);
			root5.SetActive (true);
			root6.SetActive (true);
			root7.SetActive (true);
			root8.SetActive (true);
			level4.SetActive (false);
			levelstartanim.SetBool ("3rdLevelFinished",true);
				break;
		// For n = 5: 4*(5-2) = 12, so roots 1–12 are shown, with level4 on and level5 off. None of
		// the cases from 2 to 6 move the scroll view, so it keeps its authored position.
		case 5:
			level4.SetActive (true);
			root1.SetActive (true);
			root2.SetActive (true);
			root3.SetActive (true);
			root4.SetActive (true);
			root5.SetActive (true);
			root6.SetActive (true);
			root7.SetActive (true);
			root8.SetActive (true);
			root9.SetActive (true);
			root10.SetActive (true);
			root11.SetActive (true);
			root12.SetActive (true);
			level5.SetActive (false);
			levelstartanim.SetBool ("4thLevelFinished",true);
				break;
		// For n = 6: roots 1–16, level5 shown, level6 hidden, and "5thLevelFinished" set.
		case 6:
			level5.SetActive (true);
			root1.SetActive (true);
			root2.SetActive (true);
			root3.SetActive (true);
			root4.SetActive (true);
			root5.SetActive (true);
			root6.SetActive (true);
			root7.SetActive (true);
			root8.SetActive (true);
			root9.SetActive (true);
			root10.SetActive (true);
			root11.SetActive (true);
			root12.SetActive (true);
			root13.SetActive(true);
			root14.SetActive(true);
			root15.SetActive(true);
			root16.SetActive(true);
			level6.SetActive (false);
			levelstartanim.SetBool ("5thLevelFinished",true);
				break;
		case 7:
			level6.SetActive (true);
			root1.SetActive (true);
			root2.SetActive (true);
			root3.SetActive (true);
			root4.SetActive (true);
			root5.SetActive (true);
			root6.SetActive (true);
			root7.SetActive (true);
			root8.SetActive (true);
			root9.SetActive (true);
			root10.SetActive (true);
			root11.SetActive (true);
			root12.SetActive (true);
			root13.SetActive(true);
			root14.SetActive(true);
			root15.SetActive(true);
			root16.SetActive(true);
			root17.SetActive(true);
			root18.SetActive(true);
			root19.SetActive(true);
			root20.SetActive(true);
			level7.SetActive (false);
			
			//Centrar la vista
			scrollrect.horizontalNormalizedPosition = 0.3f;
			levelstartanim.SetBool ("6thLevelFinished",true);
			break;
		case 8:
			
			level7.SetActive (true);
			root1.SetActive (true);
			root2.SetActive (true);
			root3.SetActive (true);
			root4.SetActive (true);
			root5.SetActive (true);
			root6.SetActive (true);
			root7.SetActive (true);
			root8.SetActive (true);
			root9.SetActive (true);
			root10.SetActive (true);
			root11.SetActive (true);
			root12.SetActive (true);
			root13.SetActive(true);
			root14.SetActive(true);
			root15.SetActive(true);
			root16.SetActive(true);
			root17.SetActive(true);
			root18.SetActive(true);
			root19.SetActive(true);
			root20.SetActive(true);
			root21.SetActive(true);
			root22.SetActive(true);
			root23.SetActive(true);
			root24.SetActive(true);
			level8.SetActive (false);
			
			// Same scroll value as case 7, so levels 6 to 8 being passed share one view position.
			scrollrect.horizontalNormalizedPosition = 0.3f;
			levelstartanim.SetBool ("7thLevelFinished",true);
				break;
		case 9:
			
			level8.SetActive (true);
			root1.SetActive (true);
			root2.SetActive (true);
			root3.SetActive (true);
			root4.SetActive (true);
			root5.SetActive (true);
			root6.SetActive (true);
			root7.SetActive (true);
			root8.SetActive (true);
			root9.SetActive (true);
			root10.SetActive (true);
			root11.SetActive (true);
			root12.SetActive (true);
			root13.SetActive(true);
			root14.SetActive(true);
			root15.SetActive(true);
			root16.SetActive(true);
			root17.SetActive(true);
			root18.SetActive(true);
			root19.SetActive(true);
			root20.SetActive(true);
			root21.SetActive(true);
			root22.SetActive(true);
			root23.SetActive(true);
			root24.SetActive(true);
			root25.SetActive (true);
			root26.SetActive (true);
			root27.SetActive (true);
			root28.SetActive (true);
			level9.SetActive (false);	
			
			scrollrect.horizontalNormalizedPosition = 0.3f;
			levelstartanim.SetBool ("8thLevelFinished",true);
				break;
		case 10:
			level9.SetActive (true);
			root1.SetActive (true);
			root2.SetActive (true);
			root3.SetActive (true);
			root4.SetActive (true);
			root5.SetActive (true);
			root6.SetActive (true);
			root7.SetActive (true);
			root8.SetActive (true);
			root9.SetActive (true);
			root10.SetActive (true);
			root11.SetActive (true);
			root12.SetActive (true);
			root13.SetActive(true);
			root14.SetActive(true);
			root15.SetActive(true);
			root16.SetActive(true);
			root17.SetActive(true);
			root18.SetActive(true);
			root19.SetActive(true);
			root20.SetActive(true);
			root21.SetActive(true);
			root22.SetActive(true);
			root23.SetActive(true);
			root24.SetActive(true);
			root25.SetActive (true);
			root26.SetActive (true);
			root27.SetActive (true);
			root28.SetActive (true);
			root29.SetActive (true);
			root30.SetActive (true);
			root31.SetActive (true);
			root32.SetActive (true);
			level10.SetActive (false);

			// From case 10 through case 12 the view moves further right to 0.6, while the root
			// range keeps growing by four per case (case 10 shows roots 1–32).
			scrollrect.horizontalNormalizedPosition = 0.6f;
			levelstartanim.SetBool ("9thLevelFinished",true);
			break;
		case 11:
			level10.SetActive (true);
			root1.SetActive (true);
			root2.SetActive (true);
			root3.SetActive (true);
			root4.SetActive (true);
			root5.SetActive (true);
			root6.SetActive (true);
			root7.SetActive (true);
			root8.SetActive (true);
			root9.SetActive (true);
			root10.SetActive (true);
			root11.SetActive (true);
			root12.SetActive (true);
			root13.SetActive(true);
			root14.SetActive(true);
			root15.SetActive(true);
			root16.SetActive(true);
			root17.SetActive(true);
			root18.SetActive(true);
			root19.SetActive(true);
			root20.SetActive(true);
			root21.SetActive(true);
			root22.SetActive(true);
			root23.SetActive(true);
			root24.SetActive(true);
			root25.SetActive (true);
			root26.SetActive (true);
			root27.SetActive (true);
			root28.SetActive (true);
			root29.SetActive (true);
			root30.SetActive (true);
			root31.SetActive (true);
			root32.SetActive (true);
			root33.SetActive (true);
			root34.SetActive (true);
			root35.SetActive (true);
			root36.SetActive (true);
			level11.SetActive (false);
			
			scrollrect.horizontalNormalizedPosition = 0.6f;
			levelstartanim.SetBool ("10thLevelFinished",true);
			break;
		case 12:
			level11.SetActive (true);
			root1.SetActive (true);
			root2.SetActive (true);
			root3.SetActive (true);
			root4.SetActive (true);
			root5.SetActive (true);
			root6.SetActive (true);
			root7.SetActive (true);
			root8.SetActive (true);
			root9.SetActive (true);
			root10.SetActive (true);
			root11.SetActive (true);
			root12.SetActive (true);
			root13.SetActive(true);
			root14.SetActive(true);
			root15.SetActive(true);
			root16.SetActive(true);
			root17.SetActive(true);
			root18.SetActive(true);
			root19.SetActive(true);
			root20.SetActive(true);
			root21.SetActive(true);
			root22.SetActive(true);
			root23.SetActive(true);
			root24.SetActive(true);
			root25.SetActive (true);
			root26.SetActive (true);
			root27.SetActive (true);
			root28.SetActive (true);
			root29.SetActive (true);
			root30.SetActive (true);
			root31.SetActive (true);
			root32.SetActive (true);
			root33.SetActive (true);
			root34.SetActive (true);
			root35.SetActive (true);
			root36.SetActive (true);
			root37.SetActive (true);
			root38.SetActive (true);
			root39.SetActive (true);
			root40.SetActive (true);
			level12.SetActive (false);

			scrollrect.horizontalNormalizedPosition = 0.6f;
			levelstartanim.SetBool ("11thLevelFinished",true);
			break;
		case 13:
			level12.SetActive (true);
			root1.SetActive (true);
			root2.SetActive (true);
			root3.SetActive (true);
			root4.SetActive (true);
			root5.SetActive (true);
			root6.SetActive (true);
			root7.SetActive (true);
			root8.SetActive (true);
			root9.SetActive (true);
			root10.SetActive (true);
			root11.SetActive (true);
			root12.SetActive (true);
			root13.SetActive(true);
			root14.SetActive(true);
			root15.SetActive(true);
			root16.SetActive(true);
			root17.SetActive(true);
			root18.SetActive(true);
			root19.SetActive(true);
			root20.SetActive(true);
			root21.SetActive(true);
			root22.SetActive(true);
			root23.SetActive(true);
			root24.SetActive(true);
			root25.SetActive (true);
			root26.SetActive (true);
			root27.SetActive (true);
			root28.SetActive (true);
			root29.SetActive (true);
			root30.SetActive (true);
			root31.SetActive (true);
			root32.SetActive (true);
			root33.SetActive (true);
			root34.SetActive (true);
			root35.SetActive (true);
			root36.SetActive (true);
			root37.SetActive (true);
			root38.SetActive (true);
			root39.SetActive (true);
			root40.SetActive (true);
			root41.SetActive (true);
			root42.SetActive (true);
			root43.SetActive (true);
			root44.SetActive (true);
			level13.SetActive (false);

			// Cases 13 and 14 use 0.7. Case 13 shows roots 1–44 and hides level13.
			scrollrect.horizontalNormalizedPosition = 0.7f;
			levelstartanim.SetBool ("12thLevelFinished",true);
			break;
		case 14:
			level13.SetActive (true);
			root1.SetActive (true);
			root2.SetActive (true);
			root3.SetActive (true);
			root4.SetActive (true);
			root5.SetActive (true);
			root6.SetActive (true);
			root7.SetActive (true);
			root8.SetActive (true);
			root9.SetActive (true);
			root10.SetActive (true);
			root11.SetActive (true);
			root12.SetActive (true);
			root13.SetActive(true);
			root14.SetActive(true);
			root15.SetActive(true);
			root16.SetActive(true);
			root17.SetActive(true);
			root18.SetActive(true);
			root19.SetActive(true);
			root20.SetActive(true);
			root21.SetActive(true);
			root22.SetActive(true);
			root23.SetActive(true);
			root24.SetActive(true);
			root25.SetActive (true);
			root26.SetActive (true);
			root27.SetActive (true);
			root28.SetActive (true);
			root29.SetActive (true);
			root30.SetActive (true);
			root31.SetActive (true);
			root32.SetActive (true);
			root33.SetActive (true);
			root34.SetActive (true);
			root35.SetActive (true);
			root36.SetActive (true);
			root37.SetActive (true);
			root38.SetActive (true);
			root39.SetActive (true);
			root40.SetActive (true);
			root41.SetActive (true);
			root42.SetActive (true);
			root43.SetActive (true);
			root44.SetActive (true);
			root45.SetActive (true);
			root46.SetActive (true);
			root47.SetActive (true);
			root48.SetActive (true);
			level14.SetActive (false);

			scrollrect.horizontalNormalizedPosition = 0.7f;
			levelstartanim.SetBool ("13thLevelFinished",true);
			break;
		case 15:
			level14.SetActive (true);
			root1.SetActive (true);
			root2.SetActive (true);
			root3.SetActive (true);
			root4.SetActive (true);
			root5.SetActive (true);
			root6.SetActive (true);
			root7.SetActive (true);
			root8.SetActive (true);
			root9.SetActive (true);
			root10.SetActive (true);
			root11.SetActive (true);
			root12.SetActive (true);
			root13.SetActive(true);
			root14.SetActive(true);
			root15.SetActive(true);
			root16.SetActive(true);
			root17.SetActive(true);
			root18.SetActive(true);
			root19.SetActive(true);
			root20.SetActive(true);
			root21.SetActive(true);
			root22.SetActive(true);
			root23.SetActive(true);
			root24.SetActive(true);
			root25.SetActive (true);
			root26.SetActive (true);
			root27.SetActive (true);
			root28.SetActive (true);
			root29.SetActive (true);
			root30.SetActive (true);
			root31.SetActive (true);
			root32.SetActive (true);
			root33.SetActive (true);
			root34.SetActive (true);
			root35.SetActive (true);
			root36.SetActive (true);
			root37.SetActive (true);
			root38.SetActive (true);
			root39.SetActive (true);
			root40.SetActive (true);
			root41.SetActive (true);
			root42.SetActive (true);
			root43.SetActive (true);
			root44.SetActive (true);
			root45.SetActive (true);
			root46.SetActive (true);
			root47.SetActive (true);
			root48.SetActive (true);
			root49.SetActive (true);
			root50.SetActive (true);
			root51.SetActive (true);
			root52.SetActive (true);
			level15.SetActive (false);

			// Cases 15 and 16 use 0.9. For n = 15: roots 1–52, level14 shown, level15 hidden.
			scrollrect.horizontalNormalizedPosition = 0.9f;
			levelstartanim.SetBool ("14thLevelFinished",true);
			break;
		case 16:
			level15.SetActive (true);
			root1.SetActive (true);
			root2.SetActive (true);
			root3.SetActive (true);
			root4.SetActive (true);
			root5.SetActive (true);
			root6.SetActive (true);
			root7.SetActive (true);
			root8.SetActive (true);
			root9.SetActive (true);
			root10.SetActive (true);
			root11.SetActive (true);
			root12.SetActive (true);
			root13.SetActive(true);
			root14.SetActive(true);
			root15.SetActive(true);
			root16.SetActive(true);
			root17.SetActive(true);
			root18.SetActive(true);
			root19.SetActive(true);
			root20.SetActive(true);
			root21.SetActive(true);
			root22.SetActive(true);
			root23.SetActive(true);
			root24.SetActive(true);
			root25.SetActive (true);
			root26.SetActive (true);
			root27.SetActive (true);
			root28.SetActive (true);
			root29.SetActive (true);
			root30.SetActive (true);
			root31.SetActive (true);
			root32.SetActive (true);
			root33.SetActive (true);
			root34.SetActive (true);
			root35.SetActive (true);
			root36.SetActive (true);
			root37.SetActive (true);
			root38.SetActive (true);
			root39.SetActive (true);
			root40.SetActive (true);
			root41.SetActive (true);
			root42.SetActive (true);
			root43.SetActive (true);
			root44.SetActive (true);
			root45.SetActive (true);
			root46.SetActive (true);
			root47.SetActive (true);
			root48.SetActive (true);
			root49.SetActive (true);
			root50.SetActive (true);
			root51.SetActive (true);
			root52.SetActive (true);
			root53.SetActive (true);
			root54.SetActive (true);
			root55.SetActive (true);
			root56.SetActive (true);
			level16.SetActive (false);
			
			scrollrect.horizontalNormalizedPosition = 0.9f;
			levelstartanim.SetBool ("15thLevelFinished",true);
			break;
		case 17:
			level16.SetActive (true);
			root1.SetActive (true);
			root2.SetActive (true);
			root3.SetActive (true);
			root4.SetActive (true);
			root5.SetActive (true);
			root6.SetActive (true);
			root7.SetActive (true);
			root8.SetActive (true);
			root9.SetActive (true);
			root10.SetActive (true);
			root11.SetActive (true);
			root12.SetActive (true);
			root13.SetActive(true);
			root14.SetActive(true);
			root15.SetActive(true);
			root16.SetActive(true);
			root17.SetActive(true);
			root18.SetActive(true);
			root19.SetActive(true);
			root20.SetActive(true);
			root21.SetActive(true);
			root22.SetActive(true);
			root23.SetActive(true);
			root24.SetActive(true);
			root25.SetActive (true);
			root26.SetActive (true);
			root27.SetActive (true);
			root28.SetActive (true);
			root29.SetActive (true);
			root30.SetActive (true);
			root31.SetActive (true);
			root32.SetActive (true);
			root33.SetActive (true);
			root34.SetActive (true);
			root35.SetActive (true);
			root36.SetActive (true);
			root37.SetActive (true);
			root38.SetActive (true);
			root39.SetActive (true);
			root40.SetActive (true);
			root41.SetActive (true);
			root42.SetActive (true);
			root43.SetActive (true);
			root44.SetActive (true);
			root45.SetActive (true);
			root46.SetActive (true);
			root47.SetActive (true);
			root48.SetActive (true);
			root49.SetActive (true);
			root50.SetActive (true);
			root51.SetActive (true);
			root52.SetActive (true);
			root53.SetActive (true);
			root54.SetActive (true);
			root55.SetActive (true);
			root56.SetActive (true);
			root57.SetActive (true);
			root58.SetActive (true);
			root59.SetActive (true);
			root60.SetActive (true);
			level17.SetActive (false);

			// Cases 17 and 18 assign 1.5, a value above the 0–1 range described for case 7. Case
			// 17 shows roots 1–60, shows level16 and hides level17.
			scrollrect.horizontalNormalizedPosition = 1.5f;
			levelstartanim.SetBool ("16thLevelFinished",true);
			break;
		case 18:
			level17.SetActive (true);
			root1.SetActive (true);
			root2.SetActive (true);
			root3.SetActive (true);
			root4.SetActive (true);
			root5.SetActive (true);
			root6.SetActive (true);
			root7.SetActive (true);
			root8.SetActive (true);
			root9.SetActive (true);
			root10.SetActive (true);
			root11.SetActive (true);
			root12.SetActive (true);
			root13.SetActive(true);
			root14.SetActive(true);
			root15.SetActive(true);
			root16.SetActive(true);
			root17.SetActive(true);
			root18.SetActive(true);
			root19.SetActive(true);
			root20.SetActive(true);
			root21.SetActive(true);
			root22.SetActive(true);
			root23.SetActive(true);
			root24.SetActive(true);
			root25.SetActive (true);
			root26.SetActive (true);
			root27.SetActive (true);
			root28.SetActive (true);
			root29.SetActive (true);
			root30.SetActive (true);
			root31.SetActive (true);
			root32.SetActive (true);
			root33.SetActive (true);
			root34.SetActive (true);
			root35.SetActive (true);
			root36.SetActive (true);
			root37.SetActive (true);
			root38.SetActive (true);
			root39.SetActive (true);
			root40.SetActive (true);
			root41.SetActive (true);
			root42.SetActive (true);
			root43.SetActive (true);
			root44.SetActive (true);
			root45.SetActive (true);
			root46.SetActive (true);
			root47.SetActive (true);
			root48.SetActive (true);
			root49.SetActive (true);
			root50.SetActive (true);
			root51.SetActive (true);
			root52.SetActive (true);
			root53.SetActive (true);
			root54.SetActive (true);
			root55.SetActive (true);
			root56.SetActive (true);
			root57.SetActive (true);
			root58.SetActive (true);
			root59.SetActive (true);
			root60.SetActive (true);
			root61.SetActive (true);
			root62.SetActive (true);
			root63.SetActive (true);
			root64.SetActive (true);
			level18.SetActive (false);

			scrollrect.horizontalNormalizedPosition = 1.5f;
			levelstartanim.SetBool ("17thLevelFinished",true);
			break;
		// Progress 19 means all eighteen levels are passed. This case shows every root from 1 to
		// 68 but toggles no level object and does not set the scroll position.
		case 19:
			root1.SetActive (true);
			root2.SetActive (true);
			root3.SetActive (true);
			root4.SetActive (true);
			root5.SetActive (true);
			root6.SetActive (true);
			root7.SetActive (true);
			root8.SetActive (true);
			root9.SetActive (true);
			root10.SetActive (true);
			root11.SetActive (true);
			root12.SetActive (true);
			root13.SetActive(true);
			root14.SetActive(true);
			root15.SetActive(true);
			root16.SetActive(true);
			root17.SetActive(true);
			root18.SetActive(true);
			root19.SetActive(true);
			root20.SetActive(true);
			root21.SetActive(true);
			root22.SetActive(true);
			root23.SetActive(true);
			root24.SetActive(true);
			root25.SetActive (true);
			root26.SetActive (true);
			root27.SetActive (true);
			root28.SetActive (true);
			root29.SetActive (true);
			root30.SetActive (true);
			root31.SetActive (true);
			root32.SetActive (true);
			root33.SetActive (true);
			root34.SetActive (true);
			root35.SetActive (true);
			root36.SetActive (true);
			root37.SetActive (true);
			root38.SetActive (true);
			root39.SetActive (true);
			root40.SetActive (true);
			root41.SetActive (true);
			root42.SetActive (true);
			root43.SetActive (true);
			root44.SetActive (true);
			root45.SetActive (true);
			root46.SetActive (true);
			root47.SetActive (true);
			root48.SetActive (true);
			root49.SetActive (true);
			root50.SetActive (true);
			root51.SetActive (true);
			root52.SetActive (true);
			root53.SetActive (true);
			root54.SetActive (true);
			root55.SetActive (true);
			root56.SetActive (true);
			root57.SetActive (true);
			root58.SetActive (true);
			root59.SetActive (true);
			root60.SetActive (true);
			root61.SetActive (true);
			root62.SetActive (true);
			root63.SetActive (true);
			root64.SetActive (true);
			root65.SetActive (true);
			root66.SetActive (true);
			root67.SetActive (true);
			root68.SetActive (true);
			// This is the only case that writes false. It clears the "17thLevelFinished" bool
			// instead of setting a new one.
			levelstartanim.SetBool ("17thLevelFinished",false);
				break;
		}

		/*
		 * Muestra las estrellas conseguidas en cada nivel al volver al levelSelect.
		 * */
		level1_starsdisplayaux.displaystar ();
		// Each call runs after the switch, so the stars are drawn with the level objects already
		// switched on or off for the current progress.
		level2_starsdisplayaux.displaystar ();
		level3_starsdisplayaux.displaystar ();
		level4_starsdisplayaux.displaystar ();
		level5_starsdisplayaux.displaystar ();
		level6_starsdisplayaux.displaystar ();
		level7_starsdisplayaux.displaystar ();
		level8_starsdisplayaux.displaystar ();
		level9_starsdisplayaux.displaystar ();
		level10_starsdisplayaux.displaystar ();
		level11_starsdisplayaux.displaystar ();
		level12_starsdisplayaux.displaystar ();
		level13_starsdisplayaux.displaystar ();
		level14_starsdisplayaux.displaystar ();
		level15_starsdisplayaux.displaystar ();
		level16_starsdisplayaux.displaystar ();
		level17_starsdisplayaux.displaystar ();
		level18_starsdisplayaux.displaystar ();
    }

    void Update(){

    }


	/// <summary>
	/// Takes the scene name as a string and only starts the coroutine, so the call returns at once.
	/// Calling it twice before the load starts two coroutines, each of which closes the door and
	/// loads its own scene.
	/// </summary>
	public void nextlevel ( string levelName){

		// StartCoroutine ties the coroutine to this MonoBehaviour. If the object is disabled or
		// destroyed within the two-second wait, the coroutine stops and the load never happens.
		StartCoroutine(nextLevel(levelName));

	}

	/// <summary>
	/// The sequence is: close the door, wait, then load. The wait gives the door two seconds to
	/// play before the current scene is unloaded.
	/// </summary>
	IEnumerator nextLevel (string levelName){

		// doorscriptaux must be assigned. A null reference here throws before the wait, so no
		// scene is loaded.
		doorscriptaux.closedoor ();
		// WaitForSeconds uses scaled time. With Time.timeScale at 0 the wait never finishes, and
		// with timeScale at 0.5 it lasts four real seconds.
		yield return new WaitForSeconds (2.0f);
		// Loads the scene by name, replacing the current one. The name must match a scene included
		// in the build settings.
		Application.LoadLevel (levelName);

	}
}
