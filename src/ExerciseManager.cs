/*
 * Turns a tap on one of fourteen numbered buttons into an exercise animation, using the
 * body-region index stored in catagory. SetButtons stores the index and asks ButtonManager to fill
 * the grid; ButtonManager then calls TweenPanelUp here when the schedule flag is 0. Each ButtonNN
 * handler picks the exercise name for its slot in that region, passes it to AnimationManager, then
 * tweens the panel down. When that tween ends, TurnOff hides the panel and resets catagory to 0.
 * The per-slot names follow the sprite order ButtonManager uses for the same region.
 */
using UnityEngine;

public class ExerciseManager : MonoBehaviour {

	public ButtonManager BM;
	public MainManager MM;
	public AnimationManager AM;
	public SettingsManager SM;
	public RadialManager RM;
    public PopupManager PM;

	public UISprite HeaderBar;
	public UILabel HeaderLabel;

	public GameObject ExercisePanelContainer;
	public UIScrollView scroller;
    
	/// <summary>
	/// Region index in the order of the SetButtons switch: 0 Shoulder, 1 Back, 2 Neck, 3 Elbow, 4
	/// Knee, 5 Calve, 6 Hip, 7 Ankle. It returns to 0 only when the closing tween completes.
	/// </summary>
	private int catagory;

	
	/// <summary>
	/// This is the only handler with a case for 7, since Ankle activates a single slot. In every
	/// handler, a category with no case plays nothing but still closes the panel.
	/// </summary>
	public void Button01() {
		switch (catagory) {
            case 0:
                AM.ShowAnimation("Katrollen");
                break;
            case 1:
                AM.ShowAnimation("Bolletje maken");
                break;
            case 2:
                AM.ShowAnimation("Buigen nek");
                break;
            case 3:
                AM.ShowAnimation("Onderarm rekken");
                break;
            case 4:
                AM.ShowAnimation("Squat");
                break;
            case 5:
                AM.ShowAnimation("Kuit rekken");
                break;
            case 6:
                AM.ShowAnimation("Binnenzijde bovenbeen rekken");
                break;
            case 7:
                AM.ShowAnimation("Evenwicht op 1 been");
                break;
		}
		TweenPanelDown ();
	}
	public void Button02() {
		switch (catagory) {
            case 0:
                AM.ShowAnimation("Slingeren");
                break;
            case 1:
                AM.ShowAnimation("Benen naar borst bewegen");
                break;
            case 2:
                AM.ShowAnimation("Draaien nek");
                break;
            case 3:
                AM.ShowAnimation("Pols trainen");
                break;
            case 4:
                AM.ShowAnimation("Goodmorning");
                break;
            case 5:
                AM.ShowAnimation("Kuit trainen");
                break;
            case 6:
                AM.ShowAnimation("Bovenbeenspier rekken");
                break;
		}
		TweenPanelDown ();
	}
	/// <summary>
	/// Empty cases, such as 3 and 5 here, play no animation; Elbow and Calve activate only two
	/// slots, so ButtonManager leaves this slot hidden for them.
	/// </summary>
	public void Button03() {
		switch (catagory) {
            case 0:
                AM.ShowAnimation("Handen draaien");
                break;
            case 1:
                AM.ShowAnimation("Benen wiegen");
                break;
            case 2:
                AM.ShowAnimation("Handen draaien");
                break;
            case 3:
                break;
		    case 4:
                AM.ShowAnimation("Uitvalspas");
                break;
		    case 5:
                break;
            case 6:
                AM.ShowAnimation("Achterkant bovenbeenspier rekken");
                break;
		}
		TweenPanelDown ();
	}
	public void Button04() {
		switch (catagory) {
		    case 0:
                AM.ShowAnimation("Schouder zijwaarts bewegen");
                break;
		    case 1:
                AM.ShowAnimation("Buigen");
                break;
            case 2:
                AM.ShowAnimation("Rekken zijkant nek");
                break;
		    case 3:
                break;
            case 4:
                AM.ShowAnimation("Squat op een been");
                break;
		    case 5:
			    break;
            case 6:
                AM.ShowAnimation("Balans houden");
                break;
		}
		TweenPanelDown ();
	}
	/// <summary>
	/// From this slot onward, Knee, Hip and Ankle have no entries because their grids hold at most
	/// four slots.
	/// </summary>
	public void Button05() {
		switch (catagory) {
		    case 0:
                AM.ShowAnimation("Schouder voor en achterwaarts bewegen");
                break;
            case 1:
                AM.ShowAnimation("Benen verlengen");
                break;
            case 2:
                AM.ShowAnimation("Rekken achterkant nek");
                break;
            case 3:
                break;
            case 4:
                break;
		    case 5:
                break;
		}
		TweenPanelDown ();
	}
	public void Button06() {
		switch (catagory) {
            case 0:
                AM.ShowAnimation("Shrugs");
                break;
            case 1:
                AM.ShowAnimation("Hol-bol kantelen");
                break;
            case 2:
                AM.ShowAnimation("Onderkin maken");
                break;
            case 3:
                break;
            case 4:
                break;
            case 5:
                break;
		}
		TweenPanelDown ();
	}
	public void Button07() {
		switch (catagory) {
            case 0:
                AM.ShowAnimation("Opdrukken tegen de muur");
                break;
            case 1:
                AM.ShowAnimation("Veren");
                break;
            case 2:
                AM.ShowAnimation("Opdrukken tegen de muur");
                break;
            case 3:
                break;
            case 4:
                break;
            case 5:
                break;
		}
		TweenPanelDown ();
	}
	public void Button08() {
		switch (catagory) {
            case 0:
                AM.ShowAnimation("Zagen");
                break;
            case 1:
                AM.ShowAnimation("Puppyhouding");
                break;
            case 2:
                AM.ShowAnimation("Shrugs");
                break;
		    case 3:
			    break;
            case 4:
                break;
            case 5:
                break;
		}
		TweenPanelDown ();
	}
	/// <summary>
	/// Only Shoulder and Back reach nine or more slots, so they are the only regions with
	/// animations from Button09 onward.
	/// </summary>
	public void Button09() {
		switch (catagory) {
            case 0:
                AM.ShowAnimation("Elastieken binnen");
                break;
            case 1:
                AM.ShowAnimation("Dwarse buikspieren trainen");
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
		TweenPanelDown ();
	}
	public void Button10() {
		switch (catagory) {
            case 0:
                AM.ShowAnimation("Elastieken buiten");
                break;
            case 1:
                AM.ShowAnimation("Bruggetje maken");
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
		TweenPanelDown ();
	}
	public void Button11() {
		switch (catagory) {
		    case 0:
                break;
            case 1:
                AM.ShowAnimation("Superman zweven");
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
		TweenPanelDown ();
	}
	public void Button12() {
		switch (catagory) {
            case 0:
                break;
            case 1:
                AM.ShowAnimation("Plank maken");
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
		TweenPanelDown ();
	}
	public void Button13() {
		switch (catagory) {
            case 0:
                break;
            case 1:
                AM.ShowAnimation("Zijwaarts opdrukken");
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
		TweenPanelDown ();
	}
	/// <summary>
	/// Only Back has a fourteenth slot; Squat here is index 13 of Back's sprites in ButtonManager.
	/// </summary>
	public void Button14() {
		switch (catagory) {
            case 0:
                break;
            case 1:
                AM.ShowAnimation("Squat");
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
		TweenPanelDown ();
    }

	// Calls a buttonmanager function
	public void SetButtons(int cat) {
		// The index is stored before BM.SetTexts, which ends by tweening a panel up, so any later
		// ButtonNN sees the region that matches the grid shown. An index outside 0 to 7 is still
		// stored but fills no buttons.
		catagory = cat;

		switch (cat) {
            case 0:
                BM.SetTexts("Shoulder");
                break;
            case 1:
                BM.SetTexts("Back");
                break;
            case 2:
                BM.SetTexts("Neck");
                break;
            case 3:
                BM.SetTexts("Elbow");
                break;
            case 4:
                BM.SetTexts("Knee");
                break;
            case 5:
                BM.SetTexts("Calve");
                break;
            case 6:
                BM.SetTexts("Hip");
                break;
            case 7:
                BM.SetTexts("Ankle");
                break;
		}
	}

    public void OpenURL() {
        // Only shows PopupManager's buy popup; nothing in this method opens a URL itself.
        PM.ShowBuyPopup();
    }

	// Reffered in wrongsheet
	public int GetCatagory() {
		return catagory;
	}
    public void SetCatagory(int cat)
    {
        // Changes only the stored index; SetButtons is the path that also refills ButtonManager's
        // grid.
        catagory = cat;
    }
    public void TweenPanelUp() {
        // Closes the radial menu, marks the panel active and resets the scroll view, then scales
        // the container to Vector3.one over SM.GetTweenSpeed() seconds. EaseOutBack overshoots
        // slightly before settling.
        RM.TweenRadialClosedWithoutHome();
        MM.SetActivePanel(true);
        scroller.ResetPosition();
        Holoville.HOTween.HOTween.To(ExercisePanelContainer.transform, SM.GetTweenSpeed(), new Holoville.HOTween.TweenParms().Prop("localScale", Vector3.one).Ease(Holoville.HOTween.EaseType.EaseOutBack));
    }
    
    void TweenPanelDown() {
        RM.TweenRadialClosedWithoutHome();
        // Scales back to SM.GetStartPanelScale() with EaseInBack. TurnOff runs only when the tween
        // completes, so until then the panel stays active and catagory keeps its value.
        Holoville.HOTween.HOTween.To(ExercisePanelContainer.transform, SM.GetTweenSpeed(), new Holoville.HOTween.TweenParms().Prop("localScale", SM.GetStartPanelScale()).Ease(Holoville.HOTween.EaseType.EaseInBack).OnComplete(TurnOff));
       
	}

	void TurnOff() {
		// Deactivating the container comes last, after MainManager is told the panel is inactive.
		// catagory falls back to 0, the Shoulder index.
		MM.SetActivePanel (false);
		catagory = 0;
		ExercisePanelContainer.SetActive (false);
	}
}
