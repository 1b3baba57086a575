/*
 * Activates the assigned debug menu object when Open is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameDebug : MonoBehaviour
{
    public GameObject debugMenu;

    public void Open()
    {
        debugMenu.SetActive(true);
    }
}
