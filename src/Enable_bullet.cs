using UnityEngine;


/// <summary>
/// Caches the first AttackRanged found in the scene at Start.
/// </summary>
public class Enable_bullet : MonoBehaviour
{
    private AttackRanged  attackrange_script;
    // Start is called before the first frame update
    void Start()
    {
        attackrange_script = FindObjectOfType<AttackRanged>();
       
    }

    /// <summary>
    /// Called from outside; its body does nothing.
    /// </summary>
    public void enablingBullet()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
