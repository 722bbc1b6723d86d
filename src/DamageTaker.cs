using UnityEngine;

public class DamageTaker : MonoBehaviour
{
    /// <summary>
    /// Maximum hitpoints.
    /// </summary>
    public int hitpoints = 100;
    public Transform healthBar;

    private int currentHitpoints;

    void Awake()
    {
        currentHitpoints = hitpoints;
    }

    /// <summary>
    /// A negative amount heals, up to hitpoints. The bar's x scale shows the share left, and the
    /// object is destroyed at 0.
    /// </summary>
    public void TakeDamage(int amount)
    {
        currentHitpoints = (int)Mathf.Clamp(currentHitpoints - amount, 0, hitpoints);
        if (healthBar != null)
        {
            healthBar.localScale = new Vector3((float)currentHitpoints / hitpoints, healthBar.localScale.y, healthBar.localScale.z);
        }
        if (currentHitpoints == 0)
        {
            Destroy(gameObject);
        }
    }
}
