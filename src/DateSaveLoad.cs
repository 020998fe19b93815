/*
 * Static helpers that keep arrays in PlayerPrefs with one key per element. A one-dimensional array
 * uses the prefix plus the index as its key. A two-dimensional array uses the prefix, the row, an
 * underscore and the column. A Save call and its matching Load call must therefore use the same
 * prefix and sizes. A Load returns the PlayerPrefs default for any key never saved. The Bild
 * methods print each element to the log.
 */
using System;
using UnityEngine;

[Serializable]
public class DateSaveLoad : MonoBehaviour
{
	public virtual void Start() { }

	public virtual void Update() { }

	public static int[] Load_Int(string moji, int max)
	{
		// The caller supplies the length, and any element without a saved key reads as 0.
		int[] array = new int[max];
		// Keys are the prefix followed by the index: prefix "score" with max 3 reads score0,
		// score1 and score2.
		for (int i = 0; i < max; i++)
			array[i] = PlayerPrefs.GetInt(moji + i);

		return array;
	}

	public static float[] Load_Float(string moji, int max)
	{
		float[] array = new float[max];
		for (int i = 0; i < max; i++)
			array[i] = PlayerPrefs.GetFloat(moji + i);

		return array;
	}

	public static string[] Load_String(string moji, int max)
	{
		string[] array = new string[max];
		for (int i = 0; i < max; i++)
			array[i] = PlayerPrefs.GetString(moji + i);

		return array;
	}

	public static int[,] Load_Int_2jigen(string moji, int gyo, int retu)
	{
		int[,] array = new int[gyo, retu];
		for (int i = 0; i < gyo; i++)
		{
			// Key example: prefix "map", row 1, column 12 gives map1_12. The underscore keeps this
			// apart from row 11, column 2, which gives map11_2.
			for (int j = 0; j < retu; j++)
				array[i, j] = PlayerPrefs.GetInt(moji + i + "_" + j);
		}

		return array;
	}

	public static float[,] Load_Float_2jigen(string moji, int gyo, int retu)
	{
		float[,] array = new float[gyo, retu];
		for (int i = 0; i < gyo; i++)
		{
			for (int j = 0; j < retu; j++)
				array[i, j] = PlayerPrefs.GetFloat(moji + i + "_" + j);
		}

		return array;
	}

	public static string[,] Load_String_2jigen(string moji, int gyo, int retu)
	{
		string[,] array = new string[gyo, retu];
		for (int i = 0; i < gyo; i++)
		{
			for (int j = 0; j < retu; j++)
				array[i, j] = PlayerPrefs.GetString(moji + i + "_" + j);
		}

		return array;
	}

	/// <summary>
	/// Writes one key per element and deletes nothing. If a shorter array is saved later, the keys
	/// past its end keep their old values.
	/// </summary>
	public static void Save_Int(string moji, int[] mydata)
	{
		for (int i = 0; i < mydata.Length; i++)
		{
			PlayerPrefs.SetInt(moji + i, mydata[i]);
		}
	}

	public static void Save_Float(string moji, float[] mydata)
	{
		for (int i = 0; i < mydata.Length; i++)
		{
			PlayerPrefs.SetFloat(moji + i, mydata[i]);
		}
	}

	public static void Save_String(string moji, string[] mydata)
	{
		for (int i = 0; i < mydata.Length; i++)
		{
			PlayerPrefs.SetString(moji + i, mydata[i]);
		}
	}

	/// <summary>
	/// The row and column counts come from the caller, not from the array. Counts larger than its
	/// bounds throw IndexOutOfRangeException partway through, after some keys are already written.
	/// </summary>
	public static void Save_Int_2jigen(string moji, int[,] mydate, int gyo, int retu)
	{
		for (int i = 0; i < gyo; i++)
		{
			for (int j = 0; j < retu; j++)
			{
				PlayerPrefs.SetInt(moji + i + "_" + j, mydate[i, j]);
			}
		}
	}

	public static void Save_Float_2jigen(string moji, float[,] mydate, int gyo, int retu)
	{
		for (int i = 0; i < gyo; i++)
		{
			for (int j = 0; j < retu; j++)
			{
				PlayerPrefs.SetFloat(moji + i + "_" + j, mydate[i, j]);
			}
		}
	}

	public static void Save_String_2jigen(string moji, string[,] mydate, int gyo, int retu)
	{
		for (int i = 0; i < gyo; i++)
		{
			for (int j = 0; j < retu; j++)
			{
				PlayerPrefs.SetString(moji + i + "_" + j, mydate[i, j]);
			}
		}
	}

	/// <summary>
	/// Returns a gyo by retu array of zeros. The prefix is not read and nothing is loaded from
	/// PlayerPrefs.
	/// </summary>
	public static int[,] Syoki_Int_2jigen(string moji, int gyo, int retu)
	{
		int[,] array = new int[gyo, retu];
		for (int i = 0; i < gyo; i++)
		{
			for (int j = 0; j < retu; j++) array[i, j] = 0;
		}

		return array;
	}

	/// <summary>
	/// Logs each element as its index in brackets followed by the value, for example [0]5.
	/// </summary>
	public static void Bild_Int(int[] a)
	{
		int num = a.Length;
		for (int i = 0; i < num; i++)
			Debug.Log("[" + i + "]" + a[i]);
	}

	public static void Bild_Float(float[] a)
	{
		int num = a.Length;
		for (int i = 0; i < num; i++)
			Debug.Log("[" + i + "]" + a[i]);
	}

	public static void Bild_String(string[] a)
	{
		int num = a.Length;
		for (int i = 0; i < num; i++)
		{
			Debug.Log("[" + i + "]" + a[i]);
		}
	}
}
