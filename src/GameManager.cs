/*
 * Holds a static Move flag that starts true; its Unity callbacks are empty.
 */
using UnityEngine;
using UnityScript.Lang;


[System.Serializable]
public class GameManager : MonoBehaviour
{
    public static bool Move = true;
    public void Awake()
    {}
    public void Start()
    {}

    public void Update()
    {}
}
