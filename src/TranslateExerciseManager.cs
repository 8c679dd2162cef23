/*
 * Maps fixed exercise name strings to their localized labels: Start fills a dictionary once from
 * Language.Get, and GetTranslation looks names up in it, returning an empty string for unknown
 * ones.
 */
using UnityEngine;
using System.Collections.Generic; 

public class TranslateExerciseManager : MonoBehaviour
{
	/// <summary>
	/// Keys are compared exactly and case-sensitively by the default string comparer.
	/// </summary>
	Dictionary<string, string>	TransDict = new Dictionary<string, string>();

	void Start()
	{
		// Labels are captured once here, so a later language change does not refresh them, and
		// GetTranslation called before Start finds nothing.
		AddTransDict();
	}

	/// <summary>
	/// Dictionary.Add throws on a duplicate key, so every name below must be distinct and this
	/// method can run only once per instance.
	/// </summary>
	void AddTransDict(){
		//Shoulders
		TransDict.Add("Katrollen", Language.Get("ShoulderLabel1"));
		TransDict.Add("Slingeren", Language.Get("ShoulderLabel2"));
		// Key text, including inner spaces, must match the caller's name exactly; the space before
		// the comma lies outside the string and has no effect.
		TransDict.Add("Handen draaien" , Language.Get("ShoulderLabel3"));
		TransDict.Add("Schouder zijwaarts bewegen", Language.Get("ShoulderLabel4"));
		TransDict.Add("Schouder voor en achterwaarts bewegen", Language.Get("ShoulderLabel5"));
		TransDict.Add("Shrugs", Language.Get("ShoulderLabel6"));
		TransDict.Add("Opdrukken tegen de muur" , Language.Get("ShoulderLabel7"));
		TransDict.Add("Zagen", Language.Get("ShoulderLabel8"));
		TransDict.Add("Elastieken binnen", Language.Get("ShoulderLabel9"));
		TransDict.Add("Elastieken buiten",Language.Get("ShoulderLabel10"));
		//Neck
		TransDict.Add("Buigen nek",Language.Get("NeckLabel1"));
		TransDict.Add("Draaien nek" , Language.Get("NeckLabel2"));
		TransDict.Add("Rekken zijkant nek", Language.Get("NeckLabel4"));
		TransDict.Add("Rekken achterkant nek",Language.Get("NeckLabel5"));
		TransDict.Add("Onderkin maken",Language.Get("NeckLabel6"));
		//Wrist
		TransDict.Add("Onderarm rekken" , Language.Get("WristLabel1"));
		TransDict.Add("Pols trainen", Language.Get("WristLabel2"));		
		//Back
		TransDict.Add("Bolletje maken",Language.Get("BackLabel1"));
		TransDict.Add("Benen naar borst bewegen" , Language.Get("BackLabel2"));
		TransDict.Add("Benen wiegen", Language.Get("BackLabel3"));
		TransDict.Add("Buigen", Language.Get("BackLabel4"));
		TransDict.Add("Benen verlengen", Language.Get("BackLabel5"));
		TransDict.Add("Hol-bol kantelen" , Language.Get("BackLabel6"));
		TransDict.Add("Veren",Language.Get("BackLabel7"));
		TransDict.Add("Puppyhouding" ,Language.Get("BackLabel8"));
		TransDict.Add("Dwarse buikspieren trainen",Language.Get("BackLabel9"));
		TransDict.Add("Bruggetje maken",Language.Get("BackLabel10"));
		TransDict.Add("Superman zweven",Language.Get("BackLabel11"));
		TransDict.Add("Plank maken",Language.Get("BackLabel12"));
		TransDict.Add("Zijwaarts opdrukken",Language.Get("BackLabel13"));
		TransDict.Add("Squat",Language.Get("BackLabel14"));
		//Hip
		TransDict.Add("Binnenzijde bovenbeen rekken",Language.Get("HipLabel1"));
		TransDict.Add("Bovenbeenspier rekken",Language.Get("HipLabel2"));
		TransDict.Add("Achterkant bovenbeenspier rekken" , Language.Get("HipLabel3"));
		TransDict.Add("Balans houden", Language.Get("HipLabel4"));
		//Knee
		TransDict.Add("Goodmorning" ,Language.Get("KneeLabel2"));
		TransDict.Add("Uitvalspas" , Language.Get("KneeLabel3"));
		TransDict.Add("Squat op een been",Language.Get("KneeLabel4"));
		//Calf
		TransDict.Add("Kuit rekken" , Language.Get("CalfeLabel1"));
		TransDict.Add("Kuit trainen" , Language.Get("CalfeLabel2"));
		//Ankle
		TransDict.Add("Evenwicht op 1 been" , Language.Get("AnkleLabel1"));
	}

	public string	GetTranslation(string exercise)
	{
		string ret;
		// TryGetValue throws for a null name rather than returning false, so only non-null names
		// reach the empty-string fallback.
		if(!TransDict.TryGetValue(exercise, out ret))
		return string.Empty;
		return ret;
	}
}
