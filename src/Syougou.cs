/*
 * On Awake it zeroes its local x while keeping y and z; BtnOk hides the object.
 */
using UnityEngine;
using System;

[Serializable]
public class Syougou : MonoBehaviour {

    public void Awake()
    {
        Vector3 position = transform.localPosition;

        position.x = 0;

        transform.localPosition = position;
    }

    public void Update()
    {

    }

    public void BtnOk()
    {
        gameObject.SetActive(false);
    }
}
