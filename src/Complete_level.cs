/*
 * Drives the level's end screens and menu navigation. Victory and Defeat play a sound, show their
 * panel, destroy the object named Spells, then pause through UiManager after 8 s or 1 s. Defeat
 * also adds defeatToGetDiamond to the saved Diamonds count. Menu buttons close the door through
 * Door_Script, wait, then load a scene. Start caches the audio source, UiManager, Door_Script and
 * the saved diamond count, so the other methods rely on it having run first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class Complete_level : MonoBehaviour {

    public GameObject Victorypanel;

    public GameObject Defeatpanel;

    public GameObject Pausepanel;

    public GameObject star1_panel;

    public GameObject star2_panel;

    public GameObject star3_panel;

    public GameObject completeLevelCanvas;

    /// <summary>
    /// Level number written to nextLevelReached1 by selectNextLevel and congrats.
    /// </summary>
    public int nextlevelunlock;
    public GameObject upgradealert_image;

    public Animator menuanim;

    public Animator levelselectanim;

    private UiManager uiManager;

    private Door_Script doorscript_aux;

    private ShowInfo1 showinfo_aux;

    public GameObject BG_blur_image;

    public  AudioClip startbtnclickaudio;

    private AudioSource source;

    public int Defeatdiamond;

    
   /// <summary>
   /// Diamonds granted on defeat and shown in DefeatDiamondText.
   /// </summary>
   public int defeatToGetDiamond;
    public Text DefeatDiamondText;

    public GameObject NewEnemy1IntroPage;

    public GameObject NewEnemy1Introbtn;

    public AudioClip victorysound;

    public AudioClip defeatsound;

    private GameObject disableSpells;
    


  
    // Use this for initialization
    void  Start() {
        source = GetComponent<AudioSource>();
        uiManager = FindObjectOfType<UiManager>();
        doorscript_aux = FindObjectOfType<Door_Script>();
        showinfo_aux = FindObjectOfType<ShowInfo1>();
        // Read only once here. Defeat saves this snapshot plus its reward, so the new total is
        // based on the count at Start, not at the moment of defeat.
        Defeatdiamond = PlayerPrefs.GetInt("Diamonds");
        Debug.Log(Defeatdiamond);
      
       
    }

    public void NewGame()
    {
        source.PlayOneShot(startbtnclickaudio, 3f);
        StartCoroutine(startnewgame());
        menuanim.SetBool("IsMenuClick", true);
        


    }

    /// <summary>
    /// Each scene change closes the door, waits and then loads. This one, shop_upgradedtower and
    /// congrats_scene wait 3 s, menupage waits 2 s, and selectlevels waits one frame.
    /// </summary>
    IEnumerator startnewgame()
    {
        doorscript_aux.closedoor();
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene("LevelSelect");

    }

    public void Shop()
    {
        source.PlayOneShot(startbtnclickaudio, 3f);
        StartCoroutine(shop_upgradedtower());
        menuanim.SetBool("IsMenuClick", true);

    }

    IEnumerator shop_upgradedtower()
    {
        doorscript_aux.closedoor();
        yield return new WaitForSeconds(3f);
        SceneManager.LoadScene("Upgrading");
       
    }

        public void Quit()
    {
        Application.Quit();
    }

    public void victory()
    {
        source.PlayOneShot(victorysound, 1f);
        Victorypanel.SetActive(true);
        disableSpells = GameObject.Find("Spells");
        Destroy(disableSpells);
        
        Debug.Log("des");
       

        StartCoroutine(pause_victory());

        
    }
       

    public void Defeat()
    {
        source.PlayOneShot(defeatsound, 1f);

        Defeatpanel.SetActive(true);
        // For example, 50 diamonds read at Start and a reward of 5 store 55 and display 5.
        PlayerPrefs.SetInt("Diamonds",Defeatdiamond+defeatToGetDiamond);
        DefeatDiamondText.text = defeatToGetDiamond.ToString();
        disableSpells = GameObject.Find("Spells");
        Destroy(disableSpells);


        StartCoroutine(pause_defeat());
       
    }

    IEnumerator pause_defeat()
    {
       
            yield return new WaitForSeconds(1f);
            uiManager.pause(); 

    }

    IEnumerator pause_victory()
    {
        // The pause and the blurred background come 8 s after the victory panel appears.
        yield return new WaitForSeconds(8f);

        uiManager.pause();
        BG_blur_image.SetActive(true);
        
    }

        public void Retry()
    {
        // Time.timeScale carries over into the next scene, so it is reset to 1 first or a paused
        // game would load with time stopped.
        Time.timeScale = 1f;
        Application.LoadLevel(SceneManager.GetActiveScene().name);
    }

    public void Menu()
    {
        Time.timeScale = 1f;
        if (Application.loadedLevelName == "Level1" || Application.loadedLevelName == "Level2") uiManager.levelUI.SetActive(false);
        StartCoroutine(menupage());
    }
    IEnumerator menupage()
    {
        doorscript_aux.closedoor();
        yield return new WaitForSeconds(2f);
        Application.LoadLevel("MainMenu");
    }

    public void Continue()
    {
        Time.timeScale = 0;
        StartCoroutine(continued());

    }

    IEnumerator continued()
    {
      
        // The wait must be in real time because Time.timeScale is 0 here, and a scaled wait would
        // never end.
        yield return new WaitForSecondsRealtime(2f);
        BG_blur_image.SetActive(false);
        Time.timeScale = 1;
    }

    public void selectNextLevel()
    {
        
        uiManager.pausegame();
        completeLevelCanvas.SetActive(false);
        uiManager.levelUI.SetActive(false);
        StartCoroutine(selectlevels());
        

    }

    IEnumerator selectlevels()
    {
        doorscript_aux.closedoor();
        // Lines after LoadLevel still run in this same step, so the unlock is saved as the scene
        // change starts. With nextlevelunlock 3 and 5 saved, 5 stays, and with nothing saved the
        // default of 1 gives 3.
        yield return 0;
        Application.LoadLevel("LevelSelect");
        Debug.Log("work");
        // Replaying an earlier level keeps the level already reached.
        PlayerPrefs.SetInt("nextLevelReached1", Mathf.Max(nextlevelunlock, PlayerPrefs.GetInt("nextLevelReached1", 1)));



    }

    

    // Update is called once per frame
    void Update () {
		
	}

    public void upgradealert_open()
    {
        upgradealert_image.SetActive(true);
    }

    public void upgradealert_close()
    {
      
        upgradealert_image.SetActive(false);
    }



    public void congrats()
    {
        StartCoroutine(congrats_scene());
    }

    IEnumerator congrats_scene()
    {
        doorscript_aux.closedoor();
        yield return new WaitForSeconds(3f);
        Application.LoadLevel("congrats");
        
        // Unlike selectlevels, this stores nextlevelunlock directly, even when it is lower than
        // the level already reached.
        PlayerPrefs.SetInt("nextLevelReached1", nextlevelunlock);
    }

    public void Enemy1Introbtn()
    {
        NewEnemy1IntroPage.SetActive(true);
    }

    public void Enemy1IntroNext()
    {
        NewEnemy1IntroPage.SetActive(false);
        NewEnemy1Introbtn.SetActive(false);
    }

}
