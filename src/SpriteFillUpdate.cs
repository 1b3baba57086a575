/*
 * Copies a value into the sprite's fillAmount, where NGUI expects 0 to 1.
 */
using UnityEngine;

public class SpriteFillUpdate : MonoBehaviour
{
    public UISprite sprFill;

    void FillUpdate(float value)
    {
        sprFill.fillAmount = value;
    }
}
