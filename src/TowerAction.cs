using UnityEngine;

/// <summary>
/// Base for tower actions: while enabled it listens for UserUiClick and calls the overridable
/// Clicked only when this object was clicked and enabledIcon is active.
/// </summary>
public class TowerAction : MonoBehaviour
{
    public GameObject enabledIcon;

    void OnEnable()
    {
        EventManager.StartListening("UserUiClick", UserUiClick);
    }

    void OnDisable()
    {
        EventManager.StopListening("UserUiClick", UserUiClick);
    }

    private void UserUiClick(GameObject obj, string param)
    {
        if (obj == gameObject && enabledIcon.activeSelf)
        {
            Clicked();
        }
    }

    protected virtual void Clicked()
    {
        
    }
}
