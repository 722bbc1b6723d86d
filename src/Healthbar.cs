using UnityEngine;


/// <summary>
/// Caches the first DamageTaker and DamageTaker_hero in the scene and reads a health bar x-scale.
/// </summary>
public class Healthbar : MonoBehaviour
{
    public float startLocalScale;
    public float currentLocalScale;
    private DamageTaker damagetaker_aux;
    private DamageTaker_hero damagetaker_hero_aux;
    // Start is called before the first frame update
    void Start()
    {
        damagetaker_aux = FindObjectOfType<DamageTaker>();
        damagetaker_hero_aux = FindObjectOfType<DamageTaker_hero>();
        // Throws if either component is missing from the scene.
        startLocalScale = damagetaker_aux.healthBar.localScale.x;
        // Overwrites the previous value, so the hero's bar scale is what remains.
        startLocalScale = damagetaker_hero_aux.healthBar.localScale.x;
        
    }

    // Update is called once per frame
    void Update()
    {
     
        

    }


}
