/*
 * Spawns floating value text. zayouGet turns a seat number into a grid position, and each Put
 * method offsets that position by ban, instantiates the SukiruUp or SukiruDown prefab under the
 * NguiGamera-tagged object, and sets its label. Awake must run first to load both prefabs and find
 * that object.
 */
using UnityEngine;
using System;

[Serializable]
public class SukiruPut : MonoBehaviour 
{

    private GameObject _preSukiruUpPre;
    private GameObject _preSukiruDownPre;
    private GameObject _NguiGamen;

    public void Awake() 
    {
        _preSukiruUpPre = (GameObject)Resources.Load("Prefab/Game/SukiruUp");
        _preSukiruDownPre = (GameObject)Resources.Load("Prefab/Game/SukiruDown");
        _NguiGamen = GameObject.FindWithTag("NguiGamera");
    }

    public void Update () 
    {
	
	}

    private Vector3 zayouGet(int n)
    {
        int[] satate = new int[] { -94, 765, 1571 };
        int[] retu = new int[] { -1146, -568, 0, 568, 1146 };
        // The grid has five columns and three rows, so n runs from 0 to 14; n = 7 gives row 1,
        // column 2, which is position (0, 765).
        int y = (int)Mathf.Floor(n / 5);
        int x = n % 5;

        Vector3 Vec = new Vector3(retu[x], satate[y], 0);

        return Vec;
    }


    public void Put_suujiUp(int n, string s, int nam, int ban) 
    {
        
        Vector3 Vec = zayouGet(n);

        // Each step of ban moves the text 100 lower, starting 180 below the seat, so ban 2 gives
        // -380.
        float point = ban * -100 - 180;

        Vec +=  new Vector3(0, point, 0);

        GameObject item = (GameObject)Instantiate(_preSukiruUpPre);
        item.transform.parent = _NguiGamen.transform;
        item.transform.localScale = new Vector3(1, 1, 1);
        item.transform.localPosition = Vec;

        UILabel label = (UILabel)item.transform.Find("Label").GetComponent(typeof(UILabel));
        label.text = s + "+" + nam;
    }

    public void Put_suujiDown(int n, string s, int nam, int ban) 
    {
        Vector3 Vec = zayouGet(n);

        // This mirrors the up case: ban 2 places the text 380 above the seat, and the label has no
        // plus sign.
        float point = ban * 100 + 180;

        Vec += new Vector3(0, point, 0);

        GameObject item = (GameObject)Instantiate(_preSukiruDownPre);
        item.transform.parent = _NguiGamen.transform;
        item.transform.localScale = new Vector3(1, 1, 1);
        item.transform.localPosition = Vec;

        UILabel label = (UILabel)item.transform.Find("Label").GetComponent(typeof(UILabel));
        label.text = s + nam;
    }

}
