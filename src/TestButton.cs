using UnityEngine;

[System.Serializable]
public class TestButton : MonoBehaviour {

	public TestButton() {
	}

	// Use this for initialization
	public void  Start (){
	
	}
	
	// Update is called once per frame
	public void  Update (){
	
	}
	
	public void  TestBtnClear (){
		// Erases all saved data, so the next load acts as a first run.
		PlayerPrefs.DeleteAll();
		
		Debug.Log("スタート2");
		Application.LoadLevel("Loding");
	}
	
	public void  TestBtnStart (){
		Debug.Log("スタート1");
		Application.LoadLevel("Loding");
	}
}
