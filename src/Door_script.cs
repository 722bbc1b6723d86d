/*
 * Slides two door panels apart when the scene starts. On request it shuts them, shows a loading
 * label for about four seconds, then slides them open again. Both panels move by DOTween position
 * tweens, and the close or open clip plays through this object's AudioSource at a 3x volume scale.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Door_Script : MonoBehaviour
{
    public Transform leftdoorclose;
    public Transform rightdoorclose;
    private AudioSource source;
    public AudioClip Doorcloseaudio;
    public AudioClip Dooropenaudio;
    
    public GameObject LoadingText;
  
  
    // Start is called before the first frame update
    void Start()
    {
        source = GetComponent<AudioSource>();
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Both the tweens and the WaitForSeconds delays run on scaled time, so a zero time scale
        // left over from elsewhere would freeze them.
        Time.timeScale = 1;
        leftdoorclose.DOMove(new Vector3(-15f, -0.1f, 00.00f), 1f);
        rightdoorclose.DOMove(new Vector3(15f, -0.1f, 00.00f),1f);
        source.PlayOneShot(Dooropenaudio, 3f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void closedoor()
    {
        StartCoroutine(closingdoor());
    }

    /// <summary>
    /// The panels close in 0.2 s and 0.15 s. After 0.5 s the label appears, and 4 s later the doors
    /// reopen to Start's positions over 1 s.
    /// </summary>
    IEnumerator closingdoor()
    {
        source.PlayOneShot(Doorcloseaudio, 3f);
        leftdoorclose.DOMove(new Vector3(-4.01f, 0f, 0.15f), 0.2f);
        rightdoorclose.DOMove(new Vector3(3.9f, 0f, 0.15f), 0.15f);
        yield return new WaitForSeconds(0.5f);
        LoadingText.SetActive(true);
        yield return new WaitForSeconds(4f);
        source.PlayOneShot(Dooropenaudio, 3f);
        leftdoorclose.DOMove(new Vector3(-15f, -0.1f, 00.00f), 1f);
        rightdoorclose.DOMove(new Vector3(15f, -0.1f, 00.00f), 1f);
        LoadingText.SetActive(false);

    }
    public void closedoorStart()
    {
        StartCoroutine(closingdoorstrt());
    }

    IEnumerator closingdoorstrt()
    {
        source.PlayOneShot(Doorcloseaudio, 3f);
        leftdoorclose.DOMove(new Vector3(-4.01f, 0f, 0.15f), 0.2f);
        rightdoorclose.DOMove(new Vector3(3.9f, 0f, 0.15f), 0.15f);
        yield return new WaitForSeconds(0.5f);
        LoadingText.SetActive(true);
        yield return new WaitForSeconds(4f);
        source.PlayOneShot(Dooropenaudio, 3f);
        leftdoorclose.DOMove(new Vector3(-15f, -0.1f, 00.00f), 1f);
        rightdoorclose.DOMove(new Vector3(15f, -0.1f, 00.00f), 1f);
        LoadingText.SetActive(false);

    }

}
