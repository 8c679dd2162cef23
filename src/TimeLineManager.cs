/*
 * Builds a scrollable timeline of exercise log entries. On start it loads saved Timeline records
 * from DM and adds a prefab instance for each one under the grid. The overload that takes separate
 * values also builds a new record and saves it. Each entry gets sprites (exercise image and
 * smiley) and labels (date, notes, exercise name, category and pain percentage), with the name
 * translated unless the language is Dutch. Each object is named numberOfItems minus its counter,
 * so names get smaller as ids grow.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class TimeLineManager : MonoBehaviour 
{
	public DatabaseManager DM;
	public DateManager DateM;
	public TranslateExerciseManager TEM;
	
	public GameObject TimeLinePanel;
	public GameObject TimeLinePrefab;
	public UIGrid Grid;
	public UIScrollView Scroller;
	
	private Timeline currentItem;
	private List<Timeline> TimelineList;
	private int itemCounter;
	/// <summary>
	/// Object names are this minus the item number, so id 3 gives "99996".
	/// </summary>
	private int numberOfItems = 99999;
	
	private void Start()
	{
		AddExistingItems();
	}
	
	private void AddExistingItems()
	{
		// The panel is on while items are added and is switched off afterwards, so it starts
		// hidden.
		TimeLinePanel.SetActive(true);
		TimelineList = DM.GetTimelineItems();
		// A null or empty list adds nothing, which leaves itemCounter at 0.
		if(TimelineList != null && TimelineList.Count > 0)
		{
			foreach(Timeline t in TimelineList)
			{
				AddItem(t);
			}
		}
		TimeLinePanel.SetActive(false);
	}
	//Add Timeline item
	public void AddItem(Timeline item)
	{
		GameObject g = NGUITools.AddChild(Grid.gameObject, TimeLinePrefab); 
		
		// The prefab layout is relied on by index: sprites[0] is the exercise image and sprites[2]
		// the smiley, and labels 0–4 are date, notes, name, category and pain.
		UISprite[] sprites = g.GetComponentsInChildren<UISprite>();
		if(sprites != null)
		{
			// This long exercise name uses the sprite "SchouderVEAB". Every other name is used
			// directly as its sprite name.
			if(item.Exercise == "Schouder voor en achterwaarts bewegen")
			{
				sprites[0].spriteName = "SchouderVEAB";
			}
			else
			{
				sprites[0].spriteName = item.Exercise;
			}
			SetSmile(item.Smile, sprites[2]);
		}
		
		UILabel[] labels = g.GetComponentsInChildren<UILabel>();
		if(labels != null)
		{
			// Stored dates use "dd:MM:yyyy", for example "05:03:2024".
			labels[0].text = SetDateLabel(DateTime.ParseExact(item.Date, "dd:MM:yyyy", System.Globalization.CultureInfo.InvariantCulture));
			labels[1].text = item.Notes;
			if(Language.CurrentLanguage() != LanguageCode.NL)
			{
				labels[2].text = TEM.GetTranslation(item.Exercise);
			}
			else
			{
				labels[2].text = item.Exercise;
			}
			labels[3].text=GetCatagory(item.Catagory);
			labels[4].text = item.Pain.ToString()+"%";
		}
		// The counter takes the id of the last item loaded, and the other overload continues
		// counting from there.
		itemCounter =item.TimelineID;
		g.name = (numberOfItems - itemCounter).ToString();
		SetAnchors(g);
		Grid.Reposition();
	}
	
	/// <summary>
	/// Shows a new item and saves it; the category label comes from the "cat" preference, not from
	/// the catagory argument, and the saved record carries that same category.
	/// </summary>
	public void AddItem(int smiley, int painvalue, int catagory, string notes, string exercise)
	{ 
		GameObject g = NGUITools.AddChild(Grid.gameObject, TimeLinePrefab); 
		
		UISprite[] sprites = g.GetComponentsInChildren<UISprite>();
		if(exercise == "Schouder voor en achterwaarts bewegen")
		{
			sprites[0].spriteName = "SchouderVEAB";
		}
		else
		{
			sprites[0].spriteName = exercise;
		}
		SetSmile(smiley, sprites[2]);
		
		UILabel[] labels = g.GetComponentsInChildren<UILabel>();
		if(labels != null)
		{
			labels[0].text = SetDateLabel (DateTime.Now);
			labels[1].text = notes;
			
			if(Language.CurrentLanguage() != LanguageCode.NL)
			{
				labels[2].text = TEM.GetTranslation(exercise);
			}
			else
			{
				labels[2].text=exercise;
			}
			// Both the label and the saved record read the "cat" preference. PlayerPrefs.GetInt
			// returns 0 when that key is missing.
			labels[3].text=GetCatagory(PlayerPrefs.GetInt("cat"));
			labels[4].text=painvalue.ToString()+"%";
		}
	
		// The counter is incremented before naming, so if the last loaded id was 4, the new item
		// is named "99994".
		itemCounter ++;
		g.name = (numberOfItems - itemCounter).ToString();
		
		currentItem = new Timeline();
		currentItem.Smile = smiley;
		currentItem.Pain = painvalue;
		currentItem.Notes = notes;
		currentItem.Exercise = exercise;
		currentItem.Catagory = PlayerPrefs.GetInt("cat");
		// Saved in the "dd:MM:yyyy" form that the loading overload parses. The time of day is not
		// stored, so a reloaded entry shows "00:00".
		currentItem.Date = DateTime.Now.ToString("dd:MM:yyyy");
		
		// The record is saved only after its timeline entry has been built.
		DM.CreateNewTimeLineItem(currentItem);
		
		SetAnchors(g);
		Grid.Reposition();
	}
	
	/// <summary>
	/// Formats the given time. Hours and minutes below 10 get
	/// a leading zero, so 9:05 becomes "09:05".
	/// </summary>
	private string SetDateLabel(DateTime time)
	{	
		// Builds "day month at HH:MM" with no leading zero on the day. For example, 9:30 on 5
		// March takes the second branch and gives "5 <month> <at> 09:30", while 14:07 takes the
		// third branch and gives "14:07".
		if(time.Hour < 10)
		{
			if(time.Minute < 10)
			{
				return time.Day + " " + DateM.GetFullMonth(time.Month) + " " + Language.Get("Timeline_Prefab_At") +" 0"+time.Hour+":0"+time.Minute;
			}
		}
		if(time.Hour < 10)
		{
			return time.Day + " " + DateM.GetFullMonth(time.Month) + " " + Language.Get("Timeline_Prefab_At") +" 0"+time.Hour+":"+time.Minute;
		}
		if(time.Minute < 10)
		{
			return time.Day + " " + DateM.GetFullMonth(time.Month) + " " + Language.Get("Timeline_Prefab_At") +" "+time.Hour+":0"+time.Minute;
		}
		return time.Day + " " + DateM.GetFullMonth(time.Month) + " " + Language.Get("Timeline_Prefab_At") +" "+time.Hour+":"+time.Minute;
	}
	
	/// <summary>
	/// Values 1–6 select a smiley sprite. Any other value leaves the prefab's sprite as it was.
	/// </summary>
	private void SetSmile(int smile, UISprite smileSprite)
	{
		switch(smile)
		{
			case 1:
				smileSprite.spriteName = "Ongelukkig";
				break;
			case 2:
				smileSprite.spriteName = "Ontevreden";
				break;
			case 3:
				smileSprite.spriteName = "Gemende Gevoelens";
				break;
			case 4:
				smileSprite.spriteName = "Tevreden";
				break;
			case 5:
				smileSprite.spriteName = "Plezierig";
				break;
			case 6:
				smileSprite.spriteName = "Gelukkig";
				break;
		}
	}
	
	/// <summary>
	/// Categories 0–7 map to label keys 01–08. Any other value gives a single space.
	/// </summary>
	private string GetCatagory(int cat)
	{
		switch(cat)
		{
			case 0: 
				return Language.Get("TimelineExerciseLabel01");
			case 1:
				return Language.Get("TimelineExerciseLabel02");
			case 2: 
				return Language.Get("TimelineExerciseLabel03");
			case 3:
				return Language.Get("TimelineExerciseLabel04");
			case 4: 
				return Language.Get("TimelineExerciseLabel05");
			case 5:
				return Language.Get("TimelineExerciseLabel06");
			case 6:
				return Language.Get("TimelineExerciseLabel07");
			case 7:
				return Language.Get("TimelineExerciseLabel08");
		}
		return " ";
	}
	
	/// <summary>
	/// Stretches the entry horizontally to the scroller's left and right edges with no offset.
	/// ResetAnchors and UpdateAnchors apply this right away, before the caller repositions the
	/// grid.
	/// </summary>
	private void SetAnchors(GameObject obj)
	{
		UIWidget w = obj.GetComponent<UIWidget>();
		w.leftAnchor.target = Scroller.transform;
		w.rightAnchor.target = Scroller.transform;
		
		w.leftAnchor.absolute = 0;
		w.rightAnchor.absolute = 0;
		w.ResetAnchors();
		w.UpdateAnchors();
	}
}
