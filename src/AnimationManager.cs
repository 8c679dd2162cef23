/*
 * Plays exercise animations on a human model and shows the props each exercise needs.
 * ShowAnimation removes the previous clip and loads a new one from Resources, using a category
 * folder plus the exercise key as the path. AddClip registers the clip under that key, cross-fades
 * into it and turns off the sphere colliders and lens flares. Some exercises also turn the model
 * with a HOTween rotation, and TouchManager smoothing stays paused until smooth runs when the
 * tween completes. ShowAnimation only switches props on; ResetScene switches them all off, turns
 * colliders and flares back on and cross-fades to "idle".
 */
using UnityEngine;
using Holoville.HOTween;
using System.Collections.Generic;

public class AnimationManager : MonoBehaviour 
{
    public ExerciseManager EM;
    public SettingsManager SM;
    public MainManager MM;
    public TouchManager TM;
    public ScreenPositionManager SPM;
    public AndroidDeviceResolution ADR;
    public ScreenRaycaster caster;

    public GameObject Table;
    public GameObject SmallTable;
    public GameObject TableWrist;
    public GameObject Halter01;
    public GameObject Halter02;        
    public GameObject HalterWrist;
    public GameObject HandleLeft;
    public GameObject HandleRight;
    public GameObject Stool;
    public GameObject Step;
    public GameObject Elastics01;
    public GameObject Elastics02;
    public GameObject Elastics03;    
    public GameObject Ground;
    public GameObject Human;

    /// <summary>
    /// Sphere colliders that are disabled while an exercise clip plays and re-enabled by
    /// ResetScene; the array must be assigned, since TurnColliders iterates it without a null
    /// check.
    /// </summary>
    public SphereCollider[] colliders;
    /// <summary>
    /// Lens flares toggled together with the colliders; must be assigned for the same reason.
    /// </summary>
    public LensFlare[] Flares;

    /// <summary>
    /// Animation component on the model; exercise clips are added to it under their exercise key,
    /// and ResetScene cross-fades it to a clip named "idle".
    /// </summary>
    public Animation HumanAnim;
    /// <summary>
    /// Holds the single exercise clip currently attached to HumanAnim, so the next ShowAnimation
    /// call can remove it before loading another.
    /// </summary>
    private AnimationClip clip;
    
    private static Dictionary<string, int> aw;
    /// <summary>
    /// Last key passed to ShowAnimation, or "idle" once ResetScene has run; an unrecognized key
    /// therefore ends up as "idle", because the default case resets the scene.
    /// </summary>
    private string currentAnimation;    
    /// <summary>
    /// Localized header for the current exercise; the idle and default cases leave it unchanged.
    /// </summary>
    private string headerText;
    /// <summary>
    /// Yaw handed to TM.ResetYaw once a rotation tween finishes; every case that calls RotateHuman
    /// first sets it to 0.
    /// </summary>
    private float yawX;
    
    private Vector3 origStoolVector;
    private Vector3 origHalter01Vector;

	void Start() 
    {
	
	}
    
    /// <summary>
    /// Entry point for switching exercises: it detaches the previous clip, then the switch chooses
    /// the header text, stored category, clip folder, props and optional rotation for the key, and
    /// finally the screen position and header are updated.
    /// </summary>
    public void ShowAnimation(string anim)
    {
        currentAnimation = anim;
        // Removing the old clip first means at most one exercise clip is attached to HumanAnim at
        // a time.
        if (clip != null)
        {
            HumanAnim.RemoveClip(clip);
            // Frees assets that nothing references any more, such as the clip just removed; Unity
            // performs this asynchronously.
            Resources.UnloadUnusedAssets();
            // Cleared so that an idle or unknown key, which loads nothing, does not try to remove
            // the same clip again on the next call.
            clip = null;
        }

        
        // Each exercise case follows the same pattern: a Language key for the header, a "cat"
        // category index in PlayerPrefs, and Resources.Load from "<folder>/<key>". For example,
        // "Shrugs" loads "Shoulder/Shrugs" and stores category 0. The key is both part of the
        // asset path and the clip name inside HumanAnim.
        switch (anim)
        {
            /* SHOULDER */
            #region Shoulder
            case "Katrollen":
                headerText = Language.Get("ShoulderLabel1");
                // Persists the category index for the exercise; the shoulder cases use 0.
                PlayerPrefs.SetInt("cat", 0);
                // The `as` cast yields null if the asset is missing or not an AnimationClip. In
                // that case no clip is added and colliders and flares stay on, but the props below
                // are still activated.
                clip = Resources.Load("Shoulder/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);                    
                }
                Stool.SetActive(true);
                // Sets the stool's world position, unlike the wrist case, which sets its position
                // relative to its parent.
                Stool.transform.position = new Vector3(0.1f, -1f, 1.1f);
                HandleLeft.SetActive(true);
                HandleRight.SetActive(true);
                Elastics02.SetActive(true);
                break;
            case "Slingeren":
                headerText = Language.Get("ShoulderLabel2");
                PlayerPrefs.SetInt("cat", 0);
                clip = Resources.Load("Shoulder/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                    
                }
                SmallTable.SetActive(true);
                break;
            case "Handen draaien":
                headerText = Language.Get("ShoulderLabel3");
                PlayerPrefs.SetInt("cat", 0);
                clip = Resources.Load("Shoulder/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }                
                break;
            case "Schouder zijwaarts bewegen":
                headerText = Language.Get("ShoulderLabel4");
                PlayerPrefs.SetInt("cat", 0);
                clip = Resources.Load("Shoulder/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                Halter01.SetActive(true);
                Halter02.SetActive(true);

                break;
            case "Schouder voor en achterwaarts bewegen":
                headerText = Language.Get("ShoulderLabel5");
                PlayerPrefs.SetInt("cat", 0);
                clip = Resources.Load("Shoulder/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                Halter01.SetActive(true);

                break;
            case "Shrugs":
                headerText = Language.Get("ShoulderLabel6");
                PlayerPrefs.SetInt("cat", 0);
                clip = Resources.Load("Shoulder/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                // Zeroed before rotating so that smooth resets TouchManager's yaw to 0 once the
                // model has turned.
                yawX = 0;
                // Tweens the model to 90 degrees around Y over half a second.
                RotateHuman(90);
                Halter01.SetActive(true);
                Halter02.SetActive(true);

                break;
            case "Opdrukken tegen de muur":
                headerText = Language.Get("ShoulderLabel7");
                PlayerPrefs.SetInt("cat", 0);
                clip = Resources.Load("Shoulder/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                yawX = 0;
                RotateHuman(90);
                break;
            case "Zagen":
                headerText = Language.Get("ShoulderLabel8");
                PlayerPrefs.SetInt("cat", 0);
                clip = Resources.Load("Shoulder/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                // Shows the table at its saw position together with one dumbbell.
                SetSawObjects();                    
                break;
            case "Elastieken binnen":
                headerText = Language.Get("ShoulderLabel9");
                PlayerPrefs.SetInt("cat", 0);
                clip = Resources.Load("Shoulder/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                HandleRight.SetActive(true);
                Elastics01.SetActive(true);                
                break;
            case "Elastieken buiten":
                headerText = Language.Get("ShoulderLabel10");
                PlayerPrefs.SetInt("cat", 0);
                clip = Resources.Load("Shoulder/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                HandleRight.SetActive(true);
                Elastics03.SetActive(true);
                break;
            #endregion
            /* BACK */
            #region Back
            case "Squat":
                headerText = Language.Get("BackLabel14");
                // Back exercises store category 1.
                PlayerPrefs.SetInt("cat", 1);
                clip = Resources.Load("Back/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                yawX = 0;
                // Squat is the only case that turns the model to 180 degrees instead of 90.
                RotateHuman(180);
                break;
            case "Benen wiegen":    
                headerText = Language.Get("BackLabel3");
                PlayerPrefs.SetInt("cat", 1);
                clip = Resources.Load("Back/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                yawX = 0;
                RotateHuman(90);
                break;
            case "Bolletje maken":
                headerText = Language.Get("BackLabel1");
                PlayerPrefs.SetInt("cat", 1);
                clip = Resources.Load("Back/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                yawX = 0;
                RotateHuman(90);
                break;
            case "Benen naar borst bewegen":
                headerText = Language.Get("BackLabel2");
                PlayerPrefs.SetInt("cat", 1);
                clip = Resources.Load("Back/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                yawX = 0;
                RotateHuman(90);
                break;
            case "Bruggetje maken":
                headerText = Language.Get("BackLabel10");
                PlayerPrefs.SetInt("cat", 1);
                clip = Resources.Load("Back/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                yawX = 0;
                RotateHuman(90);
                break;
            case "Benen verlengen":
                headerText = Language.Get("BackLabel5");
                PlayerPrefs.SetInt("cat", 1);
                clip = Resources.Load("Back/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                yawX = 0;
                RotateHuman(90);
                break;
            case "Hol-bol kantelen":
                headerText = Language.Get("BackLabel6");
                PlayerPrefs.SetInt("cat", 1);
                clip = Resources.Load("Back/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                yawX = 0;
                RotateHuman(90);
                break;
            case "Superman zweven":
                headerText = Language.Get("BackLabel11");
                PlayerPrefs.SetInt("cat", 1);                
                clip = Resources.Load("Back/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                yawX = 0;
                RotateHuman(90);
                break;
            case "Plank maken":
                headerText = Language.Get("BackLabel12");
                PlayerPrefs.SetInt("cat", 1);
                clip = Resources.Load("Back/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                yawX = 0;
                RotateHuman(90);
                break;
            case "Zijwaarts opdrukken":
                headerText = Language.Get("BackLabel13");
                PlayerPrefs.SetInt("cat", 1);
                clip = Resources.Load("Back/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                yawX = 0;
                RotateHuman(90);
                break;
            case "Buigen":
                headerText = Language.Get("BackLabel4");
                PlayerPrefs.SetInt("cat", 1);
                clip = Resources.Load("Back/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                Halter01.SetActive(true);
                Halter02.SetActive(true);
                yawX = 0;
                RotateHuman(90);

                break;
            case "Dwarse buikspieren trainen":
                headerText = Language.Get("BackLabel9");                
                PlayerPrefs.SetInt("cat", 1);
                clip = Resources.Load("Back/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                yawX = 0;
                RotateHuman(90);
                break;
            case "Puppyhouding":
                headerText = Language.Get("BackLabel8");                
                PlayerPrefs.SetInt("cat", 1);
                clip = Resources.Load("Back/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                yawX = 0;
                RotateHuman(90);
                break;
            case "Veren":
                headerText = Language.Get("BackLabel7");
                PlayerPrefs.SetInt("cat", 1);
                clip = Resources.Load("Back/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                yawX = 0;
                RotateHuman(90);
                break;
            #endregion
            /* NECK */
            #region Neck
            case "Rekken zijkant nek":
                headerText = Language.Get("NeckLabel4");
                // Neck exercises store category 2 and, except "Onderkin maken", do not rotate the
                // model.
                PlayerPrefs.SetInt("cat", 2);
                clip = Resources.Load("Neck/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                break;
            case "Draaien nek":
                headerText = Language.Get("NeckLabel2");
                PlayerPrefs.SetInt("cat", 2);
                clip = Resources.Load("Neck/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                break;
            case "Buigen nek":
                headerText = Language.Get("NeckLabel1");
                PlayerPrefs.SetInt("cat", 2);
                clip = Resources.Load("Neck/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                break;
            case "Onderkin maken":
                headerText = Language.Get("NeckLabel6");
                PlayerPrefs.SetInt("cat", 2);
                clip = Resources.Load("Neck/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                yawX = 0;
                RotateHuman(90);
                break;
            case "Rekken achterkant nek":
                headerText = Language.Get("NeckLabel5");
                PlayerPrefs.SetInt("cat", 2);
                clip = Resources.Load("Neck/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                break;
            #endregion
            /* WRIST */
            #region Wrist
            case "Onderarm rekken":
                headerText = Language.Get("WristLabel1");
                // Wrist exercises store category 3 but load their clips from the "Elbow" folder.
                PlayerPrefs.SetInt("cat", 3);
                clip = Resources.Load("Elbow/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                break;
            case "Pols trainen":
                headerText = Language.Get("WristLabel2");
                PlayerPrefs.SetInt("cat", 3);
                clip = Resources.Load("Elbow/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }   
                
                // The position is set before SetActive, so the stool is already in its local
                // position when it appears.
                Stool.transform.localPosition = new Vector3(-0.06517886f, -0.9816439f, -0.1166549f);                             
                Stool.SetActive(true);
                TableWrist.SetActive(true);
                HalterWrist.SetActive(true);
                break;
            #endregion
            /* HIP */
            #region Hip
            case "Binnenzijde bovenbeen rekken":
                headerText = Language.Get("HipLabel1"); 
                // Hip exercises store category 6, so the category numbers do not follow the order
                // of the regions here: knee is 4, foot 5, hip 6, ankle 7.
                PlayerPrefs.SetInt("cat", 6);
                clip = Resources.Load("Hip/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                break;
            case "Bovenbeenspier rekken":
                headerText = Language.Get("HipLabel2");
                PlayerPrefs.SetInt("cat", 6);
                clip = Resources.Load("Hip/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                break;
            case "Achterkant bovenbeenspier rekken":
                headerText = Language.Get("HipLabel3");         
                PlayerPrefs.SetInt("cat", 6);
                clip = Resources.Load("Hip/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                break;
            case "Balans houden":
                headerText = Language.Get("HipLabel4");
                PlayerPrefs.SetInt("cat", 6);
                clip = Resources.Load("Hip/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                break;
            #endregion
            /* KNEE */
            #region Knee
            case "Goodmorning":
                headerText = Language.Get("KneeLabel2");
                PlayerPrefs.SetInt("cat", 4);
                clip = Resources.Load("Knee/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }                
                yawX = 0;
                RotateHuman(90);
                break;
            case "Uitvalspas":
                headerText = Language.Get("KneeLabel3");
                PlayerPrefs.SetInt("cat", 4);
                clip = Resources.Load("Knee/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }                
                break;
            case "Squat op een been":
                headerText = Language.Get("KneeLabel4");
                PlayerPrefs.SetInt("cat", 4);
                clip = Resources.Load("Knee/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                break;
            #endregion
            /* FOOT */
            #region Foot
            case "Kuit rekken":
                headerText = Language.Get("CalfeLabel1");
                PlayerPrefs.SetInt("cat", 5);
                // Foot exercises load from the "Calfe" folder and use "CalfeLabel" header keys.
                clip = Resources.Load("Calfe/" + anim) as AnimationClip;
                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                yawX = 0;
                RotateHuman(90);
                break;
            case "Kuit trainen":
                headerText = Language.Get("CalfeLabel2");
                PlayerPrefs.SetInt("cat", 5);
                clip = Resources.Load("Calfe/" + anim) as AnimationClip;
                if (clip != null)
                {
                    
                    AddClip(clip, anim);
                }                
                Step.SetActive(true);
                yawX = 0;                
                RotateHuman(90);                
                break;
            #endregion
            /* ANKLE */
            #region Ankle
            case "Evenwicht op 1 been":
                headerText = Language.Get("AnkleLabel1");
                PlayerPrefs.SetInt("cat", 7);
                clip = Resources.Load("Ankle/" + anim) as AnimationClip;

                if (clip != null)
                {
                    AddClip(clip, anim);
                }
                break;
            #endregion
            // The idle key and any unrecognized key both restore the default scene and load no
            // clip.
            case "idle":
                ResetScene();
                break;
            default:
                ResetScene();
                break;
        }        

        // Runs for every key, including unrecognized ones; by that point ResetScene has already
        // called it with "idle" for those keys.
        SPM.SetScreenPosition(anim, true);

        // The header is enabled for every key except "idle", using whatever headerText holds at
        // this point.
        if (anim != "idle")
            MM.EnableHeader(headerText);

        anim = string.Empty;
    }

    /// <summary>
    /// Returns the scene to its default state: the screen position is reset, every prop is hidden,
    /// colliders and flares are turned back on and the model cross-fades to idle. It does not
    /// remove the exercise clip; the next ShowAnimation call does that.
    /// </summary>
    public void ResetScene()
    {        
        // The screen position manager is reset first, before SetScreenPosition("idle") is applied
        // further down.
        SPM.Reset();

        Table.SetActive(false);
        SmallTable.SetActive(false);
        Halter01.SetActive(false);
        Halter02.SetActive(false);        
        HalterWrist.SetActive(false);
        HandleLeft.SetActive(false);
        HandleRight.SetActive(false);        
        Stool.SetActive(false);
        Step.SetActive(false);
        Elastics01.SetActive(false);
        Elastics02.SetActive(false);
        Elastics03.SetActive(false);        
        TableWrist.SetActive(false);
        
        // Undoes what AddClip disabled while an exercise was playing.
        TurnColliders(true);
        TurnFlares(true);

        currentAnimation = "idle";
        // Assumes HumanAnim already holds a clip named "idle", because ShowAnimation never adds
        // one.
        HumanAnim.CrossFade("idle");        
        SPM.SetScreenPosition("idle", true);

        // Re-enables the screen raycaster whenever the scene is reset.
        caster.enabled = true;
    }

    /// <summary>
    /// Read-only access to the header text of the last exercise set up by ShowAnimation.
    /// </summary>
    public string GetHeaderText
    {
        get
        {
            return headerText;
        }
    }


    /// <summary>
    /// Tweens the model's rotation to the absolute Euler angles (0, yPos, 0) over 0.5 seconds; the
    /// false argument makes the target absolute, not relative. Smoothing in TouchManager stays off
    /// until the OnComplete callback smooth runs.
    /// </summary>
    void RotateHuman(float yPos)
    {
        TM.stopSmoothing = true;
        HOTween.To(Human.transform, 0.5f, new TweenParms().Prop("rotation", new Vector3(0, yPos, 0), false).OnComplete(smooth));
    }
    /// <summary>
    /// Same tween, but with a Z angle as well; no case in the switch calls this overload.
    /// </summary>
    void RotateHuman(float yPos, float zPos)
    {
        TM.stopSmoothing = true;
        HOTween.To(Human.transform, 0.5f, new TweenParms().Prop("rotation", new Vector3(0, yPos, zPos), false).OnComplete(smooth));
    }

    /// <summary>
    /// The parameter shadows the field of the same name; callers pass the field itself. Both the
    /// clip and the name must be present, otherwise nothing happens and colliders and flares stay
    /// on.
    /// </summary>
    void AddClip(AnimationClip clip, string anim)
    {
        if (clip != null && !string.IsNullOrEmpty(anim))
        {
            HumanAnim.AddClip(clip, anim);
            // Cross-fades over Animation's default fade length into the clip just registered under
            // the exercise key.
            HumanAnim.CrossFade(anim);

            // Colliders and flares stay off until ResetScene turns them back on.
            TurnColliders(false);
            TurnFlares(false);
        }                    
    }

    /// <summary>
    /// Returns the key recorded by ShowAnimation or ResetScene, as described on currentAnimation.
    /// </summary>
    public string GetCurrentAnimation()
    {
        return currentAnimation;
    }

    /// <summary>
    /// HOTween completion callback: it applies the stored yaw and then re-enables TouchManager
    /// smoothing, in that order, so smoothing resumes from the reset yaw.
    /// </summary>
    void smooth()
    {
        TM.ResetYaw(yawX);
        TM.stopSmoothing = false;
    }

    /// <summary>
    /// Used only by the "Zagen" case: it activates the full table and one dumbbell and places the
    /// table in its local position. Both are hidden again by ResetScene.
    /// </summary>
    void SetSawObjects()
    {        
        Table.SetActive(true);
        Halter01.SetActive(true);
        Table.transform.localPosition = new Vector3(0.21f, -0.6584706f , 0.08f);
    }

    /// <summary>
    /// Sets enabled on every collider in the array; an empty array does nothing.
    /// </summary>
    void TurnColliders(bool x)
    {
        foreach (SphereCollider col in colliders)
        {
            col.enabled = x;
        }
    }

    /// <summary>
    /// Same as TurnColliders, but for the lens flare array.
    /// </summary>
    void TurnFlares(bool x)
    {
        foreach (LensFlare col in Flares)
        {
            col.enabled = x;
        }
    }
}
