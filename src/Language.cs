/*
 * Holds the game's UI text as static two-element string arrays and returns one entry for a label
 * number. Every LabelN keeps its Japanese text at index 0 and the string "English" at index 1.
 * Gengo maps numbers 1 to 91 onto Label1 to Label91 and picks the slot given by Ward. Ward is
 * shared by all callers, so changing it switches every later lookup at once. Text already copied
 * into a label does not change.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Language : MonoBehaviour
{
	/// <summary>
	/// Indexes every label array. A static int starts at 0, which picks the Japanese text; 1 picks
	/// the second slot. Any other value makes Gengo throw IndexOutOfRangeException for numbers 1 to
	/// 91.
	/// </summary>
	[NonSerialized]
	public static int Ward;

	/// <summary>
	/// Gengo(1) returns this array's Ward entry. The same pairing of number to array holds for
	/// every label below.
	/// </summary>
	[NonSerialized]
	public static string[] Label1 = new string[] { "日　誌", "Fishih" };

	[NonSerialized]
	public static string[] Label2 = new string[] { "アルバム", "English" };

	[NonSerialized]
	public static string[] Label3 = new string[] { "スキル", "English" };

	[NonSerialized]
	public static string[] Label4 = new string[] { "出欠簿", "English" };

	/// <summary>
	/// A prompt asking the player to tap a student. The braces span several source lines but still
	/// hold two elements.
	/// </summary>
	[NonSerialized]
	public static string[] Label5 = new string[]
	{
		"生徒をタップしてください",
		"English"
	};

	/// <summary>
	/// Same Japanese text as Label70, so Gengo(6) and Gengo(70) return equal strings while Ward is
	/// 0.
	/// </summary>
	[NonSerialized]
	public static string[] Label6 = new string[] { "とじる", "English" };

	[NonSerialized]
	public static string[] Label7 = new string[] { "スタート", "English" };

	[NonSerialized]
	public static string[] Label8 = new string[] { "特待生を決める", "English" };

	[NonSerialized]
	public static string[] Label9 = new string[] { "データを消す", "English" };

	/// <summary>
	/// Confirmation that all game data will be erased and cannot be restored. The \n splits it into
	/// two lines.
	/// </summary>
	[NonSerialized]
	public static string[] Label10 = new string[]
	{
		"このゲームのすべてのデータが消えます。\n一度消すと戻せませんがよろしいですか？",
		"English"
	};

	/// <summary>
	/// Label11 and Label12 are the yes and no answers to the Label10 confirmation.
	/// </summary>
	[NonSerialized]
	public static string[] Label11 = new string[] { "は　い", "English" };

	[NonSerialized]
	public static string[] Label12 = new string[] { "いいえ", "English" };

	[NonSerialized]
	public static string[] Label13 = new string[]
	{
		"その他のゲーム",
		"English"
	};

	[NonSerialized]
	public static string[] Label14 = new string[]
	{
		"これからはじめる授業を選択してください。",
		"English"
	};

	/// <summary>
	/// Label15 to Label22 are class names for the class list. Label17 and Label19 use half-width
	/// katakana, which keeps them short.
	/// </summary>
	[NonSerialized]
	public static string[] Label15 = new string[] { "基　礎", "English" };

	[NonSerialized]
	public static string[] Label16 = new string[] { "体　育", "English" };

	[NonSerialized]
	public static string[] Label17 = new string[]
	{
		"ﾎﾞﾗﾝﾃｨｱ",
		"English"
	};

	[NonSerialized]
	public static string[] Label18 = new string[] { "音　楽", "English" };

	[NonSerialized]
	public static string[] Label19 = new string[]
	{
		"ｸﾛｰﾊﾞｰ探し",
		"English"
	};

	[NonSerialized]
	public static string[] Label20 = new string[] { "美術", "English" };

	[NonSerialized]
	public static string[] Label21 = new string[]
	{
		"裏社会",
		"English"
	};

	[NonSerialized]
	public static string[] Label22 = new string[] { "自　習", "English" };

	/// <summary>
	/// The Japanese slot is string.Empty rather than text; Label43, Label49, Label50 and Label85
	/// are the same.
	/// </summary>
	[NonSerialized]
	public static string[] Label23 = new string[] { string.Empty, "English" };

	/// <summary>
	/// Label24 and Label25 name the automatic-study and class-observation options. Label44, Label45
	/// and Label88 to Label90 describe them.
	/// </summary>
	[NonSerialized]
	public static string[] Label24 = new string[]
	{
		"自動学習",
		"English"
	};

	[NonSerialized]
	public static string[] Label25 = new string[]
	{
		"授業参観",
		"English"
	};

	[NonSerialized]
	public static string[] Label26 = new string[]
	{
		"授業を選択してください。",
		"English"
	};

	/// <summary>
	/// Label27 to Label34 are stat captions ending in a full-width colon, so a value can be
	/// appended. Label32 and Label34 pad a one-character name with full-width spaces to match the
	/// others.
	/// </summary>
	[NonSerialized]
	public static string[] Label27 = new string[]
	{
		"やる気：",
		"English"
	};

	[NonSerialized]
	public static string[] Label28 = new string[]
	{
		"知　力：",
		"English"
	};

	[NonSerialized]
	public static string[] Label29 = new string[]
	{
		"体　力：",
		"English"
	};

	[NonSerialized]
	public static string[] Label30 = new string[]
	{
		"モラル：",
		"English"
	};

	[NonSerialized]
	public static string[] Label31 = new string[]
	{
		"魅　力：",
		"English"
	};

	[NonSerialized]
	public static string[] Label32 = new string[]
	{
		"　運　：",
		"English"
	};

	[NonSerialized]
	public static string[] Label33 = new string[]
	{
		"センス：",
		"English"
	};

	[NonSerialized]
	public static string[] Label34 = new string[] { "　悪　：", "English" };

	/// <summary>
	/// Label35 to Label41 each say that one stat can be raised, in the same order as Label28 to
	/// Label34. Label42 covers the stat in Label27.
	/// </summary>
	[NonSerialized]
	public static string[] Label35 = new string[]
	{
		"知力をあげることが出来ます。",
		"English"
	};

	[NonSerialized]
	public static string[] Label36 = new string[]
	{
		"体力をあげることが出来ます。",
		"English"
	};

	[NonSerialized]
	public static string[] Label37 = new string[]
	{
		"モラルをあげることが出来ます。",
		"English"
	};

	[NonSerialized]
	public static string[] Label38 = new string[]
	{
		"魅力をあげることが出来ます。",
		"English"
	};

	[NonSerialized]
	public static string[] Label39 = new string[]
	{
		"運をあげることが出来ます。",
		"English"
	};

	[NonSerialized]
	public static string[] Label40 = new string[]
	{
		"センスをあげることが出来ます。",
		"English"
	};

	[NonSerialized]
	public static string[] Label41 = new string[]
	{
		"悪をあげることが出来ます。",
		"English"
	};

	[NonSerialized]
	public static string[] Label42 = new string[]
	{
		"やる気をあげることが出来ます。",
		"English"
	};

	[NonSerialized]
	public static string[] Label43 = new string[] { string.Empty, "English" };

	/// <summary>
	/// Says a class observation makes the lesson advance at triple speed. It spans two lines via
	/// \n.
	/// </summary>
	[NonSerialized]
	public static string[] Label44 = new string[]
	{
		"授業参観をします。\n緊張で授業の進みが3倍速になります。",
		"English"
	};

	/// <summary>
	/// Ends with a trailing \n, which adds a blank line after the text.
	/// </summary>
	[NonSerialized]
	public static string[] Label45 = new string[]
	{
		"放置中も「？」「！」をタップしたことになります。\n",
		"English"
	};

	/// <summary>
	/// Label46 to Label48 are word fragments with no number in them; a count has to be joined in by
	/// whoever builds the text.
	/// </summary>
	[NonSerialized]
	public static string[] Label46 = new string[]
	{
		"学期",
		"English"
	};

	[NonSerialized]
	public static string[] Label47 = new string[]
	{
		"あと",
		"English"
	};

	[NonSerialized]
	public static string[] Label48 = new string[] { "日", "English" };

	[NonSerialized]
	public static string[] Label49 = new string[] { string.Empty, "English" };

	[NonSerialized]
	public static string[] Label50 = new string[] { string.Empty, "English" };

	/// <summary>
	/// Label51 to Label60 are names for student types.
	/// </summary>
	[NonSerialized]
	public static string[] Label51 = new string[]
	{
		"ふつう",
		"English"
	};

	[NonSerialized]
	public static string[] Label52 = new string[]
	{
		"不　良",
		"English"
	};

	[NonSerialized]
	public static string[] Label53 = new string[]
	{
		"がり勉",
		"English"
	};

	[NonSerialized]
	public static string[] Label54 = new string[]
	{
		"中２病",
		"English"
	};

	[NonSerialized]
	public static string[] Label55 = new string[]
	{
		"マッチョ",
		"English"
	};

	[NonSerialized]
	public static string[] Label56 = new string[]
	{
		"ナルシスト",
		"English"
	};

	[NonSerialized]
	public static string[] Label57 = new string[]
	{
		"サイケ",
		"English"
	};

	[NonSerialized]
	public static string[] Label58 = new string[]
	{
		"腐った生徒",
		"English"
	};

	[NonSerialized]
	public static string[] Label59 = new string[]
	{
		"みかん",
		"English"
	};

	[NonSerialized]
	public static string[] Label60 = new string[]
	{
		"腐ったみかん",
		"English"
	};

	[NonSerialized]
	public static string[] Label61 = new string[]
	{
		"日　　　誌",
		"English"
	};

	/// <summary>
	/// Ends in full-width spaces before the number that Label63 follows. Label63 is the unit for
	/// that count.
	/// </summary>
	[NonSerialized]
	public static string[] Label62 = new string[]
	{
		"教員歴：　　",
		"English"
	};

	[NonSerialized]
	public static string[] Label63 = new string[]
	{
		"年目",
		"English"
	};

	[NonSerialized]
	public static string[] Label64 = new string[]
	{
		"最高スコア：",
		"English"
	};

	[NonSerialized]
	public static string[] Label65 = new string[]
	{
		"称　　号",
		"English"
	};

	[NonSerialized]
	public static string[] Label66 = new string[]
	{
		"ヘルプ",
		"English"
	};

	[NonSerialized]
	public static string[] Label67 = new string[]
	{
		"クレジット",
		"English"
	};

	/// <summary>
	/// Contains \n, so it renders on two lines.
	/// </summary>
	[NonSerialized]
	public static string[] Label68 = new string[]
	{
		"Pinecone Studio\nのゲーム",
		"English"
	};

	[NonSerialized]
	public static string[] Label69 = new string[]
	{
		"レビューする",
		"English"
	};

	[NonSerialized]
	public static string[] Label70 = new string[]
	{
		"とじる",
		"English"
	};

	[NonSerialized]
	public static string[] Label71 = new string[]
	{
		"卒業アルバム",
		"English"
	};

	/// <summary>
	/// A currency unit placed after an amount.
	/// </summary>
	[NonSerialized]
	public static string[] Label72 = new string[] { "円", "English" };

	/// <summary>
	/// Label73 to Label82 are the shop texts: messages for locked classes, buying, lack of money, a
	/// discount offer, thanks, and the maximum level.
	/// </summary>
	[NonSerialized]
	public static string[] Label73 = new string[]
	{
		"その授業はまだ選択できません。",
		"English"
	};

	[NonSerialized]
	public static string[] Label74 = new string[] { "購　入", "English" };

	[NonSerialized]
	public static string[] Label75 = new string[]
	{
		"ここでは授業のレベルアップをしたり、新しい授業を購入することができます。",
		"English"
	};

	[NonSerialized]
	public static string[] Label76 = new string[]
	{
		"お金が足りません。",
		"English"
	};

	[NonSerialized]
	public static string[] Label77 = new string[]
	{
		"今日はポイントday。動画をみるなら割引いたします。",
		"English"
	};

	[NonSerialized]
	public static string[] Label78 = new string[]
	{
		"購入しますか？",
		"English"
	};

	[NonSerialized]
	public static string[] Label79 = new string[]
	{
		"ご購入ありがとうございました。",
		"English"
	};

	[NonSerialized]
	public static string[] Label80 = new string[]
	{
		"レベルMAXです。",
		"English"
	};

	[NonSerialized]
	public static string[] Label81 = new string[]
	{
		"どの授業を購入しますか？",
		"English"
	};

	[NonSerialized]
	public static string[] Label82 = new string[] { "決　定", "English" };

	/// <summary>
	/// Label83 and Label84 name the event held in each of the first two terms.
	/// </summary>
	[NonSerialized]
	public static string[] Label83 = new string[]
	{
		"1学期　体育祭",
		"English"
	};

	[NonSerialized]
	public static string[] Label84 = new string[]
	{
		"2学期　学力テスト",
		"English"
	};

	[NonSerialized]
	public static string[] Label85 = new string[] { string.Empty, "English" };

	[NonSerialized]
	public static string[] Label86 = new string[] { "押　す", "English" };

	[NonSerialized]
	public static string[] Label87 = new string[] { "終　了", "English" };

	[NonSerialized]
	public static string[] Label88 = new string[]
	{
		"放置していても自動的に指導（タップ）してくれます。",
		"English"
	};

	[NonSerialized]
	public static string[] Label89 = new string[]
	{
		"全ての授業レベルをMAXにすると使用できます。",
		"English"
	};

	[NonSerialized]
	public static string[] Label90 = new string[]
	{
		"自動学習中",
		"English"
	};

	[NonSerialized]
	public static string[] Label91 = new string[]
	{
		"卒業のプレイ日記",
		"English"
	};

	/// <summary>
	/// Uses an explicit switch to return LabelN[Ward] for each number n from 1 to 91. For example,
	/// Ward 0 and n 7 return Label7[0].
	/// </summary>
	public static string Gengo(int n)
	{
		string result;
		switch (n)
		{
			case 1:
				result = Label1[Ward];
				break;
			case 2:
				result = Label2[Ward];
				break;
			case 3:
				result = Label3[Ward];
				break;
			case 4:
				result = Label4[Ward];
				break;
			case 5:
				result = Label5[Ward];
				break;
			case 6:
				result = Label6[Ward];
				break;
			case 7:
				result = Label7[Ward];
				break;
			case 8:
				result = Label8[Ward];
				break;
			case 9:
				result = Label9[Ward];
				break;
			case 10:
				result = Label10[Ward];
				break;
			case 11:
				result = Label11[Ward];
				break;
			case 12:
				result = Label12[Ward];
				break;
			case 13:
				result = Label13[Ward];
				break;
			case 14:
				result = Label14[Ward];
				break;
			case 15:
				result = Label15[Ward];
				break;
			case 16:
				result = Label16[Ward];
				break;
			case 17:
				result = Label17[Ward];
				break;
			case 18:
				result = Label18[Ward];
				break;
			case 19:
				result = Label19[Ward];
				break;
			case 20:
				result = Label20[Ward];
				break;
			case 21:
				result = Label21[Ward];
				break;
			case 22:
				result = Label22[Ward];
				break;
			case 23:
				result = Label23[Ward];
				break;
			case 24:
				result = Label24[Ward];
				break;
			case 25:
				result = Label25[Ward];
				break;
			case 26:
				result = Label26[Ward];
				break;
			case 27:
				result = Label27[Ward];
				break;
			case 28:
				result = Label28[Ward];
				break;
			case 29:
				result = Label29[Ward];
				break;
			case 30:
				result = Label30[Ward];
				break;
			case 31:
				result = Label31[Ward];
				break;
			case 32:
				result = Label32[Ward];
				break;
			case 33:
				result = Label33[Ward];
				break;
			case 34:
				result = Label34[Ward];
				break;
			case 35:
				result = Label35[Ward];
				break;
			case 36:
				result = Label36[Ward];
				break;
			case 37:
				result = Label37[Ward];
				break;
			case 38:
				result = Label38[Ward];
				break;
			case 39:
				result = Label39[Ward];
				break;
			case 40:
				result = Label40[Ward];
				break;
			case 41:
				result = Label41[Ward];
				break;
			case 42:
				result = Label42[Ward];
				break;
			case 43:
				result = Label43[Ward];
				break;
			case 44:
				result = Label44[Ward];
				break;
			case 45:
				result = Label45[Ward];
				break;
			case 46:
				result = Label46[Ward];
				break;
			case 47:
				result = Label47[Ward];
				break;
			case 48:
				result = Label48[Ward];
				break;
			case 49:
				result = Label49[Ward];
				break;
			case 50:
				result = Label50[Ward];
				break;
			case 51:
				result = Label51[Ward];
				break;
			case 52:
				result = Label52[Ward];
				break;
			case 53:
				result = Label53[Ward];
				break;
			case 54:
				result = Label54[Ward];
				break;
			case 55:
				result = Label55[Ward];
				break;
			case 56:
				result = Label56[Ward];
				break;
			case 57:
				result = Label57[Ward];
				break;
			case 58:
				result = Label58[Ward];
				break;
			case 59:
				result = Label59[Ward];
				break;
			case 60:
				result = Label60[Ward];
				break;
			case 61:
				result = Label61[Ward];
				break;
			case 62:
				result = Label62[Ward];
				break;
			case 63:
				result = Label63[Ward];
				break;
			case 64:
				result = Label64[Ward];
				break;
			case 65:
				result = Label65[Ward];
				break;
			case 66:
				result = Label66[Ward];
				break;
			case 67:
				result = Label67[Ward];
				break;
			case 68:
				result = Label68[Ward];
				break;
			case 69:
				result = Label69[Ward];
				break;
			case 70:
				result = Label70[Ward];
				break;
			case 71:
				result = Label71[Ward];
				break;
			case 72:
				result = Label72[Ward];
				break;
			case 73:
				result = Label73[Ward];
				break;
			case 74:
				result = Label74[Ward];
				break;
			case 75:
				result = Label75[Ward];
				break;
			case 76:
				result = Label76[Ward];
				break;
			case 77:
				result = Label77[Ward];
				break;
			case 78:
				result = Label78[Ward];
				break;
			case 79:
				result = Label79[Ward];
				break;
			case 80:
				result = Label80[Ward];
				break;
			case 81:
				result = Label81[Ward];
				break;
			case 82:
				result = Label82[Ward];
				break;
			case 83:
				result = Label83[Ward];
				break;
			case 84:
				result = Label84[Ward];
				break;
			case 85:
				result = Label85[Ward];
				break;
			case 86:
				result = Label86[Ward];
				break;
			case 87:
				result = Label87[Ward];
				break;
			case 88:
				result = Label88[Ward];
				break;
			case 89:
				result = Label89[Ward];
				break;
			case 90:
				result = Label90[Ward];
				break;
			case 91:
				result = Label91[Ward];
				break;
			default:
				// Numbers outside 1 to 91, including 0 and negatives, do not throw. They return
				// "null?" followed by the number, for example "null?92".
				result = "null?" + n;
				break;
		}
		return result;
	}
}
