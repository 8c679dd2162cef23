// The host's part (stand-in for the app's Unity scene): builds, in code, one GameObject per thing the
// scripts name, every script of src/ on it with its public fields wired, the UI the scripts switch,
// the two row prefabs and the figure with its hotspots, props and elastics.
using System.Collections.Generic;
using System.Linq;
using Holoville.HOTween;
using SimpleSQL;
using UnityEngine;

/// <summary>
/// Builds the whole object graph in its constructor; the public fields are the parts Player reads
/// and drives.
/// </summary>
public class Scene
{
	public GameObject UIRoot, Human;
	public Camera Cam;
	public TapRecognizer Tapper;
	public DragRecognizer Dragger;
	public ScreenRaycaster Caster;
	/// <summary>
	/// Colliders keep the order of ColliderNames.
	/// </summary>
	public SphereCollider[] Colliders;
	/// <summary>
	/// Props follow the order listed in the constructor, and every one starts inactive.
	/// </summary>
	public GameObject[] Props;
	public DatabaseManager DM;

	/// <summary>
	/// The order matters: each index sets a collider's position and pairs it with the flare at the
	/// same index. Colliders[8] (CalveColliderLeft) and Colliders[12] (AnkleColliderLeft) are
	/// handed to RM by position.
	/// </summary>
	static readonly string[] ColliderNames =
	{
		"ShoulderColliderLeft", "ShoulderColliderRight", "BackCollider", "NeckCollider", "ElbowColliderLeft",
		"ElbowColliderRight", "KneeColliderLeft", "KneeColliderRight", "CalveColliderLeft", "CalveColliderRight",
		"HipColliderLeft", "HipColliderRight", "AnkleColliderLeft", "AnkleColliderRight"
	};

	static GameObject Obj(string name, GameObject parent, bool active = true)
	{
		// Objects are created active and switched off afterwards when asked for inactive.
		var g = Engine.Create(name, parent);
		if (!active) g.SetActive(false);
		return g;
	}

	static T Manager<T>(GameObject managers) where T : MonoBehaviour, new()
	{
		// Each manager sits on its own child of Managers, named after its type, so GameObject.Find
		// with the type name, as Player's send command uses, reaches it.
		return Obj(typeof(T).Name, managers).AddComponent<T>();
	}

	static EventDelegate On(MonoBehaviour target, string method) { return new EventDelegate(target, method); }

	static UIButton Button(string name, GameObject parent, Color color, params EventDelegate[] handlers)
	{
		// Handlers are added in the order given. The overload without a colour uses white as the
		// default colour.
		var b = Obj(name, parent).AddComponent<UIButton>();
		b.defaultColor = color;
		b.onClick.AddRange(handlers);
		return b;
	}

	static UIButton Button(string name, GameObject parent, params EventDelegate[] handlers)
	{
		return Button(name, parent, Color.white, handlers);
	}

	static UILabel Label(string name, GameObject parent)
	{
		return Obj(name, parent).AddComponent<UILabel>();
	}

	static UISprite Sprite(string name, GameObject parent)
	{
		return Obj(name, parent).AddComponent<UISprite>();
	}

	/// <summary>A static label that shows its key's text.</summary>
	static void Localized(GameObject parent, string key, bool textBox = false)
	{
		// Every localized label is a child named Title. textBox chooses TextBoxLocalization
		// instead of NGUILocalization, and either one gets the key and the label it fills.
		var label = Label("Title", parent);
		if (textBox)
		{
			var loc = label.gameObject.AddComponent<TextBoxLocalization>();
			loc.key = key; loc.lbl = label;
		}
		else
		{
			var loc = label.gameObject.AddComponent<NGUILocalization>();
			loc.key = key; loc.lbl = label;
		}
	}

	static GameObject Panel(string name, GameObject parent, bool active, Vector3 scale)
	{
		// For the panels that open by scaling: they start inactive and at the start scale.
		var g = Obj(name, parent, active);
		g.transform.localScale = scale;
		return g;
	}

	public Scene()
	{
		// Managers first: TranslateExerciseManager's Start fills the table the others read in theirs.
		var managers = Obj("Managers", null);
		var TEM = Manager<TranslateExerciseManager>(managers);
		var SM = Manager<SettingsManager>(managers);
		DM = Manager<DatabaseManager>(managers);
		// dbManager is set right after DM is added, since DatabaseManager's Awake runs its CREATE
		// TABLE statements through it.
		DM.dbManager = DM.gameObject.AddComponent<SimpleSQLManager>();
		var DateM = Manager<DateManager>(managers);
		var NM = Manager<NotificationManager>(managers);
		var PM = Manager<PopupManager>(managers);
		var LNC = Manager<LocalNotifCallbacks>(managers);
		var SPM = Manager<ScreenPositionManager>(managers);
		var ADR = Manager<AndroidDeviceResolution>(managers);
		var AM = Manager<AnimationManager>(managers);
		var MM = Manager<MainManager>(managers);
		var RM = Manager<RadialManager>(managers);
		var EM = Manager<ExerciseManager>(managers);
		var BM = Manager<ButtonManager>(managers);
		var SEM = Manager<SelectExerciseManager>(managers);
		var SECM = Manager<ScheduleExerciseChooserManager>(managers);
		var SCM = Manager<ScheduleManager>(managers);
		var TLM = Manager<TimeLineManager>(managers);
		var MeM = Manager<MeasureManager>(managers);
		var IM = Manager<InfoManager>(managers);
		var REM = Manager<RememberManager>(managers);
		var RD = Manager<RotationDetection>(managers);
		var HO = Manager<HelpOverlay>(managers);
		managers.AddComponent<CrashFix>();
		// Kept as its own top-level object under this name, so GameObject.Find, which
		// DialogHelper.Press uses to deliver a button, can reach it.
		Obj("DialogObjectReceiver", null).AddComponent<DialogObjectReceiver>();

		// The 3D view.
		var camObj = Obj("Main Camera", null);
		Cam = camObj.AddComponent<Camera>();
		// Show prints this field of view together with the camera's position and rotation.
		Cam.fieldOfView = 40f;
		camObj.transform.position = SM.GetDefaultCameraPosition();
		camObj.transform.rotation = Quaternion.Euler(4, 0, 0);
		var ground = Obj("Ground", null);
		ground.transform.position = SM.GetDefaultGroundVector();

		Human = Obj("Human", null);
		// Turned 180 degrees about y, which Show reports as yaw 180 until a script turns the
		// figure.
		Human.transform.rotation = Quaternion.Euler(0, 180, 0);
		var anim = Human.AddComponent<Animation>();
		// An "idle" clip is added and cross-faded to, so the figure starts with a named animation.
		anim.AddClip(new AnimationClip { name = "idle" }, "idle");
		anim.CrossFade("idle");
		Colliders = ColliderNames.Select((n, i) =>
		{
			var c = Obj(n, Human).AddComponent<SphereCollider>();
			// Colliders alternate left and right by index parity and step down 0.1 each: index 0
			// sits at (-0.2, 0.8, 0) and index 13 at (0.2, -0.5, 0).
			c.transform.localPosition = new Vector3(i % 2 == 0 ? -0.2f : 0.2f, 0.8f - i * 0.1f, 0);
			return c;
		}).ToArray();
		// Each collider name with "Collider" replaced by "Flare" names its flare, for example
		// ShoulderFlareLeft, so flares[i] belongs to Colliders[i].
		var flares = ColliderNames.Select(n => Obj(n.Replace("Collider", "Flare"), Human).AddComponent<LensFlare>()).ToArray();

		// Props hang under the figure and start inactive; Show lists the ones a script has
		// switched on.
		GameObject Prop(string name) { return Obj(name, Human, false); }
		var table = Prop("Table"); var smallTable = Prop("SmallTable"); var tableWrist = Prop("TableWrist");
		var halter01 = Prop("Halter01"); var halter02 = Prop("Halter02"); var halterWrist = Prop("HalterWrist");
		var handleLeft = Prop("HandleLeft"); var handleRight = Prop("HandleRight");
		var stool = Prop("Stool"); var step = Prop("Step");
		var elastics01 = Prop("Elastics01"); var elastics02 = Prop("Elastics02"); var elastics03 = Prop("Elastics03");
		Props = new[] { table, smallTable, tableWrist, halter01, halter02, halterWrist, handleLeft, handleRight, stool, step, elastics01, elastics02, elastics03 };
		handleLeft.transform.localPosition = new Vector3(-0.3f, 0.1f, 0);
		handleRight.transform.localPosition = new Vector3(0.3f, 0.1f, 0);
		var pointLeft = Obj("HalterPointLeft", handleLeft);
		var pointRight = Obj("HalterPoint01", handleRight);
		// Both points sit just below their handles, and the elastic lines start from them.
		pointLeft.transform.localPosition = pointRight.transform.localPosition = new Vector3(0, -0.05f, 0);

		// Each elastic: a line from its handle point to its holder, redrawn while the elastic is shown.
		T Line<T>(string name, GameObject elastics, Vector3 holder) where T : MonoBehaviour, new()
		{
			// Each line object sits under its elastic, with a LineHolder child at the holder
			// offset as the line's far end.
			var obj = Obj(name, elastics);
			var holderObj = Obj("LineHolder", obj);
			holderObj.transform.localPosition = holder;
			var line = obj.AddComponent<T>();
			// The four line types are set through dynamic, so each needs fields named Lineholder,
			// lrr, LineRenderObject and PosArray, or the assignment throws at run time. PosArray
			// gets room for two points.
			dynamic d = line;
			d.Lineholder = holderObj;
			d.lrr = obj.AddComponent<LineRenderer>();
			d.LineRenderObject = elastics;
			d.PosArray = new Vector3[2];
			return line;
		}
		// Elastics02 carries two lines, one from each hand point; the other elastics have one line
		// each from the right point. All of them are under Human, which is where Show looks for
		// line renderers.
		Line<LineRenderer01>("Line01", elastics01, new Vector3(0.6f, 0.2f, 0)).HalterPoint01 = pointRight;
		Line<LineRendererKat01>("KatLine01", elastics02, new Vector3(0.1f, 1.2f, 0)).HalterPoint01 = pointRight;
		Line<LineRendererKat02>("KatLine02", elastics02, new Vector3(-0.1f, 1.2f, 0)).HalterPointLeft = pointLeft;
		Line<LineRenderer02>("Line02", elastics03, new Vector3(-0.6f, 0.2f, 0)).HalterPoint01 = pointRight;

		// Touch input.
		var FingerGesturesObj = Obj("FingerGestures", null);
		Tapper = FingerGesturesObj.AddComponent<TapRecognizer>();
		Dragger = FingerGesturesObj.AddComponent<DragRecognizer>();
		// The drag recognizer starts off, so Player's drag command sends nothing until a script
		// enables it.
		Dragger.enabled = false;
		Caster = FingerGesturesObj.AddComponent<ScreenRaycaster>();
		// Tapper, Dragger, Caster and the TouchManager share the FingerGestures object, which
		// several managers receive whole.
		var TM = FingerGesturesObj.AddComponent<TouchManager>();

		// The UI.
		UIRoot = Obj("UI Root", null);
		// The sliding panels are built at this scale, and the reminder button tweens the schedule
		// panel back to it.
		var start = SM.GetStartPanelScale();

		var helpPanel = Obj("HelpPanel", UIRoot);
		HO.HelpO = helpPanel.AddComponent<UITexture>();
		Localized(helpPanel, "Help_Text", true);

		var mainPanel = Obj("MainPanel", UIRoot);
		// The header starts hidden, and its two buttons call IM and MeM.
		var header = Obj("Header", mainPanel, false);
		var headerLabel = Label("HeaderLabel", header);
		var infoButton = Button("InfoButton", header, On(IM, "ShowInfoPanel"));
		var measureButton = Button("MeasureButton", header, On(MeM, "ShowMeasureScreen"));
		var homeButton = Button("HomeButton", mainPanel, On(RM, "HomeButton"));
		var radialButtons = Obj("RadialButtons", mainPanel);
		// RadialButton01 to RadialButton04, each calling the MM method of the same name.
		var radial = Enumerable.Range(1, 4).Select(i => Button("RadialButton0" + i, radialButtons, On(MM, "RadialButton0" + i)).gameObject).ToArray();

		var timelinePanel = Panel("TimelinePanel", UIRoot, false, start);
		Localized(timelinePanel, "Timeline_Title");
		var timelineScroll = Obj("TimelineScroll", timelinePanel).AddComponent<UIScrollView>();
		var timelineGrid = Obj("TimelineGrid", timelineScroll.gameObject).AddComponent<UIGrid>();

		var schedulePanel = Panel("SchedulePanel", UIRoot, false, start);
		Localized(schedulePanel, "Schedule_Title");
		// The schedule scroll is a plain object holding the grid, and the rows come from the
		// ScheduleRow prefab.
		var scheduleScroll = Obj("ScheduleScroll", schedulePanel);
		var scheduleGrid = Obj("ScheduleGrid", scheduleScroll).AddComponent<UIGrid>();
		Button("SelectExercises", schedulePanel, On(SCM, "SelectExercises"));
		Button("ScheduleDone", schedulePanel, On(SCM, "Done"));
		// Created without handlers; they are added once the reminder panel exists.
		var rememberButton = Button("RememberButton", schedulePanel);

		var exercisePanel = Panel("ExercisePanel", UIRoot, false, start);
		var headerBar = Sprite("HeaderBar", exercisePanel);
		var exerciseHeader = Label("ExerciseHeader", exercisePanel);
		var exerciseScroll = Obj("ExerciseScroll", exercisePanel).AddComponent<UIScrollView>();
		var exerciseGrid = Obj("ExerciseGrid", exerciseScroll.gameObject).AddComponent<UIGrid>();
		// Show prints Application.lastURL whenever it is set.
		var buyButton = Button("BuyButton", exercisePanel, On(EM, "OpenURL"));
		Localized(buyButton.gameObject, "Buy_Title");

		var infoPanel = Obj("InfoPanel", UIRoot, false);
		var infoHeader = Label("InfoHeader", infoPanel);
		var infoSprite = Sprite("InfoSprite", infoPanel);
		var infoText = Label("InfoText", infoPanel);

		var measurePanel = Obj("MeasurePanel", UIRoot, false);
		Localized(measurePanel, "Measure_Title");
		var smileyColor = new Color(1, 1, 1, 0.5f);
		// Six smiley buttons named "1" to "6", all calling MeM's Smiley, in the half-transparent
		// white that MeM also gets as its default colour.
		var smileys = Enumerable.Range(1, 6).Select(i => Button(i.ToString(), measurePanel, smileyColor, On(MeM, "Smiley"))).ToArray();
		var slider = Obj("Slider", measurePanel).AddComponent<UISlider>();
		// Setting the slider value, as Player's slide command does, reaches MeM through onChange.
		// The label starts at 0%.
		slider.onChange.Add(On(MeM, "OnValueChangeSlider"));
		var sliderLabel = Label("SliderLabel", measurePanel);
		sliderLabel.text = "0%";
		var notes = Obj("Notes", measurePanel).AddComponent<UIInput>();
		// Player's type command submits text here, and onSubmit passes it on to MeM's
		// OnSubmitNotes.
		notes.onSubmit.Add(On(MeM, "OnSubmitNotes"));
		Button("MeasureDone", measurePanel, On(MeM, "Done"));
		Button("MeasureBack", measurePanel, On(MeM, "Back"));

		var choosePanel = Obj("ChooseExercisePanel", UIRoot, false);
		Localized(choosePanel, "Choose_Title");
		Button("ChooserDone", choosePanel, On(SECM, "Done"));
		Button("ChooserBack", choosePanel, On(SECM, "Back"));

		var selectPanel = Panel("SelectExercisePanel", UIRoot, false, start);
		var scheduleHeader = Label("ScheduleHeader", selectPanel);
		var selectScroll = Obj("SelectScroll", selectPanel).AddComponent<UIScrollView>();
		var selectGrid = Obj("SelectGrid", selectScroll.gameObject).AddComponent<UIGrid>();
		Button("SelectDone", selectPanel, On(SEM, "Done"));

		var rememberPanel = Obj("RememberPanel", UIRoot, false);
		Localized(rememberPanel, "Remember_Title");
		var rememberSprite = Sprite("RememberSprite", rememberPanel);
		var exerciseLabel = Label("ExerciseLabel", rememberPanel);
		var catagoryLabel = Label("CatagoryLabel", rememberPanel);
		var dateLabel = Label("DateLabel", rememberPanel);
		var repeatLabel = Label("RepeatLabel", rememberPanel);
		Button("DateButton", rememberPanel, On(REM, "ShowDatePicker"));
		Button("RepeatButton", rememberPanel, On(REM, "ShowRepeatPicker"));
		Button("RememberDone", rememberPanel, On(REM, "CheckActive"));
		Button("RememberReset", rememberPanel, On(REM, "ResetScreen"));
		var datePickerObj = Obj("DatePicker", rememberPanel, false);
		// Both picker groups start hidden at the same local position under the reminder panel.
		datePickerObj.transform.localPosition = new Vector3(-30f, -725f, 0f);
		var datePicker = Obj("Date", datePickerObj).AddComponent<IPDatePicker>();
		datePicker.onPickerValueUpdated.Add(On(REM, "OnDatePickerPicked"));
		var hourPicker = Obj("Hour", datePickerObj).AddComponent<IPNumberPicker>();
		// Hours go up to 23 and minutes up to 59.
		hourPicker.max = 23;
		hourPicker.onPickerValueUpdated.Add(On(REM, "OnHourPickerPicked"));
		var minutePicker = Obj("Minute", datePickerObj).AddComponent<IPNumberPicker>();
		minutePicker.max = 59;
		minutePicker.onPickerValueUpdated.Add(On(REM, "OnMinutePickerPicked"));
		Button("DatePickerDone", datePickerObj, On(REM, "DatePickerDone"));
		var repeatPickerObj = Obj("RepeatPicker", rememberPanel, false);
		repeatPickerObj.transform.localPosition = new Vector3(-30f, -725f, 0f);
		var repeatPicker = Obj("Repeat", repeatPickerObj).AddComponent<IPTextPicker>();
		// Repeat labels are translated once, at build time, in the order Never, Daily, Weekly.
		repeatPicker.labels = new[] { "Repeat_Never", "Repeat_Daily", "Repeat_Weekly" }.Select(Language.Get).ToArray();
		repeatPicker.onPickerValueUpdated.Add(On(REM, "OnRepeatPickerPicked"));
		Button("RepeatPickerDone", repeatPickerObj, On(REM, "RepeatPickerDone"));

		// The reminder button opens the reminder screen over the schedule, as an activate tween would.
		rememberButton.onClick.Add(new EventDelegate(() =>
		{
			// The reminder panel is switched on before the schedule panel is tweened back to the
			// start scale at SM's tween speed. REM's SetGenericScreenInfo is added as the second
			// handler.
			rememberPanel.SetActive(true);
			HOTween.To(schedulePanel.transform, SM.GetTweenSpeed(), new TweenParms().Prop("localScale", SM.GetStartPanelScale()));
		}));
		rememberButton.onClick.Add(On(REM, "SetGenericScreenInfo"));

		// The region's exercise buttons and their schedule-mode twins.
		var grey = new Color32(128, 128, 128, 255);
		var selectColor = new Color(1, 1, 1, 0.5f);
		var buttons = new List<GameObject>(); var scheduleButtons = new List<GameObject>();
		var labels = new List<UILabel>(); var scheduleLabels = new List<UILabel>();
		var sprites = new List<UISprite>(); var scheduleSprites = new List<UISprite>();
		// Fourteen exercise buttons, Button01 to Button14, each call the EM method of their name,
		// and fourteen ScheduleButton twins call SEM's Button01 to Button14. Each button, its
		// Label and its Icon go into the lists at the same index, so BM's arrays line up.
		for (int i = 1; i <= 14; i++)
		{
			var b = Button("Button" + i.ToString("00"), exerciseGrid.gameObject, On(EM, "Button" + i.ToString("00"))).gameObject;
			buttons.Add(b); labels.Add(Label("Label", b)); sprites.Add(Sprite("Icon", b));
			var s = Button("ScheduleButton" + i.ToString("00"), selectGrid.gameObject, selectColor, On(SEM, "Button" + i.ToString("00"))).gameObject;
			scheduleButtons.Add(s); scheduleLabels.Add(Label("Label", s)); scheduleSprites.Add(Sprite("Icon", s));
		}

		// Row prefabs, in the layout the scripts index.
		var scheduleRow = Engine.Prefab("ScheduleRow");
		// ScheduleRow has a Row sprite, a button and a Dragger on its root, then the children
		// Icon, Mark, Label and Delete in that order.
		scheduleRow.AddComponent<UISprite>().spriteName = "Row";
		scheduleRow.AddComponent<UIButton>();
		scheduleRow.AddComponent<Dragger>();
		Sprite("Icon", scheduleRow);
		Sprite("Mark", scheduleRow);
		Label("Label", scheduleRow);
		Button("Delete", scheduleRow);
		var timelineRow = Engine.Prefab("TimelineRow");
		// TimelineRow has a UIWidget root with the children Icon, Background and Smiley, then the
		// labels Date, Notes, Exercise, Category and Pain, eight in all.
		timelineRow.AddComponent<UIWidget>();
		Sprite("Icon", timelineRow);
		Sprite("Background", timelineRow).spriteName = "Row";
		Sprite("Smiley", timelineRow);
		foreach (var name in new[] { "Date", "Notes", "Exercise", "Category", "Pain" }) Label(name, timelineRow);

		// Wiring.
		SM.Cam3D = Cam; SM.TweenSpeed = 0.5f; SM.RadialTweenSpeed = 0.3f; SM.Ground = ground;
		NM.DM = DM; NM.TEM = TEM; NM.AndroidNotification = NM.gameObject.AddComponent<ELANNotification>();
		LNC.DM = DM; LNC.MM = MM; LNC.AM = AM;
		SPM.SM = SM; SPM.ADR = ADR; SPM.Cam3D = Cam; SPM.Ground = ground;
		ADR.SM = SM; ADR.Cam3D = Cam; ADR.Ground = ground;

		AM.EM = EM; AM.SM = SM; AM.MM = MM; AM.TM = TM; AM.SPM = SPM; AM.ADR = ADR; AM.caster = Caster;
		AM.Table = table; AM.SmallTable = smallTable; AM.TableWrist = tableWrist; AM.Halter01 = halter01;
		AM.Halter02 = halter02; AM.HalterWrist = halterWrist; AM.HandleLeft = handleLeft; AM.HandleRight = handleRight;
		AM.Stool = stool; AM.Step = step; AM.Elastics01 = elastics01; AM.Elastics02 = elastics02; AM.Elastics03 = elastics03;
		AM.Ground = ground; AM.Human = Human; AM.colliders = Colliders; AM.Flares = flares; AM.HumanAnim = anim;

		MM.FingerGestures = FingerGesturesObj; MM.Human = Human; MM.Header = header; MM.MainCamera = camObj;
		// The three sliding panels are given in this order, and isRadialPanelActive holds four
		// flags, one per radial button.
		MM.RadialPanelContainers = new[] { timelinePanel, schedulePanel, exercisePanel };
		MM.TimelineScroller = timelineScroll; MM.headerLabel = headerLabel; MM.SM = SM; MM.AM = AM; MM.EM = EM;
		MM.TM = TM; MM.RM = RM; MM.REM = REM; MM.SCM = SCM; MM.isRadialPanelActive = new bool[4];

		// Home comes first, then the four radial buttons, five in all.
		RM.RadialButtons = new[] { homeButton.gameObject }.Concat(radial).ToArray();
		RM.tapper = Tapper; RM.SM = SM; RM.TM = TM;
		// Picked by index from ColliderNames: 8 is CalveColliderLeft and 12 is AnkleColliderLeft.
		RM.CalfeCollider = Colliders[8]; RM.AnkleCollider = Colliders[12];

		EM.BM = BM; EM.MM = MM; EM.AM = AM; EM.SM = SM; EM.RM = RM; EM.PM = PM;
		EM.HeaderBar = headerBar; EM.HeaderLabel = exerciseHeader; EM.ExercisePanelContainer = exercisePanel; EM.scroller = exerciseScroll;

		BM.EM = EM; BM.SEM = SEM; BM.Grid = exerciseGrid; BM.scroller = exerciseScroll;
		BM.Buttons = buttons.ToArray(); BM.ScheduleButtons = scheduleButtons.ToArray();
		BM.ButtonLabels = labels.ToArray(); BM.ScheduleButtonLabels = scheduleLabels.ToArray();
		BM.ButtonSprites = sprites.ToArray(); BM.ScheduleButtonSprites = scheduleSprites.ToArray();
		BM.DisabledColor = grey;

		SEM.SM = SM; SEM.EM = EM; SEM.BM = BM; SEM.SelectExerciseContainer = selectPanel;
		SEM.ExerciseChooseContainer = choosePanel; SEM.FingerGestures = FingerGesturesObj; SEM.scroller = selectScroll;
		// One flag for each of the fourteen exercise buttons.
		SEM.defaultColor = selectColor; SEM.ButtonClicked = new bool[14];

		SECM.SEM = SEM; SECM.SM = SM; SECM.DM = DM; SECM.SCM = SCM; SECM.MM = MM; SECM.ScheduleContainer = schedulePanel;
		SECM.MainPanelContainer = mainPanel; SECM.FingerGestures = FingerGesturesObj; SECM.ExerciseChooserContainer = choosePanel;

		SCM.AM = AM; SCM.SM = SM; SCM.MM = MM; SCM.DM = DM; SCM.RM = RM; SCM.SEM = SEM; SCM.NM = NM; SCM.TEM = TEM;
		SCM.Grid = scheduleGrid; SCM.SchedulePrefab = scheduleRow; SCM.SchedulePanelContainer = schedulePanel;
		SCM.ChooseExerciseContainer = choosePanel; SCM.MainPanelContainer = mainPanel; SCM.FingerGestures = FingerGesturesObj;
		SCM.ScrollView = scheduleScroll;

		// TLM gets the timeline panel, its grid and scroller, and the TimelineRow prefab to clone
		// rows from.
		TLM.DM = DM; TLM.DateM = DateM; TLM.TEM = TEM; TLM.TimeLinePanel = timelinePanel; TLM.TimeLinePrefab = timelineRow;
		TLM.Grid = timelineGrid; TLM.Scroller = timelineScroll;

		MeM.MeasurePanel = measurePanel; MeM.TimeLinePanel = timelinePanel; MeM.Smileys = smileys; MeM.SliderLabel = sliderLabel;
		// MeM.TM receives the TimeLineManager, while the other scripts' TM is the TouchManager.
		// MeM.drag is the drag recognizer, which is built disabled.
		MeM.DefaultColor = smileyColor; MeM.slider = slider; MeM.noteInput = notes; MeM.TM = TLM; MeM.AM = AM; MeM.EM = EM;
		MeM.drag = Dragger; MeM.PM = PM;

		IM.InfoPanel = infoPanel; IM.ExerciseSprite = infoSprite; IM.InfoButton = infoButton; IM.MeasureButton = measureButton;
		IM.InfoLabel = infoText; IM.HeaderLabel = infoHeader; IM.AM = AM; IM.caster = Caster; IM.TEM = TEM;

		REM.NM = NM; REM.SM = SM; REM.DM = DM; REM.MM = MM; REM.PM = PM; REM.AM = AM; REM.TEM = TEM; REM.DateM = DateM;
		REM.DateLabel = dateLabel; REM.RepeatLabel = repeatLabel; REM.CatagoryLabel = catagoryLabel; REM.ExerciseLabel = exerciseLabel;
		REM.TextPicker = repeatPicker; REM.datePicker = datePicker; REM.HourPicker = hourPicker; REM.MinutePicker = minutePicker;
		REM.DatePickerObj = datePickerObj; REM.RepeatPickerObj = repeatPickerObj; REM.RememberPanelContainer = rememberPanel;
		// isActive holds two flags.
		REM.SchedulePanelContainer = schedulePanel; REM.isActive = new bool[2]; REM.exerciseSprite = rememberSprite;

		RD.SPM = SPM; RD.AM = AM; RD.UIRoot = UIRoot; RD.HelpScreen = helpPanel;
		// Flares and colliders are passed in the same order, so RD.HotSpots[i] and RD.Colliders[i]
		// are the same body point.
		RD.HotSpots = flares.Select(f => f.gameObject).ToArray(); RD.Colliders = Colliders.Select(c => c.gameObject).ToArray();

		// HO gets the drag recognizer, RD and the help panel.
		HO.SM = SM; HO.dragger = Dragger; HO.rotation = RD; HO.TM = TM; HO.HelpPanel = helpPanel; HO.HomeButton = homeButton.gameObject;
		HO.RadialButtons = radialButtons; HO.HumanColliders = Colliders; HO.Human = Human;

		// TM is given the exercise panel and both the exercise and schedule header labels.
		TM.EM = EM; TM.MM = MM; TM.HO = HO; TM.RM = RM; TM.ExerciseContainer = exercisePanel; TM.HelpOverlay = helpPanel;
		TM.Human = Human; TM.HeaderLabel = exerciseHeader; TM.ScheduleHeaderLabel = scheduleHeader;
	}
}
