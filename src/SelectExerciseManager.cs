/*
 * Lets the user toggle exercise buttons on a selection panel and keeps a dictionary that maps each
 * chosen exercise name to the category number it was picked under. Each ButtonNN handler flips its
 * slot in ButtonClicked and recolours the pressed button. It then uses EM.GetCatagory() to decide
 * which fixed exercise name that slot stands for, and adds or removes that name. TweenPanelUp
 * hides FingerGestures, opens the panel and re-marks buttons for exercises already chosen,
 * matching names against BM's button dictionary. Done scales the panel down, and when that tween
 * ends TurnOff clears every button flag and colour. The dictionary is not cleared by closing and
 * is read through GetExerciseDict.
 */
using UnityEngine;
using System.Collections.Generic;

public class SelectExerciseManager : MonoBehaviour
{
	public SettingsManager SM;
	public ExerciseManager EM;
	public ButtonManager BM;
	public GameObject SelectExerciseContainer;
	public GameObject ExerciseChooseContainer;
	public GameObject FingerGestures;
	public UIScrollView scroller;
	
	public Color defaultColor;
	/// <summary>
	/// One flag per button slot, where the index is the button number minus one. Button14 uses
	/// index 13, so the inspector array needs at least 14 entries. Handlers flip a flag,
	/// SetButtonsActive sets flags to true, and ResetButtonState clears all of them.
	/// </summary>
	public bool[] ButtonClicked;
	/// <summary>
	/// Keys are exercise names and values are the category they were added under. A name used in
	/// two categories, such as "Handen draaien" in 0 and 2, has only one entry, which carries the
	/// category that added it first. Unchecking that name in either category removes the entry.
	/// </summary>
	private Dictionary<string, int> exerciseDict = new Dictionary<string, int>();
	
	//On first button
	public void Button01()
	{
		// The flag flips before the switch, so the switch sees the new state: true adds the name
		// and false removes it.
		if(ButtonClicked[0] == false)
		{
			ButtonClicked[0] = true;
		}
		else
		{
			ButtonClicked[0] = false;
		}
		// UIButton.current is the button NGUI is dispatching a click for, so these handlers expect
		// to be called from a button's click event.
		SetColor (UIButton.current);
		
		// The category picks the exercise for this slot, for example 0 gives "Katrollen" and 7
		// gives "Evenwicht op 1 been". A category outside 0–7 leaves the dictionary unchanged,
		// although the flag and colour still toggle.
		switch(EM.GetCatagory())
		{
			case 0:	
				if(ButtonClicked[0])
				{
					AddExerciseToDict ("Katrollen", 0);
				}
				else{
					// Dictionary.Remove returns false for a missing key, so unchecking a name that
					// was never added does not throw.
					exerciseDict.Remove("Katrollen");
				}
				break;
			case 1:	
				if(ButtonClicked[0])
				{
					AddExerciseToDict ("Bolletje maken", 1);
				}
				else{
					exerciseDict.Remove ("Bolletje maken");
				}
				break;
			case 2:
				if(ButtonClicked[0])
				{
					AddExerciseToDict ("Buigen nek", 2);
				}
				else{
					exerciseDict.Remove ("Buigen nek");
				}
				break;
			case 3:
				if(ButtonClicked[0])
				{
					AddExerciseToDict ("Onderarm rekken", 3);
				}
				else{
					exerciseDict.Remove ("Onderarm rekken");
				}
				break;
			case 4:
				if(ButtonClicked[0])
				{
					AddExerciseToDict ("Squat", 4);
				}
				else{
					exerciseDict.Remove ("Squat");
				}
				break;
			case 5:
				if(ButtonClicked[0])
				{
					AddExerciseToDict ("Kuit rekken", 5);
				}
				else{
					exerciseDict.Remove ("Kuit rekken");
				}
				break;
			case 6:
				if(ButtonClicked[0])
				{
					AddExerciseToDict ("Binnenzijde bovenbeen rekken", 6);
				}
				else{
					exerciseDict.Remove ("Binnenzijde bovenbeen rekken");
				}
				break;
			case 7:
				if(ButtonClicked[0])
				{
					AddExerciseToDict ("Evenwicht op 1 been", 7);
				}
				else{
					exerciseDict.Remove ("Evenwicht op 1 been");
				}
				break;
		}
	}
	
	//On second button
	public void Button02()
	{
		if(ButtonClicked[1] == false)
		{
			ButtonClicked[1] = true;
		}
		else
		{
			ButtonClicked[1] = false;
		}
		SetColor (UIButton.current);
		
		// Only categories 0–6 map this slot. In category 7 a click changes just the flag and
		// colour.
		switch(EM.GetCatagory())
		{
			case 0:	
				if(ButtonClicked[1])
				{
					AddExerciseToDict ("Slingeren", 0);
				}
				else{
					exerciseDict.Remove("Slingeren");
				}
				break;
			case 1:	
				if(ButtonClicked[1])
				{
					AddExerciseToDict ("Benen naar borst bewegen", 1);
				}
				else{
					exerciseDict.Remove ("Benen naar borst bewegen");
				}
				break;
			case 2:
				if(ButtonClicked[1])
				{
					AddExerciseToDict ("Draaien nek", 2);
				}
				else{
					exerciseDict.Remove ("Draaien nek");
				}
				break;
			case 3:	
				if(ButtonClicked[1])
				{
					AddExerciseToDict ("Pols trainen", 3);
				}
				else{
					exerciseDict.Remove ("Pols trainen");
				}
				break;
			case 4:	
				if(ButtonClicked[1])
				{
					AddExerciseToDict ("Goodmorning", 4);
				}
				else{
					exerciseDict.Remove("Goodmorning");
				}
				break;
			case 5:	
				if(ButtonClicked[1])
				{
					AddExerciseToDict ("Kuit trainen", 5);
				}
				else{
					exerciseDict.Remove ("Kuit trainen");
				}
				break;
			case 6:	
				if(ButtonClicked[1])
				{
					AddExerciseToDict ("Bovenbeenspier rekken", 6);
				}
				else{
					exerciseDict.Remove ("Bovenbeenspier rekken");
				}
				break;
		}
	}
	
	//On third button
	public void Button03()
	{
		if(ButtonClicked[2] == false)
		{
			ButtonClicked[2] = true;
		}
		else
		{
			ButtonClicked[2] = false;
		}
		SetColor (UIButton.current);
		
		switch(EM.GetCatagory())
		{
			case 0:	
				if(ButtonClicked[2])
				{
					AddExerciseToDict ("Handen draaien", 0);
				}
				else{
					exerciseDict.Remove ("Handen draaien");
				}
				break;
			case 1:	
				if(ButtonClicked[2])
				{
					AddExerciseToDict ("Benen wiegen", 1);
				}
				else{
					exerciseDict.Remove ("Benen wiegen");
				}
				break;
			case 2:
				if(ButtonClicked[2])
				{
					// This is the same name as in category 0, so both categories share one
					// dictionary entry.
					AddExerciseToDict ("Handen draaien", 2);
				}
				else{
					exerciseDict.Remove ("Handen draaien");
				}
				break;
			// Categories 3 and 5 have no exercise in the third slot, so a click there only
			// recolours the button.
			case 3:	
				break;
			case 4:	
				if(ButtonClicked[2])
				{
					AddExerciseToDict ("Uitvalspas", 4);
				}
				else{
					exerciseDict.Remove ("Uitvalspas");
				}
				break;
			case 5:	
				break;
			case 6:	
				if(ButtonClicked[2])
				{
					AddExerciseToDict ("Achterkant bovenbeenspier rekken", 6);
				}
				else{
					exerciseDict.Remove ("Achterkant bovenbeenspier rekken");
				}
				break;
		}
	}
	
	//On fourth button
	public void Button04()
	{
		if(ButtonClicked[3] == false)
		{
			ButtonClicked[3] = true;
		}
		else
		{
			ButtonClicked[3] = false;
		}
		SetColor (UIButton.current);
		
		switch(EM.GetCatagory())
		{
			case 0:	
				if(ButtonClicked[3])
				{
					AddExerciseToDict ("Schouder zijwaarts bewegen", 0);
				}
				else{
					exerciseDict.Remove ("Schouder zijwaarts bewegen");
				}
				break;
			case 1:	
				if(ButtonClicked[3])
				{
					AddExerciseToDict ("Buigen", 1);
				}
				else{
					exerciseDict.Remove ("Buigen");
				}
				break;
			case 2:
				if(ButtonClicked[3])
				{
					AddExerciseToDict ("Rekken zijkant nek", 2);
				}
				else{
					exerciseDict.Remove ("Rekken zijkant nek");
				}
				break;
			case 3:	
				break;
			case 4:	
				if(ButtonClicked[3])
				{
					AddExerciseToDict ("Squat op een been", 4);
				}
				else{
					exerciseDict.Remove ("Squat op een been");
				}
				break;
			case 5:	
				break;
			case 6:	
				if(ButtonClicked[3])
				{
					AddExerciseToDict ("Balans houden", 6);
				}
				else{
					exerciseDict.Remove ("Balans houden");
				}
				break;
		}
	}
	
	//On fifth button
	public void Button05()
	{
		if(ButtonClicked[4] == false)
		{
			ButtonClicked[4] = true;
		}
		else
		{
			ButtonClicked[4] = false;
		}
		SetColor (UIButton.current);
		
		// From this slot on, only categories 0–2 or fewer map a name. In the empty cases, toggling
		// affects only the button state.
		switch(EM.GetCatagory())
		{
			case 0:	
				if(ButtonClicked[4])
				{
					AddExerciseToDict ("Schouder voor en achterwaarts bewegen", 0);
				}
				else{
					exerciseDict.Remove ("Schouder voor en achterwaarts bewegen");
				}
				break;
			case 1:	
				if(ButtonClicked[4])
				{
					AddExerciseToDict ("Benen verlengen", 1);
				}
				else{
					exerciseDict.Remove ("Benen verlengen");
				}
				break;
			case 2:
				if(ButtonClicked[4])
				{
					AddExerciseToDict ("Rekken achterkant nek", 2);
				}
				else{
					exerciseDict.Remove ("Rekken achterkant nek");
				}
				break;
			case 3:	
				break;
			case 4:	
				break;
			case 5:	
				break;
		}
	}
	
	//On sixth button
	public void Button06()
	{
		if(ButtonClicked[5] == false)
		{
			ButtonClicked[5] = true;
		}
		else
		{
			ButtonClicked[5] = false;
		}
		SetColor (UIButton.current);
		
		switch(EM.GetCatagory())
		{
			case 0:	
				if(ButtonClicked[5])
				{
					AddExerciseToDict ("Shrugs", 0);
				}
				else{
					exerciseDict.Remove ("Shrugs");
				}
				break;
			case 1:	
				if(ButtonClicked[5])
				{
					AddExerciseToDict ("Hol-bol kantelen", 1);
				}
				else{
					exerciseDict.Remove ("Hol-bol kantelen");
				}
				break;
			case 2:
				if(ButtonClicked[5])
				{
					AddExerciseToDict ("Onderkin maken", 2);
				}
				else{
					exerciseDict.Remove ("Onderkin maken");
				}
				break;
			case 3:	
				break;
			case 4:	
				break;
			case 5:	
				break;
		}
	}
	
	//On seventh button
	public void Button07()
	{
		if(ButtonClicked[6] == false)
		{
			ButtonClicked[6] = true;
		}
		else
		{
			ButtonClicked[6] = false;
		}
		SetColor (UIButton.current);
		
		switch(EM.GetCatagory())
		{
			case 0:	
				if(ButtonClicked[6])
				{
					AddExerciseToDict ("Opdrukken tegen de muur", 0);
				}
				else{
					exerciseDict.Remove ("Opdrukken tegen de muur");
				}
				break;
			case 1:	
				if(ButtonClicked[6])
				{
					AddExerciseToDict ("Veren", 1);
				}
				else{
					exerciseDict.Remove ("Veren");
				}
				break;
			case 2:
				if(ButtonClicked[6])
				{
					// This name is also slot seven of category 0, so the two share a single entry.
					AddExerciseToDict ("Opdrukken tegen de muur", 2);
				}
				else{
					exerciseDict.Remove ("Opdrukken tegen de muur");
				}
				break;
			case 3:	
				break;
			case 4:	
				break;
			case 5:	
				break;
		}
	}
	
	//On 8th button
	public void Button08()
	{
		if(ButtonClicked[7] == false)
		{
			ButtonClicked[7] = true;
		}
		else
		{
			ButtonClicked[7] = false;
		}
		SetColor (UIButton.current);
		
		switch(EM.GetCatagory())
		{
			case 0:	
				if(ButtonClicked[7])
				{
					AddExerciseToDict ("Zagen", 0);
				}
				else{
					exerciseDict.Remove ("Zagen");
				}
				break;
			case 1:	
				if(ButtonClicked[7])
				{
					AddExerciseToDict ("Puppyhouding", 1);
				}
				else{
					exerciseDict.Remove ("Puppyhouding");
				}
				break;
			case 2:
				if(ButtonClicked[7])
				{
					// "Shrugs" is slot six in category 0 and slot eight here. SetButtonsActive has
					// a special case for this.
					AddExerciseToDict ("Shrugs", 2);
				}
				else{
					exerciseDict.Remove ("Shrugs");
				}
				break;
			case 3:	
				break;
			case 4:	
				break;
			case 5:	
				break;
		}
	}
	
	//on 9th button
	public void Button09()
	{
		if(ButtonClicked[8] == false)
		{
			ButtonClicked[8] = true;
		}
		else
		{
			ButtonClicked[8] = false;
		}
		SetColor (UIButton.current);
		
		switch(EM.GetCatagory())
		{
			case 0:	
				if(ButtonClicked[8])
				{
					AddExerciseToDict ("Elastieken binnen", 0);
				}
				else{
					exerciseDict.Remove ("Elastieken binnen");
				}
				break;
			case 1:	
				if(ButtonClicked[8])
				{
					AddExerciseToDict ("Dwarse buikspieren trainen", 1);
				}
				else{
					exerciseDict.Remove ("Dwarse buikspieren trainen");
				}
				break;
			case 2:
				break;
			case 3:	
				break;
			case 4:	
				break;
			case 5:	
				break;
		}
	}
	
	//on 10th button
	public void Button10()
	{
		if(ButtonClicked[9] == false)
		{
			ButtonClicked[9] = true;
		}
		else
		{
			ButtonClicked[9] = false;
		}
		SetColor (UIButton.current);
		
		switch(EM.GetCatagory())
		{
			case 0:	
				if(ButtonClicked[9])
				{
					AddExerciseToDict ("Elastieken buiten", 0);
				}
				else{
					exerciseDict.Remove ("Elastieken buiten");
				}
				break;
			case 1:	
				if(ButtonClicked[9])
				{
					AddExerciseToDict ("Bruggetje maken", 1);
				}
				else{
					exerciseDict.Remove ("Bruggetje maken");
				}
				break;
			case 2:
				break;
			case 3:	
				break;
			case 4:	
				break;
			case 5:	
				break;
		}
	}
	
	//on 11th button
	public void Button11()
	{
		if(ButtonClicked[10] == false)
		{
			ButtonClicked[10] = true;
		}
		else
		{
			ButtonClicked[10] = false;
		}
		SetColor (UIButton.current);
		
		// Slots eleven to fourteen map a name only in category 1.
		switch(EM.GetCatagory())
		{
			case 0:	
				break;
			case 1:	
				if(ButtonClicked[10])
				{
					AddExerciseToDict ("Superman zweven", 1);
				}
				else{
					exerciseDict.Remove ("Superman zweven");
				}
				break;
			case 2:
				break;
			case 3:	
				break;
			case 4:	
				break;
			case 5:	
				break;
		}
	}
	
	//on 12th button
	public void Button12()
	{
		if(ButtonClicked[11] == false)
		{
			ButtonClicked[11] = true;
		}
		else
		{
			ButtonClicked[11] = false;
		}
		SetColor (UIButton.current);
		
		switch(EM.GetCatagory())
		{
			case 0:	
				break;
			case 1:	
				if(ButtonClicked[11])
				{
					AddExerciseToDict ("Plank maken", 1);
				}
				else{
					exerciseDict.Remove ("Plank maken");
				}
				break;
			case 2:
				break;
			case 3:	
				break;
			case 4:	
				break;
			case 5:	
				break;
		}
	}
	
	//on 13th button
	public void Button13()
	{
		if(ButtonClicked[12] == false)
		{
			ButtonClicked[12] = true;
		}
		else
		{
			ButtonClicked[12] = false;
		}
		SetColor (UIButton.current);
		
		switch(EM.GetCatagory())
		{
			case 0:	
				break;
			case 1:	
				if(ButtonClicked[12])
				{
					AddExerciseToDict ("Zijwaarts opdrukken", 1);
				}
				else{
					exerciseDict.Remove ("Zijwaarts opdrukken");
				}
				break;
			case 2:
				break;
			case 3:	
				break;
			case 4:	
				break;
			case 5:	
				break;
		}
	}
	
	//on 14th button
	public void Button14()
	{
		if(ButtonClicked[13] == false)
		{
			ButtonClicked[13] = true;
		}
		else
		{
			ButtonClicked[13] = false;
		}
		SetColor (UIButton.current);
		
		switch(EM.GetCatagory())
		{
			case 0:	
				break;
			case 1:	
				if(ButtonClicked[13])
				{
					// "Squat" is also slot one of category 4. SetButtonsActive picks index 13 or 0
					// depending on the category.
					AddExerciseToDict ("Squat", 1);
				}
				else{
					exerciseDict.Remove ("Squat");
				}
				break;
			case 2:
				break;
			case 3:	
				break;
			case 4:	
				break;
			case 5:	
				break;
		}
	}
	
	//On complete
	public void Done()
	{
		// Closing goes through the scale tween. Flags and colours are reset only once that tween
		// completes and calls TurnOff.
		TweenPanelDown();
	}
	
	/// <summary>
	/// Returns the live dictionary, not a copy, so a caller that changes it changes the selection.
	/// </summary>
	public Dictionary<string, int> GetExerciseDict()
	{
		return exerciseDict;
	}
	
	/// <summary>
	/// The container is activated before the buttons are re-marked and the scroller is reset.
	/// ExerciseChooseContainer fades to alpha 0 over 0.5 s while the panel grows to scale one with
	/// EaseOutBack over SM.GetTweenSpeed().
	/// </summary>
	public void TweenPanelUp()
	{
		FingerGestures.SetActive(false);
		SelectExerciseContainer.SetActive(true);
		SetButtonsActive();
		TweenAlpha.Begin (ExerciseChooseContainer, 0.5f, 0);
		scroller.ResetPosition();
		Holoville.HOTween.HOTween.To(SelectExerciseContainer.transform, SM.GetTweenSpeed(),
			new Holoville.HOTween.TweenParms().Prop("localScale", UnityEngine.Vector3.one, false).Ease(Holoville.HOTween.EaseType.EaseOutBack)
		);
	}
	
	/// <summary>
	/// The ContainsKey guard avoids the exception Dictionary.Add throws on a duplicate key. The
	/// first category to add a name keeps it.
	/// </summary>
	private void AddExerciseToDict(string exercise, int id)
	{
		if(!exerciseDict.ContainsKey(exercise))
		{
			exerciseDict.Add(exercise, id);
		}
	}
	
	/// <summary>
	/// Fades ExerciseChooseContainer back to alpha 1 over 1 s and shrinks the panel to
	/// SM.GetStartPanelScale(). TurnOff runs as the tween's completion callback.
	/// </summary>
	private void TweenPanelDown()
	{
		TweenAlpha.Begin (ExerciseChooseContainer, 1.0f, 1.0f);
		Holoville.HOTween.HOTween.To(SelectExerciseContainer.transform, SM.GetTweenSpeed(), 
			new Holoville.HOTween.TweenParms().Prop("localScale", SM.GetStartPanelScale(), false).Ease(Holoville.HOTween.EaseType.EaseInBack).OnComplete(TurnOff)
		);
	}
	
	/// <summary>
	/// Treats the button's current default alpha as its state. An alpha other than 1 is switched to
	/// white (selected), and an alpha of 1 goes back to the inspector defaultColor. Clicks only
	/// alternate if that inspector colour has an alpha other than 1, because white has alpha 1.
	/// </summary>
	private void SetColor(UIButton b)
	{
		if(b.defaultColor.a !=1.0f)
		{
			DisableButton (b);
		}
		else{
			EnableButton (b);
		}
	}
	
	
	/// <summary>
	/// For each chosen name found in BM's dictionary, which maps a name to a 1-based button number,
	/// a name added under the current category marks button val-1. Shared names use fixed slots
	/// instead. For example, "Shrugs" added under category 0 and reopened in category 2 fails the
	/// category test, so index 7 is marked. Names missing from BM's dictionary are skipped, and
	/// this method never clears a mark.
	/// </summary>
	private void SetButtonsActive()
	{
		GameObject[] b = BM.ScheduleButtonArray;
		Dictionary<string,int> dict = BM.GetButtonDictionary ();
		
		int val;
		
		foreach (KeyValuePair<string,int> pair in exerciseDict)
		{
			if (dict.TryGetValue(pair.Key, out val))
			{
				// Squat sits at another slot per category, so it always takes the shared-name branch.
				if(pair.Value == EM.GetCatagory() && pair.Key != "Squat")
				{
					// val is 1-based, so button number 1 maps to index 0.
					ButtonClicked[(val-1)] = true;
					DisableButton(b[(val-1)].GetComponent<UIButton>());
				}
				else 
				{
					if(pair.Key == "Handen draaien")
					{
						if(EM.GetCatagory()==0)
						{	
							ButtonClicked[2] = true;
							DisableButton(b[2].GetComponent<UIButton>());
						}
						else if(EM.GetCatagory()==2)
						{
							ButtonClicked[2] = true;
							DisableButton(b[2].GetComponent<UIButton>());
						}
					}
					if(pair.Key == "Squat")
					{
						if(EM.GetCatagory()==1)
						{	
							ButtonClicked[13] = true;
							DisableButton(b[13].GetComponent<UIButton>());
						}
						else if(EM.GetCatagory()==4)
						{
							ButtonClicked[0] = true;
							DisableButton(b[0].GetComponent<UIButton>());
						}
					}
					if(pair.Key == "Opdrukken tegen de muur")
					{
						if(EM.GetCatagory()==0)
						{	
							ButtonClicked[6] = true;
							DisableButton(b[6].GetComponent<UIButton>());
						}
						else if(EM.GetCatagory()==2)
						{
							ButtonClicked[6] = true;
							DisableButton(b[6].GetComponent<UIButton>());
						}
					}
					if(pair.Key == "Shrugs")
					{
						if(EM.GetCatagory()==0)
						{	
							ButtonClicked[5] = true;
							DisableButton(b[5].GetComponent<UIButton>());
						}
						else if(EM.GetCatagory()==2)
						{
							ButtonClicked[7] = true;
							DisableButton(b[7].GetComponent<UIButton>());
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Puts the inspector colour on the normal, hover and pressed states so the button looks the
	/// same in all of them. UpdateColor(true) applies the change at once rather than fading.
	/// </summary>
	private void EnableButton(UIButton b)
	{
		
		b.defaultColor = defaultColor;
		b.hover = defaultColor;
		b.pressed = defaultColor;
		b.UpdateColor(true);
	}
	
	/// <summary>
	/// Paints all three states white, which is the look that marks an exercise as selected.
	/// </summary>
	private void DisableButton(UIButton b)
	{
		b.defaultColor = Color.white;
		b.hover = Color.white;
		b.pressed = Color.white;
		b.UpdateColor(true);
	}
	
	/// <summary>
	/// Buttons and flags are reset in separate loops because the two arrays can differ in length.
	/// </summary>
	private void ResetButtonState()
	{
		GameObject[] b = BM.ScheduleButtonArray;
		for(int i=0; i<b.Length; i++)
		{
			EnableButton(b[i].GetComponent<UIButton>());
		}
		for(int j=0; j<ButtonClicked.Length;j ++)
		{
			ButtonClicked[j] = false;
		}
	}
	
	/// <summary>
	/// This is the HOTween completion callback from TweenPanelDown, so it runs after the panel has
	/// shrunk.
	/// </summary>
	private void TurnOff()
	{
		ResetButtonState();
		FingerGestures.SetActive(true);
		SelectExerciseContainer.SetActive(false);
	}
}
