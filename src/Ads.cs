/*
 * ShowAd plays a Unity ad only when Advertisement reports one is ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Ads : MonoBehaviour
{
    void Start()
    {
		
    }
	
    void Update()
    {
		
    }
	
    public void ShowAd()
    {
        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }
    }
}
