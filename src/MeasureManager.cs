/*
 * Collects a smiley rating, a percentage and a note for the current exercise and, on Done, passes
 * them to TimeLineManager.AddItem. Drag recognition is off while the panel shows, and TurnOff, run
 * after the fade-out, resets every input.
 */
using UnityEngine;

public class MeasureManager : MonoBehaviour {

	public GameObject MeasurePanel;
	public GameObject TimeLinePanel;
	public UIButton[] Smileys;
	public UILabel SliderLabel;
	public Color DefaultColor;
	public UISlider slider;
	public UIInput noteInput;
	public TimeLineManager TM;
	public AnimationManager AM;
	public ExerciseManager EM;
	public DragRecognizer drag;
	public PopupManager PM;
	int SliderValue;
	int SelectedSmiley;
	EventDelegate ed;
	string notes = " ";

	// Use this for initialization
	void Start () {
		ed = new EventDelegate(this, "TurnOff");
		ed.oneShot = true;
	}

	public void Back(){
		TweenAlpha.Begin(MeasurePanel, 0.5f, 0f).onFinished.Add(ed);
	}

	public void ShowMeasureScreen(){
		MeasurePanel.SetActive(true);
		drag.enabled = false;
		TweenAlpha.Begin(MeasurePanel, 0.5f, 1f);
	}
	public void DisableMeasurePanel(){
		TweenAlpha.Begin(MeasurePanel, 0.5f, 0f);
	}

	public void Done(){
		// Zero means no smiley was chosen, so a popup is shown and nothing is saved.
		if(SelectedSmiley > 0){

			TimeLinePanel.SetActive(true);
			// TimeLinePanel is active only for the AddItem call.
			TM.AddItem(SelectedSmiley, SliderValue, EM.GetCatagory(), notes, AM.GetCurrentAnimation());
			TimeLinePanel.SetActive(false);
			TweenAlpha.Begin(MeasurePanel, 0.5f, 0f).onFinished.Add(ed);
		}else{
			PM.ShowPopup(Language.Get("Popup_Header"), Language.Get("Popup_Body"));
		}
	}

	public void Smiley(){
		ResetSmileys();
		// Button names are 1-based numbers: a button named 3 selects Smileys[2].
		SelectedSmiley = int.Parse(UIButton.current.name);
		Smileys[SelectedSmiley -1].defaultColor = Color.white;
		Smileys[SelectedSmiley -1].hover = Color.white;
		Smileys[SelectedSmiley -1].UpdateColor(true);
	}

	public void OnSubmitNotes(){
		notes = UIInput.current.value;
	}

	public void OnValueChangeSlider(){
		// The slider value from 0 to 1 becomes a truncated percent; for example, 0.456 gives 45.
		SliderValue = (int)(UIProgressBar.current.value * 100);
		SliderLabel.text = SliderValue +"%";
	}

	void ResetSmileys(){
		foreach(UIButton target in Smileys){
			target.hover = DefaultColor;
			target.ResetDefaultColor();
		}
		SelectedSmiley = 0;
	}

	void TurnOff(){
		ResetSmileys();
		slider.value = 0f;
		noteInput.value = null;
		notes = " ";
		drag.enabled = true;
		MeasurePanel.SetActive(false);
	}
}
