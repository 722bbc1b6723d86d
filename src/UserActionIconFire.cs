/*
 * Moves a spell button through three states: ready, highlighted after a click spawns
 * userActionPrefab, and cooling down after that spawned action raises ActionStart. All input
 * arrives as EventManager events, and ActionCancel returns the button to ready. Update drains the
 * counter and fill image, and StopCooldown makes the button ready again.
 */
using UnityEngine;
using UnityEngine.UI;

public class UserActionIconFire : MonoBehaviour
{
    public GameObject userActionPrefab;
    public GameObject highlightIcon;
    public GameObject cooldownIcon;
    public Text cooldownText;

    public AudioSource audioSource;
    public AudioClip audioClip;

    public Image cooldowntimer;
    public Animation firestormanim;

    public float cooldown = 10.0f;

    /// <summary>
    /// The default value is Active, and Start also sets it through StopCooldown.
    /// </summary>
    private MyState myState;
    private GameObject activeUserAction;
    private float cooldownCounter;

    private enum MyState
    {
        Active,
        Highligted,
        Cooldown
    }

    void OnEnable()
    {
        EventManager.StartListening("UserUiClick", UserUiClick);
        EventManager.StartListening("ActionStart", ActionStart);
        EventManager.StartListening("ActionCancel", ActionCancel);
    }

    void OnDisable()
    {
        EventManager.StopListening("UserUiClick", UserUiClick);
        EventManager.StopListening("ActionStart", ActionStart);
        EventManager.StopListening("ActionCancel", ActionCancel);
    }

    void Start()
    {
        // The inspector value is replaced by the stored FireStorm preference, or 60 seconds when
        // none is stored.
        cooldown = PlayerPrefs.GetFloat("FireStorm", 60f);
        StopCooldown();
    }

    void Update()
    {
        if (myState == MyState.Cooldown)
        {
            if (cooldownCounter > 0.0f)
            {
                // The fill falls by deltaTime/cooldown each frame, so it empties over one
                // cooldown; with a 60 s cooldown and a 0.5 s frame it drops about 0.0083.
                cooldowntimer.fillAmount -= (1.0f / cooldown) * Time.deltaTime;
                cooldownCounter -= Time.deltaTime;
                UpdateCooldownText();
                return;
            }
            else if (cooldownCounter <= 0.0f)
            {
                StopCooldown();
            }
        }
    }

    private void UserUiClick(GameObject obj, string param)
    {
        if (obj == gameObject)
        {
            if (myState == MyState.Active)
            {
                highlightIcon.SetActive(true);
                firestormanim.Play();

                audioSource.PlayOneShot(audioClip, 0.5f);

                activeUserAction = Instantiate(userActionPrefab);
                // Hook for subclasses to work on the spawned action; the base version does
                // nothing.
                Clicked(activeUserAction);

                myState = MyState.Highligted;
            }
        }
        else
        {
            // A click on any other object drops only the highlight. activeUserAction is kept, so
            // its later ActionStart still starts the cooldown.
            if (myState == MyState.Highligted)
            {
                highlightIcon.SetActive(false);
                myState = MyState.Active;
            }
        }
    }

    protected virtual void Clicked(GameObject effect)
    {

    }

    private void ActionStart(GameObject obj, string param)
    {
        // Only events from the instance this icon spawned are handled.
        if (obj == activeUserAction)
        {
            activeUserAction = null;
            highlightIcon.SetActive(false);
            firestormanim.Stop();
            StartCooldown();
        }
    }

    private void ActionCancel(GameObject obj, string param)
    {
        if (obj == activeUserAction)
        {
            activeUserAction = null;
            highlightIcon.SetActive(false);
            myState = MyState.Active;
        }
    }

    private void StartCooldown()
    {
        myState = MyState.Cooldown;

        cooldownCounter = cooldown;
        cooldowntimer.gameObject.SetActive(true);
    }

    private void StopCooldown()
    {
        myState = MyState.Active;

        cooldownCounter = 0.0f;
        cooldowntimer.gameObject.SetActive(false);
        // The fill is reset to 1 one frame later, ready for the next cooldown.
        StartCoroutine(wait());
    }

    private void UpdateCooldownText()
    {
    }

    private System.Collections.IEnumerator wait()
    {
        yield return null;

        cooldowntimer.fillAmount = 1;
    }
}
