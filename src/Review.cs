/*
 * Decides at each start whether to show a review prompt, and handles its three buttons.
 */
using UnityEngine;

[System.Serializable]
public class Review : MonoBehaviour {

	private int _bonasu;

	public Review() {
		_bonasu = 300;
	}

	public void  Start (){
		bool review = false;		
		// Under 1000, the prompt shows on counts 3, 6, 9 and so on. A count of 1000 disables it
		// for good.
		if (DateManger.ReviewCnt < 1000) {
			DateManger.ReviewCnt++;
			int a = DateManger.ReviewCnt % DateManger.RevieHyo;
			if (a == 0) {
				review = true;
			}
			DateManger.DateSaveReview();
		}

		if (!review) {
			gameObject.SetActive(false);
		}
	}

	public void  BtnYes (){
		AudioManager.Instance.PlaySE("se1");

		// Yes grants 300 to SenseiDate[5], saves it, and disables future prompts before opening
		// the review page.
		DateManger.SenseiDate[5] = DateManger.SenseiDate[5]  + _bonasu;
		DateManger.SenseiDateSave();
		DateManger.ReviewCnt = 1000;
		DateManger.DateSaveReview();
		Application.OpenURL(DateManger.ReviewAndroid);
		gameObject.SetActive(false);
	}
	
	/// <summary>
	/// No only hides the prompt, so it returns three starts later.
	/// </summary>
	public void  BtnNo (){
		AudioManager.Instance.PlaySE("se1");

		gameObject.SetActive(false);
	}
	
	public void  BtnNido (){
		AudioManager.Instance.PlaySE("se1");

		// This button ends the prompts without a bonus.
		DateManger.ReviewCnt = 1000;
		DateManger.DateSaveReview();
		gameObject.SetActive(false);
	}
}
