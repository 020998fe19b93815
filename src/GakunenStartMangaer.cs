/*
 * Prepares a new roster on scene start: shuffles values into column 6 of SeitoKihon, has the
 * SeitoMeiboPut on the same object assign names and roll SeitoSukiru values, then starts bgm6.
 */
using UnityEngine;

[System.Serializable]
public class GakunenStartMangaer : MonoBehaviour
{
	public virtual void Start()
	{
		tokuikamoku();
		seito_meibo_put();
		
		SingletonMonoBehaviour<AudioManager>.Instance.PlayBGM("bgm6");
	}
	
	public virtual void Update()
	{
	}
	
	private void tokuikamoku()
	{
		// Seven subjects and eight zeros; after shuffling, each student gets one of them.
		int[] kamoku = {1,2,3,4,5,6,7,0,0,0,0,0,0,0,0};
		
		kamoku = MyFunction.ShuffleIntAry(kamoku);
		// Needs SeitoMax at most 15, the array length.
		for(int i = 0;i < DateManger.SeitoMax;i++){
			DateManger.SeitoKihon[i,6] = kamoku[i];
		}
	}
	
	private void seito_meibo_put()
	{
		SeitoMeiboPut meiboPut =((SeitoMeiboPut)this.GetComponent( typeof( SeitoMeiboPut ) ));
	
		bool kettei = meiboPut.SeitoMeiboKettei();
		
		meiboPut.SeitoKihonSkiru();
	}
}
