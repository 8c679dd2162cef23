/*
 * Sets lbl's text from key's localized value in Awake and on language change, but not when the
 * object is re-enabled.
 */
using UnityEngine;

public class TextBoxLocalization : MonoBehaviour
{
	public string	key;
	public UILabel	lbl;

	void Awake()
	{
		Localize();
	}

	public void ChangedLanguage(LanguageCode code)
	{
		Localize();
	}

	public void Localize()
	{
		lbl.text = Language.Get(key);
	}
}
