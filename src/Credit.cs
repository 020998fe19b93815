/*
 * Credit panel that centres itself horizontally on wake and closes, with a sound, from its OK
 * button.
 */
using UnityEngine;
using UnityScript.Lang;

    [System.Serializable]
    public class Credit : MonoBehaviour
    {
        public void Awake()
        {
            Vector3 _pos = transform.localPosition;
            // Only x is reset; y and z keep their scene values.
            _pos.x = 0;
            transform.localPosition = _pos;
        }

        public void Update()
        {
        }

        public void BtnOk()
        {
            gameObject.SetActive(false);
		    AudioManager.Instance.PlaySE("se1");
        }
    }
