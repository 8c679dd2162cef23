/*
 * Builds and maintains the scrollable list of scheduled exercises. Each stored Schedule row
 * becomes a prefab row in the grid, with a sprite, a label and two buttons, one showing the
 * exercise's animation and one deleting it. Rows are added from the database on start and later by
 * ScheduleExerciseChooserManager. Deletes also remove the name from SelectExerciseManager's
 * exercise dictionary, and rows loaded at start are added to it. Opening and closing the panel
 * scales it with HOTween, and TurnOff hides it at the end.
 */
using UnityEngine;
using System.Collections.Generic;

public class ScheduleManager : MonoBehaviour {

    public AnimationManager AM;
    public SettingsManager SM;
    public MainManager MM;
    public DatabaseManager DM;
    public RadialManager RM;
    public SelectExerciseManager SEM;
    public NotificationManager NM;
    public TranslateExerciseManager TEM;
    public UIGrid Grid;
    public GameObject SchedulePrefab;
    public GameObject SchedulePanelContainer;
    public GameObject ChooseExerciseContainer;
    public GameObject MainPanelContainer;
    public GameObject FingerGestures;
    public GameObject ScrollView;
    
    private EventDelegate ed01;
    private EventDelegate ed02;
    /// <summary>
    /// Names rows by counting down: the first row added is named 99998, the next 99997, and so on.
    /// </summary>
    private int buttonCounter = 99999;
    private Schedule scheduleItem;
    private List<Schedule> scheduleItems;
    private List<Transform> childList;
    /// <summary>
    /// True only inside AddExistingItems, so rows loaded from the database are not written back as
    /// new rows.
    /// </summary>
    private bool FromDB;
    // Use this for initialization
    void Start() {

        ed01 = new EventDelegate(this, "ShowExercise");
        ed01.oneShot = true;
        ed02 = new EventDelegate(this, "TurnOff");
        ed02.oneShot = true; 

        AddExistingItems();
    }

    /// <summary>
    /// Builds one list row for a stored exercise name and category. The sprite, label and button
    /// setup rely on the prefab's child order.
    /// </summary>
    public void AddToSchedule(string exercise, int cat) {
        GameObject go = NGUITools.AddChild(Grid.gameObject, SchedulePrefab);
        buttonCounter--;
        go.name = buttonCounter.ToString();
        SetItemSpriteSettings(go.GetComponentsInChildren<UISprite>(), exercise);
        SetItemLabel(go.GetComponentInChildren<UILabel>(), exercise);
        SetItemButtonSettings(go.GetComponentsInChildren<UIButton>());
        SetAnchors(go);
        Grid.Reposition();

        // A notification is requested only when there is more than one row. The count includes the
        // row just added, so adding a first row to an empty grid does not request one.
        if (Grid.GetChildList().Count > 1) {
            NM.CreateNotification();
        }

        // A new row is saved to the database only outside start-up loading.
        if (!FromDB) {
            scheduleItem = new Schedule();
            scheduleItem.Exercise = exercise;
            scheduleItem.Category = cat;
            DM.CreateNewScheduleItem(scheduleItem);
        }
    }

    public void Done() {
        // SelectExercises sets this preference to 1 and Done sets it to 0. Both then shrink the
        // panel to its start scale and hide it through TurnOff.
        PlayerPrefs.SetInt("Schedule", 0);

        Holoville.HOTween.HOTween.To(SchedulePanelContainer.transform, 
                                     SM.GetTweenSpeed(), 
                                     new Holoville.HOTween.TweenParms()
                                     .Prop("localScale", SM.GetStartPanelScale(), false)
                                     .Ease(Holoville.HOTween.EaseType.EaseInBack)
                                     .OnComplete(TurnOff));
    }

    public void SelectExercises() {
        PlayerPrefs.SetInt("Schedule", 1);

        MainPanelContainer.SetActive(false);
        Holoville.HOTween.HOTween.To(SchedulePanelContainer.transform, 
                                     SM.GetTweenSpeed(), 
                                     new Holoville.HOTween.TweenParms()
                                     .Prop("localScale", SM.GetStartPanelScale(), false)
                                     .Ease(Holoville.HOTween.EaseType.EaseInBack)
                                     .OnComplete(TurnOff));
        // The chooser is activated and faded to full opacity over one second while the schedule
        // panel shrinks.
        ChooseExerciseContainer.SetActive(true);
        TweenAlpha.Begin(ChooseExerciseContainer, 1f, 1f);
    }

    /// <summary>
    /// Removes a stored exercise by name: its database row, any grid row whose label shows the name
    /// or its translation, and its entry in the selection dictionary. A name with no stored row
    /// does nothing.
    /// </summary>
    public void DeleteItem(string exercise) {
        Schedule item = DM.GetScheduleItem(exercise);
 
        if (item != null) {
            DM.DeleteScheduleItem(item.Exercise);            
            childList = Grid.GetChildList();
            foreach (Transform child in childList) {
                // Matches on the label text, which holds the stored name in Dutch and the
                // translation in other languages.
                string label = child.GetComponentInChildren<UILabel>().text;
                if (label == exercise || label == TEM.GetTranslation(exercise)) {
                    // Destroy takes effect at the end of the frame; detached, the row leaves the
                    // count below at once.
                    child.parent = null;
                    Destroy(child.gameObject);
                }
            }
            // Removing the name here keeps ScheduleExerciseChooserManager.Done from adding the row
            // back on its next run, unless the exercise is selected again.
            if (SEM.GetExerciseDict().ContainsKey(exercise)) {
                SEM.GetExerciseDict().Remove(exercise);
            }
            DM.DeleteScheduleItem(item.Exercise);
            Grid.repositionNow = true;          
            // Below two rows the local notifications are removed, matching the more-than-one
            // threshold in AddToSchedule.
            if (Grid.GetChildList().Count < 2) {             
                NM.DeleteLocalNotifications();             
            }
        }
    }

    /// <summary>
    /// Slides any row moved sideways back to x 0 over 0.2 seconds, keeping its y and z.
    /// ResetWidgets does the same with no duration.
    /// </summary>
    public void ResetWidgetPos() {
        foreach (Transform child in Grid.GetChildList()) {    
            if (child.localPosition.x != 0 ) {
                TweenPosition.Begin(child.gameObject, 0.2f, new Vector3(0, child.localPosition.y, child.localPosition.z));
            }
        }
    }

    /// <summary>
    /// The panel is active only while the stored rows are built.
    /// </summary>
    private void AddExistingItems() {
        scheduleItems = DM.GetScheduleItems();
        SchedulePanelContainer.SetActive(true);
        FromDB = true;

        foreach (Schedule item in scheduleItems) {
            // The "Schedule" row holds the whole-schedule reminder edited by RememberManager and
            // gets no list row.
            if (item.Exercise != "Schedule") {
                AddToSchedule(item.Exercise, item.Category);
                // Loaded names also enter the selection dictionary, which the chooser compares
                // against the database.
                SEM.GetExerciseDict().Add(item.Exercise, item.Category);
            }
        }
        if (Grid.GetChildList().Count == 0) {
            NM.DeleteLocalNotifications();
        }
        FromDB = false;
        SchedulePanelContainer.SetActive(false);
    }

    /// <summary>
    /// In Dutch the label shows the stored name, except that "KSquat" and "NHanden draaien" drop
    /// their first letter. Other languages show the translation of the stored name.
    /// </summary>
    private void SetItemLabel(UILabel label, string exercise) {

        if (exercise != "KSquat" && exercise != "NHanden draaien") {
            if (Language.CurrentLanguage() == LanguageCode.NL) {
                label.text = exercise;
            } else {
                label.text = TEM.GetTranslation(exercise);
            }
        } else if (exercise == "KSquat") {
            if (Language.CurrentLanguage() == LanguageCode.NL) {
                label.text = "Squat";
            } else {
                label.text = TEM.GetTranslation(exercise);
            }
        } else if (exercise == "NHanden draaien") {
            if (Language.CurrentLanguage() == LanguageCode.NL) {
                label.text = "Handen draaien";
            } else {
                label.text = TEM.GetTranslation(exercise);
            }
        }
        label.transform.localPosition = new Vector3(-80f, 10f, 0f);
    }

    /// <summary>
    /// Indexes 0 and 1 follow the prefab's button order: the first button shows the exercise and
    /// the second deletes the row.
    /// </summary>
    private void SetItemButtonSettings(UIButton[] button) {
        EventDelegate.Set(button[0].onClick, ShowExercise);
        EventDelegate.Set(button[1].onClick, DeleteItemTB);
    }

    /// <summary>
    /// sprites[1] is the exercise image. Its name is the stored name except for three exercises,
    /// and DeleteItemTB and ShowExercise map those names back. The third sprite component is
    /// destroyed.
    /// </summary>
    private void SetItemSpriteSettings(UISprite[] sprites, string exercise) {

        if (exercise != "Schouder voor en achterwaarts bewegen" && 
            exercise != "KSquat" && 
            exercise != "NHanden draaien") {
            sprites[1].spriteName = exercise;
        } else if (exercise == "Schouder voor en achterwaarts bewegen") {
            sprites[1].spriteName = "SchouderVEAB"; 
        } else if (exercise == "KSquat") {
            sprites[1].spriteName = "Squat";
        } else if (exercise == "NHanden draaien") {
            sprites[1].spriteName = "Handen draaien";
        }

        sprites[1].alpha = 255;
        Destroy(sprites[2]);
    }   

    /// <summary>
    /// Stretches the row across the scroll view with zero margins on both sides, then resets and
    /// updates the anchors with the new targets.
    /// </summary>
    private void SetAnchors(GameObject obj) {
        UIWidget widget = obj.GetComponent<UIWidget>();
         
        widget.leftAnchor.target = ScrollView.transform;
        widget.rightAnchor.target = ScrollView.transform;
        widget.leftAnchor.absolute = 0;
        widget.rightAnchor.absolute = 0;

        widget.ResetAnchors();
        widget.UpdateAnchors();
    }

    private void DeleteItemTB() {

        // The pressed button's parent is the row, and the row's second sprite carries the name set
        // by SetItemSpriteSettings.
        UISprite[] sprites = UIButton.current.transform.parent.gameObject.GetComponentsInChildren<UISprite>();
        Schedule item;

        // The sprite name is mapped back to the stored name; rows stored as "KSquat" or
        // "NHanden draaien" show the name without its leading letter.
        if (sprites[1].spriteName == "SchouderVEAB") {
            item = DM.GetScheduleItem("Schouder voor en achterwaarts bewegen");
        } else {
            item = DM.GetScheduleItem(sprites[1].spriteName);
        }
        if (item == null && sprites[1].spriteName == "Squat") {
            item = DM.GetScheduleItem("KSquat");
        } else if (item == null && sprites[1].spriteName == "Handen draaien") {
            item = DM.GetScheduleItem("NHanden draaien");
        }


        DM.DeleteScheduleItem(item.Exercise);
        // The whole row, which is the button's parent, is destroyed, and the grid is flagged to
        // lay out again below.
        Destroy(UIButton.current.transform.parent.gameObject);

        if (SEM.GetExerciseDict().ContainsKey(item.Exercise)) {
            SEM.GetExerciseDict().Remove(item.Exercise);
        }

        item = null;
        Grid.repositionNow = true;
    }

    private void TweenPanelDown() {
        Holoville.HOTween.HOTween.To(SchedulePanelContainer.transform, 
                                     SM.GetTweenSpeed(), 
                                     new Holoville.HOTween.TweenParms()
                                     .Prop("localScale", SM.GetStartPanelScale(), false)
                                     .Ease(Holoville.HOTween.EaseType.EaseInBack)
                                     .OnComplete(TurnOff));
    }

    /// <summary>
    /// Opens the animation for the pressed row. The main panel and header come back, the schedule
    /// panel shrinks away, and the row's sprite name is turned into an animation name.
    /// </summary>
    private void ShowExercise() {
        MainPanelContainer.SetActive(true);
        MM.EnableHeader(AM.GetHeaderText);
        TweenPanelDown(); 

        string animation = UIButton.current.gameObject.GetComponentsInChildren<UISprite>()[1].spriteName;
        Debug.Log(animation);

        // Only the shortened sprite name is mapped back. "Squat" and "Handen draaien" pass on as
        // they are, and ScreenPositionManager lists them under those names.
        if (animation == "SchouderVEAB") {
            animation = "Schouder voor en achterwaarts bewegen";
        }
    
        AM.ShowAnimation(animation);    
    }

    private void ResetWidgets() {
        foreach (Transform child in Grid.GetChildList()) {    
            if (child.localPosition.x != 0 ) {
                TweenPosition.Begin(child.gameObject, 0f, new Vector3(0, child.localPosition.y, child.localPosition.z));
            }
        }
    }

    /// <summary>
    /// Runs at the end of each shrink tween: rows snap back to x 0, radial panel flag 1 is cleared
    /// (the chooser's Back sets it), gestures are switched back on and the panel is hidden.
    /// </summary>
    private void TurnOff() {
        ResetWidgets();
        MM.isRadialPanelActive[1] = false;
        FingerGestures.SetActive(true);
        SchedulePanelContainer.SetActive(false);
    }

}
