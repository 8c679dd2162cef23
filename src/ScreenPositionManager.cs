/*
 * Positions the 3D view for exercise animations. SetScreenPosition passes each listed animation
 * name, with the orientation flag, on to AndroidDeviceResolution; a name not in the list does
 * nothing. Reset tweens the camera's field of view, position and rotation and the ground's
 * position back to defaults taken from SettingsManager.
 */
using UnityEngine;

public class ScreenPositionManager : MonoBehaviour {

    public SettingsManager SM;
    /// <summary>
    /// Receives every animation name the switch below accepts, together with the portrait flag.
    /// </summary>
    public AndroidDeviceResolution ADR;
    /// <summary>
    /// Camera whose field of view, position and rotation Reset tweens.
    /// </summary>
    public Camera Cam3D;
    public GameObject Ground;

    private iPhoneGeneration CurrentGeneration;
    private iPhoneGeneration iPhone4 = iPhoneGeneration.iPhone4S;
    private iPhoneGeneration iPhone5 = iPhoneGeneration.iPhone5S;

    public void SetScreenPosition(string animation, bool portrait) {
        // Every case makes the same call, so the switch only filters names. The listed exercise
        // names and "idle" go through; any other name, including a stored key such as "KSquat", is
        // ignored.
        switch (animation) {

            case "Slingeren": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Zagen":
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Schouder zijwaarts bewegen": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;  

            // Listed under the full name. The schedule maps its shortened sprite name
            // "SchouderVEAB" back to this name before asking for the animation.
            case "Schouder voor en achterwaarts bewegen":
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            // Listed without the leading letter of the stored key "NHanden draaien", the same way
            // the schedule shows it.
            case "Handen draaien": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;
      
            case "Elastieken binnen":
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Elastieken buiten": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

			case "Opdrukken tegen de muur":
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Katrollen": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Shrugs":
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            // Listed as "Squat", the name the schedule shows for the stored "KSquat".
            case "Squat": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;
  
            case "Benen wiegen":
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Bolletje maken": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;
            
            case "Benen naar borst bewegen": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Bruggetje maken":
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Benen verlengen": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Hol-bol kantelen":
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Superman zweven": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Plank maken": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Zijwaarts opdrukken": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Buigen": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Dwarse buikspieren trainen": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Puppyhouding": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Veren": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Rekken zijkant nek": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Draaien nek": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Buigen nek": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Onderkin maken": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Rekken achterkant nek":
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;
                
            case "Onderarm rekken": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Pols trainen": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Schutterstand staan": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Binnenzijde bovenbeen rekken": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Balans houden": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Bovenbeenspier rekken": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Achterkant bovenbeenspier rekken": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Squat op een been": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Uitvalspas": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Goodmorning": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Kuit rekken": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            case "Kuit trainen": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;

            // The idle state goes through the same call as the exercises.
            case "idle": 
                ADR.SetAndroidScreenPosition(animation, portrait);
                break;
        }
    }

    /// <summary>
    /// Starts four tweens at once toward the SettingsManager defaults, so they run side by side.
    /// All except the rotation take their duration from SettingsManager's tween speed.
    /// </summary>
    public void Reset() {
        ChangeFOV(SM.DefaultFOV);
        ChangeCameraPosition(SM.GetDefaultCameraPosition());
        ChangeCameraRotation(SM.GetDefaultCameraRotation());
        ChangeGroundPosition(SM.GetDefaultGroundVector());
    }

    private void ChangeFOV(float fov) {
        // The field of view is tweened rather than set, so the change is spread over the tween
        // speed.
        TweenFOV.Begin(Cam3D.gameObject, SM.GetTweenSpeed(), fov);
    }

    private void ChangeGroundPosition(Vector3 pos) {
        // Moves the ground object to the given position over the tween speed.
        TweenPosition.Begin(Ground, SM.GetTweenSpeed(), pos);
    }

    private void ChangeCameraPosition(Vector3 pos) {
        // Moves the 3D camera to the given position over the tween speed.
        TweenPosition.Begin(Cam3D.gameObject, SM.GetTweenSpeed(), pos);
    }

    private void ChangeCameraRotation(Vector3 rotation) {
        // Rotation uses a fixed half-second duration instead of the settings tween speed, and the
        // target is passed as a Vector3 to the "rotation" property.
        Holoville.HOTween.HOTween.To(Cam3D.transform, 0.5f, 
                                     new Holoville.HOTween.TweenParms().Prop("rotation", rotation, false));
    }
}
