/*
 * Removes its own game object 2.5 seconds after Start by invoking kesu.
 */
using System;
using UnityEngine;

[Serializable]
public class ParticleStar : MonoBehaviour
{
    public void Start()
    {
        Invoke("kesu",2.5f);
    }
    
   

    public void kesu()
    {
        Destroy(this.gameObject);
    }

    public void Main()
    {
    
    }
}
