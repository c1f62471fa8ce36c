/*
 * Drives a build-progress marker. setActiveWithChildren shows or hides it together with its text
 * and hammer children, updateProgress writes the percentage label, and startHiding begins the
 * exit. Each frame, Update raises the marker from y -10 while progress is under 7 and drops it on
 * an accelerating curve after startHiding. It also swings the hammer and counter-rotates both
 * children by islRotation.
 */
using UnityEngine;

public class Building_status_animation : MonoBehaviour {
	public float islRotation;
	
	private int animationPhase; //0 inactive 1 displaying general animation 2 hiding
	private int hammerPhase;
	private float percents;
	
	private int phaseOut;
	private int phaseIn;
	
	// Use this for initialization
	void Start () {
		transform.FindChild("textInfo").transform.rotation=Quaternion.identity;
	}
	
	public void updateProgress(float percent) {
		TextMesh txtInfo=(TextMesh)transform.FindChild("textInfo").gameObject.GetComponent(typeof(TextMesh));
		txtInfo.text=((int)percent)+"%";
		percents=percent;
	}
	
	public void setActiveWithChildren(bool status) {
		gameObject.SetActive(status);
		transform.FindChild("textInfo").gameObject.SetActive(status);
		transform.FindChild("Hammer").gameObject.SetActive(status);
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
			var heightPercent=100f;
			hammerPhase++;
			
			switch (animationPhase) {
			case 1:
				// The rise only advances while progress is below 7%. At 4 per frame it reaches
				// full height on frame 25, and once progress reaches 7, heightPercent stays at
				// 100.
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
				// Accelerating drop: heightPercent reaches 0 near phaseOut 32, and the object is
				// deactivated on frame 41.
				heightPercent=100-phaseOut*phaseOut*0.1f;
				if (phaseOut>40)
					setActiveWithChildren(false);
			break;
			default:
				setActiveWithChildren(false);
					heightPercent=0;
			break;
			}
			
			// heightPercent 100 gives y -8 and 0 gives -10; the clamp holds anything lower at -10.
			var posY=heightPercent*0.02f-10;
			if (posY<-10)
				posY=-10;
			
			transform.position=new Vector3(transform.position.x,posY,transform.position.z);
			
			var hammer=transform.FindChild("Hammer");
			hammer.transform.localEulerAngles=new Vector3(-45,-islRotation,0);
			// The swing angle is -25 + |sin(hammerPhase/10)|*50, so the hammer rocks between -25
			// and 25 degrees.
			hammer.transform.Rotate(
					-Vector3.down*(-25+Mathf.Abs(Mathf.Sin(hammerPhase/10.0f)*50))
			);
			
			transform.FindChild("textInfo").transform.localEulerAngles=new Vector3(45,-islRotation,0);
		}
	}
}
