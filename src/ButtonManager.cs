/*
 * Fills one grid of exercise buttons for a chosen body region and mirrors it onto a second set of
 * schedule buttons. SetTexts takes a region name and hides every button. It then re-activates as
 * many buttons as the region has exercises and writes localized labels and sprite names slot by
 * slot, copying each value from the exercise set into the schedule set. Only the first slot keeps
 * its normal colours: the rest are painted DisabledColor, and the schedule copies also lose their
 * click handlers. A name-to-slot dictionary, built once in Start, is exposed through
 * GetButtonDictionary.
 */
using UnityEngine;
using System.Collections.Generic;

public class ButtonManager : MonoBehaviour {
	public ExerciseManager EM;
	public SelectExerciseManager SEM;
	public UIGrid Grid;
	public UIScrollView scroller;

	/// <summary>
	/// Label and sprite arrays are indexed by the same slot number as Buttons and ScheduleButtons.
	/// Because Back writes indices 0 to 13, every one of these arrays needs at least 14 entries.
	/// </summary>
	public UILabel[] ButtonLabels;
	public UILabel[] ScheduleButtonLabels;

	public UISprite[] ButtonSprites;
	public UISprite[] ScheduleButtonSprites;

	public GameObject[] Buttons;
	public GameObject[] ScheduleButtons;
    /// <summary>
    /// These read-only properties return the same array references as the fields, so a caller that
    /// changes an element changes this manager's buttons.
    /// </summary>
    public GameObject[] ButtonArray { get { return Buttons; } }
    public GameObject[] ScheduleButtonArray { get { return ScheduleButtons; } }

    /// <summary>
    /// The SetDisabledState methods write this colour into every colour state of the slots after
    /// the first, so hovering or pressing such a button shows no change.
    /// </summary>
    public Color32 DisabledColor;

    /// <summary>
    /// Maps exercise names to 1-based slot numbers. SetButtonDict fills it, and nothing in this
    /// class clears it.
    /// </summary>
    private Dictionary<string, int> buttonDict = new Dictionary<string, int>();
	
	void Start () {
        // Start runs once per component, so the Add calls in SetButtonDict run once; a second run
        // would throw on the first key already present.
        SetButtonDict();
	}

	// Called from ExcersiceManager
	public void SetTexts(string cat){
		// Each case passes its exercise count to SetButtonState before writing texts and sprites,
		// so slots beyond that count stay hidden. For example, "Neck" activates 8 slots and its
		// methods fill indices 0 to 7. A name that matches no case leaves the buttons as they
		// were, but a panel is still tweened up afterwards. PlayerPrefs.GetInt returns 0 for a
		// missing "Schedule" key, so in that case EM's panel opens rather than SEM's.
		switch (cat) {
		case "Shoulder":
            SetButtonState(false, 10);
			SetShoulderTexts ();
			SetShoulderSprites();
			// The scroll view is reset only after the new set of buttons has been activated, so it
			// is positioned against the new list and not the previous region's.
			scroller.ResetPosition ();
			break;
		case "Back":
			SetButtonState (false, 14);
			SetBackTexts ();
			SetBackSprites();
			scroller.ResetPosition ();
			break;
		case "Neck":
			SetButtonState (false, 8);
			SetNeckTexts ();
			SetNeckSprites();
			scroller.ResetPosition ();
			break;
		case "Elbow":
			SetButtonState (false, 2);
			SetElbowTexts ();
			SetElbowSprites();
			scroller.ResetPosition ();
			break;
		case "Knee":
			SetButtonState (false, 4);
			SetKneeTexts ();
			SetKneeSprites();
			scroller.ResetPosition ();
			break;
		case "Calve":
			SetButtonState (false, 2);
			SetCalveTexts ();
			SetCalveSprites();
			scroller.ResetPosition ();
			break;
		case "Hip":
			SetButtonState (false, 4);
			SetHipTexts ();
			SetHipSprites();
			scroller.ResetPosition ();
			break;
		case "Ankle":
			// With a count of 1 only slot 0 is active, and EnableButtons never applies disabled
			// styling to slot 0, so no button in this region gets DisabledColor.
			SetButtonState (false, 1);
			SetAnkleTexts ();
			SetAnkleSprites();
			scroller.ResetPosition ();
			break;
		}

        // Schedule?
		if(PlayerPrefs.GetInt ("Schedule") == 0)
            EM.TweenPanelUp ();
        else
            SEM.TweenPanelUp();
	}
    /// <summary>
    /// Returns the live dictionary, not a copy, so changes a caller makes are seen here too. Values
    /// start at 1, one above the array index used in the Set...Sprites methods.
    /// </summary>
    public Dictionary<string, int> GetButtonDictionary()
    {
        return buttonDict;
    }

    // Shoulder
    #region Texts & Sprites: Shoulder
    void SetShoulderTexts()
    {
        // Indices 0 to 9 match the count 10 passed to SetButtonState for Shoulder; writing past
        // the count passed would only fill a hidden button.
        ButtonLabels[0].text = Language.Get("ShoulderLabel1");
        ButtonLabels[1].text = Language.Get("ShoulderLabel2");
        ButtonLabels[2].text = Language.Get("ShoulderLabel3");
        ButtonLabels[3].text = Language.Get("ShoulderLabel4");
        ButtonLabels[4].text = Language.Get("ShoulderLabel5");
        ButtonLabels[5].text = Language.Get("ShoulderLabel6");
        ButtonLabels[6].text = Language.Get("ShoulderLabel7");
        ButtonLabels[7].text = Language.Get("ShoulderLabel8");
        ButtonLabels[8].text = Language.Get("ShoulderLabel9");
        ButtonLabels[9].text = Language.Get("ShoulderLabel10");

        // Schedule labels copy the exercise labels that were just set, so this block must follow
        // the Language.Get assignments; swapping them would copy the previous region's text.
        ScheduleButtonLabels[0].text = ButtonLabels[0].text;
        ScheduleButtonLabels[1].text = ButtonLabels[1].text;
        ScheduleButtonLabels[2].text = ButtonLabels[2].text;
        ScheduleButtonLabels[3].text = ButtonLabels[3].text;
        ScheduleButtonLabels[4].text = ButtonLabels[4].text;
        ScheduleButtonLabels[5].text = ButtonLabels[5].text;
        ScheduleButtonLabels[6].text = ButtonLabels[6].text;
        ScheduleButtonLabels[7].text = ButtonLabels[7].text;
        ScheduleButtonLabels[8].text = ButtonLabels[8].text;
        ScheduleButtonLabels[9].text = ButtonLabels[9].text;
    }

    void SetShoulderSprites()
    {
        // Index order here fixes the slot numbers stored in buttonDict. For example, Zagen at
        // index 7 is slot 8 and Katrollen at index 0 is slot 1.
        ButtonSprites[0].spriteName = "Katrollen";
        ButtonSprites[1].spriteName = "Slingeren";
        ButtonSprites[2].spriteName = "Handen draaien";
        ButtonSprites[3].spriteName = "Schouder zijwaarts bewegen";
        ButtonSprites[4].spriteName = "SchouderVEAB";
        ButtonSprites[5].spriteName = "Shrugs";
        ButtonSprites[6].spriteName = "Opdrukken tegen de muur";
        ButtonSprites[7].spriteName = "Zagen";
        ButtonSprites[8].spriteName = "Elastieken binnen";
        ButtonSprites[9].spriteName = "Elastieken buiten";

        // The schedule set repeats the same literals instead of copying from ButtonSprites, so any
        // rename above must be repeated here to keep both grids showing the same sprite.
        ScheduleButtonSprites[0].spriteName = "Katrollen";
        ScheduleButtonSprites[1].spriteName = "Slingeren";
        ScheduleButtonSprites[2].spriteName = "Handen draaien";
        ScheduleButtonSprites[3].spriteName = "Schouder zijwaarts bewegen";
        ScheduleButtonSprites[4].spriteName = "SchouderVEAB";
        ScheduleButtonSprites[5].spriteName = "Shrugs";
        ScheduleButtonSprites[6].spriteName = "Opdrukken tegen de muur";
        ScheduleButtonSprites[7].spriteName = "Zagen";
        ScheduleButtonSprites[8].spriteName = "Elastieken binnen";
        ScheduleButtonSprites[9].spriteName = "Elastieken buiten";
    }
    #endregion

	#region Texts & Sprites Back
	void SetBackTexts () {
		// Back has the largest count, 14 slots at indices 0 to 13, and so sets the minimum length
		// of every button, label and sprite array.
		ButtonLabels [0].text = Language.Get ("BackLabel1");
		ButtonLabels [1].text = Language.Get ("BackLabel2");
		ButtonLabels [2].text = Language.Get ("BackLabel3");
		ButtonLabels [3].text = Language.Get ("BackLabel4");
		ButtonLabels [4].text = Language.Get ("BackLabel5");
		ButtonLabels [5].text = Language.Get ("BackLabel6");
		ButtonLabels [6].text = Language.Get ("BackLabel7");
		ButtonLabels [7].text = Language.Get ("BackLabel8");
		ButtonLabels [8].text = Language.Get ("BackLabel9");
		ButtonLabels [9].text = Language.Get ("BackLabel10");
		ButtonLabels [10].text = Language.Get ("BackLabel11");
		ButtonLabels [11].text = Language.Get ("BackLabel12");
		ButtonLabels [12].text = Language.Get ("BackLabel13");
		ButtonLabels [13].text = Language.Get ("BackLabel14");

		ScheduleButtonLabels[0].text = ButtonLabels[0].text;
		ScheduleButtonLabels[1].text = ButtonLabels[1].text;
		ScheduleButtonLabels[2].text = ButtonLabels[2].text;
		ScheduleButtonLabels[3].text = ButtonLabels[3].text;
		ScheduleButtonLabels[4].text = ButtonLabels[4].text;
		ScheduleButtonLabels[5].text = ButtonLabels[5].text;
		ScheduleButtonLabels[6].text = ButtonLabels[6].text;
		ScheduleButtonLabels[7].text = ButtonLabels[7].text;
		ScheduleButtonLabels[8].text = ButtonLabels[8].text;
		ScheduleButtonLabels[9].text = ButtonLabels[9].text;
		ScheduleButtonLabels[10].text = ButtonLabels[10].text;
		ScheduleButtonLabels[11].text = ButtonLabels[11].text;
		ScheduleButtonLabels[12].text = ButtonLabels[12].text;
		ScheduleButtonLabels[13].text = ButtonLabels[13].text;
	}

	void SetBackSprites() {
		// The order matches the Back cases of ExerciseManager's Button01 to Button14; for example,
		// Squat at index 13 is what Button14 shows for category 1.
		ButtonSprites [0].spriteName = "Bolletje maken";
		ButtonSprites [1].spriteName = "Benen naar borst bewegen";
		ButtonSprites [2].spriteName = "Benen wiegen";
		ButtonSprites [3].spriteName = "Buigen";
		ButtonSprites [4].spriteName = "Benen verlengen";
		ButtonSprites [5].spriteName = "Hol-bol kantelen";
		ButtonSprites [6].spriteName = "Veren";
		ButtonSprites [7].spriteName = "Puppyhouding";
		ButtonSprites [8].spriteName = "Dwarse buikspieren trainen";
		ButtonSprites [9].spriteName = "Bruggetje maken";
		ButtonSprites [10].spriteName = "Superman zweven";
		ButtonSprites [11].spriteName = "Plank maken";
		ButtonSprites [12].spriteName = "Zijwaarts opdrukken";
		ButtonSprites [13].spriteName = "Squat";

		// The schedule sprites copy from ButtonSprites, so these lines must run after the
		// assignments above.
		ScheduleButtonSprites[0].spriteName = ButtonSprites[0].spriteName;
		ScheduleButtonSprites[1].spriteName = ButtonSprites[1].spriteName;
		ScheduleButtonSprites[2].spriteName = ButtonSprites[2].spriteName;
		ScheduleButtonSprites[3].spriteName = ButtonSprites[3].spriteName;
		ScheduleButtonSprites[4].spriteName = ButtonSprites[4].spriteName;
		ScheduleButtonSprites[5].spriteName = ButtonSprites[5].spriteName;
		ScheduleButtonSprites[6].spriteName = ButtonSprites[6].spriteName;
		ScheduleButtonSprites[7].spriteName = ButtonSprites[7].spriteName;
		ScheduleButtonSprites[8].spriteName = ButtonSprites[8].spriteName;
		ScheduleButtonSprites[9].spriteName = ButtonSprites[9].spriteName;
		ScheduleButtonSprites[10].spriteName = ButtonSprites[10].spriteName;
		ScheduleButtonSprites[11].spriteName = ButtonSprites[11].spriteName;
		ScheduleButtonSprites[12].spriteName = ButtonSprites[12].spriteName;
		ScheduleButtonSprites[13].spriteName = ButtonSprites[13].spriteName;
	}
	#endregion

	#region Texts & Sprites Neck
	void SetNeckTexts() {
		// Neck has eight slots, indices 0 to 7, matching the count 8 passed for it in SetTexts.
		ButtonLabels [0].text = Language.Get ("NeckLabel1");
		ButtonLabels [1].text = Language.Get ("NeckLabel2");
		ButtonLabels [2].text = Language.Get ("NeckLabel3");
		ButtonLabels [3].text = Language.Get ("NeckLabel4");
		ButtonLabels [4].text = Language.Get ("NeckLabel5");
		ButtonLabels [5].text = Language.Get ("NeckLabel6");
		ButtonLabels [6].text = Language.Get ("NeckLabel7");
		ButtonLabels [7].text = Language.Get ("NeckLabel8");

		ScheduleButtonLabels[0].text = ButtonLabels[0].text;
		ScheduleButtonLabels[1].text = ButtonLabels[1].text;
		ScheduleButtonLabels[2].text = ButtonLabels[2].text;
		ScheduleButtonLabels[3].text = ButtonLabels[3].text;
		ScheduleButtonLabels[4].text = ButtonLabels[4].text;
		ScheduleButtonLabels[5].text = ButtonLabels[5].text;
		ScheduleButtonLabels[6].text = ButtonLabels[6].text;
		ScheduleButtonLabels[7].text = ButtonLabels[7].text;
	}

	void SetNeckSprites() {
		// Handen draaien, Opdrukken tegen de muur and Shrugs also appear in the Shoulder grid; the
		// same sprite name is reused at a different slot index.
		ButtonSprites [0].spriteName = "Buigen nek";
		ButtonSprites [1].spriteName = "Draaien nek";
		ButtonSprites [2].spriteName = "Handen draaien";
		ButtonSprites [3].spriteName = "Rekken zijkant nek";
		ButtonSprites [4].spriteName = "Rekken achterkant nek";
		ButtonSprites [5].spriteName = "Onderkin maken";
		ButtonSprites [6].spriteName = "Opdrukken tegen de muur";
		ButtonSprites [7].spriteName = "Shrugs";

		ScheduleButtonSprites[0].spriteName = ButtonSprites[0].spriteName;
		ScheduleButtonSprites[1].spriteName = ButtonSprites[1].spriteName;
		ScheduleButtonSprites[2].spriteName = ButtonSprites[2].spriteName;
		ScheduleButtonSprites[3].spriteName = ButtonSprites[3].spriteName;
		ScheduleButtonSprites[4].spriteName = ButtonSprites[4].spriteName;
		ScheduleButtonSprites[5].spriteName = ButtonSprites[5].spriteName;
		ScheduleButtonSprites[6].spriteName = ButtonSprites[6].spriteName;
		ScheduleButtonSprites[7].spriteName = ButtonSprites[7].spriteName;
	}
	#endregion
	
	#region Texts & Sprites Elbow
	void SetElbowTexts() {
		// Two slots, matching the count 2 passed for Elbow in SetTexts.
		ButtonLabels [0].text = Language.Get ("WristLabel1");
		ButtonLabels [1].text = Language.Get ("WristLabel2");

		ScheduleButtonLabels[0].text = ButtonLabels[0].text;
		ScheduleButtonLabels[1].text = ButtonLabels[1].text;
	}
	
	void SetElbowSprites() {
		ButtonSprites [0].spriteName = "Onderarm rekken";
		ButtonSprites [1].spriteName = "Pols trainen";

		ScheduleButtonSprites[0].spriteName = "Onderarm rekken";
		ScheduleButtonSprites[1].spriteName = "Pols trainen";
	}
    #endregion

    #region Texts & Sprites Knee
    /// <summary>
    /// Sprites and texts touch different fields, so it makes no difference that this method is
    /// written before SetKneeTexts while SetTexts calls the texts first.
    /// </summary>
    void SetKneeSprites() {
		ButtonSprites [0].spriteName = "Squat";
		ButtonSprites [1].spriteName = "Goodmorning";
		ButtonSprites [2].spriteName = "Uitvalspas";
		ButtonSprites [3].spriteName = "Squat op een been";

		ScheduleButtonSprites[0].spriteName = ButtonSprites[0].spriteName;
		ScheduleButtonSprites[1].spriteName = ButtonSprites[1].spriteName;
		ScheduleButtonSprites[2].spriteName = ButtonSprites[2].spriteName;
		ScheduleButtonSprites[3].spriteName = ButtonSprites[3].spriteName;
	}
	
	void SetKneeTexts() {
		ButtonLabels [0].text = Language.Get ("KneeLabel1");
		ButtonLabels [1].text = Language.Get ("KneeLabel2");
		ButtonLabels [2].text = Language.Get ("KneeLabel3");
		ButtonLabels [3].text = Language.Get ("KneeLabel4");

		ScheduleButtonLabels[0].text = ButtonLabels[0].text;
		ScheduleButtonLabels[1].text = ButtonLabels[1].text;
		ScheduleButtonLabels[2].text = ButtonLabels[2].text;
		ScheduleButtonLabels[3].text = ButtonLabels[3].text;
	}
    #endregion

    #region Texts & Sprites Calve
    /// <summary>
    /// Calve fills the same two slots as Elbow, indices 0 and 1.
    /// </summary>
    void SetCalveSprites() {
		ButtonSprites [0].spriteName = "Kuit rekken";
		ButtonSprites [1].spriteName = "Kuit trainen";

		ScheduleButtonSprites[0].spriteName = "Kuit rekken";
		ScheduleButtonSprites[1].spriteName = "Kuit trainen";
	}
	
	void SetCalveTexts() {
		ButtonLabels [0].text = Language.Get ("CalfeLabel1");
		ButtonLabels [1].text = Language.Get ("CalfeLabel2");

		ScheduleButtonLabels[0].text = ButtonLabels[0].text;
		ScheduleButtonLabels[1].text = ButtonLabels[1].text;
	}
    #endregion

    #region Texts & Sprites Hip
    /// <summary>
    /// The Hip and Ankle helpers are public. A direct call skips SetButtonState, so which buttons
    /// are visible stays as it was.
    /// </summary>
    public void SetHipTexts() {
		ButtonLabels [0].text = Language.Get ("HipLabel1");
		ButtonLabels [1].text = Language.Get ("HipLabel2");
		ButtonLabels [2].text = Language.Get ("HipLabel3");
		ButtonLabels [3].text = Language.Get ("HipLabel4");

		ScheduleButtonLabels[0].text = ButtonLabels[0].text;
		ScheduleButtonLabels[1].text = ButtonLabels[1].text;
		ScheduleButtonLabels[2].text = ButtonLabels[2].text;
		ScheduleButtonLabels[3].text = ButtonLabels[3].text;
	}

	public void SetHipSprites() {
		ButtonSprites [0].spriteName = "Binnenzijde bovenbeen rekken";
		ButtonSprites [1].spriteName = "Bovenbeenspier rekken";
		ButtonSprites [2].spriteName = "Achterkant bovenbeenspier rekken";
		ButtonSprites [3].spriteName = "Balans houden";

		ScheduleButtonSprites[0].spriteName = ButtonSprites[0].spriteName;
		ScheduleButtonSprites[1].spriteName = ButtonSprites[1].spriteName;
		ScheduleButtonSprites[2].spriteName = ButtonSprites[2].spriteName;
		ScheduleButtonSprites[3].spriteName = ButtonSprites[3].spriteName;
	}
    #endregion

    #region Texts & Sprites Ankle
	/// <summary>
	/// Ankle uses only slot 0, matching the count 1 passed in SetTexts.
	/// </summary>
	public void SetAnkleSprites() {
		ButtonSprites [0].spriteName = "Evenwicht op 1 been";
		ScheduleButtonSprites[0].spriteName = "Evenwicht op 1 been";
	}

	public void SetAnkleTexts() {
		ButtonLabels [0].text = Language.Get ("AnkleLabel1");
		ScheduleButtonLabels[0].text = ButtonLabels[0].text;
			
	}
    #endregion

    #region Common functions
    // Disable and show(specified number) buttons and labels
	public void SetButtonState (bool state, int amount) {
		// Both sets are set to state first, then EnableButtons switches the first amount slots
		// back on. An amount of 0 skips that step, so SetButtonState(false, 0) hides the whole
		// grid.
		foreach(GameObject button in Buttons){
			button.SetActive(state);
		}
		
		foreach(GameObject button in ScheduleButtons){
			button.SetActive(state);
		}
		
		if (amount != 0)
			EnableButtons (amount);
	}

    // Dictionary with buttons: each exercise's 1-based slot in its region's grid, in the order of
    // the Set...Sprites methods. Squat, listed by Back and Knee, keeps 1, the Knee slot it is
    // chosen from in this Lite build.
    void SetButtonDict()
    {
        // Shoulder
        buttonDict.Add("Slingeren", 2);
        // Add throws ArgumentException on a key that is already present, so every key in this
        // method must be distinct. Values may repeat across regions; for example, slot 1 belongs
        // to Katrollen, Bolletje maken, Onderarm rekken and others.
        buttonDict.Add("Handen draaien", 3);
        buttonDict.Add("Schouder zijwaarts bewegen", 4);
        buttonDict.Add("Schouder voor en achterwaarts bewegen", 5);
        buttonDict.Add("Zagen", 8);
        buttonDict.Add("Elastieken binnen", 9);
        buttonDict.Add("Elastieken buiten", 10);
        buttonDict.Add("Opdrukken tegen de muur", 7);
        buttonDict.Add("Katrollen", 1);

        // Back
        buttonDict.Add("Squat", 1);
        buttonDict.Add("Benen wiegen", 3);
        buttonDict.Add("Bolletje maken", 1);
        buttonDict.Add("Benen naar borst bewegen", 2);
        buttonDict.Add("Bruggetje maken", 10);
        buttonDict.Add("Benen verlengen", 5);
        buttonDict.Add("Hol-bol kantelen", 6);
        buttonDict.Add("Superman zweven", 11);
        buttonDict.Add("Plank maken", 12);
        buttonDict.Add("Zijwaarts opdrukken", 13);
        buttonDict.Add("Buigen", 4);
        buttonDict.Add("Dwarse buikspieren trainen", 9);
        buttonDict.Add("Puppyhouding", 8);
        buttonDict.Add("Veren", 7);

        // Neck
        buttonDict.Add("Rekken zijkant nek", 4);
        buttonDict.Add("Draaien nek", 2);
        buttonDict.Add("Buigen nek", 1);
        // NHanden draaien and KSquat are keys as written. A lookup by the plain name Handen
        // draaien returns 3, the Shoulder slot, which is also the Neck slot that shows that
        // sprite.
        buttonDict.Add("NHanden draaien", 3);
        buttonDict.Add("Onderkin maken", 6);
        
        // Knee
        buttonDict.Add("KSquat", 1);
        buttonDict.Add("Squat op een been", 4);
        buttonDict.Add("Goodmorning", 2);
        buttonDict.Add("Uitvalspas", 3);

        // Wrist
        buttonDict.Add("Onderarm rekken", 1);
        buttonDict.Add("Pols trainen", 2);

        // Calf
        buttonDict.Add("Kuit rekken", 1);
        buttonDict.Add("Kuit trainen", 2);

        // Hip
        buttonDict.Add("Achterkant bovenbeenspier rekken", 3);
        buttonDict.Add("Balans houden", 4);
        buttonDict.Add("Binnenzijde bovenbeen rekken", 1);
        buttonDict.Add("Bovenbeenspier rekken", 2);

        // Ankle
        buttonDict.Add("Evenwicht op 1 been", 1);
    }
	
	// Amount is collection length in SetText functions
	void EnableButtons(int amount) {
		// Activates slots 0 to amount-1 in both sets; an amount larger than either array's length
		// throws IndexOutOfRangeException. With amount 4, slot 0 keeps its colours and slots 1 to
		// 3 get DisabledColor.
		for (int i = 0; i < amount; ++i) {
			Buttons[i].SetActive (true);
			ScheduleButtons[i].SetActive (true);

            // First button is enabled in Exemanager
			if (i > 0) {
				// GetComponent returns null when a button has no UIButton, and the styling method
				// would then throw when it sets the first colour.
				SetDisabledStateExcercise (Buttons [i].GetComponent<UIButton>());
				SetDisabledStateSchedule(ScheduleButtons[i].GetComponent<UIButton>());
			}
		}
	}

	void SetDisabledStateExcercise(UIButton button) {
        
		// All four colour states get the same value so that no interaction changes the look;
		// UpdateColor(true) applies it at once instead of tweening.
		button.defaultColor = DisabledColor;
		button.hover = DisabledColor;
		button.pressed = DisabledColor;
        button.disabledColor = DisabledColor;
		button.UpdateColor(true);
	}

	void SetDisabledStateSchedule(UIButton button) {

        // Setting onClick to null drops every click delegate on this schedule button, so tapping
        // it runs nothing. The exercise-set counterpart keeps its handlers and only changes
        // colour.
        button.onClick = null;
		button.defaultColor = DisabledColor;
		button.hover = DisabledColor;
		button.pressed = DisabledColor;
		button.disabledColor = DisabledColor;
		button.UpdateColor(true);
	}
    #endregion
}
