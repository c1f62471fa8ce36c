/*
 * A passive image holder with no input handling: callers pick the normal, over or disabled
 * texture, and each pick is skipped if that texture is unset.
 */
using UnityEngine;

public class ImageButtonGeneral : MonoBehaviour {
	public Texture2D textureNormal;
	public Texture2D textureOver;
	public Texture2D textureDisabled;
	
	public void ChangeNormalImage()
	{
		if(textureNormal != null)
		{
			GetComponent<GUITexture>().texture = textureNormal;
		}
	}
	
	public void ChangeOverImage()
	{
		if(textureOver != null)
		{
			GetComponent<GUITexture>().texture = textureOver;
		}
	}
	
	public void ChangeDisableImage()
	{
		if(textureDisabled != null)
		{
			GetComponent<GUITexture>().texture = textureDisabled;
		}
	}
	
	public void ChangeNullImage()
	{
		// Sets the texture to null unconditionally, which blanks the image.
		GetComponent<GUITexture>().texture = null;
	}
	}
