using UnityEngine;
using UnityEngine.UI;

public class dailyreward : MonoBehaviour
{
    string stringDate;
    Upgrading_script upgrade_script;
    private int day1 = 10;
    private int day2 = 20;
    private int day3 = 30;
    private int day4 = 40;
    private static bool workingTime = true;

    public Text diamond_text;

    public int diamond;

    public Button day1_collect;

    public Button day2_collect;

    public Button[] daily_reward_btn;



    public GameObject dailyReward_panel;

    /// <summary>
    /// Exactly five buttons are expected. Only the one at index DailyRewarded − 1 is enabled, which
    /// is the first by default. A value outside 1..5 enables none.
    /// </summary>
    void Awake()
    {

        daily_reward_btn[0].interactable = false;
        daily_reward_btn[1].interactable = false;
        daily_reward_btn[2].interactable = false;
        daily_reward_btn[3].interactable = false;
        daily_reward_btn[4].interactable = false;

        int daily_reward = PlayerPrefs.GetInt("DailyRewarded", 1);

        for (int i = 0; i < daily_reward_btn.Length; i++)
        {
            if (i + 1 == daily_reward)
            {
                daily_reward_btn[i].interactable = true;
            }
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        upgrade_script = FindObjectOfType<Upgrading_script>();

        diamond = PlayerPrefs.GetInt("Diamonds");



        string testDate = System.DateTime.Now.ToString();
        // A new save starts counting days from now.
        if (!PlayerPrefs.HasKey("PlayDate")) PlayerPrefs.SetString("PlayDate", testDate);
        stringDate = PlayerPrefs.GetString("PlayDate", testDate);
        System.DateTime lastPlayed = System.Convert.ToDateTime(stringDate);
        System.DateTime currentDay = System.DateTime.Now;

        Debug.Log("LastDay: " + lastPlayed);
        Debug.Log("CurrDay: " + currentDay);

        Debug.Log(lastPlayed);

        System.TimeSpan difference = currentDay.Subtract(lastPlayed);
        // TimeSpan.Days counts whole elapsed days, not calendar days: 23 h later gives 0, and 47 h
        // gives 1. A longer absence also offers the reward, so the count starts again.
        if (difference.Days >= 1)
        {
            dailyReward_panel.SetActive(true);
            Debug.Log(" day reward");
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The saved count is read every frame, so a count saved by another script shows on the next
        // Update.
        diamond = PlayerPrefs.GetInt("Diamonds");
        diamond_text.text = diamond.ToString();
    }

    /// <summary>
    /// One elapsed day adds 10 and two or more add 20. Collecting saves the diamonds and moves
    /// PlayDate to now, so a second call in the same run sees 0.
    /// </summary>
    public void dayCheck()
    {
        string testDate = System.DateTime.Now.ToString();
        stringDate = PlayerPrefs.GetString("PlayDate", testDate);
        System.DateTime lastPlayed = System.Convert.ToDateTime(stringDate);
        System.DateTime currentDay = System.DateTime.Now;

        Debug.Log("LastDay: " + lastPlayed);
        Debug.Log("CurrDay: " + currentDay);

        Debug.Log(lastPlayed);

        System.TimeSpan difference = currentDay.Subtract(lastPlayed);
        if (difference.Days == 1)
        {
            diamond = diamond + day1;
            Debug.Log("1st day reward");
            string dateString = System.Convert.ToString(currentDay);
            PlayerPrefs.SetString("PlayDate", dateString);
        }
        if (difference.Days >= 2)
        {
            diamond = diamond + day2;
            Debug.Log("2st day reward");
            string dateString = System.Convert.ToString(currentDay);
            PlayerPrefs.SetString("PlayDate", dateString);
        }
        PlayerPrefs.SetInt("Diamonds", diamond);

    }
}
