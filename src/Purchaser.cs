using UnityEngine;

/// <summary>
/// Diamond packs bought through the store. A paid pack is credited as an ad reward is: to the
/// shop's Diamond count and the saved "Diamonds" key.
/// </summary>
public class Purchaser : MonoBehaviour
{
    public static Purchaser Instance;

    void Awake()
    {
        Instance = this;
    }

    public void Buy100Diamonds()
    {
        BuyDiamonds(100);
    }

    public void Buy250Diamonds()
    {
        BuyDiamonds(250);
    }

    public void Buy500Diamonds()
    {
        BuyDiamonds(500);
    }

    public void Buy1000Diamonds()
    {
        BuyDiamonds(1000);
    }

    public void Buy2500Diamonds()
    {
        BuyDiamonds(2500);
    }

    private void BuyDiamonds(int amount)
    {
        if (!Billing.Store.Purchase("diamonds" + amount))
        {
            Debug.Log("Purchase of " + amount + " diamonds failed.");
            return;
        }
        var upgrading = FindObjectOfType<Upgrading_script>();
        upgrading.Diamond += amount;
        PlayerPrefs.SetInt("Diamonds", upgrading.Diamond);
        Debug.Log("Purchased " + amount + " diamonds.");
    }
}
