/*
 * Edits the reminder for one scheduled exercise or for the whole schedule. It loads a stored
 * Schedule row into labels and pickers, tracks the picked date, hour, minute and repeat text, and
 * on Done writes them back through DatabaseManager and asks NotificationManager for a
 * notification. The date and repeat pickers share one slot on screen, so isActive and
 * pickerCallback form a small state machine. Opening one picker while the other is up first slides
 * the open one down, and that tween's callback then opens the requested picker or finishes with
 * Done. Start must run before any picker closes, since the close tweens attach the delegates it
 * builds.
 */
using System;
using System.Globalization;
using UnityEngine;

public class RememberManager : MonoBehaviour {

    public NotificationManager NM;
    public SettingsManager SM;
    public DatabaseManager DM;
    public MainManager MM;
    public PopupManager PM;
    public AnimationManager AM;
    public TranslateExerciseManager TEM;
    public DateManager DateM;
    public UILabel DateLabel;
    public UILabel RepeatLabel;
    public UILabel CatagoryLabel;
    public UILabel ExerciseLabel;
    public IPTextPicker TextPicker;
    public IPDatePicker datePicker;
    public IPNumberPicker HourPicker;
    public IPNumberPicker MinutePicker;
    public GameObject DatePickerObj;
    public GameObject RepeatPickerObj;
    public GameObject RememberPanelContainer;
    public GameObject SchedulePanelContainer;
    /// <summary>
    /// Index 0 is true while the date picker is up and index 1 while the repeat picker is up. The
    /// code sets one true only when both are false, so at most one is true at a time, and the array
    /// must hold at least two entries.
    /// </summary>
    public bool[] isActive;
    public UISprite exerciseSprite;

    private DateTime datePicked;
    private int hour;
    private int minute;
    private int dayPicked;
    /// <summary>
    /// Action run after a picker slides down through TurnPickersOffCallback: 1 opens the date
    /// picker, 2 opens the repeat picker and 3 calls Done. Any other value only closes.
    /// </summary>
    private int pickerCallback;
    private int returnPanel; //0 - From Remember 1 - From Schedule
    private string day;
    private string month;
    /// <summary>
    /// Repeat text from the repeat picker. Only OnRepeatPickerPicked sets it, and Done stores it as
    /// the row's Repeat.
    /// </summary>
    private string interval;
    /// <summary>
    /// Each delegate is one-shot, so it fires at the end of one tween and is then removed from that
    /// tween's onFinished list.
    /// </summary>
    private EventDelegate ed01;
    private EventDelegate ed02;
    private EventDelegate ed03;
    /// <summary>
    /// Row being edited. It is null when SetGenericScreenInfo finds no "Schedule" row, which is how
    /// Done knows to create one.
    /// </summary>
    private Schedule currentItem;

    void Start() {
        CreateEventDelegates();
    }

    void CreateEventDelegates() {
        ed01 = new EventDelegate(this, "TurnPickersOff");
        ed01.oneShot = true;
        ed02 = new EventDelegate(this, "TurnPickersOffCallback");
        ed02.oneShot = true;
        ed03 = new EventDelegate(this, "TurnOffPanel");
        ed03.oneShot = true;
    }

    /// <summary>
    /// Rebuilds the label from the fields as weekday, day number, month name, a full stop and a
    /// 24-hour time with both parts padded to two digits. For hour 7 and minute 5 the tail reads ".
    /// 07:05"; for hour 14 and minute 30 it reads ". 14:30".
    /// </summary>
    void SetDateLabel() {

        string day = DateM.GetDayOfWeek((int)datePicked.DayOfWeek);
        string month = DateM.GetMonth(datePicked.Month);

        if (hour < 10 && minute < 10) {
            DateLabel.text = day + " " + datePicked.Day + " " + month + ". 0" + hour + ":0" + minute;
        } else if (hour < 10 && minute > 9) {
            DateLabel.text = day + " " + datePicked.Day + " " + month + ". 0" + hour + ":" + minute;
        } else if (hour > 9 && minute < 10) {
            DateLabel.text = day + " " + datePicked.Day + " " + month + ". " + hour + ":0" + minute;
        } else {
            DateLabel.text = day + " " + datePicked.Day + " " + month + ". " + hour + ":" + minute;
        }
    }

    /// <summary>
    /// Makes the argument's date and time the screen's own, so the label shows it and Done keeps it
    /// until the user picks another.
    /// </summary>
    void SetDateLabel(DateTime date) {
        // Copying into the fields matters because GetDateString and the parameterless overload
        // read the fields, not the argument.
        datePicked = date;
        hour = date.Hour;
        minute = date.Minute;

        string day = DateM.GetDayOfWeek((int)date.DayOfWeek);
        string month = DateM.GetMonth(date.Month);

        if (hour < 10 && minute < 10) {
            DateLabel.text = day + " " + date.Day + " " + month + ". 0" + hour + ":0" + minute;
        } else if (hour < 10 && minute > 9) {
            DateLabel.text = day + " " + date.Day + " " + month + ". 0" + hour + ":" + minute;
        } else if (hour > 9 && minute < 10) {
            DateLabel.text = day + " " + date.Day + " " + month + ". " + hour + ":0" + minute;
        } else {
            DateLabel.text = day + " " + date.Day + " " + month + ". " + hour + ":" + minute;
        }
    }

    /// <summary>
    /// Maps a category index from 0 to 6 onto a localized header key. The keys are not in index
    /// order (1 uses HeaderLabel4, 5 uses HeaderLabel7), and any other value leaves the label
    /// unchanged.
    /// </summary>
    void SetCatagory(int cat) {

        switch (cat) {

            case 0: 
                CatagoryLabel.text = Language.Get("HeaderLabel1");
                break;

            case 1: 
                CatagoryLabel.text = Language.Get("HeaderLabel4");
                break;

            case 2: 
                CatagoryLabel.text = Language.Get("HeaderLabel2");
                break;

            case 3: 
                CatagoryLabel.text = Language.Get("HeaderLabel3");
                break;

            case 4: 
                CatagoryLabel.text = Language.Get("HeaderLabel5");
                break;

            case 5: 
                CatagoryLabel.text = Language.Get("HeaderLabel7");
                break;

            case 6:
                CatagoryLabel.text = Language.Get("HeaderLabel6");
                break;
        }
    }

    /// <summary>
    /// Activates the picker and slides it to y -350 over a quarter second. The matching down tweens
    /// return it to y -725.
    /// </summary>
    void TweenPickerUp(GameObject obj) {
        obj.SetActive(true);
        TweenPosition.Begin(obj, 0.25f, new Vector3(-30f, -350f, 0f));
    }

    void TweenPickerDown(GameObject obj) {
        // Slides the picker out of view and then runs TurnPickersOff, which only hides both
        // pickers and clears both flags.
        TweenPosition.Begin(obj, 0.25f, new Vector3(-30f, -725f, 0f)).onFinished.Add(ed01);
    }

    void TweenPickerDownCallBack(GameObject obj) {
        // Same slide as TweenPickerDown, but it ends in TurnPickersOffCallback, so the action
        // queued in pickerCallback runs once the picker is out of view.
        TweenPosition.Begin(obj, 0.25f, new Vector3(-30f, -725f, 0f)).onFinished.Add(ed02);      
    }

    void TurnPickersOff() {
        DatePickerObj.SetActive(false);
        RepeatPickerObj.SetActive(false);
        isActive[0] = false;
        isActive[1] = false;
    } 

    /// <summary>
    /// Both flags are cleared before dispatching because ShowDatePicker and ShowRepeatPicker branch
    /// on them. If they were left set, the queued call would slide a picker down again instead of
    /// opening one.
    /// </summary>
    void TurnPickersOffCallback() {
        isActive[0] = false;
        isActive[1] = false;
        DatePickerObj.SetActive(false);
        RepeatPickerObj.SetActive(false);

        if (pickerCallback == 1) {
            ShowDatePicker();
        } else if (pickerCallback == 2) {
            ShowRepeatPicker();
        } else if (pickerCallback == 3) {
            Done();
        } 
    }

    void TurnOffPanel() {
        RememberPanelContainer.SetActive(false);
    }

    /// <summary>
    /// Grows the schedule panel back to full scale with an overshooting ease, and hides this panel
    /// only when that tween completes.
    /// </summary>
    void TweenUp() {
        Holoville.HOTween.HOTween.To(SchedulePanelContainer.transform, 
                                     SM.GetTweenSpeed(), 
                                     new Holoville.HOTween.TweenParms()
                                     .Prop("localScale", Vector3.one, false)
                                     .Ease(Holoville.HOTween.EaseType.EaseOutBack)
                                     .OnComplete(TurnOffPanel));
    }

    /// <summary>
    /// Produces the "dd-MM-yyyy HH:mm" text that SetScreenInfo and SetGenericScreenInfo parse back
    /// with ParseExact, so both sides must change together. The time part is padded by hand; for
    /// example, hour 9 and minute 5 give " 09:05".
    /// </summary>
    string GetDateString() {
        string result = "";
        if (hour < 10 && minute < 10) {
            result = datePicked.Date.ToString("dd-MM-yyyy") + " 0" + hour + ":0" + minute;
        } else if (hour < 10 && minute > 9) {
            result = datePicked.Date.ToString("dd-MM-yyyy") + " 0" + hour + ":" + minute;
        } else if (hour > 9 && minute < 10) {
            result = datePicked.Date.ToString("dd-MM-yyyy") + " " + hour + ":0" + minute;
        } else {
            result = datePicked.Date.ToString("dd-MM-yyyy") + " " + hour + ":" + minute;
        }
        return result;
    }

    /// <summary>
    /// Called when the user confirms a picker. Each only slides its own picker away, because the
    /// picked values were already taken by the picked handlers below.
    /// </summary>
    public void DatePickerDone() {
        TweenPickerDown(DatePickerObj);
    }
    public void RepeatPickerDone() {
        TweenPickerDown(RepeatPickerObj);
    }

    public void SetReturnPanel(int id) {
        returnPanel = id;
    }

    /// <summary>
    /// Puts the generic title and sprite back and resets the pickers to the current time. When
    /// returnPanel is not 0 it also calls MainManager.RadialButton03WithoutHome.
    /// </summary>
    public void ResetScreen() {

        // The date picker object is switched on only for the reset calls below and off again after
        // them.
        DatePickerObj.SetActive(true);

        exerciseSprite.spriteName = "Generic";
        ExerciseLabel.text = " ";
        CatagoryLabel.text = Language.Get("Remember_Schedule");

        datePicker.TryResetPickerAtDateTime(System.DateTime.Now);
        MinutePicker.ResetPicker();
        HourPicker.ResetPicker();

        DatePickerObj.SetActive(false);

        if (returnPanel != 0) {
            MM.RadialButton03WithoutHome();
        }
    }

    /// <summary>
    /// Loads the stored row for an exercise name and fills the screen from it. The name is the
    /// stored key, which TranslateExerciseManager also takes for the non-Dutch label.
    /// </summary>
    public void SetScreenInfo(string exercise) {

        // Both pickers are switched on before their reset calls below. Nothing here hides them
        // again or sets isActive.
        RepeatPickerObj.SetActive(true);
        DatePickerObj.SetActive(true);

        currentItem = DM.GetScheduleItem(exercise);

        if (Language.CurrentLanguage() == LanguageCode.NL) {
            ExerciseLabel.text = currentItem.Exercise;
        } else {
            ExerciseLabel.text = TEM.GetTranslation(exercise);
        }

        SetCatagory(currentItem.Category);


        // This exercise's sprite is stored under a shorter name. Every other exercise uses its
        // stored name as the sprite name.
        if (currentItem.Exercise == "Schouder voor en achterwaarts bewegen") {
            exerciseSprite.spriteName = "SchouderVEAB";
        } else {
            exerciseSprite.spriteName = currentItem.Exercise;
        }

        // An empty repeat or start time leaves whatever the labels and pickers already show.
        if (!string.IsNullOrEmpty(currentItem.Repeat)) {
            RepeatLabel.text = currentItem.Repeat;
            TextPicker.ResetPickerAtText(currentItem.Repeat);
        }
  
        if (!string.IsNullOrEmpty(currentItem.StartTime)) {
            // ParseExact throws FormatException unless the text matches GetDateString's pattern
            // exactly.
            DateTime dT = DateTime.ParseExact(currentItem.StartTime, "dd-MM-yyyy HH:mm", CultureInfo.InvariantCulture);
            SetDateLabel(dT);
            datePicker.TryResetPickerAtDateTime(dT);
        }
		
    }
	
	/// <summary>
	/// Sets up the screen for the whole-schedule reminder, held in the row named "Schedule", which
	/// ScheduleManager never shows as a list entry. When that row does not exist, currentItem stays
	/// null and Done creates it.
	/// </summary>
	public void SetGenericScreenInfo() {		
		ExerciseLabel.text = " ";
        CatagoryLabel.text = Language.Get("Remember_Schedule");	

        exerciseSprite.spriteName = "Generic";
		
		currentItem = DM.GetScheduleItem("Schedule");
		
		if (currentItem != null) {
			
			if (!string.IsNullOrEmpty(currentItem.Repeat)) {
            	RepeatLabel.text = currentItem.Repeat;
            	TextPicker.ResetPickerAtText(currentItem.Repeat);
        	}

        	if (!string.IsNullOrEmpty(currentItem.StartTime)) {
            	DateTime dT = DateTime.ParseExact(currentItem.StartTime, "dd-MM-yyyy HH:mm", CultureInfo.InvariantCulture);
            	SetDateLabel(dT);
            	datePicker.TryResetPickerAtDateTime(dT);
        	}		
		}			
	}

    /// <summary>
    /// Toggle with three cases. With nothing open, the date picker opens. With the date picker
    /// open, it closes. With the repeat picker open, that picker slides down first, and with
    /// pickerCallback 1, TurnPickersOffCallback then opens the date picker.
    /// </summary>
    public void ShowDatePicker() {
        pickerCallback = 1;
        if (!isActive[0]&&!isActive[1]) {
            DatePickerObj.SetActive(true);
            isActive[0] = true;
            TweenPickerUp(DatePickerObj);

        } else if (isActive[0]) {
            TweenPickerDown(DatePickerObj);
   
        } else if (isActive[1]) {
            TweenPickerDownCallBack(RepeatPickerObj);
        }
    }

    /// <summary>
    /// Mirror of ShowDatePicker with the roles swapped and pickerCallback 2.
    /// </summary>
    public void ShowRepeatPicker() {
        pickerCallback = 2;
        if (!isActive[0]&&!isActive[1]) {
            RepeatPickerObj.SetActive(true);
            isActive[1] = true;
            TweenPickerUp(RepeatPickerObj);

        } else if (isActive[1]) {
            TweenPickerDown(RepeatPickerObj);

        } else if (isActive[0]) {            
            TweenPickerDownCallBack(DatePickerObj);
        }   
    }
       
    /// <summary>
    /// The picker handlers copy the picked value into a field and refresh the label. None of them
    /// write to the database; in this class only Done does.
    /// </summary>
    public void OnRepeatPickerPicked() {
        interval = TextPicker.CurrentLabelText;
        RepeatLabel.text = interval;
    }

    public void OnDatePickerPicked() {
        datePicked = datePicker.CurrentDate;
        SetDateLabel();
    }

    public void OnHourPickerPicked() {
        hour = HourPicker.CurrentValue;
        SetDateLabel();
    }

    public void OnMinutePickerPicked() {
        minute = MinutePicker.CurrentValue;
        SetDateLabel();
    }

    /// <summary>
    /// Keeps the picked start time and repeat on the loaded row, or on a new "Schedule" row when the
    /// whole schedule has none yet, turns notifications on and closes back to the schedule.
    /// </summary>
    public void Done() {
        // isNew must be taken before the row is replaced, since it chooses between insert and
        // update below.
        bool isNew = currentItem == null;
        if (isNew) {
            currentItem = new Schedule();
            currentItem.Exercise = "Schedule";
        }
        currentItem.StartTime = GetDateString();
        currentItem.Repeat = interval;

        if (isNew) {
            DM.CreateNewScheduleItem(currentItem);
        } else {
            DM.UpdateScheduleItem(currentItem);
        }
        // The notification is requested after the row is saved, and the panel then closes through
        // TweenUp.
        NM.CreateNotification();
        TweenUp();
    }

    /// <summary>
    /// Entry point for finishing the screen. An open picker is slid down first with pickerCallback
    /// 3, so Done runs only once the picker is out of view; with none open, Done runs at once.
    /// </summary>
    public void CheckActive() {
        pickerCallback = 3;
        if (isActive [0]) {
            TweenPickerDownCallBack(DatePickerObj);
        } else if (isActive[1]) {
            TweenPickerDownCallBack(RepeatPickerObj);
        } else {
            Done();
        }
    }
}
