/*
 * Fills and toggles an info panel for the exercise whose animation is playing. SetInfo maps the
 * animation name from AnimationManager to a sprite and a localized text. ShowInfoPanel calls it,
 * fades the panel in, blocks taps on the model through the ScreenRaycaster and hides the measure
 * button. A second ShowInfoPanel call fades the panel out. Only when that fade finishes does
 * TurnOff deactivate the panel and clear isActive, so the panel counts as open until the fade
 * ends.
 */
using UnityEngine;

public class InfoManager : MonoBehaviour {

	public GameObject InfoPanel;
	public UISprite ExerciseSprite;
	public UIButton InfoButton;
	public UIButton MeasureButton;
	public UILabel InfoLabel;
	public UILabel HeaderLabel;
	public AnimationManager AM;
	public ScreenRaycaster caster;
	public TranslateExerciseManager TEM;
	/// <summary>
	/// True from the moment the panel starts fading in until TurnOff runs after the fade-out;
	/// ShowInfoPanel uses it to choose between opening and closing.
	/// </summary>
	bool isActive;

	/// <summary>
	/// Callback added to the fade-out tween's onFinished; oneShot makes it remove itself after it
	/// fires, so one close runs TurnOff once.
	/// </summary>
	EventDelegate ed;

	void Start () {
		ed = new EventDelegate(this, "TurnOff");
		ed.oneShot = true;	
	}

	/// <summary>
	/// Last name read by SetInfo; ShowInfoPanel asks AnimationManager for the name again itself
	/// when it sets the header.
	/// </summary>
	string currentAnim;

	public void SetInfo(){

		currentAnim = AM.GetCurrentAnimation();

		// Each case sets a sprite named after the animation and the text for one language key.
		// Names are matched exactly, so a name with no case leaves the previous sprite and text in
		// place.
		switch(currentAnim){
			case "Katrollen":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("ShoulderInfo01");
			break;
		case "Slingeren":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("ShoulderInfo02");
			break;
		
		case "Handen draaien":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("ShoulderInfo03");
			break;

		case "Schouder zijwaarts bewegen":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("ShoulderInfo04");
			break;
		case "Schouder voor en achterwaarts bewegen":
			// This is the only case whose sprite name differs from the animation name.
			ExerciseSprite.spriteName = "SchouderVEAB";
			InfoLabel.text = Language.Get("ShoulderInfo05");
			break;
		case "Shrugs":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("ShoulderInfo06");
			break;
		case "Opdrukken tegen de muur":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("ShoulderInfo07");
			break;
		case "Zagen":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("ShoulderInfo08");
			break;
		case "Elastieken binnen":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("ShoulderInfo09");
			break;
		case "Elastieken buiten":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("ShoulderInfo10");
			break;
		case "Squat":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("BackInfo14");
			break;
		case "Benen wiegen":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("BackInfo03");
			break;
		case "Bolletje maken":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("BackInfo01");
			break;
		case "Benen naar borst bewegen":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("BackInfo02");
			break;
		case "Bruggetje maken":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("BackInfo10");
			break;
		case "Benen verlengen":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("BackInfo05");
			break;
		case "Hol-bol kantelen":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("BackInfo06");
			break;
		case "Superman zweven":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("BackInfo11");
			break;
		case "Plank maken":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("BackInfo12");
			break;
		case "Zijwaarts opdrukken":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("BackInfo13");
			break;
		case "Buigen":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("BackInfo04");
			break;
		case "Dwarse buikspieren trainen":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("BackInfo09");
			break;
		case "Puppyhouding":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("BackInfo08");
			break;
		case "Veren":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("BackInfo07");
			break;
		case "Rekken zijkant nek":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("NeckInfo04");
			break;
		case "Draaien nek":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("NeckInfo02");
			break;
		case "Buigen nek":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("NeckInfo01");
			break;
		case "Onderkin maken":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("NeckInfo06");
			break;
		case "Rekken achterkant nek":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("NeckInfo05");
			break;
		case "Onderarm rekken":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("WristInfo01");
			break;
		case "Pols trainen":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("WristInfo02");
			break;
		case "Binnenzijde bovenbeen rekken":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("HipInfo01");
			break;
		case "Bovenbeenspier rekken":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("HipInfo02");
			break;
		case "Achterkant bovenbeenspier rekken":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("HipInfo03");
			break;
		case "Balans houden":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("HipInfo04");
			break;
		case "Goodmorning":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("KneeInfo02");
			break;
		case "Uitvalspas":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("KneeInfo03");
			break;
		case "Squat op een been":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("KneeInfo04");
			break;
		case "Kuit rekken":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("CalfeInfo01");
			break;
		case "Kuit trainen":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("CalfeInfo02");
			break;
		case "Evenwicht op 1 been":
			ExerciseSprite.spriteName = currentAnim;
			InfoLabel.text = Language.Get("AnkleInfo01");
			break;
		}
	}

	/// <summary>
	/// Toggle: opens when isActive is false, otherwise starts closing.
	/// </summary>
	public void ShowInfoPanel(){

		if(isActive == false){
			// Content is filled before the panel is activated, so it appears with the current
			// exercise's sprite and text.
			SetInfo();
			InfoPanel.SetActive(true);
			caster.enabled = false;
			// Outside NL the header comes from TranslateExerciseManager with its first three
			// characters dropped by Substring(3); in NL the animation name itself is shown.
			if(Language.CurrentLanguage() != LanguageCode.NL){
				HeaderLabel.text = TEM.GetTranslation(AM.GetCurrentAnimation()).Substring(3);

			}else{
				HeaderLabel.text = AM.GetCurrentAnimation();
			}

			// Fades alpha to 1 over 0.5 seconds. isActive is set at once, so a tap during the
			// fade-in already takes the closing branch.
			TweenAlpha.Begin(InfoPanel, 0.5f, 1.0f);
			this.MeasureButton.gameObject.SetActive(false);
			isActive = true;
		}else{
			// Hiding the panel lets taps reach the model again.
			caster.enabled = true;
			// Fades to 0 over 0.5 seconds. The panel stays active and isActive stays true until ed
			// runs TurnOff, so a tap during this fade goes through this branch again.
			TweenAlpha.Begin(InfoPanel, 0.5f, 0f).onFinished.Add(ed);
			this.MeasureButton.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Runs from the fade-out tween through ed; this is the only place isActive returns to false.
	/// </summary>
	void TurnOff(){
		InfoPanel.SetActive(false);
		isActive = false;
	}
}
