/*
 * Shows a shipyard progress marker with a text label and a Gear child. setProgressVisibility
 * activates or deactivates them and restarts the rise, updateProgress sets the label and stores
 * the percentage, and startHiding sets 100% and starts the drop. Update moves the marker between y
 * 1 and 3, spins the gear and resets the label's local angles.
 */
using UnityEngine;

public class ShipYardAnimation : MonoBehaviour {
	public float islRotation;
	private int animationPhase; //0 inactive 1 displaying general animation 2 hiding

	private float percents;
	
	private int phaseIn;
	private int phaseOut;
	
	// Use this for initialization
	void Start () {
		transform.FindChild("textInfo").transform.rotation=Quaternion.identity;
	}
	
	public void updateProgress(float percent) {
		TextMesh txtInfo=(TextMesh)transform.FindChild("textInfo").gameObject.GetComponent(typeof(TextMesh));
		txtInfo.text=((int)percent)+"%";
		percents=percent;
	}
	
	public void setProgressVisibility(bool status) {
		gameObject.SetActive(status);
		transform.FindChild("textInfo").gameObject.SetActive(status);
		transform.FindChild("Gear").gameObject.SetActive(status);
		if (status) {
			animationPhase=1;
			updateProgress(0);
			phaseIn=0;
		} else {
			animationPhase=0;
		}
	}
	
	public void  startHiding() {
		phaseOut=0;
		animationPhase=2;
		updateProgress (100);
	}
	
	// Update is called once per frame
	void Update () {
		if (animationPhase>0) {
			float heightPercent=100f;
			
			switch (animationPhase) {
			case 1:
				// The marker only rises while progress is under 7%, gaining 4 percent of height
				// per frame and reaching full height after 25 frames. After that, heightPercent
				// holds at 100.
				if  (percents<7) {
					phaseIn++;
					heightPercent=phaseIn*4;
					if (heightPercent>100)
						heightPercent=100;
					phaseOut=0;
				}
				
			break;
			case 2:
				phaseOut++;
				// Quadratic drop: phaseOut 10 gives 90 and 32 gives about -2. On frame 41 the
				// marker deactivates itself.
				heightPercent=100-phaseOut*phaseOut*0.1f;
				if (phaseOut>40)
					setProgressVisibility(false);
			break;
			default:
				setProgressVisibility(false);
					heightPercent=0;
			break;
			}
			
			// heightPercent 100 gives y 3 and 0 gives 1; the clamp only stops it at 0, as at heightPercent
			// -60.
			var posY=heightPercent*0.02f+1;
			if (posY<0)
				posY=0;
			
			transform.position=new Vector3(transform.position.x,posY,transform.position.z);
			
			// Turns the gear half a degree per frame about its local y axis, so its speed depends
			// on the frame rate.
			transform.FindChild("Gear").Rotate(
												-Vector3.down*0.5f
					);
			
			
			
			transform.FindChild("textInfo").transform.localEulerAngles=new Vector3(45,0,0);
		}
		
	}
}
