/*
 * Runs the upgrade shop screen, where players spend a diamond balance on tower upgrades and hero
 * unlocks, and records each purchase in PlayerPrefs for other scenes to read. Start loads the
 * balance from the "Diamonds" key. Update writes it back and refreshes the label every frame, so a
 * deduction made by a purchase method is saved within a frame. A tower upgrade takes two steps:
 * PurchaseDetails records a choice number and shows its text, then Buy maps that number to one
 * Upgrading_* method. A hero unlock goes through a hero*_btn_click method, which opens a panel,
 * then through Buy_hero to the matching Hero method.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Upgrading_script : MonoBehaviour {

    /// <summary>
    /// Upgrade prices in diamonds, grouped by tower; in each group the four tiers cost 100, 200,
    /// 300 and 400. The same figures are typed as text in PurchaseDetails, so a price changed here
    /// needs its matching label changed there too.
    /// </summary>
    private int cost_ballista_30=100;
    private int cost_ballista_60 = 200;
    private int cost_ballista_90 = 300;
    private int cost_ballista_120 = 400;

    private int cost_barrack_2spearman=100;
    private int cost_barracks_3gunman=200;
    private int cost_barracks_gunman_30=300;
    private int cost_barracks_gunman_60=400;

    private int cost_bowman_30=100;
    private int cost_bowman_60=200;
    private int cost_bowman_90=300;
    private int cost_bowman_120=400;

    private int cost_magic_30=100;
    private int cost_magic_60=200;
    private int cost_magic_90=300;
    private int cost_magic_120=400;

    private int cost_mortar_30=100;
    private int cost_mortar_60 = 200;
    private int cost_mortar_90 = 300;
    private int cost_mortar_120 = 400;

    /// <summary>
    /// Hero unlock prices: a player needs at least the price, e.g. 10 diamonds to unlock Hero1.
    /// </summary>
    private int hero1_cost = 10;
    private int hero2_cost = 20;
    private int hero3_cost = 30;
    private int hero4_cost = 40;
    private int hero5_cost = 50;
    /// <summary>
    /// These flags decide whether each hero button opens its purchase panel. All start true, and in
    /// this class only the hero*_btn_click methods read them.
    /// </summary>
    public bool SelectedHero1=true;
    public bool SelectedHero2=true;
    public bool SelectedHero3=true;
    public bool SelectedHero4=true;
    public bool SelectedHero5 =true;

    /// <summary>
    /// Found in Start. Each hero*_btn_click calls its HerosDetails before deciding whether to show
    /// a panel.
    /// </summary>
    private Options option_script;
    public Text displayTextForPurchase;
    public GameObject success_purchase_panel;
    public Text displayDiamondText;
    /// <summary>
    /// Live diamond balance. Purchases subtract from it directly, and it reaches storage only
    /// through Update's write to the "Diamonds" key.
    /// </summary>
    public int Diamond;
    public Text displayTextForPurchasedetails;
    public Text displayTextForbuydiamond;
	public GameObject purchase_detail_panel;
	/// <summary>
	/// Choice number from 1 to 20, set by PurchaseDetails and read by Buy. It stays 0 until
	/// PurchaseDetails runs, and Buy does nothing for 0.
	/// </summary>
	private int buyingSpecifyUpgrade;
	public GameObject shop_panel;
	public Door_Script doorscriptaux;
	/// <summary>
	/// fadein_image is the overlay whose alpha fadein animates; fadein_Image is the object switched
	/// on before the fade starts.
	/// </summary>
	public Image fadein_image;
	public GameObject fadein_Image;
	/// <summary>
	/// Copy of the "Upgradebuttonclicked" pref, taken in Start; a value of 1 makes fadein play the
	/// fade.
	/// </summary>
	private int isXbtnClicked;
    public Animator shopbackanim;
    public Animator shopanmim;
    /// <summary>
    /// Holds the last hero number passed to Buy_hero; it is read only inside that same call.
    /// </summary>
    private int buyingSpecifyHero;
    public GameObject hero_details_panel;
    public Text displayTextForHeroetails;

    public Text displayTextForHero1details;
    public Text displayTextForHero2details;
    public Text displayTextForHero3details;
    public Text displayTextForHero4details;
    public Text displayTextForHero5details;
    private Heros_script hero_script_aux;
    private LevelManager levelmanager_aux;
    public Button hero1_changecolor;
    public Button hero2_changecolor;
    public Button hero3_changecolor;
    public Button hero4_changecolor;
    public Button hero5_changecolor;
    public GameObject hero1_purchase_detailspanel;
    public GameObject hero2_purchase_detailspanel;
    public GameObject hero3_purchase_detailspanel;
    public GameObject hero4_purchase_detailspanel;
    public GameObject hero5_purchase_detailspanel;
    /// <summary>
    /// Used only by Tower1update, which writes slot 0 of both arrays.
    /// </summary>
    public GameObject [] Towerupdate;
    public string [] towers= new string[5];
    public string Tower1;
    public int count;
    public GameObject prefab;

	/// <summary>
	/// Both prefs are read before the coroutine starts, because fadein decides what to do from
	/// isXbtnClicked. Diamond is loaded once here; after that, Update keeps it and the stored key
	/// equal.
	/// </summary>
	void Start () {
	    isXbtnClicked= PlayerPrefs.GetInt("Upgradebuttonclicked");
		option_script=FindObjectOfType<Options>();
        hero_script_aux=FindObjectOfType<Heros_script>();
        levelmanager_aux=FindObjectOfType<LevelManager>();
        Diamond =PlayerPrefs.GetInt("Diamonds");
        StartCoroutine(fadein());
	}

    /// <summary>
    /// Fades a black overlay out when the flag is 1. t starts at 1 and drops by the frame time each
    /// frame, so at 60 frames per second the alpha goes 1, about 0.983, about 0.967, and reaches 0
    /// after about one second. Resetting the pref afterward means a later load shows no fade unless
    /// the flag is set to 1 again. The half-second wait at the end runs in either case.
    /// </summary>
    IEnumerator fadein()
    {
        if (isXbtnClicked == 1)
        {
            fadein_Image.SetActive(true);
            float t = 1;
            while (t > 0)
            {
                t -= Time.deltaTime;
                fadein_image.color = new Color(0, 0, 0, t);
                yield return 0;
            }
            PlayerPrefs.SetInt("Upgradebuttonclicked", 0);
        }
        yield return new WaitForSeconds(0.5f);
    }
    /// <summary>
    /// Every Upgrading_* method follows the same pattern. It checks that Diamond is at least the
    /// price, deducts the price, writes a LevelUnlock key (tier + 1) and an
    /// Upgraded key (tier 1 to 4), then shows the result panel. Nothing checks whether an earlier
    /// tier was bought, so buying again overwrites the saved level.
    /// </summary>
    public void Upgrading_Barracks_2Spearman()
    {
        // Example: with 150 diamonds this branch is taken and leaves 50, and the two barracks keys
        // become 2 and 1. With 90 diamonds the else branch runs, which only shows the message and
        // changes no stored value.
        if (Diamond >= cost_barrack_2spearman)
        {
            Diamond -= cost_barrack_2spearman;
            PlayerPrefs.SetInt("barracksLevelUnlock",2);
            PlayerPrefs.SetInt("BarracksUpgraded", 1);
            displayTextForPurchase.text = "Successfully To Get 2 Spearman in Barracks.";
            success_purchase_panel.SetActive(true);
        }
        else
        {
            Debug.Log("not working");
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }
    public void Upgrading_Barracks_3Gunman()
    {
        if (Diamond >= cost_barracks_3gunman)
        {
            Diamond -= cost_barracks_3gunman;
            PlayerPrefs.SetInt("barracksLevelUnlock",3);
            PlayerPrefs.SetInt("BarracksUpgraded", 2);
            displayTextForPurchase.text = "Successfully To Get 3 Gunman in Barracks.";
            success_purchase_panel.SetActive(true);
        }
        else
        {
            Debug.Log("not working");
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }
    public void Upgrading_Barracks_Gunman_30()
    {
        if (Diamond >= cost_barracks_gunman_30)
        {
            Diamond -= cost_barracks_gunman_30;
            PlayerPrefs.SetInt("barracksLevelUnlock", 4);
            PlayerPrefs.SetInt("BarracksUpgraded", 3);
            displayTextForPurchase.text = "Successfully Gunman Attack 30% Increment.";
            success_purchase_panel.SetActive(true);
        }
        else
        {
            Debug.Log("not working");
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }
    /// <summary>
    /// The last barracks tier, choice 8. Unlike the other methods, it writes no debug log when the
    /// balance is short.
    /// </summary>
    public void Upgrading_Barracks_Gunman_60()
    {
        if (Diamond >= cost_barracks_gunman_60)
        {
            Diamond -= cost_barracks_gunman_60;
            PlayerPrefs.SetInt("barracksLevelUnlock", 5);
            PlayerPrefs.SetInt("BarracksUpgraded", 4);
            displayTextForPurchase.text = "Successfully Gunman Attack 60% Increment.";
            success_purchase_panel.SetActive(true);
        }
        else
        {
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }

    /// <summary>
    /// Ballista tiers store LevelUnlock 2 to 5 and Upgraded 1 to 4, the same scheme as the
    /// barracks. The percentage appears only in the message text, not in any stored value. These
    /// are choices 17 to 20 in PurchaseDetails and Buy.
    /// </summary>
    public void Upgrading_ballista_30()
    {
        if (Diamond >= cost_ballista_30)
        {
            Diamond -= cost_ballista_30;
            PlayerPrefs.SetInt("ballistaLevelUnlock", 2);
            PlayerPrefs.SetInt("BallistaUpgraded", 1);
            displayTextForPurchase.text = "Successfully Ballista Attack 30% Increment.";
            success_purchase_panel.SetActive(true);
        }
        else
        {
            Debug.Log("not working");
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }
    public void Upgrading_ballista_60()
    {
        if (Diamond >= cost_ballista_60)
        {
            Diamond -= cost_ballista_60;
            PlayerPrefs.SetInt("ballistaLevelUnlock", 3);
            PlayerPrefs.SetInt("BallistaUpgraded", 2);
            displayTextForPurchase.text = "Successfully Ballista Attack 60% Increment.";
            success_purchase_panel.SetActive(true);
        }
        else
        {
            Debug.Log("not working");
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }
    public void Upgrading_ballista_90()
    {
        if (Diamond >= cost_ballista_90)
        {
            Diamond -= cost_ballista_90;
            PlayerPrefs.SetInt("ballistaLevelUnlock", 4);
            PlayerPrefs.SetInt("BallistaUpgraded", 3);
            displayTextForPurchase.text = "Successfully Ballista Attack 90% Increment.";
            success_purchase_panel.SetActive(true);
        }
        else
        {
            Debug.Log("not working");
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }
    public void Upgrading_ballista_120()
    {
        if (Diamond >= cost_ballista_120)
        {
            Diamond -= cost_ballista_120;
            PlayerPrefs.SetInt("ballistaLevelUnlock", 5);
            PlayerPrefs.SetInt("BallistaUpgraded", 4);
            displayTextForPurchase.text = "Successfully Ballista Attack 120% Increment.";
            success_purchase_panel.SetActive(true);
        }
        else
        {
            Debug.Log("not working");
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }
    /// <summary>
    /// Bowman tiers are choices 1 to 4 in PurchaseDetails and Buy, even though they are declared
    /// after barracks and ballista here.
    /// </summary>
    public void Upgrading_bowman_30()
    {
        if (Diamond >= cost_bowman_30)
        {
            Diamond -= cost_bowman_30;
            PlayerPrefs.SetInt("bowmanLevelUnlock", 2);
            PlayerPrefs.SetInt("BowmanUpgraded", 1);
            displayTextForPurchase.text = "Successfully Bowman Attack 30% Increment.";
            success_purchase_panel.SetActive(true);
        }
        else
        {
            Debug.Log("not working");
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }
    public void Upgrading_bowman_60()
    {
        if (Diamond >=cost_bowman_60)
        {
            Diamond -= cost_bowman_60;
            PlayerPrefs.SetInt("bowmanLevelUnlock", 3);
            PlayerPrefs.SetInt("BowmanUpgraded", 2);
            displayTextForPurchase.text = "Successfully Bowman Attack 60% Increment.";
            success_purchase_panel.SetActive(true);
        }
        else
        {
            Debug.Log("not working");
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }
    public void Upgrading_bowman_90()
    {
        if (Diamond >= cost_bowman_90)
        {
            Diamond -= cost_bowman_90;
            PlayerPrefs.SetInt("bowmanLevelUnlock", 4);
            PlayerPrefs.SetInt("BowmanUpgraded", 3);
            displayTextForPurchase.text = "Successfully Bowman Attack 90% Increment.";
            success_purchase_panel.SetActive(true);
        }
        else
        {
            Debug.Log("not working");
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }
    public void Upgrading_bowman_120()
    {
        if (Diamond >= cost_bowman_120)
        {
            Diamond -= cost_bowman_120;
            PlayerPrefs.SetInt("bowmanLevelUnlock", 5);
            PlayerPrefs.SetInt("BowmanUpgraded", 4);
            displayTextForPurchase.text = "Successfully Bowman Attack 120% Increment.";
            success_purchase_panel.SetActive(true);
        }
        else
        {
            Debug.Log("not working");
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }
    /// <summary>
    /// Magic tiers are choices 9 to 12 and use the magicLevelUnlock and MagicUpgraded keys.
    /// </summary>
    public void Upgrading_magic_30()
    {
        if (Diamond >= cost_magic_30)
        {
            Diamond -= cost_magic_30;
            PlayerPrefs.SetInt("magicLevelUnlock", 2);
            PlayerPrefs.SetInt("MagicUpgraded", 1);
            displayTextForPurchase.text = "Successfully Magic Attack 30% Increment.";
            success_purchase_panel.SetActive(true);
        }
        else
        {
            Debug.Log("not working");
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }
    public void Upgrading_magic_60()
    {
        if (Diamond >= cost_magic_60)
        {
            Diamond -= cost_magic_60;
            PlayerPrefs.SetInt("magicLevelUnlock", 3);
            PlayerPrefs.SetInt("MagicUpgraded", 2);
            displayTextForPurchase.text = "Successfully Magic Attack 60% Increment.";
            success_purchase_panel.SetActive(true);
        }
        else
        {
            Debug.Log("not working");
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }
    public void Upgrading_magic_90()
    {
        if (Diamond >= cost_magic_90)
        {
            Diamond -= cost_magic_90;
            PlayerPrefs.SetInt("magicLevelUnlock", 4);
            PlayerPrefs.SetInt("MagicUpgraded", 3);
            displayTextForPurchase.text = "Successfully Magic Attack 90% Increment.";
            success_purchase_panel.SetActive(true);
        }
        else
        {
            Debug.Log("not working");
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }
    public void Upgrading_magic_120()
    {
        if (Diamond >= cost_magic_120)
        {
            Diamond -= cost_magic_120;
            PlayerPrefs.SetInt("magicLevelUnlock", 5);
            PlayerPrefs.SetInt("MagicUpgraded", 4);
            displayTextForPurchase.text = "Successfully Magic Attack 120% Increment.";
            success_purchase_panel.SetActive(true);
        }
        else
        {
            Debug.Log("not working");
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }
    /// <summary>
    /// Mortar tiers are choices 13 to 16 and use the mortarLevelUnlock and MortarUpgraded keys.
    /// </summary>
    public void Upgrading_mortar_30()
    {
        if (Diamond >= cost_mortar_30)
        {
             Diamond -= cost_mortar_30;
            PlayerPrefs.SetInt("mortarLevelUnlock", 2);
            PlayerPrefs.SetInt("MortarUpgraded", 1);
            displayTextForPurchase.text = "Successfully Mortar Attack 30% Increment.";
            success_purchase_panel.SetActive(true);
        }
        else
        {
            Debug.Log("not working");
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }
    public void Upgrading_mortar_60()
    {
        if (Diamond >= cost_mortar_60)
        {
            Diamond -= cost_mortar_60;
            PlayerPrefs.SetInt("mortarLevelUnlock", 3);
            PlayerPrefs.SetInt("MortarUpgraded", 2);
            displayTextForPurchase.text = "Successfully Mortar Attack 60% Increment.";
            success_purchase_panel.SetActive(true);
        }
        else
        {
            Debug.Log("not working");
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }
    public void Upgrading_mortar_90()
    {
        if (Diamond >= cost_mortar_90)
        {
            Diamond -= cost_mortar_90;
            PlayerPrefs.SetInt("mortarLevelUnlock", 4);
            PlayerPrefs.SetInt("MortarUpgraded", 3);
            displayTextForPurchase.text = "Successfully Mortar Attack 90% Increment.";
            success_purchase_panel.SetActive(true);
        }
        else
        {
            Debug.Log("not working");
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }
    public void Upgrading_mortar_120()
    {
        if (Diamond >= cost_mortar_120)
        {
            Diamond -= cost_mortar_120;
            PlayerPrefs.SetInt("mortarLevelUnlock", 5);
            PlayerPrefs.SetInt("MortarUpgraded", 4);
            displayTextForPurchase.text = "Successfully Mortar Attack 120% Increment.";
            success_purchase_panel.SetActive(true);
        }
        else
        {
            Debug.Log("not working");
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }
    /// <summary>
    /// Loads the scene named "Upgrading". The balance carries over the load because Update has
    /// already written it to the "Diamonds" key.
    /// </summary>
    public void ok()
    {
        Application.LoadLevel("Upgrading");
    }
    /// <summary>
    /// Starts the close animation; shop_closed_btn hides the panel one second later.
    /// </summary>
    public void shop_close_btn()
    {
		shopbackanim.SetBool("IsShopClose",true);
		StartCoroutine(shop_closed_btn());
    }
	/// <summary>
	/// Clears both animator flags after hiding the panel, so the next more_diamonds call sets
	/// IsShopOpen from false to true again.
	/// </summary>
	IEnumerator shop_closed_btn()
	{
		yield return new WaitForSeconds(1.0f);
		shop_panel.SetActive(false);
		shopbackanim.SetBool("IsShopClose",false);
		shopanmim.SetBool("IsShopOpen",false);
	}
    public void more_diamonds()
    {
		shop_panel.SetActive(true);
		shopanmim.SetBool("IsShopOpen",true);
    }
    /// <summary>
    /// Reading back the value just written leaves Diamond unchanged, so in effect each frame saves
    /// the balance and shows it on the label.
    /// </summary>
    void Update()
    {
        PlayerPrefs.SetInt("Diamonds", Diamond);
        Diamond = PlayerPrefs.GetInt("Diamonds");
        displayDiamondText.text = Diamond.ToString();
    }
	public void backtomainmenu()
	{
		StartCoroutine(back_mainmenu());
	}
	/// <summary>
	/// The MainMenu load comes three seconds after Door_Script begins closing the door.
	/// </summary>
	IEnumerator back_mainmenu()
	{
		doorscriptaux.closedoor();
		yield return new WaitForSeconds(3.0f);
		Application.LoadLevel("MainMenu");
	}
	/// <summary>
	/// Stores the choice for Buy and fills the detail panel. Choices map as follows: 1 to 4 bowman,
	/// 5 to 8 barracks, 9 to 12 magic, 13 to 16 mortar, 17 to 20 ballista. Within each group the
	/// price text rises 100, 200, 300, 400. A number outside 1 to 20 still opens the panel and is
	/// recorded, but both labels keep whatever they showed before.
	/// </summary>
	public void PurchaseDetails(int buyingForUpgradingNumber)
	{
		purchase_detail_panel.SetActive(true);
		buyingSpecifyUpgrade=buyingForUpgradingNumber;
		switch(buyingSpecifyUpgrade)
		{
		case 1 : displayTextForPurchasedetails.text = "Bowman Attack 30% Increment" ;
				 displayTextForbuydiamond.text =" 100 BUY";
				break;
		case 2 : displayTextForPurchasedetails.text = "Bowman Attack 60% Increment" ;
				 displayTextForbuydiamond.text =" 200 BUY";
				break;
		case 3 : displayTextForPurchasedetails.text = "Bowman Attack 90% Increment" ;
				 displayTextForbuydiamond.text =" 300 BUY";
				break;
		case 4 : displayTextForPurchasedetails.text = "Bowman Attack 120% Increment" ;
				 displayTextForbuydiamond.text =" 400 BUY";
				break;
		case 5 : displayTextForPurchasedetails.text = "Barrack Added 2 spearsman" ;
				 displayTextForbuydiamond.text =" 100 BUY";
				break;
		case 6 : displayTextForPurchasedetails.text = "Barrack Added 3 gunman" ;
				 displayTextForbuydiamond.text =" 200 BUY";
				break;
		case 7 : displayTextForPurchasedetails.text = "Gunman Attack 30% Increment" ;
				 displayTextForbuydiamond.text =" 300 BUY";
				break;
		case 8 : displayTextForPurchasedetails.text = "Gunman Attack 60% Increment" ;
				 displayTextForbuydiamond.text =" 400 BUY";
				break;
		case 9 : displayTextForPurchasedetails.text = "Magic Attack 30% Increment" ;
				 displayTextForbuydiamond.text =" 100 BUY";
				break;
		case 10 : displayTextForPurchasedetails.text = "Magic Attack 60% Increment" ;
				 displayTextForbuydiamond.text =" 200 BUY";
				break;
		case 11 : displayTextForPurchasedetails.text = "Magic Attack 90% Increment" ;
				 displayTextForbuydiamond.text =" 300 BUY";
				break;
		case 12 : displayTextForPurchasedetails.text = "Magic Attack 120% Increment" ;
				 displayTextForbuydiamond.text =" 400 BUY";
				break;
		case 13 : displayTextForPurchasedetails.text = "Mortar Attack 30% Increment" ;
				 displayTextForbuydiamond.text =" 100 BUY";
				break;
		case 14 : displayTextForPurchasedetails.text = "Mortar Attack 60% Increment" ;
				 displayTextForbuydiamond.text =" 200 BUY";
				break;
		case 15 : displayTextForPurchasedetails.text = "Mortar Attack 90% Increment" ;
				 displayTextForbuydiamond.text =" 300 BUY";
				break;
		case 16 : displayTextForPurchasedetails.text = "Mortar Attack 120% Increment" ;
				 displayTextForbuydiamond.text =" 400 BUY";
				break;
		case 17 : displayTextForPurchasedetails.text = "Ballista Attack 30% Increment" ;
				 displayTextForbuydiamond.text =" 100 BUY";
				break;
		case 18 : displayTextForPurchasedetails.text = "Ballista Attack 60% Increment" ;
				 displayTextForbuydiamond.text =" 200 BUY";
				break;
		case 19 : displayTextForPurchasedetails.text = "Ballista Attack 90% Increment" ;
				 displayTextForbuydiamond.text =" 300 BUY";
				break;
		case 20 : displayTextForPurchasedetails.text = "Ballista Attack 120% Increment" ;
				 displayTextForbuydiamond.text =" 400 BUY";
				break;
		}
	}
    /// <summary>
    /// Each hero button first calls HerosDetails on Options, then opens that hero's panel only
    /// while its SelectedHero flag is true. With the flag false, the HerosDetails call is the only
    /// effect.
    /// </summary>
    public void hero1_btn_click()
    {
        option_script.HerosDetails();
        if (SelectedHero1==true)
        {  
            displayTextForHero1details.text = "Hero1 Unlock";
            hero1_purchase_detailspanel.SetActive(true);
        }
    }
    public void hero2_btn_click()
    {
        option_script.HerosDetails();
        if (SelectedHero2 == true)
        {
            displayTextForHero2details.text = "Hero2 Unlock";
            hero2_purchase_detailspanel.SetActive(true);
        }
    }
    public void hero3_btn_click()
    {
        option_script.HerosDetails();
        if (SelectedHero3 == true)
        {
            displayTextForHero3details.text = "Hero3 Unlock";
            hero3_purchase_detailspanel.SetActive(true);
        }
    }
    public void hero4_btn_click()
    {
        option_script.HerosDetails();
        if (SelectedHero4 == true)
        {
            displayTextForHero4details.text = "Hero4 Unlock";
            hero4_purchase_detailspanel.SetActive(true);
        }
    }
    public void hero5_btn_click()
    {
        option_script.HerosDetails();
        if (SelectedHero5 == true)
        {
            displayTextForHero5details.text = "Hero5 Unlock";
            hero5_purchase_detailspanel.SetActive(true);
        }
    }
    /// <summary>
    /// Uses the number saved by the last PurchaseDetails call, closes the detail panel, and runs
    /// the matching upgrade. Example: choice 14 calls Upgrading_mortar_60, which needs 200
    /// diamonds. An unmatched number, including 0, leaves the panel open and changes nothing.
    /// </summary>
    public void Buy()
    {
        switch(buyingSpecifyUpgrade)
		{
		case 1 :purchase_detail_panel.SetActive(false);
			Upgrading_bowman_30();
				break;
		case 2 : purchase_detail_panel.SetActive(false);
			Upgrading_bowman_60();
				break;
		case 3 : purchase_detail_panel.SetActive(false);
			Upgrading_bowman_90();
				break;
		case 4 : purchase_detail_panel.SetActive(false);
			Upgrading_bowman_120();
				break;
		case 5 : purchase_detail_panel.SetActive(false);
			Upgrading_Barracks_2Spearman();
				break;
		case 6 : purchase_detail_panel.SetActive(false);
			Upgrading_Barracks_3Gunman();
				break;
		case 7 : purchase_detail_panel.SetActive(false);
			Upgrading_Barracks_Gunman_30();
				break;
		case 8 : purchase_detail_panel.SetActive(false);
			Upgrading_Barracks_Gunman_60();
				break;
		case 9 : purchase_detail_panel.SetActive(false);
			Upgrading_magic_30();
				break;
		case 10 : purchase_detail_panel.SetActive(false);
			Upgrading_magic_60();
				break;
		case 11 : purchase_detail_panel.SetActive(false);
			Upgrading_magic_90();
				break;
		case 12 : purchase_detail_panel.SetActive(false);
			Upgrading_magic_120();
				break;
		case 13 : purchase_detail_panel.SetActive(false);
			Upgrading_mortar_30();
				break;
		case 14 : purchase_detail_panel.SetActive(false);
			Upgrading_mortar_60();
				break;
		case 15 : purchase_detail_panel.SetActive(false);
			Upgrading_mortar_90();
				break;
		case 16 : purchase_detail_panel.SetActive(false);
			Upgrading_mortar_120();
				break;
		case 17 : purchase_detail_panel.SetActive(false);
			Upgrading_ballista_30();
				break;
		case 18 : purchase_detail_panel.SetActive(false);
			Upgrading_ballista_60();
				break;
		case 19 : purchase_detail_panel.SetActive(false);
			Upgrading_ballista_90();
				break;
		case 20 : purchase_detail_panel.SetActive(false);
			Upgrading_ballista_120();
				break;
		}
    }
    /// <summary>
    /// Hero numbers 1 to 5 close that hero's panel and run Hero1 to Hero5 in turn; any other number
    /// does nothing.
    /// </summary>
    public void Buy_hero(int buyingForHeroNumber)
    {
        buyingSpecifyHero = buyingForHeroNumber;
        switch (buyingSpecifyHero)
        {
            case 1:
                hero1_purchase_detailspanel.SetActive(false);
                Hero1();
                Debug.Log("buyinghero1");
                break;
            case 2:
                hero2_purchase_detailspanel.SetActive(false);
                Hero2();
                Debug.Log("buyinghero2");
                break;
            case 3:
                hero3_purchase_detailspanel.SetActive(false);
                Hero3();
                Debug.Log("buyinghero3");
                break;
            case 4:
                hero4_purchase_detailspanel.SetActive(false);
                Hero4();
                Debug.Log("buyinghero4");
                break;
            case 5:
                hero5_purchase_detailspanel.SetActive(false);
                Hero5();
                Debug.Log("buyinghero5");
                break;
        }
    }
    /// <summary>
    /// Each Hero method stores Hero_unlock as its hero number plus one, sets Heros to the hero's
    /// name with a 1 appended, and tints its button red. Every unlock overwrites both keys, so they
    /// hold only the hero bought most recently. Hero1 stores 2 and "Hero11".
    /// </summary>
    public void Hero1()
    {
        if (Diamond >= hero1_cost)
        {
            Diamond -= hero1_cost;
            PlayerPrefs.SetInt("Hero_unlock", 2);
            displayTextForPurchase.text = "Hero1 Unlocked.";
            // Only the button's Image color changes, and no pref records the tint, so it lasts
            // only until the scene is loaded again.
            hero1_changecolor.GetComponent<Image>().color = Color.red;
            success_purchase_panel.SetActive(true);
            PlayerPrefs.SetString("Heros", "Hero11");
        }
        else
        {
            Debug.Log("not working");
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }
    /// <summary>
    /// Example: buying Hero2 with 25 diamonds, against its cost of 20, leaves 5 and stores
    /// Hero_unlock 3 and Heros "Hero21".
    /// </summary>
    public void Hero2()
    {
        if (Diamond >= hero2_cost)
        {
            Diamond -= hero2_cost;
            PlayerPrefs.SetInt("Hero_unlock", 3);
            displayTextForPurchase.text = "Hero2 Unlocked.";
            hero2_changecolor.GetComponent<Image>().color = Color.red;
            success_purchase_panel.SetActive(true);
            PlayerPrefs.SetString("Heros", "Hero21");
        }
        else
        {
            Debug.Log("not working");
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }
    /// <summary>
    /// Hero3 to Hero5 tint their button after the panel is shown; they store Hero_unlock 4, 5 and 6
    /// respectively.
    /// </summary>
    public void Hero3()
    {
        if (Diamond >= hero3_cost)
        {
            Diamond -= hero3_cost;
            PlayerPrefs.SetInt("Hero_unlock", 4);
            displayTextForPurchase.text = "Hero3 Unlocked.";
            success_purchase_panel.SetActive(true);
            PlayerPrefs.SetString("Heros", "Hero31");
            hero3_changecolor.GetComponent<Image>().color = Color.red;
        }
        else
        {
            Debug.Log("not working");
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }
    public void Hero4()
    {
        if (Diamond >= hero4_cost)
        {
            Diamond -= hero4_cost;
            PlayerPrefs.SetInt("Hero_unlock", 5);
            displayTextForPurchase.text = "Hero4 Unlocked.";
            success_purchase_panel.SetActive(true);
            PlayerPrefs.SetString("Heros", "Hero41");
            hero4_changecolor.GetComponent<Image>().color = Color.red;
        }
        else
        {
            Debug.Log("not working");
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }
    public void Hero5()
    {
        if (Diamond >= hero5_cost)
        {
            Diamond -= hero5_cost;
            PlayerPrefs.SetInt("Hero_unlock", 6);
            displayTextForPurchase.text = "Hero5 Unlocked.";
            success_purchase_panel.SetActive(true);
            PlayerPrefs.SetString("Heros", "Hero51");
            hero5_changecolor.GetComponent<Image>().color = Color.red;
        }
        else
        {
            Debug.Log("not working");
            displayTextForPurchase.text = "No enough Diamonds.";
            success_purchase_panel.SetActive(true);
        }
    }
    public void back()
    {
        Application.LoadLevel("MainMenu");
    }
    public void heroback()
    {
        hero_details_panel.SetActive(false);
    }
    public void herobuyback()
    {
        Application.LoadLevel("Upgrading");
        success_purchase_panel.SetActive(false);
    }
    /// <summary>
    /// Each hero*_click_back hides that hero's panel without buying.
    /// </summary>
    public void hero1_click_back()
    {
        hero1_purchase_detailspanel.SetActive(false);
    }
    public void hero2_click_back()
    {
        hero2_purchase_detailspanel.SetActive(false);
    }
    public void hero3_click_back()
    {
        hero3_purchase_detailspanel.SetActive(false);
    }
    public void hero4_click_back()
    {
        hero4_purchase_detailspanel.SetActive(false);
    }
    public void hero5_click_back()
    {
        hero5_purchase_detailspanel.SetActive(false);
    }
    /// <summary>
    /// Sets slot 0 of towers to a fixed name and places a copy of prefab, at this object's position
    /// and rotation, in slot 0 of Towerupdate. Towerupdate needs at least one element, or the
    /// assignment throws. Each call replaces the stored reference without removing the copy made
    /// before.
    /// </summary>
    public void Tower1update()
    {
        towers[0] = "L1Bowman (1)";
        Towerupdate[0] = Instantiate(prefab, transform.position, transform.rotation);
    }
}
