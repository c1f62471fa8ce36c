using UnityEngine;

public class SliderIslands : ButtonGeneral {	
	
	private float posY;
	private float posMin;
	private float posMax;
	
	private float percent; // <0, 1>
	
	private int valueMin;
    private int valueMax;
	private int value;
	
	public void InitDimensions(){
		Transform menu = gameObject.transform.parent.gameObject.transform;
		if(Screen.dpi < 200 && Screen.width > 1000){
			posY = 0.985f * menu.localScale.y;
		}else{
			posY = 0.77f * menu.localScale.y;
		}
		posMin = 0.5f - 0.28f * menu.localScale.x; // Where the slider starts
		posMax = 0.5f + 0.28f * menu.localScale.x;
		valueMin = 4;
		if(SeaEmpire3Engine.fullVersion == 1){
			valueMax = 40;
		}else{
			valueMax = 16;
		}
		// Init value from engine
		if(SeaEmpire3Engine.randomMapIslandsCount < valueMin || SeaEmpire3Engine.randomMapIslandsCount > valueMax){
			SeaEmpire3Engine.randomMapIslandsCount = (valueMax + valueMin)/2;
		}
		percent = (float)(SeaEmpire3Engine.randomMapIslandsCount - valueMin) / (float)(valueMax - valueMin);
		MoveSliderToCurrentPosition();
	}
	
	void OnMouseOver () {
#if !UNITY_ANDROID
		if (!disabled && !SeaEmpire3Menus.multiTouching){
			clickPosX = Input.mousePosition.x;
			PressMoveAction();
		}
#else
		if (!disabled){
			clickPosX = Input.mousePosition.x;
			PressMoveAction();
		}
#endif
	}
	
	public override void PressMoveAction(){
		
		float tempPosX = clickPosX / Screen.width;
		if(tempPosX < posMin){ tempPosX = posMin; }
		if(tempPosX > posMax){ tempPosX = posMax; }
		
		percent = (tempPosX - posMin) / (posMax - posMin);
		
		MoveSliderToCurrentPosition();
		
	}
	
	private void MoveSliderToCurrentPosition(){
		value = (int)Mathf.Round(valueMin + percent * (valueMax - valueMin));
		transform.position  = new Vector3(posMin + percent * (posMax - posMin), posY, 2);
		transform.FindChild("Text-Slider1").GetComponent<GUIText>().text = "" + value;
	}

	public int GetValue(){
		return value;
	}
	
}
