/*
 * Drives the Upgrading scene through the same Game helpers: tower upgrades, hero purchases, the
 * shop panel and fade, rewarded ads and diamond packs. Each test starts the scene with chosen
 * prefs, plays calls to Upgrading_script, admanager or Ads, and checks panels, texts and the
 * Diamonds and unlock prefs that purchases write.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;
using static Game;

public class UpgradingTests
{
    /// <summary>
    /// Order matters: PurchaseDetails numbers 1 to 20 map four tiers to each tower in this order.
    /// </summary>
    static readonly string[] Towers = { "Bowman", "Barracks", "Magic", "Mortar", "Ballista" };

    [Fact]
    public void Every_upgrade_shows_its_price_and_buying_saves_its_level()
    {
        Start("Upgrading", ("Diamonds", 6000));
        var spent = 0;
        for (var n = 1; n <= 20; n++)
        {
            // For example, n = 6 gives Barracks tier 2, priced 200; TrimEnd turns Barracks into
            // Barrack for the text check, and n 7 and 8 expect Gunman instead.
            var tower = Towers[(n - 1) / 4];
            var tier = (n - 1) % 4 + 1;
            Play("call Upgrading_script.PurchaseDetails " + n);
            Assert.True(Active("PurchaseDetailPanel"));
            Assert.Equal(" " + tier * 100 + " BUY", Text("BuyDiamondText"));
            Assert.StartsWith(n == 7 || n == 8 ? "Gunman" : tower.TrimEnd('s'), Text("PurchaseDetailsText"));
            Play("call Upgrading_script.Buy");
            spent += tier * 100;
            Assert.False(Active("PurchaseDetailPanel"));
            Assert.True(Active("SuccessPanel"));
            Assert.StartsWith("Successfully", Text("PurchaseText"));
            // Buying tier t saves t + 1 under the lower-case LevelUnlock key and t under the
            // Upgraded key.
            Assert.Equal(tier + 1, PlayerPrefs.GetInt(tower.ToLower() + "LevelUnlock"));
            Assert.Equal(tier, PlayerPrefs.GetInt(tower + "Upgraded"));
            Assert.Equal(6000 - spent, PlayerPrefs.GetInt("Diamonds"));
        }
        // The four tiers cost 1000 per tower, 5000 for all five, so 1000 diamonds remain.
        Play("call Upgrading_script.ok", "wait 0.1");
        Assert.Equal((6000 - spent).ToString(), Text("DiamondText"));
    }

    [Fact]
    public void An_upgrade_needs_at_least_its_price_in_diamonds()
    {
        // 199 is one short of the 200 price of item 6 (Barracks tier 2).
        Start("Upgrading", ("Diamonds", 199));
        Play("call Upgrading_script.PurchaseDetails 6", "call Upgrading_script.Buy");
        Assert.Equal("No enough Diamonds.", Text("PurchaseText"));
        Assert.Equal("199", Text("DiamondText"));
        Assert.False(PlayerPrefs.HasKey("BarracksUpgraded"));
        // Item 21 lies past the twenty upgrades, and the balance must still be unchanged.
        Play("call Upgrading_script.PurchaseDetails 21", "call Upgrading_script.Buy");
        Assert.Equal("199", Text("DiamondText"));
    }

    [Fact]
    public void Upgrade_rows_enable_only_the_button_of_the_saved_level()
    {
        // The saved unlock level picks the only enabled button: 3 and 5 enable those buttons,
        // ballista has no saved value and behaves as 1, and magic at 0 enables none.
        Start("Upgrading", ("bowmanLevelUnlock", 3), ("mortarLevelUnlock", 5), ("magicLevelUnlock", 0));
        bool[] Row(string tower) => Enumerable.Range(1, 5).Select(i => Get<Button>(tower + "Upgrade" + i).interactable).ToArray();
        Assert.Equal(new[] { false, false, true, false, false }, Row("bowman"));
        Assert.Equal(new[] { false, false, false, false, true }, Row("mortar"));
        Assert.Equal(new[] { true, false, false, false, false }, Row("ballista"));
        Assert.DoesNotContain(true, Row("magic"));
    }

    [Fact]
    public void Heroes_show_their_details_and_are_bought_with_diamonds()
    {
        // 31 diamonds buy Hero3 with 1 left, which then cannot pay for Hero1.
        Start("Upgrading", ("Diamonds", 31));
        Play("tap Hero3", "call Upgrading_script.hero3_btn_click");
        Assert.True(Active("Hero3PurchasePanel"));
        Assert.Equal("Hero3 Unlock", Text("Hero3DetailsText"));
        Assert.Equal(new Vector3(3.2f, 0, 0), Obj("Hero31").transform.position);
        Play("call Upgrading_script.Buy_hero 3");
        Assert.False(Active("Hero3PurchasePanel"));
        Assert.Equal("Hero3 Unlocked.", Text("PurchaseText"));
        // The purchase writes the hero list string, sets Hero_unlock to 4 and tints the hero image
        // red.
        Assert.Equal("Hero31", PlayerPrefs.GetString("Heros"));
        Assert.Equal(4, PlayerPrefs.GetInt("Hero_unlock"));
        Assert.Equal(Color.red, Get<Image>("Hero3").color);
        Assert.Equal("1", Text("DiamondText"));

        Play("call Upgrading_script.Buy_hero 1");
        Assert.Equal("No enough Diamonds.", Text("PurchaseText"));
        Assert.Equal("Hero31", PlayerPrefs.GetString("Heros"));
    }

    [Fact]
    public void Shop_opens_closes_fades_in_once_and_goes_back()
    {
        // With Upgradebuttonclicked set, the fade starts; its alpha is midway at 0.5 s, and the
        // flag is reset to 0 by 1.1 s.
        Start("Upgrading", ("Upgradebuttonclicked", 1));
        Assert.True(Active("FadeIn"));
        Play("wait 0.5");
        Assert.InRange(Get<Image>("FadeIn").color.a, 0.4f, 0.6f);
        Play("wait 0.6");
        Assert.Equal(0, PlayerPrefs.GetInt("Upgradebuttonclicked"));
        Play("call Upgrading_script.ok", "wait 0.1");
        Assert.False(Active("FadeIn"));

        Play("call Upgrading_script.more_diamonds");
        Assert.True(Active("ShopPanel") && Get<Animator>("ShopPanel").GetBool("IsShopOpen"));
        // The shop stays active 0.9 s after closing and is gone by 1.1 s, with the close flag
        // cleared.
        Play("call Upgrading_script.shop_close_btn", "wait 0.9");
        Assert.True(Active("ShopPanel"));
        Play("wait 0.2");
        Assert.False(Active("ShopPanel") || Get<Animator>("ShopBack").GetBool("IsShopClose"));
        Play("call Upgrading_script.back");
        Assert.Equal("MainMenu", Application.loadedLevelName);
    }

    [Fact]
    public void A_finished_ad_gives_ten_diamonds_and_a_skipped_one_nothing()
    {
        // A finished ad adds 10, so 3 becomes 13.
        Start("Upgrading", ("Diamonds", 3));
        Play("call admanager.showad");
        Assert.True(Active("DiamondRewardPanel"));
        Assert.Equal("You Got 10 Diamonds", Text("DiamondRewardText"));
        Assert.Equal("13", Text("DiamondText"));
        Play("call admanager.Backforreward");
        Assert.False(Active("DiamondRewardPanel"));

        // After the test result is switched to Skipped, no diamonds are added and skipped is
        // printed.
        Advertisement.testResult = ShowResult.Skipped;
        Play("call admanager.showad", "call Ads.ShowAd");
        Assert.Equal(13, PlayerPrefs.GetInt("Diamonds"));
        Assert.Contains("skipped", Printed());
    }

    [Fact]
    public void Diamond_packs_are_credited_only_when_the_store_pays()
    {
        Start("Upgrading", ("Diamonds", 3));
        // Before the store is told to answer true, every pack purchase fails and the balance stays
        // 3.
        foreach (var pack in new[] { 100, 250, 500, 1000, 2500 }) Play("call admanager.buy" + pack);
        Assert.Equal("3", Text("DiamondText"));
        Assert.Contains("Purchase of 2500 diamonds failed.", Printed());

        // Once the store answers true, the 250 pack raises 3 to 253 in both the text and the
        // prefs.
        Billing.Store.SetTestAnswer(true);
        Play("call admanager.buy250");
        Assert.Equal("253", Text("DiamondText"));
        Assert.Equal(253, PlayerPrefs.GetInt("Diamonds"));
    }
}
