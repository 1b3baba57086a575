using UnityEngine;

/// <summary>
/// Very simple script that responds to language changes by changing UILabels to be of the correct language.
/// Attach to a popup list that has its "Legacy Functions" value changed to Notify instead of calling a function.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Language Selection")]
[RequireComponent(typeof(UIPopupList))]
public class LanguageSelection : MonoBehaviour
{
	UIPopupList mList;

	void Start ()
	{
		mList = GetComponent<UIPopupList>();

		// The list is replaced only when languages are known, and the current language is then
		// selected. Otherwise the items set up on the list stay.
		if (Localization.knownLanguages != null)
		{
			mList.items.Clear();

			for (int i = 0, imax = Localization.knownLanguages.Length; i < imax; ++i)
			{
				mList.items.Add(Localization.knownLanguages[i]);
			}

			mList.value = Localization.language;
		}
		EventDelegate.Add(mList.onChange, OnChange);
	}

	/// <summary>
	/// UIPopupList.current is the list that is raising this change.
	/// </summary>
	void OnChange() { Localization.language = UIPopupList.current.value; }
}
