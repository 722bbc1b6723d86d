/*
 * Shakes the object's local position when another script sets a public flag. Update polls both
 * flags each frame, clears each one it finds set and starts Shake, with the thunder shake lasting
 * 0.1 s at magnitude 0.1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraShake : MonoBehaviour {

    public bool ShakeCheckThunder;
    public bool ShakeCheckFire;
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		if(ShakeCheckThunder == true)
        {
            StartCoroutine(Shake(0.1f, 0.1f));
            ShakeCheckThunder = false;
        }
        // The fire flag is cleared as the shake starts, so each request gives one 0.2 s shake at
        // magnitude 0.2.
        if (ShakeCheckFire == true)
        {
            StartCoroutine(Shake(0.2f, 0.2f));
            ShakeCheckFire = false;
            StartCoroutine(waitforshakefire());
        }
	}

    IEnumerator waitforshakefire()
    {
        yield return new WaitForSeconds(0.3f);
        ShakeCheckFire = false;
    }
   public  IEnumerator Shake (float duration, float magnitude)
    {
        Vector3 originalpos = transform.localPosition;

        float elapsed = 0.0f;

        while(elapsed < duration)
        {
            float x = Random.Range(-1f, 1f) * magnitude;
            float y = Random.Range(-1f, 1f) * magnitude;

            // The offset replaces the position instead of being added to it, so x and y stay
            // within magnitude of zero and not of the starting point.
            transform.localPosition = new Vector3(x, y, originalpos.z);

            elapsed += Time.deltaTime;

            yield return null;
        }

        // Puts back the position read when the shake began.
        transform.localPosition = originalpos;
    }
}
