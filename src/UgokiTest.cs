/*
 * Cycles an Animator's "Ugoki" integer through a timed test sequence. cnt grows by 1 each frame,
 * not by time, so timing depends on frame rate; at 4000 the sequence restarts.
 */
using UnityEngine;

[System.Serializable]
public class UgokiTest : MonoBehaviour {
	
	private float cnt = 0;
	private Animator ani;

	public UgokiTest() {
	}

	// Use this for initialization
	public void  Start (){
		ani = (Animator)GetComponent(typeof(Animator));
	}
	
	// Update is called once per frame
	public void  Update (){
		// Steps are 300 frames apart, which is 5 s at 60 fps.
		cnt += 1;
				
		switch ((int)cnt) {
			case 300:
			case 1200:
				ani.SetInteger("Ugoki", 10);
				break;
			case 600:
				ani.SetInteger("Ugoki", 11);
				break;
			case 900:
			case 1800:
				ani.SetInteger("Ugoki", 0);
				break;
			case 1500:
				ani.SetInteger("Ugoki", 12);
				break;
			
			case 2100:
			case 3300:
				ani.SetInteger("Ugoki", 20);
				break;
			case 2400:
				ani.SetInteger("Ugoki", 21);
				break;
			case 2700:
				ani.SetInteger("Ugoki", 0);
				break;
			// Case order does not matter: 3600, listed after this, is still reached before 4000.
			case 4000:
				cnt = 0;
				ani.SetInteger("Ugoki", 0);
				break;
			case 3600:
				ani.SetInteger("Ugoki", 22);
				break;
			default:
				break;
		}
			
	}
}
