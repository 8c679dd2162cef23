/*
 * Closes the exercise chooser and brings the stored schedule in line with the exercises held in
 * SelectExerciseManager's dictionary. Done adds a schedule entry for each selected exercise that
 * has no stored row, then removes each stored exercise no longer in the dictionary. It finishes
 * through Back, which fades the chooser out, hides it when the fade ends and grows the schedule
 * panel back to full size.
 */
using UnityEngine;
using System.Collections.Generic;

public class ScheduleExerciseChooserManager : MonoBehaviour {

    public SelectExerciseManager SEM;
    public SettingsManager SM;
    public DatabaseManager DM;
    public ScheduleManager SCM;
    public MainManager MM;
    public GameObject ScheduleContainer;
    public GameObject MainPanelContainer;
    public GameObject FingerGestures;
    public GameObject ExerciseChooserContainer;

    private EventDelegate ed01;
    private int DictSize;
    private List<string> exerciseList;

    void Start() {
        ed01 = new EventDelegate(this, "TurnOff");
        ed01.oneShot = true;      
    }
	
    /// <summary>
    /// When the stored list is empty, every selected exercise is added; otherwise only the ones not
    /// already stored are added.
    /// </summary>
    public void Done() {
        ScheduleContainer.SetActive(true);
        exerciseList = DM.GetExerciseList();

        foreach (KeyValuePair<string, int> item in SEM.GetExerciseDict()) {
            if (exerciseList.Count > 0 && exerciseList != null) {
                if (!exerciseList.Contains(item.Key)) {
                    SCM.AddToSchedule(item.Key, item.Value);
                }
            } else {
                SCM.AddToSchedule(item.Key, item.Value);
            }
        }

        // The list is read again so the rows just added are part of the check against the
        // selection.
        exerciseList = DM.GetExerciseList();

        foreach (string exercise in exerciseList) {
            if (!SEM.GetExerciseDict().ContainsKey(exercise)) {
                SCM.DeleteItem(exercise);
            }
        }
      
        Back();      
    }

    public void Back() {
        MainPanelContainer.SetActive(true); 
        ScheduleContainer.SetActive(true); 
        MM.isRadialPanelActive[1] = true;
        // The chooser fades over half a second. Only then does TurnOff hide it and the gesture
        // object, through the one-shot delegate built in Start.
        TweenAlpha.Begin(ExerciseChooserContainer, 0.5f, 0f).onFinished.Add(ed01);
        Holoville.HOTween.HOTween.To(ScheduleContainer.transform, 
                                     SM.GetTweenSpeed(), 
                                     new Holoville.HOTween.TweenParms()
                                     .Prop("localScale", Vector3.one, false)
                                     .Ease(Holoville.HOTween.EaseType.EaseOutBack));
    }

    private void TurnOff() {
        FingerGestures.SetActive(false);
        ExerciseChooserContainer.SetActive(false);
    }
}
