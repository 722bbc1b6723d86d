/*
 * Shows a rewarded ad and credits 10 diamonds when it is watched to the end, and forwards diamond
 * pack purchases to the Purchaser singleton. The reward goes to the Diamond field of the
 * Upgrading_script found in Start. It is stored under the Diamonds key and announced in a panel
 * that Backforreward hides.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class admanager : MonoBehaviour
{
    Upgrading_script upgrading_script_aux;
    public GameObject Diamondrewardpanel;
    public Text DiamondrewardText;
    // Start is called before the first frame update
    void Start()
    {
        upgrading_script_aux = FindObjectOfType<Upgrading_script>();
    }

    // Update is called once per frame
    void Update()
    {
        // Writes PlayerPrefs to disk every frame, so changes made by any script are saved shortly
        // after they happen.
        PlayerPrefs.Save();
    }

    public void showad()
    {
        // If no ad is ready, the call does nothing and no result callback runs.
        if (Advertisement.IsReady())
        {
            Advertisement.Show(new ShowOptions { resultCallback = HandleShowResult});
            Debug.Log("ad");
        }
    }

    public void buy100()
    {
        // 100 diamonds
        Purchaser.Instance.Buy100Diamonds();
    }
    public void buy250()
    {
        // 250 diamonds
        Purchaser.Instance.Buy250Diamonds();
    }

    public void buy500()
    {
        // 500 diamonds
        Purchaser.Instance.Buy500Diamonds();
    }

    public void buy1000()
    {
        // 1000 diamonds
        Purchaser.Instance.Buy1000Diamonds();
    }

    public void buy2500()
    {
        // 2500 diamonds
        Purchaser.Instance.Buy2500Diamonds();
    }

    public void Backforreward()
    {
        Diamondrewardpanel.SetActive(false);
    }
    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                // Relies on Start having found an Upgrading_script in the scene.
                upgrading_script_aux.Diamond += 10;
                Diamondrewardpanel.SetActive(true);
                DiamondrewardText.text = "You Got 10 Diamonds";
                PlayerPrefs.SetInt("Diamonds", upgrading_script_aux.Diamond);
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
}
