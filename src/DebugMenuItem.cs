/*
 * Fills one debug menu row from a MenuSet, showing its label, an arrow only when it has sub-menus,
 * and a toggle box only when it has a toggle delegate.
 */
using UnityEngine;
using UnityEngine.UI;

public class DebugMenuItem : MonoBehaviour
{
    public Button button;
    public Text text;
    public Image imageToggle;
    public Image imageCheck;
    public RectTransform arrow;

    MenuSet data;

    public void SetData(MenuSet data)
    {
        this.data = data;

        this.text.text = data.text;
        if (data.subMenus != null)
        {
            this.arrow.gameObject.SetActive(true);
        }
        else
        {
            this.arrow.gameObject.SetActive(false);
        }

        if (data.toggle == null)
        {
            imageToggle.gameObject.SetActive(false);
        }
        else
        {
            imageToggle.gameObject.SetActive(true);
            // The delegate is called only here, so the tick shows its result at SetData time and
            // won't change until SetData runs again.
            imageCheck.gameObject.SetActive(data.toggle());
        }
            
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
