/*
 * Base class for GUITexture buttons. Mouse events, and single-touch polling in Update, set the
 * hover flag and call the virtual ClickAction or PressMoveAction hooks that subclasses override.
 * Every click first passes SeaEmpire3Menus.CanClick and then calls SetClicked, a gate shared by
 * all buttons. ChangeCurrentImage chooses the disabled, over or normal look from the disabled,
 * buttonChecked and mouseOver flags, and also swaps and shifts a single child icon.
 */
using UnityEngine;

public class ButtonGeneral : MonoBehaviour
{
	public Texture2D textureNormal;
	public Texture2D textureOver;
	public Texture2D textureDisabled;
	public Texture2D butImageEnabled;
	public Texture2D butImageDisabled;
	
	
	protected bool disabled = false;
	/// <summary>
	/// buttonChecked keeps the over look even when nothing hovers; mouseOver is the live hover or
	/// touch state.
	/// </summary>
	protected bool buttonChecked = false;	protected bool mouseOver = false;

	/// <summary>
	/// Screen x of the last stationary or moved touch over this button.
	/// </summary>
	protected float clickPosX;
	
	void OnMouseEnter()
	{
		mouseOver = true;
		ChangeCurrentImage();	
	}
	
	void OnMouseExit()
	{
		mouseOver = false;
		ChangeCurrentImage();	
	}
	
	/// <summary>
	/// Hover is cleared before the checks, so the image resets even when the disabled flag or the
	/// menu gate rejects the click.
	/// </summary>
	void OnMouseUp() 
	{
		mouseOver = false;
		ChangeCurrentImage();
		if(!disabled && SeaEmpire3Menus.CanClick())
		{
			// The shared gate is marked before ClickAction runs.
			SeaEmpire3Menus.SetClicked();
			ClickAction();
		}
	}
	
	public virtual void ClickAction()
	{
		
	}
	
	public virtual void PressMoveAction()
	{
		
	}
	
	public void SetButtonDisabled(bool dis)
	{
		disabled = dis;
		ChangeCurrentImage();
	}
	
	void Update()
	{
		if(!disabled)
		{
			if(Input.touchCount > 0)
			{
			    // Only the first touch is tested, and only when it falls inside this button's
			    // GUITexture.
			    if(gameObject.GetComponent<GUITexture> ().HitTest(Input.GetTouch(0).position))
		        {
			        if(Input.GetTouch(0).phase == TouchPhase.Began && SeaEmpire3Menus.CanClick())
			        {
			        }
			        if(Input.GetTouch(0).phase == TouchPhase.Stationary)
			        {
			            mouseOver = true;
						clickPosX = Input.GetTouch(0).position.x;
						PressMoveAction();
			        }
			        if(Input.GetTouch(0).phase == TouchPhase.Moved)
			        {
			            mouseOver = true;
						clickPosX = Input.GetTouch(0).position.x;
						PressMoveAction();
			        }
	
			       
			        // On this touch path a click fires only in the Canceled phase; the other
			        // phases only update hover and the image.
			        if(Input.GetTouch(0).phase == TouchPhase.Canceled)
			        {
			            mouseOver = false;
						if(!disabled  && SeaEmpire3Menus.CanClick())
					    {
							SeaEmpire3Menus.SetClicked();
					       ClickAction();
					    }
			        }
					ChangeCurrentImage();
		        }
			}
		}
	}
	
	/// <summary>
	/// Disabled wins over checked or hovered; for example, a disabled, checked button shows the
	/// disabled texture.
	/// </summary>
	protected void ChangeCurrentImage()
	{
		if(disabled)
		{
			ChangeDisableImage();
		}
		else if(buttonChecked || mouseOver)
		{
			ChangeOverImage();
		}
		else  
		{
			ChangeNormalImage();
		}
	}
	
	public void ChangeNormalImage()
	{
		if(!disabled && textureNormal != null)
		{
			GetComponent<GUITexture>().texture = textureNormal;
			
			// The child icon changes only when there is exactly one child, that child has a
			// GUITexture, and butImageEnabled is set.
			if(transform.childCount == 1 && transform.GetChild(0).GetComponent<GUITexture>() != null && butImageEnabled != null)
			{
				transform.GetChild(0).GetComponent<GUITexture>().texture = butImageEnabled;
				transform.GetChild(0).transform.localPosition = new Vector3(0f, 0, transform.GetChild(0).transform.localPosition.z);

			}
		}
	}
	
	public void ChangeOverImage()
	{
		if(!disabled && textureOver != null)
		{
			GetComponent<GUITexture>().texture = textureOver;
			
			if(transform.childCount == 1 && transform.GetChild(0).GetComponent<GUITexture>() != null && butImageEnabled != null)
			{
				transform.GetChild(0).GetComponent<GUITexture>().texture = butImageEnabled;
				// The over look moves the child icon 0.02 right and 0.02 down and keeps its z;
				// ChangeNormalImage moves it back to 0,0.
				transform.GetChild(0).transform.localPosition = new Vector3(0.02f, -0.02f, transform.GetChild(0).transform.localPosition.z);
			}
			
		}
	}
	
	public void ChangeDisableImage()
	{
		// This acts only while the button is disabled, so calling it on an enabled button does
		// nothing.
		if(disabled && textureDisabled != null)
		{
			GetComponent<GUITexture>().texture = textureDisabled;
			if(transform.childCount == 1 && transform.GetChild(0).GetComponent<GUITexture>() != null && butImageDisabled != null)
			{
				transform.GetChild(0).GetComponent<GUITexture>().texture = butImageDisabled;
			}
			
		}
	}

	public bool GetChecked()
	{
		return buttonChecked;
	}
	
	public void SetChecked(bool ch)
	{
		buttonChecked = ch;
		ChangeCurrentImage();
	}
	
}
