using UnityEngine;
using UnityEngine.EventSystems;

public class UiManager : MonoBehaviour
{
    public GameObject levelUI;

    void Update()
    {
        // Every tap is passed on as "UserUiClick" with the UI object it selected.
        if (Input.GetMouseButtonDown(0))
        {
            EventManager.TriggerEvent("UserUiClick", EventSystem.current.currentSelectedGameObject, null);
        }
    }

    public void pause()
    {
        Time.timeScale = 0;
    }

    public void pausegame()
    {
        Time.timeScale = 0;
    }
}
