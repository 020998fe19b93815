/*
 * Polls DateManger.LoadCheck every frame while _move is set. Once it is true, it clears _move so
 * only one call is scheduled, and one second later it calls ScreenCng(1) on RootManager's
 * DateManger.
 */
using System;
using UnityEngine;

[Serializable]
public class Loading : MonoBehaviour {

    private bool _move;

    public Loading()
    {
        _move = true;
    }

	public void Start () {
	
	}
	
	public void Update () {
        if (_move == true)
        {
            if (DateManger.LoadCheck == true)
            {
                _move = false;

                Invoke("startSet", 1.0f);
            }
        }
	}

    public void startSet()
    {
        DateManger date = (DateManger)GameObject.Find("RootManager").GetComponent("DateManger");
        date.ScreenCng(1);
    }

    
}
