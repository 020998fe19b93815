using UnityEngine;
using System;

[Serializable]
public class Syougou : MonoBehaviour {

    public Syougou()
    {

    }

    public void Awake()
    {
        // Centers the panel horizontally at start, keeping its y and z.
        float lll = 0;

        Vector3 vvv = transform.localPosition;

        vvv.x = lll;

        transform.localPosition = vvv;
    }

    public void Update()
    {

    }

    public void BtnOk()
    {
        gameObject.SetActive(false);
    }
}
