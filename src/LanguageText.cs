/*
 * Sets the sibling UILabel's text to LangManager's string for key, at Start and on each UpdateText
 * call.
 */
using UnityEngine;

public class LanguageText : MonoBehaviour {

    [HideInInspector]
    public string key;

    void Start()
    {
        UpdateText();
    }

    //动态更新语言
    public void UpdateText()
    {
        UILabel uilabel = GetComponent<UILabel>();
        if (key != null)
            uilabel.text = LangManager.Get(key);
    }
}
