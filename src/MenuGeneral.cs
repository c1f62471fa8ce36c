/*
 * Base class for dialogs. At Start, a menu whose dialogId is not the visible one hides its
 * children and moves away. ShowGUI later reactivates every child, re-enables the child buttons,
 * scales the menu to the screen and calls the InitAfterShow hook. InitPergamen runs once at Start
 * whatever the visibility; all three hooks are empty here.
 */
using UnityEngine;

public class MenuGeneral : MonoBehaviour {
	public int dialogId;
	// Use this for initialization
	void Start () 
	{
		if(SeaEmpire3Menus.menuVisible != dialogId)
		{
			HideGUI();
		}
		InitPergamen();
	}
	
	public void HideGUI()
	{
		for(int j= 0; j < transform.childCount; j++)
		{
			transform.GetChild(j).gameObject.SetActive(false);
		}
		// (100,100) lies far outside the 0 to 1 viewport range used by GUI elements, which moves
		// the menu out of view.
		transform.position = new Vector3(100,100,0);
	}
	
	public void ShowGUI()
	{
		// The x scale is height/width times 2; for example, 1920x1080 at scale 0.82 gives
		// 0.5625*2*0.82, about 0.92.
		float ratio = (float)Screen.height / (float)Screen.width;
		float scale = 0.82f;
		if(Screen.dpi < 200 && SeaEmpire3Menus.menuVisible != 400 && Screen.width > 1000)
		{
			scale = 0.6f;
		}
		
		transform.localScale = new Vector3( ratio * 2 * scale, scale, 1);
		transform.position = new Vector3(0.5f,0.5f,0);
		
		for(int j= 0; j < transform.childCount; j++)
		{
			GameObject go = transform.GetChild(j).gameObject;
			go.SetActive(true);
			ButtonGeneral but = go.GetComponent<ButtonGeneral>();
			if(but != null)
			{
				but.SetButtonDisabled(false);
			}
		}

		
		InitAfterShow();
	}
	
	public virtual void InitPergamen()
	{
		
	}

	public virtual void InitAfterShow()
	{
		
	}
	
	public virtual void UpdatePergamen()
	{
		
	}
}
