using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class MyFunction {
  
    public virtual void Start() {
    }
    
    public virtual void Update() {
    }
    
    /// <summary>
    /// Shuffles in place and returns the same array; each pass swaps two random slots, so an
    /// element may stay put and the order is not uniformly distributed.
    /// </summary>
    public static int[] ShuffleIntAry(int[] ary) {
        int a = 0;
        int[] v = ary;
        int x = v.Length;
        for (; a < x; a = a + 1) {
            var i = Random.Range(0, (ary).Length);
            var n = Random.Range(0, (ary).Length);
            var s = ary[i];
            ary[i] = ary[n];
            ary[n] = s;
        }
        return ary;
    }
    
    public static Array ShuffleIntAry2(Array list) {
        uint i = (uint)list.length;
        Array n = list;
        Debug.Log(n + "sList");
        // Fisher-Yates from the end: for index i the swap partner is drawn from 0..i, so every
        // slot is visited once.
        while (i-- != 0) {
            uint y;
            // Int Range excludes the upper bound, so y stays within 0..i.
            y = (uint)Random.Range(0, (int)(i + 1L));
            var a = n[(int)i];
            n[(int)i] = n[(int)y];
            n[(int)y] = a;
        }
        return n;
    }
    
    /// <summary>
    /// Inserts a comma every three digits, e.g. 1234567 gives "1,234,567"; a negative number may
    /// put a comma right after the minus sign.
    /// </summary>
    public static string Comma(int n) {
        var i = n + string.Empty;
        string s = null;
        bool v = false;
        // Leading group length: 7 digits gives x = 1 and y = 2 full groups.
        var x = i.Length % 3;
        var y = Mathf.Floor(i.Length / 3);
        var z = 0;
        if (i.Length > 3) {
            if (x != 0) {
                s = i.Substring(0, x) + ",";
            }
            for (;;) {
                var a = z * 3 + x;
                s = s + i.Substring(a, 3);
                z++;
                if (z == y) {
                    v = true;
                } else {
                    s = s + ",";
                }
                if (v) {
                    break;
                }
            }
        } else {
            s = i;
        }
        return s;
    }
    
    /// <summary>
    /// Appends nam to name, left-padded with zeros to n digits, e.g. ("No", 3, 7) gives "No007"; no
    /// padding when nam already has n or more digits.
    /// </summary>
    public static string SuujiZero(string name, int n, int nam) {
        var v = name;
        var a = nam + string.Empty;
        var c = n - a.Length;
        for (var i = 0; i < c; i = i + 1) {
            v = v + "0";
        }
        v = v + nam;
        return v;
    }
}
