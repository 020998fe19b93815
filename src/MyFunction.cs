/*
 * Static helpers: two in-place array shuffles, thousands-separator formatting and zero padding
 * after a prefix; Start and Update are empty and the class is not a component.
 */
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class MyFunction {
  
    public virtual void Start() {
    }
    
    public virtual void Update() {
    }
    
    public static int[] ShuffleIntAry(int[] ary) {
        // Makes ary.Length swaps of two random positions, which may coincide; the array is changed
        // in place and the same array is returned.
        for (int pass = 0; pass < ary.Length; pass++) {
            int i = Random.Range(0, ary.Length);
            int n = Random.Range(0, ary.Length);
            int temp = ary[i];
            ary[i] = ary[n];
            ary[n] = temp;
        }
        return ary;
    }
    
    public static Array ShuffleIntAry2(Array list) {
        int i = list.length;
        Debug.Log(list + "sList");
        // Walks i from the last index down to 0, swapping each element with one at or below it;
        // the list is shuffled in place and returned.
        while (i-- != 0) {
            // Int Range excludes the upper bound, so y stays within 0..i.
            int y = Random.Range(0, i + 1);
            object a = list[i];
            list[i] = list[y];
            list[y] = a;
        }
        return list;
    }
    
    public static string Comma(int n) {
        var digits = n + string.Empty;
        string result = null;
        bool done = false;
        // Leading group length: 7 digits gives lead = 1 and groups = 2 full groups.
        var lead = digits.Length % 3;
        var groups = Mathf.Floor(digits.Length / 3);
        var group = 0;
        // Up to three digits are returned unchanged; 1234567 yields "1,234,567", and 123456 (lead
        // 0) skips the leading segment to give "123,456".
        if (digits.Length > 3) {
            if (lead != 0) {
                result = digits.Substring(0, lead) + ",";
            }
            for (;;) {
                // start skips the leading segment, so with lead 1 the groups begin at offsets 1
                // and 4.
                var start = group * 3 + lead;
                result = result + digits.Substring(start, 3);
                group++;
                if (group == groups) {
                    done = true;
                } else {
                    result = result + ",";
                }
                if (done) {
                    break;
                }
            }
        } else {
            result = digits;
        }
        return result;
    }
    
    public static string SuujiZero(string name, int n, int nam) {
        var result = name;
        var digits = nam + string.Empty;
        // ("Item", 3, 7) gives "Item007"; if the number already has n or more digits, no zeros are
        // added.
        var pad = n - digits.Length;
        for (var i = 0; i < pad; i = i + 1) {
            result = result + "0";
        }
        result = result + nam;
        return result;
    }
}
