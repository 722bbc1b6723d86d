/*
 * Fires projectiles at a target under a cooldown, with damage raised once at startup by a stored
 * upgrade level. Awake reads the level that matches the parent object's tag from PlayerPrefs and
 * scales damage. FixedUpdate refills the cooldown counter, and Attack spends it and calls Fire.
 * Fire picks an animation trigger from the animator's clips, then a coroutine spawns the
 * projectile prefab at the fire point after a short delay and hands it the damage and target
 * through IBullet.
 */
using System.Collections;
using UnityEngine;

public class AttackRanged : MonoBehaviour, IAttack
{
    public int damage = 10;
    /// <summary>
    /// Seconds that must pass between shots fired through Attack; FixedUpdate counts up towards it.
    /// </summary>
    public float cooldown = 1f; // 1 second

    public GameObject arrowPrefab;
    public Transform firePoint;
    public AudioClip sfx;    
    private Animator anim;
    /// <summary>
    /// Set by Fire to "Down" when the target is lower than this object and to "Up" otherwise.
    /// </summary>
    public string UpOrDown;
    
    /// <summary>
    /// Time since the last shot through Attack. It starts full, so the first call to Attack fires
    /// at once.
    /// </summary>
    private float cooldownCounter;
    /// <summary>
    /// Upgrade levels read from PlayerPrefs in Awake; only the one matching the parent tag changes
    /// damage.
    /// </summary>
    public int barracksUpgraded;
    public int ballistaUpgraded;
    public int bowmanUpgraded;
    public int magicUpgraded;
    public int mortarUpgraded;

    private void Awake()
    {
        // The animator may sit on this object or on any ancestor. If none has one, this stays null
        // and Fire skips animation.
        anim = GetComponentInParent<Animator>();
        
        cooldownCounter = cooldown;

        if (PlayerPrefs.HasKey("BallistaUpgraded"))
        {
            ballistaUpgraded = PlayerPrefs.GetInt("BallistaUpgraded");
        }
        // Each level adds 30 percent of the inspector damage using integer math: 10 becomes 13,
        // 16, 19 or 22 for levels 1 to 4, and 15 at level 1 gives 15 + 450/100 = 19. Levels
        // outside 1 to 4 leave damage unchanged, and so does a missing key, which leaves the field
        // at its inspector value.
        if (transform.parent.tag == "Ballista")
        {
            if (ballistaUpgraded == 1)
            {
                damage = damage + (damage * 30 / 100);
            }
            else if (ballistaUpgraded == 2)
            {
                damage = damage + (damage * 60 / 100);
            }
            else if (ballistaUpgraded == 3)
            {
                damage = damage + (damage * 90 / 100);
            }
            else if (ballistaUpgraded == 4)
            {
                damage = damage + (damage * 120 / 100);
            }
        }

        if (PlayerPrefs.HasKey("BarracksUpgraded"))
        {
            barracksUpgraded = PlayerPrefs.GetInt("BarracksUpgraded");
        }
        // Both unit tags share the barracks level. The separate ifs act like the else-if chains
        // because the level holds only one value.
        if (transform.parent.tag == "Spearsman" || transform.parent.tag == "Gunman")
        {
            if (barracksUpgraded == 1)
            {
                damage = damage + (damage * 30 / 100);
            }
            if (barracksUpgraded == 2)
            {
                damage = damage + (damage * 60 / 100);
            }
            if (barracksUpgraded == 3)
            {
                damage = damage + (damage * 90 / 100);
            }
            if (barracksUpgraded == 4)
            {
                damage = damage + (damage * 120 / 100);
            }
        }

        if (PlayerPrefs.HasKey("BowmanUpgraded"))
        {
            bowmanUpgraded = PlayerPrefs.GetInt("BowmanUpgraded");
        }
        if (transform.parent.tag == "Bowman")
        {
            if (bowmanUpgraded == 1)
            {
                damage = damage + (damage * 30 / 100);
            }
            else if (bowmanUpgraded == 2)
            {
                damage = damage + (damage * 60 / 100);
            }
            else if (bowmanUpgraded == 3)
            {
                damage = damage + (damage * 90 / 100);
            }
            else if (bowmanUpgraded == 4)
            {
                damage = damage + (damage * 120 / 100);
            }
        }

        if (PlayerPrefs.HasKey("MagicUpgraded"))
        {
            magicUpgraded = PlayerPrefs.GetInt("MagicUpgraded");
        }
        if (transform.parent.tag == "Magic")
        {
            if (magicUpgraded == 1)
            {
                damage = damage + (damage * 30 / 100);
            }
            else if (magicUpgraded == 2)
            {
                damage = damage + (damage * 60 / 100);
            }
            else if (magicUpgraded == 3)
            {
                damage = damage + (damage * 90 / 100);
            }
            else if (magicUpgraded == 4)
            {
                damage = damage + (damage * 120 / 100);
            }
        }

        if (PlayerPrefs.HasKey("MortarUpgraded"))
        {
            mortarUpgraded = PlayerPrefs.GetInt("MortarUpgraded");
        }
        if (transform.parent.tag == "Mortar")
        {
            if (mortarUpgraded == 1)
            {
                damage = damage + (damage * 30 / 100);
            }
            else if (mortarUpgraded == 2)
            {
                damage = damage + (damage * 60 / 100);
            }
            else if (mortarUpgraded == 3)
            {
                damage = damage + (damage * 90 / 100);
            }
            else if (mortarUpgraded == 4)
            {
                damage = damage + (damage * 120 / 100);
            }
        }
    }

    private void FixedUpdate()
    {
        // Counting stops once the counter reaches cooldown, so it can overshoot by at most one
        // fixed step.
        if (cooldownCounter < cooldown)
            cooldownCounter += Time.fixedDeltaTime;
    }

    public void Attack(Transform target)
    {
        // The counter is reset before firing, so further calls in the same cooldown window do
        // nothing. Fire itself has no cooldown check.
        if (cooldownCounter >= cooldown)
        {
            cooldownCounter = 0f;
            Fire(target);
        }
    }

    public void Fire(Transform target)
    {
        // With no target, the move trigger is set only if the controller holds a clip named Move.
        if (target == null)
        {
            if (anim != null)
            {
                foreach (var clip in anim.runtimeAnimatorController.animationClips)
                {
                    if (clip.name == "Move")
                    {
                        Debug.Log("work anim");
                        anim.SetTrigger("move");
                        break;
                    }
                }
            }
        }
        if (target != null)
        {
            if (anim != null)
            {
                foreach (var clip in anim.runtimeAnimatorController.animationClips)
                {
                    if (clip.name == "AttackRanged")
                    {
                        // Compares world heights to record the aim direction before the ranged
                        // attack trigger is set.
                        if (transform.position.y > target.transform.position.y)
                        {
                            UpOrDown = "Down";
                        }
                        else
                        {
                            UpOrDown = "Up";
                        }

                        anim.SetTrigger("attackRanged");
                        break;
                    }
                }
            }
            // The projectile is spawned even when there is no animator or no AttackRanged clip.
            StartCoroutine(instantiate_bullet(target, arrowPrefab));
        }
    }

    IEnumerator instantiate_bullet(Transform target, GameObject prefab)
    {
        // The delay lets the attack animation play before the projectile appears. The prefab is the
        // one set when Fire was called; the fire point's position and the damage are read after the wait.
        yield return new WaitForSeconds(0.3f);
        GameObject bullet = Instantiate(prefab, firePoint.position, firePoint.rotation);
        IBullet tempFire = bullet.GetComponent<IBullet>();
        // Damage is set before Fire so the projectile carries the upgraded value. The prefab must
        // carry an IBullet component.
        tempFire.SetDamage(damage);
        tempFire.Fire(target);
        if (sfx != null && AudioManager.instance != null)
            AudioManager.instance.PlayAttack(sfx);
    }
}
