/*
 * Chooses a camera framing for a named animation and tweens the 3D camera and a ground object
 * toward it, adjusting for screen orientation and for a coarse screen size class. Awake reads the
 * pixel dimensions once and stores a class from 1 to 4 in size, through the ScreenSize property.
 * SetAndroidScreenPosition then takes an animation name and a portrait flag. It picks a field of
 * view, camera position, camera rotation and ground position, and hands each one to a small Change
 * helper that starts a tween. Reset sends those same four helpers the defaults read from SM, and
 * many named animations fall back to it.
 */
using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// The only value this class carries between calls is the size class, so the targets chosen by
/// SetAndroidScreenPosition depend only on the animation name, the portrait flag, that class and
/// whatever SM returns at the moment of the call.
/// </summary>
public class AndroidDeviceResolution : MonoBehaviour
{
    /// <summary>
    /// Supplies the tween duration and every default value used here: field of view, camera
    /// position, camera rotation and ground position. It must be assigned before Reset or
    /// SetAndroidScreenPosition runs, because both dereference it, and a null reference throws
    /// NullReferenceException.
    /// </summary>
    public SettingsManager SM;
    /// <summary>
    /// Size class from 1 to 4, written by SetScreenResolution. It stays 0 until Awake runs, and
    /// with 0 the size-dependent switches in SetAndroidScreenPosition match no case, so those
    /// branches start no tweens.
    /// </summary>
    int size;
    /// <summary>
    /// Camera whose field of view, position and rotation are tweened. ChangeFOV and
    /// ChangeCameraPosition pass its GameObject, while ChangeCameraRotation passes its Transform.
    /// </summary>
    public Camera Cam3D;
    /// <summary>
    /// Object moved by ChangeGroundPosition; within this class only its position is ever targeted.
    /// </summary>
    public GameObject Ground;

    /// <summary>
    /// Unity calls this once when the component is loaded, before Start, so the size class is in
    /// place before later code asks for a framing.
    /// </summary>
    void Awake()
    {
        SetScreenResolution();
    }

    /// <summary>
    /// Maps the exact pixel size reported by Screen to a size class. A width of 1080 gives 1, 720
    /// gives 2, 540 gives 3 and 480 gives 4, and anything not listed gives 3. Matching uses exact
    /// width and height pairs, so a screen with a listed width but an unlisted height also falls
    /// through to the final branch.
    /// </summary>
    void SetScreenResolution()
    {
        // Every listed pair has a width smaller than its height, so these checks only match when
        // Screen reports portrait-shaped dimensions at Awake. For example, 1920 by 1080 matches
        // nothing and ends in class 3.
        if (Screen.width == 1080 && Screen.height == 1920)
        {
            // Writes through the ScreenSize setter, which stores the value in size. All three
            // 1080-wide heights (1920, 1776 and 1701) give class 1.
            ScreenSize = 1;
        }
        else if (Screen.width == 1080 && Screen.height == 1776)
        {
            ScreenSize = 1;
        }
        else if (Screen.width == 1080 && Screen.height == 1701)
        {
            ScreenSize = 1;
        }
        else if (Screen.width == 720 && Screen.height == 1280)
        {
            // The three 720-wide heights, 1280, 1134 and 1184, give class 2. Wherever both classes
            // appear in the framing switches below, class 2 takes exactly the same values as class
            // 1.
            ScreenSize = 2;
        }
        else if (Screen.width == 720 && Screen.height == 1134)
        {
            ScreenSize = 2;
        }
        else if (Screen.width == 720 && Screen.height == 1184)
        {
            ScreenSize = 2;
        }
        else if (Screen.width == 540 && Screen.height == 960)
        {
            // 540 by 960 and 540 by 888 give class 3, the same class that the final else assigns
            // to unlisted screens.
            ScreenSize = 3;
        }
        else if (Screen.width == 540 && Screen.height == 888)
        {
            ScreenSize = 3;
        }
        else if (Screen.width == 480 && Screen.height == 854)
        {
            // Four 480-wide heights give class 4. In the framing switches below, class 4 repeats
            // class 3's values in most places.
            ScreenSize = 4;
        }
        else if (Screen.width == 480 && Screen.height == 782)
        {
            ScreenSize = 4;
        }
        else if (Screen.width == 480 && Screen.height == 800)
        {
            ScreenSize = 4;
        }
        else if (Screen.width == 480 && Screen.height == 728)
        {
            ScreenSize = 4;
        }
        else
        {
            // Fallback for any other resolution. For example, 1440 by 2560 or 1920 by 1080 lands
            // here and gets class 3, which selects the same framings as a 540-wide screen.
            ScreenSize = 3;
        }
    }

    /// <summary>
    /// Hands the target field of view, the Cam3D GameObject and the duration from
    /// SM.GetTweenSpeed() to TweenFOV.Begin. The two position helpers read the same duration
    /// source, so FOV and position changes share one timing.
    /// </summary>
    void ChangeFOV(float fov)
    {
        TweenFOV.Begin(Cam3D.gameObject, SM.GetTweenSpeed(), fov);
    }

    /// <summary>
    /// Passes the Ground object, the target vector and the shared SM duration to
    /// TweenPosition.Begin. The vector is passed through as given, so every ground vector in
    /// SetAndroidScreenPosition must follow whatever convention TweenPosition uses.
    /// </summary>
    void ChangeGroundPosition(Vector3 pos)
    {
        TweenPosition.Begin(Ground, SM.GetTweenSpeed(), pos);
    }

    /// <summary>
    /// Same call as ChangeGroundPosition, but it targets the camera's GameObject. Most explicit
    /// framings below keep the camera's Z at -1.767606 and vary only Y, with a few cases also
    /// changing X or Z.
    /// </summary>
    void ChangeCameraPosition(Vector3 pos)
    {
        TweenPosition.Begin(Cam3D.gameObject, SM.GetTweenSpeed(), pos);
    }

    /// <summary>
    /// Tweens the camera Transform's rotation property with HOTween over a fixed 0.5 seconds rather
    /// than SM.GetTweenSpeed(). When the two durations differ, the rotation therefore finishes at a
    /// different moment from the FOV and position tweens.
    /// </summary>
    void ChangeCameraRotation(Vector3 rotation)
    {
        // The Vector3 is given to HOTween as the end value for the rotation property. The framings
        // below pass angle triples such as (8.09, 0, 0) or SM.GetDefaultCameraRotation().
        HOTween.To(Cam3D.transform, .5f, new TweenParms().Prop("rotation", rotation));
    }

    /// <summary>
    /// Returns the camera and ground to the defaults from SM: DefaultFOV, GetDefaultCameraPosition,
    /// GetDefaultCameraRotation and GetDefaultGroundVector. Unity also calls a MonoBehaviour method
    /// named Reset in the editor when the component is first added or is reset from the Inspector,
    /// so this body runs there as well.
    /// </summary>
    public void Reset()
    {
        // Each of the four calls targets a different property, so their order does not change the
        // result. All four are needed, though: dropping one would leave that property at whichever
        // framing was applied last.
        ChangeFOV(SM.DefaultFOV);
        ChangeCameraPosition(SM.GetDefaultCameraPosition());
        ChangeCameraRotation(SM.GetDefaultCameraRotation());
        ChangeGroundPosition(SM.GetDefaultGroundVector());
    }

    /// <summary>
    /// Picks the target framing for the animation name anim. Each case has a portrait branch and a
    /// landscape branch, and some of those switch again on size. Most branches either call Reset or
    /// set field of view, camera position, camera rotation and ground position explicitly, mixing
    /// literal vectors with SM defaults. Names must match a case label exactly, so a misspelled or
    /// differently cased name gets the default framing.
    /// </summary>
    public void SetAndroidScreenPosition(string anim, bool portrait)
    {
        // A C# switch on a string compares ordinally. A null anim matches no case label and goes
        // to default instead of throwing.
        switch (anim)
        {
            // Portrait and landscape differ in FOV (40 versus 28), camera height (0.17 versus
            // 0.02) and rotation, while the ground keeps SM's default in both.
            case "Slingeren":
                // portrait comes only from the caller. This class never reads orientation from
                // Screen, so the caller must pass the current orientation.
                if (portrait)
                {
                    ChangeFOV(40f);
                    ChangeCameraPosition(new Vector3(0f, 0.17f, -1.767606f));
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                else
                {
                    ChangeFOV(28f);
                    ChangeCameraPosition(new Vector3(0f, 0.02f, -1.767606f));
                    // Landscape replaces SM's default rotation with (8.09, 0, 0), while portrait
                    // keeps the default rotation.
                    ChangeCameraRotation(new Vector3(8.09f, 0f, 0f));
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                break;

            // Uses exactly the same values as Slingeren in both orientations; the two cases are
            // separate, so editing one leaves the other unchanged.
            case "Zagen":
                if (portrait)
                {
                    ChangeFOV(40f);
                    ChangeCameraPosition(new Vector3(0f, 0.17f, -1.767606f));
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                else
                {
                    ChangeFOV(28f);
                    ChangeCameraPosition(new Vector3(0f, 0.02f, -1.767606f));
                    ChangeCameraRotation(new Vector3(8.09f, 0f, 0f));
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                break;

            // Portrait is the same for every size class, and only the landscape branch looks at
            // size.
            case "Schouder zijwaarts bewegen":
                if (portrait)
                {
                    ChangeFOV(53.2f);
                    ChangeCameraPosition(new Vector3(0f, 0.42f, -1.767606f));
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                else
                {
                    // Classes 1 and 2 get FOV 47 at camera height 0.24, and class 3 gets FOV 44 at
                    // height 0.33. Rotation and ground keep SM's defaults.
                    switch (size)
                    {
                        case 1:
                            ChangeFOV(47f);
                            ChangeCameraPosition(new Vector3(0f, 0.24f, -1.767606f));
                            ChangeCameraRotation(SM.GetDefaultCameraRotation());
                            ChangeGroundPosition(SM.GetDefaultGroundVector());
                            break;
                        case 2:
                            ChangeFOV(47f);
                            ChangeCameraPosition(new Vector3(0f, 0.24f, -1.767606f));
                            ChangeCameraRotation(SM.GetDefaultCameraRotation());
                            ChangeGroundPosition(SM.GetDefaultGroundVector());
                            break;
                        case 3:
                            ChangeFOV(44f);
                            ChangeCameraPosition(new Vector3(0f, 0.33f, -1.767606f));
                            ChangeCameraRotation(SM.GetDefaultCameraRotation());
                            ChangeGroundPosition(SM.GetDefaultGroundVector());
                            break;
                        case 4:
                            break;
                    }
                }
                break;

            // Same portrait framing as the previous case. Landscape uses FOV 44 at height 0.3 with
            // no size switch.
            case "Schouder voor en achterwaarts bewegen":
                if (portrait)
                {
                    ChangeFOV(53.2f);
                    ChangeCameraPosition(new Vector3(0f, 0.42f, -1.767606f));
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                else
                {
                    ChangeFOV(44f);
                    ChangeCameraPosition(new Vector3(0f, 0.3f, -1.767606f));
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                break;

            // Portrait sets FOV 52 in place of SM.DefaultFOV and otherwise matches Reset.
            // Landscape raises the camera to 0.15 with FOV 37.
            case "Handen draaien":
                if (portrait)
                {
                    ChangeFOV(52f);
                    ChangeCameraPosition(SM.GetDefaultCameraPosition());
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                else
                {
                    ChangeFOV(37f);
                    ChangeCameraPosition(new Vector3(0f, 0.15f, -1.767606f));
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                break;

            // Both orientations tilt the camera to (6, 0, 0) and keep the ground at default.
            // Portrait sits higher, at 0.42 with FOV 42, and landscape sits at 0.28 with FOV 38.
            case "Elastieken binnen":
                if (portrait)
                {
                    ChangeFOV(42f);
                    ChangeCameraPosition(new Vector3(0f, 0.42f, -1.767606f));
                    ChangeCameraRotation(new Vector3(6f, 0f, 0f));
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                else
                {
                    ChangeFOV(38f);
                    ChangeCameraPosition(new Vector3(0f, 0.28f, -1.767606f));
                    ChangeCameraRotation(new Vector3(6f, 0f, 0f));
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                break;

            // Identical to Elastieken binnen in both orientations.
            case "Elastieken buiten":
                if (portrait)
                {
                    ChangeFOV(42f);
                    ChangeCameraPosition(new Vector3(0f, 0.42f, -1.767606f));
                    ChangeCameraRotation(new Vector3(6f, 0f, 0f));
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                else
                {
                    ChangeFOV(38f);
                    ChangeCameraPosition(new Vector3(0f, 0.28f, -1.767606f));
                    ChangeCameraRotation(new Vector3(6f, 0f, 0f));
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                break;

            // Portrait matches Reset except for FOV 43.5. Landscape moves the camera to height
            // 0.12 with FOV 37.
            case "Opdrukken tegen de muur":
                if (portrait)
                {
                    ChangeFOV(43.5f);
                    ChangeCameraPosition(SM.GetDefaultCameraPosition());
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                else
                {
                    ChangeFOV(37f);
                    ChangeCameraPosition(new Vector3(0f, 0.12f, -1.767606f));
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                break;

            // Portrait uses FOV 43.5 at height 0.23 and landscape uses FOV 40 at 0.11; rotation
            // and ground stay at SM's defaults in both.
            case "Katrollen":
                if (portrait)
                {
                    ChangeFOV(43.5f);
                    ChangeCameraPosition(new Vector3(0f, 0.23f, -1.767606f));
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                else
                {
                    ChangeFOV(40f);
                    ChangeCameraPosition(new Vector3(0f, 0.11f, -1.767606f));
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                break;

            // Only field of view and camera height change here: FOV 41 at 0.31 in portrait and FOV
            // 37 at 0.16 in landscape.
            case "Squat":
                if (portrait)
                {
                    ChangeFOV(41f);
                    ChangeCameraPosition(new Vector3(0f, 0.31f, -1.767606f));
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                else
                {
                    ChangeFOV(37f);
                    ChangeCameraPosition(new Vector3(0f, 0.16f, -1.767606f));
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                break;

            // First case that moves the ground off SM's default. Both orientations put it at (0,
            // -0.28, 1.4), and the explicit vector fully replaces GetDefaultGroundVector.
            case "Benen wiegen":
                if (portrait)
                {
                    ChangeFOV(50.4f);
                    ChangeCameraPosition(new Vector3(0f, 0.88f, -1.767606f));
                    ChangeCameraRotation(new Vector3(12.65f, 0f, 0f));
                    ChangeGroundPosition(new Vector3(0f, -0.28f, 1.4f));
                }
                else
                {
                    // Landscape moves the camera back to Z -1.91 and up to 0.9. It tilts the
                    // camera to (17.74, -0.95, 0) and narrows FOV to 21.
                    ChangeFOV(21f);
                    ChangeCameraPosition(new Vector3(0f, 0.9f, -1.91f));
                    ChangeCameraRotation(new Vector3(17.74f, -0.95f, 0f));
                    ChangeGroundPosition(new Vector3(0f, -0.28f, 1.4f));
                }
                break;

            // The ground drops to Y -1.15 in portrait and to -1.25 in landscape. Landscape also
            // tilts the camera further, 20.06 against 12.65.
            case "Bolletje maken":
                if (portrait)
                {
                    ChangeFOV(48.3f);
                    ChangeCameraPosition(new Vector3(0f, 0.04f, -1.767606f));
                    ChangeCameraRotation(new Vector3(12.65f, 0f, 0f));
                    ChangeGroundPosition(new Vector3(0f, -1.15f, 1.4f));
                }
                else
                {
                    ChangeFOV(26f);
                    ChangeCameraPosition(new Vector3(0f, 0.3f, -1.767606f));
                    ChangeCameraRotation(new Vector3(20.06f, 0f, 0f));
                    ChangeGroundPosition(new Vector3(0f, -1.25f, 1.4f));
                }
                break;

            // Both orientations branch on size. Worked example: portrait with class 3, such as a
            // 540 by 960 screen, gives FOV 57.7, camera (0, -0.02, -1.767606), rotation (12.65, 0,
            // 0) and ground (0, -1.078804, 1.4). Class 1 instead gives FOV 67.7, camera Y 0.04,
            // rotation 13.63 and ground Y -1.25.
            case "Benen naar borst bewegen":
                if (portrait)
                {
                    switch (size)
                    {
                        case 1:
                            ChangeFOV(67.7f);
                            ChangeCameraPosition(new Vector3(0f, 0.04f, -1.767606f));
                            ChangeCameraRotation(new Vector3(13.63f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -1.25f, 1.4f));
                            break;
                        case 2:
                            ChangeFOV(67.7f);
                            ChangeCameraPosition(new Vector3(0f, 0.04f, -1.767606f));
                            ChangeCameraRotation(new Vector3(13.63f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -1.25f, 1.4f));
                            break;
                        case 3:
                            ChangeFOV(57.7f);
                            ChangeCameraPosition(new Vector3(0f, -0.02f, -1.767606f));
                            ChangeCameraRotation(new Vector3(12.65f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -1.078804f, 1.4f));
                            break;
                        case 4:
                            ChangeFOV(57.7f);
                            ChangeCameraPosition(new Vector3(0f, -0.02f, -1.767606f));
                            ChangeCameraRotation(new Vector3(12.65f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -1.078804f, 1.4f));
                            break;
                    }
                }
                else
                {
                    // Landscape keeps the same position, rotation and ground for all classes and
                    // varies only FOV: 24 for classes 1 and 2, and 28 for classes 3 and 4.
                    switch (size)
                    {
                        case 1:
                            ChangeFOV(24f);
                            ChangeCameraPosition(new Vector3(0f, 0.1f, -1.767606f));
                            ChangeCameraRotation(new Vector3(18.15f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -1.25f, 1.4f));
                            break;
                        case 2:
                            ChangeFOV(24f);
                            ChangeCameraPosition(new Vector3(0f, 0.1f, -1.767606f));
                            ChangeCameraRotation(new Vector3(18.15f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -1.25f, 1.4f));
                            break;
                        case 3:
                            ChangeFOV(28f);
                            ChangeCameraPosition(new Vector3(0f, 0.1f, -1.767606f));
                            ChangeCameraRotation(new Vector3(18.15f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -1.25f, 1.4f));
                            break;
                        case 4:
                            ChangeFOV(28f);
                            ChangeCameraPosition(new Vector3(0f, 0.1f, -1.767606f));
                            ChangeCameraRotation(new Vector3(18.15f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -1.25f, 1.4f));
                            break;
                    }
                }
                break;

            // Portrait branches on size. Landscape uses a single framing for every class: FOV 22,
            // rotation 17.72 on the first component and the ground at Y -1.25.
            case "Bruggetje maken":
                if (portrait)
                {
                    switch (size)
                    {
                        case 1:
                            ChangeFOV(53f);
                            ChangeCameraPosition(new Vector3(0f, 0.04f, -1.767606f));
                            ChangeCameraRotation(new Vector3(13.63f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -1.25f, 1.4f));
                            break;
                        case 2:
                            ChangeFOV(53f);
                            ChangeCameraPosition(new Vector3(0f, 0.04f, -1.767606f));
                            ChangeCameraRotation(new Vector3(13.63f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -1.25f, 1.4f));
                            break;
                        case 3:
                            ChangeFOV(46.5f);
                            ChangeCameraPosition(new Vector3(0f, -0.03f, -1.767606f));
                            ChangeCameraRotation(new Vector3(10.24f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -1.16f, 1.4f));
                            break;
                        case 4:
                            ChangeFOV(46.5f);
                            ChangeCameraPosition(new Vector3(0f, -0.03f, -1.767606f));
                            ChangeCameraRotation(new Vector3(10.24f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -1.16f, 1.4f));
                            break;
                    }
                }
                else
                {
                    ChangeFOV(22f);
                    ChangeCameraPosition(new Vector3(0f, 0.2f, -1.767606f));
                    ChangeCameraRotation(new Vector3(17.72f, 0f, 0f));
                    ChangeGroundPosition(new Vector3(0f, -1.25f, 1.4f));
                }
                break;

            // Both orientations depend on size. In portrait, classes 1 and 2 offset the camera to
            // X 0.1 and Z -1.746045 and shift the ground to X 0.09. Classes 3 and 4 return to X 0
            // and add 1.84 on the second rotation component.
            case "Benen verlengen":
                if (portrait)
                {
                    switch (size)
                    {
                        case 1:
                            ChangeFOV(63f);
                            ChangeCameraPosition(new Vector3(0.1f, 1.130827f, -1.746045f));
                            ChangeCameraRotation(new Vector3(15.7f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0.09f, -0.3f, 1.4f));
                            break;
                        case 2:
                            ChangeFOV(63f);
                            ChangeCameraPosition(new Vector3(0.1f, 1.130827f, -1.746045f));
                            ChangeCameraRotation(new Vector3(15.7f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0.09f, -0.3f, 1.4f));
                            break;
                        case 3:
                            ChangeFOV(56.2f);
                            ChangeCameraPosition(new Vector3(0f, 0.85f, -1.767606f));
                            ChangeCameraRotation(new Vector3(9.42003f, 1.84f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -0.18f, 1.4f));
                            break;
                        case 4:
                            ChangeFOV(56.2f);
                            ChangeCameraPosition(new Vector3(0f, 0.85f, -1.767606f));
                            ChangeCameraRotation(new Vector3(9.42003f, 1.84f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -0.18f, 1.4f));
                            break;
                    }
                }
                else
                {
                    // Landscape pushes the ground back to Z 1.7 for all classes. Between classes,
                    // only FOV (23 against 26) and camera height (1.2 against 1.34) change.
                    switch (size)
                    {
                        case 1:
                            ChangeFOV(23f);
                            ChangeCameraPosition(new Vector3(0.1f, 1.2f, -1.746045f));
                            ChangeCameraRotation(new Vector3(23.76f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0.09f, -0.3f, 1.7f));
                            break;
                        case 2:
                            ChangeFOV(23f);
                            ChangeCameraPosition(new Vector3(0.1f, 1.2f, -1.746045f));
                            ChangeCameraRotation(new Vector3(23.76f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0.09f, -0.3f, 1.7f));
                            break;
                        case 3:
                            ChangeFOV(26f);
                            ChangeCameraPosition(new Vector3(0.1f, 1.34f, -1.746045f));
                            ChangeCameraRotation(new Vector3(23.76f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0.09f, -0.3f, 1.7f));
                            break;
                        case 4:
                            ChangeFOV(26f);
                            ChangeCameraPosition(new Vector3(0.1f, 1.34f, -1.746045f));
                            ChangeCameraRotation(new Vector3(23.76f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0.09f, -0.3f, 1.7f));
                            break;
                    }
                }
                break;

            // The ground sits at (0.15, -0.56, 1.4) in every branch. Portrait classes 1 and 2 use
            // the rotation (10.61, 2.460032, 0), which landscape also uses, while portrait classes
            // 3 and 4 flatten the rotation to (4, 0, 0) and lower the camera to 0.32.
            case "Hol-bol kantelen":
                if (portrait)
                {
                    switch (size)
                    {
                        case 1:
                            ChangeFOV(53f);
                            ChangeCameraPosition(new Vector3(0f, 0.87f, -1.767606f));
                            ChangeCameraRotation(new Vector3(10.61f, 2.460032f, 0f));
                            ChangeGroundPosition(new Vector3(0.15f, -0.56f, 1.4f));
                            break;
                        case 2:
                            ChangeFOV(53f);
                            ChangeCameraPosition(new Vector3(0f, 0.87f, -1.767606f));
                            ChangeCameraRotation(new Vector3(10.61f, 2.460032f, 0f));
                            ChangeGroundPosition(new Vector3(0.15f, -0.56f, 1.4f));
                            break;
                        case 3:
                            ChangeFOV(51f);
                            ChangeCameraPosition(new Vector3(0f, 0.32f, -1.767606f));
                            ChangeCameraRotation(new Vector3(4f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0.15f, -0.56f, 1.4f));
                            break;
                        case 4:
                            ChangeFOV(51f);
                            ChangeCameraPosition(new Vector3(0f, 0.32f, -1.767606f));
                            ChangeCameraRotation(new Vector3(4f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0.15f, -0.56f, 1.4f));
                            break;
                    }
                }
                else
                {
                    // Landscape changes only FOV by class: 25 for classes 1 and 2, and 27 for
                    // classes 3 and 4.
                    switch (size)
                    {
                        case 1:
                            ChangeFOV(25f);
                            ChangeCameraPosition(new Vector3(0f, 0.45f, -1.767606f));
                            ChangeCameraRotation(new Vector3(10.61f, 2.460032f, 0f));
                            ChangeGroundPosition(new Vector3(0.15f, -0.56f, 1.4f));
                            break;
                        case 2:
                            ChangeFOV(25f);
                            ChangeCameraPosition(new Vector3(0f, 0.45f, -1.767606f));
                            ChangeCameraRotation(new Vector3(10.61f, 2.460032f, 0f));
                            ChangeGroundPosition(new Vector3(0.15f, -0.56f, 1.4f));
                            break;
                        case 3:
                            ChangeFOV(27f);
                            ChangeCameraPosition(new Vector3(0f, 0.45f, -1.767606f));
                            ChangeCameraRotation(new Vector3(10.61f, 2.460032f, 0f));
                            ChangeGroundPosition(new Vector3(0.15f, -0.56f, 1.4f));
                            break;
                        case 4:
                            ChangeFOV(27f);
                            ChangeCameraPosition(new Vector3(0f, 0.45f, -1.767606f));
                            ChangeCameraRotation(new Vector3(10.61f, 2.460032f, 0f));
                            ChangeGroundPosition(new Vector3(0.15f, -0.56f, 1.4f));
                            break;
                    }
                }
                break;

            // Portrait classes 1 and 2 shift the ground to X 0.09 and use -1.259949 on the second
            // rotation component. Classes 3 and 4 keep the ground at X 0 and use a rotation of
            // (11.03, 0, 0).
            case "Superman zweven":
                if (portrait)
                {
                    switch (size)
                    {
                        case 1:
                            ChangeFOV(63.6f);
                            ChangeCameraPosition(new Vector3(0f, 0f, -1.767606f));
                            ChangeCameraRotation(new Vector3(8.660001f, -1.259949f, 0f));
                            ChangeGroundPosition(new Vector3(0.09f, -1.078804f, 1.4f));
                            break;
                        case 2:
                            ChangeFOV(63.6f);
                            ChangeCameraPosition(new Vector3(0f, 0f, -1.767606f));
                            ChangeCameraRotation(new Vector3(8.660001f, -1.259949f, 0f));
                            ChangeGroundPosition(new Vector3(0.09f, -1.078804f, 1.4f));
                            break;
                        case 3:
                            ChangeFOV(61f);
                            ChangeCameraPosition(new Vector3(0f, 0.12f, -1.767606f));
                            ChangeCameraRotation(new Vector3(11.03f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -1.078804f, 1.4f));
                            break;
                        case 4:
                            ChangeFOV(61f);
                            ChangeCameraPosition(new Vector3(0f, 0.12f, -1.767606f));
                            ChangeCameraRotation(new Vector3(11.03f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -1.078804f, 1.4f));
                            break;
                    }
                }
                else
                {
                    // Landscape is the only framing in this method with a nonzero third rotation
                    // component, -3.436768. Across classes only FOV changes, 29 against 34.
                    switch (size)
                    {
                        case 1:
                            ChangeFOV(29f);
                            ChangeCameraPosition(new Vector3(0f, -0.24f, -1.767606f));
                            ChangeCameraRotation(new Vector3(8.660001f, -0.02999878f, -3.436768f));
                            ChangeGroundPosition(new Vector3(0.09f, -1.078804f, 1.4f));
                            break;
                        case 2:
                            ChangeFOV(29f);
                            ChangeCameraPosition(new Vector3(0f, -0.24f, -1.767606f));
                            ChangeCameraRotation(new Vector3(8.660001f, -0.02999878f, -3.436768f));
                            ChangeGroundPosition(new Vector3(0.09f, -1.078804f, 1.4f));
                            break;
                        case 3:
                            ChangeFOV(34f);
                            ChangeCameraPosition(new Vector3(0f, -0.24f, -1.767606f));
                            ChangeCameraRotation(new Vector3(8.660001f, -0.02999878f, -3.436768f));
                            ChangeGroundPosition(new Vector3(0.09f, -1.078804f, 1.4f));
                            break;
                        case 4:
                            ChangeFOV(34f);
                            ChangeCameraPosition(new Vector3(0f, -0.24f, -1.767606f));
                            ChangeCameraRotation(new Vector3(8.660001f, -0.02999878f, -3.436768f));
                            ChangeGroundPosition(new Vector3(0.09f, -1.078804f, 1.4f));
                            break;
                    }
                }
                break;

            // The camera moves to X -0.08 and Z -1.8 in both orientations, and portrait uses the
            // widest FOV in the method, 70. In landscape the ground also shifts to X 0.08.
            case "Plank maken":
                if (portrait)
                {
                    ChangeFOV(70f);
                    ChangeCameraPosition(new Vector3(-0.08f, 0f, -1.8f));
                    ChangeCameraRotation(new Vector3(9.38f, 0f, 0f));
                    ChangeGroundPosition(new Vector3(0f, -1.02f, 1.4f));
                }
                else
                {
                    ChangeFOV(33f);
                    ChangeCameraPosition(new Vector3(-0.08f, 0.19f, -1.8f));
                    ChangeCameraRotation(new Vector3(9.38f, 0f, 0f));
                    ChangeGroundPosition(new Vector3(0.08f, -1.02f, 1.4f));
                }
                break;

            // In portrait, classes 1 and 2 keep SM's default camera position but use -3.440033 on
            // the second rotation component and shift the ground to X -0.21. Classes 3 and 4 use
            // an explicit camera height of 0.12, a rotation of (13.27, 0, 0) and the ground at X
            // 0.
            case "Zijwaarts opdrukken":
                if (portrait)
                {
                    switch (size)
                    {
                        case 1:
                            ChangeFOV(63f);
                            ChangeCameraPosition(SM.GetDefaultCameraPosition());
                            ChangeCameraRotation(new Vector3(10f, -3.440033f, 0f));
                            ChangeGroundPosition(new Vector3(-0.21f, -1.078804f, 1.4f));
                            break;
                        case 2:
                            ChangeFOV(63f);
                            ChangeCameraPosition(SM.GetDefaultCameraPosition());
                            ChangeCameraRotation(new Vector3(10f, -3.440033f, 0f));
                            ChangeGroundPosition(new Vector3(-0.21f, -1.078804f, 1.4f));
                            break;
                        case 3:
                            ChangeFOV(62.2f);
                            ChangeCameraPosition(new Vector3(0f, 0.12f, -1.767606f));
                            ChangeCameraRotation(new Vector3(13.27f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -1.078804f, 1.4f));
                            break;
                        case 4:
                            ChangeFOV(62.2f);
                            ChangeCameraPosition(new Vector3(0f, 0.12f, -1.767606f));
                            ChangeCameraRotation(new Vector3(13.27f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -1.078804f, 1.4f));
                            break;
                    }
                }
                else
                {
                    // Landscape uses one position, rotation and ground for every class. Only FOV
                    // changes: 29 for classes 1 and 2, and 32 for classes 3 and 4.
                    switch (size)
                    {
                        case 1:
                            ChangeFOV(29f);
                            ChangeCameraPosition(new Vector3(0f, -0.19f, -1.767606f));
                            ChangeCameraRotation(new Vector3(10f, -3.350006f, 0f));
                            ChangeGroundPosition(new Vector3(-0.21f, -1.078804f, 1.4f));
                            break;
                        case 2:
                            ChangeFOV(29f);
                            ChangeCameraPosition(new Vector3(0f, -0.19f, -1.767606f));
                            ChangeCameraRotation(new Vector3(10f, -3.350006f, 0f));
                            ChangeGroundPosition(new Vector3(-0.21f, -1.078804f, 1.4f));
                            break;
                        case 3:
                            ChangeFOV(32f);
                            ChangeCameraPosition(new Vector3(0f, -0.19f, -1.767606f));
                            ChangeCameraRotation(new Vector3(10f, -3.350006f, 0f));
                            ChangeGroundPosition(new Vector3(-0.21f, -1.078804f, 1.4f));
                            break;
                        case 4:
                            ChangeFOV(32f);
                            ChangeCameraPosition(new Vector3(0f, -0.19f, -1.767606f));
                            ChangeCameraRotation(new Vector3(10f, -3.350006f, 0f));
                            ChangeGroundPosition(new Vector3(-0.21f, -1.078804f, 1.4f));
                            break;
                    }
                }
                break;

            // Portrait keeps every SM default except FOV, which is 48.5 for classes 1 and 2 and
            // 43.5 for classes 3 and 4. For classes 3 and 4 this equals the portrait framing of
            // Opdrukken tegen de muur.
            case "Buigen":
                if (portrait)
                {
                    switch (size)
                    {
                        case 1:
                            ChangeFOV(48.5f);
                            ChangeCameraPosition(SM.GetDefaultCameraPosition());
                            ChangeCameraRotation(SM.GetDefaultCameraRotation());
                            ChangeGroundPosition(SM.GetDefaultGroundVector());
                            break;
                        case 2:
                            ChangeFOV(48.5f);
                            ChangeCameraPosition(SM.GetDefaultCameraPosition());
                            ChangeCameraRotation(SM.GetDefaultCameraRotation());
                            ChangeGroundPosition(SM.GetDefaultGroundVector());
                            break;
                        case 3:
                            ChangeFOV(43.5f);
                            ChangeCameraPosition(SM.GetDefaultCameraPosition());
                            ChangeCameraRotation(SM.GetDefaultCameraRotation());
                            ChangeGroundPosition(SM.GetDefaultGroundVector());
                            break;
                        case 4:
                            ChangeFOV(43.5f);
                            ChangeCameraPosition(SM.GetDefaultCameraPosition());
                            ChangeCameraRotation(SM.GetDefaultCameraRotation());
                            ChangeGroundPosition(SM.GetDefaultGroundVector());
                            break;
                    }
                }
                else
                {
                    // Same values as the landscape branch of Opdrukken tegen de muur: FOV 37 at
                    // height 0.12.
                    ChangeFOV(37f);
                    ChangeCameraPosition(new Vector3(0f, 0.12f, -1.767606f));
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                break;

            // In portrait, classes 1 and 2 use camera Z -1.70285 and a higher camera at 1.1.
            // Landscape keeps that Z for every class and adds -3.301556 on the second rotation
            // component.
            case "Dwarse buikspieren trainen":
                if (portrait)
                {
                    switch (size)
                    {
                        case 1:
                            ChangeFOV(58f);
                            ChangeCameraPosition(new Vector3(0f, 1.1f, -1.70285f));
                            ChangeCameraRotation(new Vector3(15.56f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -0.23f, 1.4f));
                            break;
                        case 2:
                            ChangeFOV(58f);
                            ChangeCameraPosition(new Vector3(0f, 1.1f, -1.70285f));
                            ChangeCameraRotation(new Vector3(15.56f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -0.23f, 1.4f));
                            break;
                        case 3:
                            ChangeFOV(48.7f);
                            ChangeCameraPosition(new Vector3(0f, 0.87f, -1.767606f));
                            ChangeCameraRotation(new Vector3(11.2f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -0.23f, 1.4f));
                            break;
                        case 4:
                            ChangeFOV(48.7f);
                            ChangeCameraPosition(new Vector3(0f, 0.87f, -1.767606f));
                            ChangeCameraRotation(new Vector3(11.2f, 0f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -0.23f, 1.4f));
                            break;
                    }
                }
                else
                {
                    switch (size)
                    {
                        case 1:
                            ChangeFOV(21f);
                            ChangeCameraPosition(new Vector3(0f, 0.86f, -1.70285f));
                            ChangeCameraRotation(new Vector3(15.56f, -3.301556f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -0.23f, 1.4f));
                            break;
                        case 2:
                            ChangeFOV(21f);
                            ChangeCameraPosition(new Vector3(0f, 0.86f, -1.70285f));
                            ChangeCameraRotation(new Vector3(15.56f, -3.301556f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -0.23f, 1.4f));
                            break;
                        case 3:
                            ChangeFOV(23f);
                            ChangeCameraPosition(new Vector3(0f, 0.86f, -1.70285f));
                            ChangeCameraRotation(new Vector3(15.56f, -3.301556f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -0.23f, 1.4f));
                            break;
                        case 4:
                            ChangeFOV(23f);
                            ChangeCameraPosition(new Vector3(0f, 0.86f, -1.70285f));
                            ChangeCameraRotation(new Vector3(15.56f, -3.301556f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -0.23f, 1.4f));
                            break;
                    }
                }
                break;

            // Portrait has no size switch. Landscape shares portrait's rotation and ground, lowers
            // the camera from 0.21 to 0.08, and sets FOV 26 for classes 1 and 2 or 30 for classes
            // 3 and 4.
            case "Puppyhouding":
                if (portrait)
                {
                    ChangeFOV(58f);
                    ChangeCameraPosition(new Vector3(0f, 0.21f, -1.767606f));
                    ChangeCameraRotation(new Vector3(14.13002f, -0.5200195f, 0f));
                    ChangeGroundPosition(new Vector3(0f, -1.078804f, 1.4f));
                }
                else
                {
                    switch (size)
                    {
                        case 1:
                            ChangeFOV(26f);
                            ChangeCameraPosition(new Vector3(0f, 0.08f, -1.767606f));
                            ChangeCameraRotation(new Vector3(14.13002f, -0.5200195f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -1.078804f, 1.4f));
                            break;
                        case 2:
                            ChangeFOV(26f);
                            ChangeCameraPosition(new Vector3(0f, 0.08f, -1.767606f));
                            ChangeCameraRotation(new Vector3(14.13002f, -0.5200195f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -1.078804f, 1.4f));
                            break;
                        case 3:
                            ChangeFOV(30f);
                            ChangeCameraPosition(new Vector3(0f, 0.08f, -1.767606f));
                            ChangeCameraRotation(new Vector3(14.13002f, -0.5200195f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -1.078804f, 1.4f));
                            break;
                        case 4:
                            ChangeFOV(30f);
                            ChangeCameraPosition(new Vector3(0f, 0.08f, -1.767606f));
                            ChangeCameraRotation(new Vector3(14.13002f, -0.5200195f, 0f));
                            ChangeGroundPosition(new Vector3(0f, -1.078804f, 1.4f));
                            break;
                    }
                }
                break;

            // The ground stays at SM's default in every branch. Portrait classes 3 and 4 narrow
            // FOV to 46.1 and replace the (15, 0, 0) rotation with (6, 1.09, 0).
            case "Veren":
                if (portrait)
                {
                    switch (size)
                    {
                        case 1:
                            ChangeFOV(50f);
                            ChangeCameraPosition(new Vector3(0f, 0.3f, -1.767606f));
                            ChangeCameraRotation(new Vector3(15f, 0f, 0f));
                            ChangeGroundPosition(SM.GetDefaultGroundVector());
                            break;
                        case 2:
                            ChangeFOV(50f);
                            ChangeCameraPosition(new Vector3(0f, 0.3f, -1.767606f));
                            ChangeCameraRotation(new Vector3(15f, 0f, 0f));
                            ChangeGroundPosition(SM.GetDefaultGroundVector());
                            break;
                        case 3:
                            ChangeFOV(46.1f);
                            ChangeCameraPosition(new Vector3(0f, 0.3f, -1.767606f));
                            ChangeCameraRotation(new Vector3(6f, 1.09f, 0f));
                            ChangeGroundPosition(SM.GetDefaultGroundVector());
                            break;
                        case 4:
                            ChangeFOV(46.1f);
                            ChangeCameraPosition(new Vector3(0f, 0.3f, -1.767606f));
                            ChangeCameraRotation(new Vector3(6f, 1.09f, 0f));
                            ChangeGroundPosition(SM.GetDefaultGroundVector());
                            break;
                    }
                }
                else
                {
                    ChangeFOV(21f);
                    ChangeCameraPosition(new Vector3(0f, 0.07f, -1.767606f));
                    ChangeCameraRotation(new Vector3(15f, 0f, 0f));
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                break;

            // This case and several after it use Reset for portrait. Reset applies all four SM
            // defaults, so changing those defaults also changes these framings.
            case "Rekken zijkant nek":
                if (portrait)
                {
                    // Equivalent to setting DefaultFOV and the three default vectors one by one,
                    // which is what the landscape branch does except for its own FOV and camera
                    // height.
                    Reset();
                }
                else
                {
                    ChangeFOV(40f);
                    ChangeCameraPosition(new Vector3(0f, 0.26f, -1.767606f));
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                break;

            case "Draaien nek":
                if (portrait)
                {
                    Reset();
                }
                else
                {
                    ChangeFOV(36f);
                    ChangeCameraPosition(new Vector3(0f, 0.15f, -1.767606f));
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                break;

            // Both branches call Reset, so the portrait flag has no effect for this name. The same
            // holds for Pols trainen, Schutterstand staan, Binnenzijde bovenbeen rekken, Balans
            // houden, Bovenbeenspier rekken and Achterkant bovenbeenspier rekken.
            case "Buigen nek":
                if (portrait)
                {
                    Reset();
                }
                else
                {
                    Reset();
                }
                break;

            // Portrait resets. Landscape sets FOV 37 at camera height 0.17 and keeps rotation and
            // ground at their defaults.
            case "Onderkin maken":
                if (portrait)
                {
                    Reset();
                }
                else
                {
                    ChangeFOV(37f);
                    ChangeCameraPosition(new Vector3(0f, 0.17f, -1.767606f));
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                break;

            // Portrait keeps every SM default apart from FOV, 48 for classes 1 and 2 and 45 for
            // classes 3 and 4. Landscape matches the landscape branch of Draaien nek.
            case "Onderarm rekken":
                if (portrait)
                {
                    switch (size)
                    {
                        case 1:
                            ChangeFOV(48f);
                            ChangeCameraPosition(SM.GetDefaultCameraPosition());
                            ChangeCameraRotation(SM.GetDefaultCameraRotation());
                            ChangeGroundPosition(SM.GetDefaultGroundVector());
                            break;
                        case 2:
                            ChangeFOV(48f);
                            ChangeCameraPosition(SM.GetDefaultCameraPosition());
                            ChangeCameraRotation(SM.GetDefaultCameraRotation());
                            ChangeGroundPosition(SM.GetDefaultGroundVector());
                            break;
                        case 3:
                            ChangeFOV(45f);
                            ChangeCameraPosition(SM.GetDefaultCameraPosition());
                            ChangeCameraRotation(SM.GetDefaultCameraRotation());
                            ChangeGroundPosition(SM.GetDefaultGroundVector());
                            break;
                        case 4:
                            ChangeFOV(45f);
                            ChangeCameraPosition(SM.GetDefaultCameraPosition());
                            ChangeCameraRotation(SM.GetDefaultCameraRotation());
                            ChangeGroundPosition(SM.GetDefaultGroundVector());
                            break;
                    }
                }
                else
                {
                    ChangeFOV(36f);
                    ChangeCameraPosition(new Vector3(0f, 0.15f, -1.767606f));
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                break;

            case "Pols trainen":
                if (portrait)
                {
                    Reset();
                }
                else
                {
                    Reset();
                }
                break;

            case "Schutterstand staan":
                if (portrait)
                {
                    Reset();
                }
                else
                {
                    Reset();
                }
                break;

            case "Binnenzijde bovenbeen rekken":
                if (portrait)
                {
                    Reset();
                }
                else
                {
                    Reset();
                }
                break;

            case "Balans houden":
                if (portrait)
                {
                    Reset();
                }
                else
                {
                    Reset();
                }
                break;

            case "Bovenbeenspier rekken":
                if (portrait)
                {
                    Reset();
                }
                else
                {
                    Reset();
                }
                break;

            case "Achterkant bovenbeenspier rekken":
                if (portrait)
                {
                    Reset();
                }
                else
                {
                    Reset();
                }
                break;

            // Portrait resets. Landscape sets FOV 38 at height 0.17 with default rotation and
            // ground.
            case "Squat op een been":
                if (portrait)
                {
                    Reset();
                }
                else
                {
                    ChangeFOV(38f);
                    ChangeCameraPosition(new Vector3(0f, 0.17f, -1.767606f));
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                break;

            // Portrait keeps SM defaults and varies FOV by class, 65 against 62.8. Landscape
            // lowers the camera to Y -0.05 with FOV 44.
            case "Uitvalspas":
                if (portrait)
                {
                    switch (size)
                    {
                        case 1:
                            ChangeFOV(65f);
                            ChangeCameraPosition(SM.GetDefaultCameraPosition());
                            ChangeCameraRotation(SM.GetDefaultCameraRotation());
                            ChangeGroundPosition(SM.GetDefaultGroundVector());
                            break;
                        case 2:
                            ChangeFOV(65f);
                            ChangeCameraPosition(SM.GetDefaultCameraPosition());
                            ChangeCameraRotation(SM.GetDefaultCameraRotation());
                            ChangeGroundPosition(SM.GetDefaultGroundVector());
                            break;
                        case 3:
                            ChangeFOV(62.8f);
                            ChangeCameraPosition(SM.GetDefaultCameraPosition());
                            ChangeCameraRotation(SM.GetDefaultCameraRotation());
                            ChangeGroundPosition(SM.GetDefaultGroundVector());
                            break;
                        case 4:
                            ChangeFOV(62.8f);
                            ChangeCameraPosition(SM.GetDefaultCameraPosition());
                            ChangeCameraRotation(SM.GetDefaultCameraRotation());
                            ChangeGroundPosition(SM.GetDefaultGroundVector());
                            break;
                    }
                }
                else
                {
                    ChangeFOV(44f);
                    ChangeCameraPosition(new Vector3(0f, -0.05f, -1.767606f));
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                break;

            // Portrait classes 3 and 4 call Reset, while classes 1 and 2 set FOV 51 along with the
            // other three defaults. The two portrait outcomes therefore differ only in FOV,
            // DefaultFOV against 51.
            case "Goodmorning":
                if (portrait)
                {
                    switch (size)
                    {
                        case 1:
                            ChangeFOV(51f);
                            ChangeCameraPosition(SM.GetDefaultCameraPosition());
                            ChangeCameraRotation(SM.GetDefaultCameraRotation());
                            ChangeGroundPosition(SM.GetDefaultGroundVector());
                            break;
                        case 2:
                            ChangeFOV(51f);
                            ChangeCameraPosition(SM.GetDefaultCameraPosition());
                            ChangeCameraRotation(SM.GetDefaultCameraRotation());
                            ChangeGroundPosition(SM.GetDefaultGroundVector());
                            break;
                        // Reset here means this portrait framing also follows any change to
                        // SM.DefaultFOV, unlike classes 1 and 2, which fix FOV at 51.
                        case 3:
                            Reset();
                            break;
                        case 4:
                            Reset();
                            break;
                    }
                }
                else
                {
                    ChangeFOV(38f);
                    ChangeCameraPosition(new Vector3(0f, 0.11f, -1.767606f));
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                break;

            // Both Kuit cases use FOV 49 with all defaults in portrait. Their landscape branches
            // differ: FOV 38 at 0.11 here, and FOV 44 at 0.17 for Kuit trainen.
            case "Kuit rekken":
                if (portrait)
                {
                    ChangeFOV(49f);
                    ChangeCameraPosition(SM.GetDefaultCameraPosition());
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                else
                {
                    ChangeFOV(38f);
                    ChangeCameraPosition(new Vector3(0f, 0.11f, -1.767606f));
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                break;

            // Shares the portrait framing of Kuit rekken and sets its own landscape values.
            case "Kuit trainen":
                if (portrait)
                {
                    ChangeFOV(49f);
                    ChangeCameraPosition(SM.GetDefaultCameraPosition());
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                else
                {
                    ChangeFOV(44f);
                    ChangeCameraPosition(new Vector3(0f, 0.17f, -1.767606f));
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                break;

            // idle takes exactly the values used by default: Reset in portrait, and FOV 37 at
            // height 0.16 in landscape.
            case "idle":
                if (portrait)
                {
                    Reset();
                }
                else
                {
                    ChangeFOV(37f);
                    ChangeCameraPosition(new Vector3(0f, 0.16f, -1.767606f));
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                break;

            // Catches any name not listed above, including null. Either branch sets all four
            // targets, so an unknown name still replaces the previous framing.
            default:
                if (portrait)
                {
                    Reset();
                }
                else
                {
                    ChangeFOV(37f);
                    ChangeCameraPosition(new Vector3(0f, 0.16f, -1.767606f));
                    ChangeCameraRotation(SM.GetDefaultCameraRotation());
                    ChangeGroundPosition(SM.GetDefaultGroundVector());
                }
                break;
        }
    }

    /// <summary>
    /// Public read and write access to size. The setter accepts any int, and a value outside 1 to 4
    /// makes the size switches in SetAndroidScreenPosition match no case, so those branches start
    /// no tweens.
    /// </summary>
    public int ScreenSize
    {
        get
        {
            return size;
        }
        set
        {
            // Setting this after Awake overrides the detected class. It does not re-apply the
            // current framing, so the new class only takes effect at the next
            // SetAndroidScreenPosition call.
            size = value;

        }
    }
}
