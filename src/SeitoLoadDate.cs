/*
 * Holds static lookup tables: two name lists, TokuiSukiru, and numbered integer arrays that Syoku
 * selects by number. Every field is static and marked NonSerialized, so this data lives only in
 * these initializers.
 */
using UnityEngine;
using System;

[Serializable]
public class SeitoLoadDate
{
    
    /// <summary>
    /// Sei and Mei each hold 31 entries, so indexes 0 to 30 are all valid, while SeiMeiMax is 30.
    /// PageUp builds a name from one entry of each.
    /// </summary>
    [NonSerialized]
    public static int SeiMeiMax = 30;
    //姓
    [NonSerialized]
    public static string[] Sei = new string[] { "佐藤", "高橋", "伊藤", "渡辺", "小林", "吉田", "佐々", "松本", "木村", "斎藤", "山崎", "森", "橋本", "石川", "前田", "後藤", "岡田", "坂本", "藤井", "福田", "西村", "太田", "原田", "中野", "小野", "竹内", "中山", "石田", "上田", "森田", "横山" };

    /// <summary>
    /// Single-character entries carry a space on each side, so they show padded when joined into a
    /// name.
    /// </summary>
    [NonSerialized]
    public static string[] Mei = new string[] { "翔太", "大輝", "拓海", " 陸 ", "健太", " 蓮 ", "大樹", " 翼 ", "優太", "大地", " 駿 ", "雄大", "亮太", "太一", "竜也", "達也", "隼人", "拓実", "翔大", "勇輝", "直也", " 剛 ", "直哉", "和也", "亮介", "大悟", "圭太", "尚也", "健二", "研二", "公一" };

    /// <summary>
    /// Fifteen entries: 1 to 7 in order, then eight zeros.
    /// </summary>
    [NonSerialized]
    public static int[] TokuiSukiru = new int[] { 1, 2, 3, 4, 5, 6, 7, 0, 0, 0, 0, 0, 0, 0, 0 };

    //生徒２
    [NonSerialized]
    public static int[] Seito2 = new int[] { 0, 20, 2 };

    //生徒４
    [NonSerialized]
    public static int Seito_sa = 70;

    //生徒８
    [NonSerialized]
    public static int[] Seito8 = new int[] { 0, 10, 2 };

    //生徒 101
    [NonSerialized]
    public static int[] Seito101 = new int[] { 1, 200, 1, 2, 100, 1 };

    //生徒 102
    [NonSerialized]
    public static int[] Seito102 = new int[] { 2, 250, 1 };

    //生徒 103
    [NonSerialized]
    public static int[] Seito103 = new int[] { 1, 100, 1, 6, 150, 1 };

    //生徒 104
    [NonSerialized]
    public static int[] Seito104 = new int[] { 6, 150, 1 };

    //生徒 105
    [NonSerialized]
    public static int[] Seito105 = new int[] { 4, 700, 1, 5, 150, 1, 6, 200, 1 };

    //生徒 106
    [NonSerialized]
    public static int[] Seito106 = new int[] { 4, 50, 1, 6, 50, 1 };

    //生徒 107
    [NonSerialized]
    public static int[] Seito107 = new int[] { 2, 3000, 1 };

    //生徒 108
    [NonSerialized]
    public static int[] Seito108 = new int[] { 1, 250, 1, 5, 30, 1, 7, 200, 1 };

    //生徒 109
    [NonSerialized]
    public static int[] Seito109 = new int[] { 1, 1400, 1, 2, 150, 1, 3, 100, 1, 6, 50, 1 };

    //生徒 110
    [NonSerialized]
    public static int[] Seito110 = new int[] { 1, 100, 1, 5, 1100, 1 };

    //生徒 111
    [NonSerialized]
    public static int[] Seito111 = new int[] { 1, 150, 1, 2, 150, 1, 3, 200, 1, 7, 20, 2 };

    //生徒 112
    [NonSerialized]
    public static int[] Seito112 = new int[] { 3, 1450, 1, 7, 20, 2 };

    //生徒113
    [NonSerialized]
    public static int[] Seito113 = new int[] { 3, 20, 2, 7, 300, 1 };

    //生徒 114
    [NonSerialized]
    public static int[] Seito114 = new int[] { 3, 20, 2, 7, 3000, 1 };

    //生徒 115
    [NonSerialized]
    public static int[] Seito115 = new int[] { 2, 150, 1, 5, 50, 1, 7, 150, 1 };

    //生徒 116
    [NonSerialized]
    public static int[] Seito116 = new int[] { 1, 750, 1, 2, 200, 1, 3, 150, 1, 7, 150, 1 };

    //生徒 117
    [NonSerialized]
    public static int[] Seito117 = new int[] { 1, 1100, 1, 2, 400, 1, 5, 100, 1, 6, 50, 1 };


    /// <summary>
    /// Maps n from 1 to 17 onto Seito101 to Seito117, so 5 returns Seito105; any other n, zero
    /// included, returns null, and callers must check for that. The result is the shared static
    /// array, not a copy, so writing into it changes the table for every later caller. Each of
    /// these arrays has a length that is a multiple of three: within each group the first value
    /// lies from 1 to 7, rising across the array, and the third value is 1 or 2.
    /// </summary>
    public static int [] Syoku(int n)
    {
        int[] Hairetu = null;
        
        switch (n)
        {
           case 1:
                Hairetu = Seito101;
                break;
           case 2:
                Hairetu = Seito102;
                break;
           case 3:
                Hairetu = Seito103;
                break;
           case 4:
                Hairetu = Seito104;
                break;
           case 5:
                Hairetu = Seito105;
                break;
           case 6:
                Hairetu = Seito106;
                break;
           case 7:
                Hairetu = Seito107;
                break;
           case 8:
                Hairetu = Seito108;
                break;
           case 9:
                Hairetu = Seito109;
                break;
           case 10:
                Hairetu = Seito110;
                break;
           case 11:
                Hairetu = Seito111;
                break;
           case 12:
                Hairetu = Seito112;
                break;
           case 13:
                Hairetu = Seito113;
                break;
           case 14:
                Hairetu = Seito114;
                break;
           case 15:
                Hairetu = Seito115;
                break;
           case 16:
                Hairetu = Seito116;
                break;
           case 17:
                Hairetu = Seito117;
                break;
           default:
                break;
                
        }
        return Hairetu;
    }
}
