/*
 * Sets the classroom background and blackboard text for the current subject. Subjects 1 and 4 to 8
 * use Hai1 with a term-specific text, Moji1 to Moji3. Subject 2 uses Hai2 and subject 3 uses Hai3,
 * both with no text. Any other subject leaves both sprites as they were, and a term outside 1 to 3
 * keeps the previous text.
 */
using System;

[Serializable]
public class KyoshituHaikei : UnityEngine.MonoBehaviour
{
    private UnityEngine.SpriteRenderer _sprite;

    private UnityEngine.SpriteRenderer _kokubanSprite;

    public UnityEngine.Sprite Hai1;

    public UnityEngine.Sprite Hai2;

    public UnityEngine.Sprite Hai3;

    public UnityEngine.Sprite Moji1;

    public UnityEngine.Sprite Moji2;

    public UnityEngine.Sprite Moji3;

    public virtual void Awake()
    {
        _sprite = (UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer));
        _kokubanSprite = (UnityEngine.SpriteRenderer)UnityEngine.GameObject.Find("KyoshituMoji").GetComponent(typeof(UnityEngine.SpriteRenderer));
    }

    public virtual void Syoki()
    {
        int kamoku = DateManger.JyugyouNow[1];
        if (kamoku == 1 || kamoku == 4 || kamoku == 5 || kamoku == 6 || kamoku == 7 || kamoku == 8)
        {
            _sprite.sprite = Hai1;
            int gakki = DateManger.JyugyouNow[5];
            if (gakki == 1) _kokubanSprite.sprite = Moji1;
            else if (gakki == 2) _kokubanSprite.sprite = Moji2;
            else if (gakki == 3) _kokubanSprite.sprite = Moji3;
        }
        else if (kamoku == 2)
        {
            _sprite.sprite = Hai2;
            _kokubanSprite.sprite = null;
        }
        else if (kamoku == 3)
        {
            _sprite.sprite = Hai3;
            _kokubanSprite.sprite = null;
        }
    }
}
