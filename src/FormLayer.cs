/// <summary>
/// Layer a form is shown on (MFUIFormBase.layer): HUD below the ordinary UI, alerts above it.
/// </summary>
public enum FormLayer
{
    FORM_LAYER_HUD = 0,
    FORM_LAYER_UI = 1,
    FORM_LAYER_ALERT = 2,
}
