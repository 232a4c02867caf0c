/*
 * Turns EasyButton events into two axis values: pressing a named button sets vertical or
 * horizontal to 1 or -1, and releasing it sets that axis back to 0. Releasing "next" or "back"
 * loads a scene. Handlers are attached in OnEnable and detached in OnDisable and OnDestroy.
 */
using UnityEngine;

public class control : MonoBehaviour 
{
	private GameManager GameManager;
	/// <summary>
	/// Only the button handlers below change these, and only to -1, 0 or 1.
	/// </summary>
	public float vertical = 0;
	public float horizontal=0;

	void Start () 
	{
		vertical = 0;
		horizontal=0;
	}

	void OnEnable()
	{
		EasyButton.On_ButtonDown += On_ButtonDown; 
		EasyButton.On_ButtonPress += On_ButtonPress;
		EasyButton.On_ButtonUp += On_ButtonUp;
	}

	void OnDisable()
	{
		// ALWAYS UNSUBSCRIBE IN ONDISABLE!
		EasyButton.On_ButtonDown -= On_ButtonDown; 
		EasyButton.On_ButtonPress -= On_ButtonPress;
		EasyButton.On_ButtonUp -= On_ButtonUp;
	}

	void OnDestroy()
	{
		// ALWAYS UNSUBSCRIBE IN ONDESTROY!
		EasyButton.On_ButtonDown -= On_ButtonDown; 
		EasyButton.On_ButtonPress -= On_ButtonPress;
		EasyButton.On_ButtonUp -= On_ButtonUp;
	}

	void On_ButtonDown( string buttonName )
	{
	}

	void On_ButtonPress(  string buttonName )
	{ 
		Debug.Log("ok "); 
		// Names not listed here leave both axes unchanged.
		if(buttonName == "haut")
			vertical = 1f;
		else if(buttonName == "bas")
			vertical = -1f;
		else if(buttonName == "gauche")
			horizontal = -1f;
		else if(buttonName == "droite")
			horizontal = 1f;
		else if(buttonName == "next")
		{
		}
		else if(buttonName == "back")
		{
		}

	}

	void On_ButtonUp( string buttonName )
	{ 
		// Releasing either button on an axis zeroes the whole axis, so it also clears a value set
		// by the opposite button.
		if(buttonName == "haut")
			vertical = 0f;
		else if(buttonName == "bas")
			vertical = 0f;
		else if(buttonName == "gauche")
			horizontal = 0f;
		else if(buttonName == "droite")
			horizontal = 0f;
		else if(buttonName == "next")
			Application.LoadLevel("level");
		else if(buttonName == "back")
			Application.LoadLevel("Menu");

	}

}
