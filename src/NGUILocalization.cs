/*
 * Refreshes lbl's text from the localized value of key on start, on each re-enable and on language
 * change.
 */
using UnityEngine;

public class NGUILocalization : MonoBehaviour
{
	public string	key;
	public UILabel	lbl;

	void Start()
	{
		Localize();
	}

	public void OnEnable()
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
