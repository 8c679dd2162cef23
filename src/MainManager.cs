/*
 * Coordinates the radial-menu actions with the panels they open, the rotation of the human model,
 * the header and the saved Schedule flag. Each panel index has a flag in isRadialPanelActive. A
 * button opens its panel when all flags are false and closes it when its own flag is set.
 * Otherwise it closes the open panel first and stores in CallBackint what TurnOffCallback should
 * do once that closing tween completes. Opening a panel turns the model and disables
 * FingerGestures; closing through ScalePanelDown re-enables them and deactivates all containers.
 */
using UnityEngine;

public class MainManager : MonoBehaviour {

	public GameObject FingerGestures;
	public GameObject Human;
	public GameObject Header;
	public GameObject MainCamera;
	/// <summary>
	/// Indexed 0 to 2 by the panel logic; container 1 is the one whose schedule widget is reset
	/// when it closes.
	/// </summary>
	public GameObject[] RadialPanelContainers;
	public UIScrollView TimelineScroller;
	public UILabel headerLabel;
	public SettingsManager SM;
	public AnimationManager AM;
	public ExerciseManager EM;
	public TouchManager TM;
	public RadialManager RM;
	public RememberManager REM;
	public ScheduleManager SCM;
	/// <summary>
	/// Action to take after a panel closes: 0, 1 and 2 open that container, and 3 restores the last
	/// chosen hotspot; other values do nothing.
	/// </summary>
	public int CallBackint;
	/// <summary>
	/// Read at indices 0 to 3, so it needs at least four entries; index 2 is also set from outside
	/// through SetActivePanel.
	/// </summary>
	public bool[] isRadialPanelActive;
	EventDelegate ed;
	EventDelegate ed01;

	// Use this for initialization
	void Start () {
		ed = new EventDelegate(this, "TurnOff");
		ed.oneShot = true;
		ed01 = new EventDelegate(this, "TurnOffHeader");
		ed01.oneShot = true;
	}

	/// <summary>
	/// Home action: closes every active container, returns the model to idle, hides the header,
	/// stores Schedule as 0 and closes the radial menu. The WithoutHome variant below does the same
	/// but leaves the menu alone.
	/// </summary>
	public void RadialButton01(){

		foreach(GameObject target in RadialPanelContainers){
			if(target.activeSelf == true){
				ScalePanelDown(target);
				if(target == RadialPanelContainers[1]){
					SCM.ResetWidgetPos();
				}
			}
		}

		// The scene reset only runs when the idle clip is not playing; the idle rotation and
		// header fade run either way.
		if(!Human.animation.IsPlaying("idle")){
			AM.ResetScene();
		}

		RotateHumanIdle();
		DisableHeader();
		PlayerPrefs.SetInt("Schedule", 0);
		RM.TweenRadialClosed();
	}

	public void RadialButton01WithoutHome(){
		foreach(GameObject target in RadialPanelContainers){
			if(target.activeSelf == true){
				ScalePanelDown(target);
				if(target == RadialPanelContainers[1]){
					SCM.ResetWidgetPos();
				}
			}
		}

		if(!Human.animation.IsPlaying("idle")){
			AM.ResetScene();
		}
		
		RotateHumanIdle();
		DisableHeader();
		PlayerPrefs.SetInt("Schedule", 0);
	}

	/// <summary>
	/// With no panel open, panel 0 is activated, its timeline scroll position is reset, and it is
	/// flagged and scaled up; a press while it is open closes it.
	/// </summary>
	public void RadialButton02(){
		if(isRadialPanelActive[0] == false && isRadialPanelActive[1] == false && isRadialPanelActive[2] == false && isRadialPanelActive[3] == false){
			RadialPanelContainers[0].SetActive(true);
			TimelineScroller.ResetPosition();
			isRadialPanelActive[0] = true;
			ScalePanelUp(RadialPanelContainers[0]);

		}else if(isRadialPanelActive[0] == true){
			ScalePanelDown(RadialPanelContainers[0]);
		}else{
			CallBackint = 0;
			CheckActivePanel();			
			
		}
		// Unlike RadialButton01, the rotation and header fade here run only when the model was not
		// idle.
		if(!Human.animation.IsPlaying("idle")){
			AM.ResetScene();
			RotateHumanIdle();
			DisableHeader();
		}
		PlayerPrefs.SetInt("Schedule", 0);
		RM.TweenRadialClosed();
	}

	public void RadialButton03(){
		if(isRadialPanelActive[0] == false && isRadialPanelActive[1] == false && isRadialPanelActive[2] == false && isRadialPanelActive[3] == false){
			RadialPanelContainers[1].SetActive(true);
			isRadialPanelActive[1] = true;
			ScalePanelUp(RadialPanelContainers[1]);
		}else if(isRadialPanelActive[1] == true){
			ScalePanelDown(RadialPanelContainers[1]);
		}else{
			CallBackint = 1;
			CheckActivePanel();	

		}
		if(!Human.animation.IsPlaying("idle")){
			AM.ResetScene();
			RotateHumanIdle();
			DisableHeader();
		}
		PlayerPrefs.SetInt("Schedule", 0);
		RM.TweenRadialClosed();
	}

	public void RadialButton03WithoutHome(){
		if(isRadialPanelActive[0] == false && isRadialPanelActive[1] == false && isRadialPanelActive[2] == false && isRadialPanelActive[3] == false){
			RadialPanelContainers[1].SetActive(true);
			isRadialPanelActive[1] = true;
			ScalePanelUp(RadialPanelContainers[1]);
		}else if(isRadialPanelActive[1] == true){
			ScalePanelDown(RadialPanelContainers[1]);
		}else{
			CallBackint = 1;
			CheckActivePanel();	
			
		}
		if(!Human.animation.IsPlaying("idle")){
			AM.ResetScene();
			RotateHumanIdle();
			DisableHeader();
		}
		PlayerPrefs.SetInt("Schedule", 0);
	}

	/// <summary>
	/// Has no panel of its own: it restores the last hotspot at once, or after the open panel
	/// closes, through CallBackint 3.
	/// </summary>
	public void RadialButton04(){
		if(isRadialPanelActive[0] == false && isRadialPanelActive[1] == false && isRadialPanelActive[2] == false && isRadialPanelActive[3] == false){
			TM.SetLastChosenHotspot();
		}else{
			CallBackint = 3;
			CheckActivePanel();	
			
		}
		if(!Human.animation.IsPlaying("idle")){
			AM.ResetScene();
			RotateHumanIdle();
			DisableHeader();
		}
		PlayerPrefs.SetInt("Schedule", 0);
		RM.TweenRadialClosed();
	}

	public void SetActivePanel(bool x){
		if(x == true){
			this.FingerGestures.SetActive(false);
			RotateHuman();
			isRadialPanelActive[2] = true;
		}else{
			this.FingerGestures.SetActive(true);
			isRadialPanelActive[2] = false;
		}
	}

	/// <summary>
	/// A null or empty header keeps the previous label text; otherwise the first three characters
	/// are dropped. Fades in over one second.
	/// </summary>
	public void EnableHeader(string header){
		Header.SetActive(true);
		if(!string.IsNullOrEmpty(header)){
            headerLabel.text = header.Substring(3);
		}
		TweenAlpha.Begin(Header, 1.0f, 1.0f);
	}

	void ScalePanelUp(GameObject obj){
		this.FingerGestures.SetActive(false);
		RotateHuman();
		Holoville.HOTween.HOTween.To(obj.transform, SM.GetTweenSpeed(), new Holoville.HOTween.TweenParms().Prop("localScale", Vector3.one).Ease(Holoville.HOTween.EaseType.EaseOutBack));
	}

	void ScalePanelDown(GameObject obj){
		Holoville.HOTween.HOTween.To(obj.transform, SM.GetTweenSpeed(), new Holoville.HOTween.TweenParms().Prop("localScale", SM.GetStartPanelScale()).Ease(Holoville.HOTween.EaseType.EaseInBack).OnComplete(TurnOff));
	}

	void ScalePanelDownCallBack(GameObject obj){
		Holoville.HOTween.HOTween.To(obj.transform, SM.GetTweenSpeed(), new Holoville.HOTween.TweenParms().Prop("localScale", SM.GetStartPanelScale()).Ease(Holoville.HOTween.EaseType.EaseInBack).OnComplete(TurnOffCallback));
	}

	/// <summary>
	/// Closes the first flagged panel in the order 0, 1, 2. If none of those is flagged, no tween
	/// runs and TurnOffCallback is not reached.
	/// </summary>
	void CheckActivePanel(){
		if(isRadialPanelActive[0] == true){
			ScalePanelDownCallBack(RadialPanelContainers[0]);
		}else if(isRadialPanelActive[1] == true){
			SCM.ResetWidgetPos();
			ScalePanelDownCallBack(RadialPanelContainers[1]);
		}else if(isRadialPanelActive[2] == true){
			ScalePanelDownCallBack(RadialPanelContainers[2]);
		}
	}

	/// <summary>
	/// Clears every flag before opening the chosen panel, so for cases 0 to 2 exactly one flag is
	/// set afterwards.
	/// </summary>
	void TurnOffCallback(){

		ResetBools();

		switch(CallBackint){
			case 0:
			RadialPanelContainers[0].SetActive(true);
			ScalePanelUp(RadialPanelContainers[0]);
			isRadialPanelActive[0] = true;
			break;
		case 1:
			RadialPanelContainers[1].SetActive(true);
			ScalePanelUp(RadialPanelContainers[1]);
			isRadialPanelActive[1] = true;
			break;
		case 2:
			RadialPanelContainers[2].SetActive(true);
			ScalePanelUp(RadialPanelContainers[2]);
			isRadialPanelActive[2] = true;
			break;
		case 3:
			TM.SetLastChosenHotspot();
			break;
		}
	}

	/// <summary>
	/// stopSmoothing stays true during the 0.5-second turn, and smooth clears it and resets the yaw
	/// to 0 when the tween completes. Category 1 turns to rotation zero; others turn to 180 degrees
	/// on Y.
	/// </summary>
	public void RotateHuman(){
		TM.stopSmoothing = true;
		if(EM.GetCatagory() == 1){
			Holoville.HOTween.HOTween.To(Human.transform, 0.5f, new Holoville.HOTween.TweenParms().Prop("rotation", Vector3.zero).OnComplete(smooth));
		}else{
			Holoville.HOTween.HOTween.To(Human.transform, 0.5f, new Holoville.HOTween.TweenParms().Prop("rotation", new Vector3(0,180,0)).OnComplete(smooth));
		}
	}
	public void RotateHumanIdle(){
		TM.stopSmoothing = true;
		Holoville.HOTween.HOTween.To(Human.transform, 0.5f, new Holoville.HOTween.TweenParms().Prop("rotation", new Vector3(0,180,0)).OnComplete(smooth));
	}

	void DisableHeader(){
		if(Header.activeSelf == true){
			TweenAlpha.Begin(Header, 0.5f, 0f).onFinished.Add(ed01);
		}
	}

	void TurnOff(){
		this.FingerGestures.SetActive(true);
		foreach(GameObject target in RadialPanelContainers){
			target.SetActive(false);
		}
		ResetBools();
	}

	void ResetBools(){
		for (int i = 0; i < isRadialPanelActive.Length; i++) {
			isRadialPanelActive[i] = false;
		}
	}

	void TurnOffHeader(){
		Header.SetActive(false);

	}

	void smooth(){
		TM.ResetYaw(0f);
		TM.stopSmoothing = false;
	}
}
