namespace AnimationOrTween
{
	//! A condition that must be met before the event listener gets executed.
	public enum EnableCondition
	{
		/// <summary>
		/// Unity serializes enums as integers, so inserting or reordering members changes saved
		/// inspector settings.
		/// </summary>
		DoNothing,							// Don't do anything
		EnableThenPlay,						// Make sure the target is enabled, then carry on
	}

	//! Condition that must be met in order for the target object to become disabled.
	public enum DisableCondition
	{
		/// <summary>
		/// Values mirror Direction, with -1 for reverse and 1 for forward.
		/// </summary>
		DisableAfterReverse = -1,			// After the animation finishes, reverse playback and disable the game object
		DoNotDisable = 0,					// Don't disable the game object -- leave it active
		DisableAfterForward = 1,			// After the animation finishes, disable the game object
	}

	//! How to actuate the animations.
	public enum Trigger
	{
		/// <summary>
		/// Member order sets the integer values stored in scenes and prefabs, so new triggers
		/// belong at the end.
		/// </summary>
		OnClick,							// Mouse down, hover, or press
		OnHover,							// Mouse is hovering over the collider
		OnPress,							// Mouse is pressed over the collider
		OnHoverTrue,						// Mouse is hovering and the state is 'true'
		OnHoverFalse,						// Mouse is hovering and the state is 'false'
		OnPressTrue,						// Mouse is pressed over the collider and the state is 'true'
		OnPressFalse,						// Mouse is pressed over the collider and the state is 'false'
		OnActivate,							// UIButtonActivate's state is checked
		OnActivateTrue,						// UIButtonActivate's state is checked, and it's state is 'true'
		OnActivateFalse,					// UIButtonActivate's state is checked, and it's state is 'false'
		OnDoubleClick,						// Event is sent on a double click action
		OnSelect,							// Highlighted state -- analogous to "OnHover", but used by UIInput
		OnSelectTrue,						// Highlighted state and the state is 'true'
		OnSelectFalse,						// Highlighted state and the state is 'false'
	}

	//! How to play an animation
	public enum Direction
	{
		/// <summary>
		/// The sign gives the playback direction, and 0 means toggle. Keep these in step with
		/// DisableCondition.
		/// </summary>
		Reverse = -1,						// Play the animation backwards
		Toggle = 0,							// Alternate between forwards and backwards playback
		Forward = 1,						// Play the animation forward
	}
}
