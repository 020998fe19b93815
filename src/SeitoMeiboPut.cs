/*
 * Writes a fresh roster into DateManger. SeitoMeiboKettei fills SeitoKihon from shuffled name
 * indices and the shuffled TokuiSukiru table; SeitoKihonSkiru then rolls SeitoSukiru using column
 * 6, so it must run second.
 */
using UnityEngine;

[System.Serializable]
public class SeitoMeiboPut : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual bool SeitoMeiboKettei()
	{
		int i;
		int[] sei = new int[SeitoLoadDate.SeiMeiMax];
		int[] mei = new int[SeitoLoadDate.SeiMeiMax];
		
		for(i = 0;i < SeitoLoadDate.SeiMeiMax ;i++){
			sei[i] = i;
			mei[i] = i;
		}
		
		MyFunction.ShuffleIntAry(sei);
		MyFunction.ShuffleIntAry(mei);
		MyFunction.ShuffleIntAry(SeitoLoadDate.TokuiSukiru);
		
		// Needs SeitoMax no larger than SeiMeiMax or the TokuiSukiru length.
		for(i = 0;i < DateManger.SeitoMax;i++){
			DateManger.SeitoKihon[i,0] = 1;
			DateManger.SeitoKihon[i,1] = sei[i];
			DateManger.SeitoKihon[i,2] = mei[i];
			DateManger.SeitoKihon[i,3] = 0;
			DateManger.SeitoKihon[i,4] = 0;
			DateManger.SeitoKihon[i,5] = 1;
			DateManger.SeitoKihon[i,6] = SeitoLoadDate.TokuiSukiru[i];
		}
		
		return true;
	}
		
	public virtual void SeitoKihonSkiru()
	{
		int i;
		int b;
		
		// The integer Random.Range excludes max: column 0 gets 30–49, the column named by
		// SeitoKihon[i,6] gets 25–34, others 5–18; column 0 is tested first, so a column-6 value
		// of 0 earns no bonus.
		for(i = 0;i < DateManger.SeitoMax;i++){
			for(b = 0;b < DateManger.SeitoSukiruMax;b++){
				if(b == 0){
					DateManger.SeitoSukiru[i,b] = Random.Range(30,50);
				}
				else if(DateManger.SeitoKihon[i,6] == b){
					DateManger.SeitoSukiru[i,b] = Random.Range(25,35);
				}
				else
				{
					DateManger.SeitoSukiru[i,b] = Random.Range(5,19);
				}
				DateManger.JyugyouSukiru[i,b] = 0;
			}
		}
	}
}
