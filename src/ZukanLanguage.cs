/*
 * Stores display text for numbered entries as static two-element string arrays, one array per
 * entry for the name and one for the description. The static index _ward chooses which element of
 * an array is returned. ItemName and ItemSetumei each map an entry number from -1 to 50 to its
 * array through a switch. The value -1 selects the placeholder arrays, and any number outside
 * -1..50 returns the literal "null?". ItemName is static, while ItemSetumei is an instance method,
 * so ItemSetumei can only be called through a ZukanLanguage component.
 */
using UnityEngine;

[System.Serializable]
public class ZukanLanguage : MonoBehaviour {

	/// <summary>
	/// Column index shared by every table and by both lookups. Every array here has exactly two
	/// elements, so only 0 and 1 are valid. Any other value makes each lookup throw
	/// IndexOutOfRangeException. The shown code never assigns it, so the first element is what gets
	/// returned.
	/// </summary>
	static int _ward = 0;

	//持ち物の名前　ItemName　ここから

	static string[] ItemNameNull = {"？？？","？？？"};

	/// <summary>
	/// ItemNameN holds the text for entry N. The only link between an array and its entry number is
	/// the matching case label in ItemName, so the suffix and the label must agree.
	/// </summary>
	static string[] ItemName0 = {"フリーター","Fishih"};
	static string[] ItemName1 = {"サラリーマン","Fishih"};
	static string[] ItemName2 = {"大　工","English"};
	static string[] ItemName3 = {"料理人","English"};
	static string[] ItemName4 = {"デザイナー","English"};
	static string[] ItemName5 = {"スター","English"};
	static string[] ItemName6 = {"モデル","English"};
	static string[] ItemName7 = {"ボディビルダー","English"};
	static string[] ItemName8 = {"政治家","English"};
	static string[] ItemName9 = {"医　者","English"};
	static string[] ItemName10 = {"デイトレーダー","English"};
	static string[] ItemName11 = {"警察官","English"};
	static string[] ItemName12 = {"正義のヒーロー","English"};
	static string[] ItemName13 = {"悪の手下","English"};
	static string[] ItemName14 = {"悪の大魔王","English"};
	static string[] ItemName15 = {"どろぼう","English"};
	static string[] ItemName16 = {"怪　盗","English"};
	static string[] ItemName17 = {"宇宙飛行士","English"};
	static string[] ItemName18 = {"アイテム18","English"};
	static string[] ItemName19 = {"アイテム19","English"};
	static string[] ItemName20 = {"アイテム20","English"};
	static string[] ItemName21 = {"アイテム21","English"};
	static string[] ItemName22 = {"アイテム22","English"};
	static string[] ItemName23 = {"アイテム23","English"};
	static string[] ItemName24 = {"アイテム24","English"};
	static string[] ItemName25 = {"アイテム25","English"};
	static string[] ItemName26 = {"アイテム26","English"};
	static string[] ItemName27 = {"アイテム27","English"};
	static string[] ItemName28 = {"アイテム","English"};
	static string[] ItemName29 = {"アイテム","English"};
	static string[] ItemName30 = {"アイテム","English"};
	static string[] ItemName31 = {"アイテム","English"};
	static string[] ItemName32 = {"アイテム","English"};
	static string[] ItemName33 = {"アイテム","English"};
	static string[] ItemName34 = {"アイテム","English"};
	static string[] ItemName35 = {"アイテム","English"};
	static string[] ItemName36 = {"アイテム","English"};
	static string[] ItemName37 = {"アイテム","English"};
	static string[] ItemName38 = {"アイテム","English"};
	static string[] ItemName39 = {"アイテム","English"};
	static string[] ItemName40 = {"アイテム","English"};
	static string[] ItemName41 = {"アイテム","English"};
	static string[] ItemName42 = {"アイテム","English"};
	static string[] ItemName43 = {"アイテム","English"};
	static string[] ItemName44 = {"アイテム","English"};
	static string[] ItemName45 = {"アイテム","English"};
	static string[] ItemName46 = {"アイテム","English"};
	static string[] ItemName47 = {"アイテム","English"};
	static string[] ItemName48 = {"アイテム","English"};
	static string[] ItemName49 = {"アイテム","English"};
	/// <summary>
	/// ItemName50 is the last table. Supporting an entry 51 needs both a new array and a new case
	/// in ItemName; otherwise ItemName(51) falls through to default and returns "null?".
	/// </summary>
	static string[] ItemName50 = {"アイテム","English"};

	//持ち物の名前　ItemName　ここまで

	//持ち物の説明　ItemSetumei　ここから

	static string[] ItemSetumeiNull = {"？？？？？？？？？？？？？？？？？？？？？？？？？？？？？？？？","???"};

	/// <summary>
	/// ItemSetumeiN holds the description for entry N and pairs with ItemNameN by number. The \n
	/// escapes put real line breaks into the returned string, so multi-line descriptions come back
	/// already split.
	/// </summary>
	static string[] ItemSetumei0 = {"たまにアルバイトに出かけている。","Fishih"};
	static string[] ItemSetumei1 = {"子供のころ戦士になりたかった！\nそして念願の企業戦士となった。\n…が、なんか違う。","Fishih"};
	static string[] ItemSetumei2 = {"一戸建てを建てるのが夢だった。\nそして、念願の自分の力で建てられるようになった。","English"};
	static string[] ItemSetumei3 = {"美味しい料理でお客様を笑顔にしたい。今日も仕込みを頑張ってます。","English"};
	static string[] ItemSetumei4 = {"いつかは自分のブランドを立ち上げたいという夢をもっている。","English"};
	static string[] ItemSetumei5 = {"今最先端の舞台衣装に身を包み歌っているが、数年後に見るととたんにダサくなることが心配。","English"};
	static string[] ItemSetumei6 = {"魅力を生かしてモデルになった。\nキャッチコピーは「時代が今俺を追い越した！」","English"};
	static string[] ItemSetumei7 = {"とりあえずすべての筋肉に名前をつけ終えた。上腕二頭筋はアンディって言うんだ。よろしく。","English"};
	static string[] ItemSetumei8 = {"えらくなるとお腹が出てくるのはなんでだろう？美味しいもの食べてるからかな？","English"};
	static string[] ItemSetumei9 = {"テレビで見たあの「財〇教授の総回診」をやりたいがために医者になったがまだ実現していない。","English"};
	static string[] ItemSetumei10 = {"コクピットのような部屋で今日もモニターを見つめ株価のチェックに余念がない。","English"};
	static string[] ItemSetumei11 = {"街の平和を見守るために今日もパトロール。","English"};
	static string[] ItemSetumei12 = {"変身するところを見られてはいけない！が、現代は防犯カメラがいたるところにあり辛いところ。","English"};
	static string[] ItemSetumei13 = {"サラリーマンでいうと平社員。\n結局上司には逆らえない辛い仕事。","English"};
	static string[] ItemSetumei14 = {"悪の限りをつくしていたら、なぜかこんなことに。手下から昇進してついに上り詰めた。","English"};
	static string[] ItemSetumei15 = {"いまどきこの風呂敷スタイルの泥棒はいるのだろうか？と思いつつ今日も仕事に励んでいる。","English"};
	static string[] ItemSetumei16 = {"わざわざ予告状を出すのは、華麗に盗むところを見てほしいという目立ちたがり屋だからなのだ。","English"};
	static string[] ItemSetumei17 = {"夢にまで見た宇宙飛行士。これで月にウサギがすんでいるのか確認することが出来る。","English"};
	static string[] ItemSetumei18 = {"18","English"};
	static string[] ItemSetumei19 = {"19","English"};
	static string[] ItemSetumei20 = {"20","English"};
	static string[] ItemSetumei21 = {"21","English"};
	static string[] ItemSetumei22 = {"22","English"};
	static string[] ItemSetumei23 = {"23","English"};
	static string[] ItemSetumei24 = {"24","English"};
	static string[] ItemSetumei25 = {"25","English"};
	static string[] ItemSetumei26 = {"26","English"};
	static string[] ItemSetumei27 = {"27","English"};
	static string[] ItemSetumei28 = {"アイテム","English"};
	static string[] ItemSetumei29 = {"アイテム","English"};
	static string[] ItemSetumei30 = {"アイテム","English"};
	static string[] ItemSetumei31 = {"アイテム","English"};
	static string[] ItemSetumei32 = {"アイテム","English"};
	static string[] ItemSetumei33 = {"アイテム","English"};
	static string[] ItemSetumei34 = {"アイテム","English"};
	static string[] ItemSetumei35 = {"アイテム","English"};
	static string[] ItemSetumei36 = {"アイテム","English"};
	static string[] ItemSetumei37 = {"アイテム","English"};
	static string[] ItemSetumei38 = {"アイテム","English"};
	static string[] ItemSetumei39 = {"アイテム","English"};
	static string[] ItemSetumei40 = {"アイテム","English"};
	static string[] ItemSetumei41 = {"アイテム","English"};
	static string[] ItemSetumei42 = {"アイテム","English"};
	static string[] ItemSetumei43 = {"アイテム","English"};
	static string[] ItemSetumei44 = {"アイテム","English"};
	static string[] ItemSetumei45 = {"アイテム","English"};
	static string[] ItemSetumei46 = {"アイテム","English"};
	static string[] ItemSetumei47 = {"アイテム","English"};
	static string[] ItemSetumei48 = {"アイテム","English"};
	static string[] ItemSetumei49 = {"アイテム","English"};
	/// <summary>
	/// ItemSetumei50 is the last description table. The entry range here must stay the same as the
	/// name tables, or a number would get a name but a "null?" description, or the reverse.
	/// </summary>
	static string[] ItemSetumei50 = {"アイテム","English"};

	//持ち物の説明　ItemSetumei　ここまで


	public static string ItemName(int n){
		// Every branch of the switch below assigns name, so the null start value is never
		// returned.
		string name = null;
		
		// Each case indexes its own array with _ward. Example with _ward 0: ItemName(3) returns
		// "料理人", ItemName(-1) returns "？？？", and ItemName(51) or ItemName(-2) returns "null?".
		switch(n)
		{
		// -1 is a valid input with its own placeholder text. It is distinct from unknown numbers,
		// which reach default.
		case -1:name = ItemNameNull[_ward];break;
		case 0:name = ItemName0[_ward];break;
		case 1:name = ItemName1[_ward];break;
		case 2:name = ItemName2[_ward];break;
		case 3:name = ItemName3[_ward];break;
		case 4:name = ItemName4[_ward];break;
		case 5:name = ItemName5[_ward];break;
		case 6:name = ItemName6[_ward];break;
		case 7:name = ItemName7[_ward];break;
		case 8:name = ItemName8[_ward];break;
		case 9:name = ItemName9[_ward];break;
		case 10:name = ItemName10[_ward];break;
		case 11:name = ItemName11[_ward];break;
		case 12:name = ItemName12[_ward];break;
		case 13:name = ItemName13[_ward];break;
		case 14:name = ItemName14[_ward];break;
		case 15:name = ItemName15[_ward];break;
		case 16:name = ItemName16[_ward];break;
		case 17:name = ItemName17[_ward];break;
		case 18:name = ItemName18[_ward];break;
		case 19:name = ItemName19[_ward];break;
		case 20:name = ItemName20[_ward];break;
		case 21:name = ItemName21[_ward];break;
		case 22:name = ItemName22[_ward];break;
		case 23:name = ItemName23[_ward];break;
		case 24:name = ItemName24[_ward];break;
		case 25:name = ItemName25[_ward];break;
		case 26:name = ItemName26[_ward];break;
		case 27:name = ItemName27[_ward];break;
		case 28:name = ItemName28[_ward];break;
		case 29:name = ItemName29[_ward];break;
		case 30:name = ItemName30[_ward];break;
		case 31:name = ItemName31[_ward];break;
		case 32:name = ItemName32[_ward];break;
		case 33:name = ItemName33[_ward];break;
		case 34:name = ItemName34[_ward];break;
		case 35:name = ItemName35[_ward];break;
		case 36:name = ItemName36[_ward];break;
		case 37:name = ItemName37[_ward];break;
		case 38:name = ItemName38[_ward];break;
		case 39:name = ItemName39[_ward];break;
		case 40:name = ItemName40[_ward];break;
		case 41:name = ItemName41[_ward];break;
		case 42:name = ItemName42[_ward];break;
		case 43:name = ItemName43[_ward];break;
		case 44:name = ItemName44[_ward];break;
		case 45:name = ItemName45[_ward];break;
		case 46:name = ItemName46[_ward];break;
		case 47:name = ItemName47[_ward];break;
		case 48:name = ItemName48[_ward];break;
		case 49:name = ItemName49[_ward];break;
		case 50:name = ItemName50[_ward];break;
		// Out-of-range numbers return the literal "null?" instead of null or an exception. Callers
		// therefore always get a non-null string, but they cannot tell a missing entry from real
		// text without comparing against "null?".
		default:name = "null?";break;
		}
		// The result depends on both n and the current static _ward, so the same n gives different
		// text if _ward changes between calls.
		return name;
	}//name

	/// <summary>
	/// Same mapping as ItemName, but this method is virtual and non-static. A caller needs a
	/// ZukanLanguage instance, and a derived class can replace the lookup.
	/// </summary>
	public virtual string ItemSetumei(int n){
		string setumei = null;

		// Example with _ward 0: ItemSetumei(11) returns "街の平和を見守るために今日もパトロール。" and ItemSetumei(-1)
		// returns the row of full-width question marks.
		switch(n)
		{
		case -1:setumei = ItemSetumeiNull[_ward];break;
		case 0:setumei = ItemSetumei0[_ward];break;
		case 1:setumei = ItemSetumei1[_ward];break;
		case 2:setumei = ItemSetumei2[_ward];break;
		case 3:setumei = ItemSetumei3[_ward];break;
		case 4:setumei = ItemSetumei4[_ward];break;
		case 5:setumei = ItemSetumei5[_ward];break;
		case 6:setumei = ItemSetumei6[_ward];break;
		case 7:setumei = ItemSetumei7[_ward];break;
		case 8:setumei = ItemSetumei8[_ward];break;
		case 9:setumei = ItemSetumei9[_ward];break;
		case 10:setumei = ItemSetumei10[_ward];break;
		case 11:setumei = ItemSetumei11[_ward];break;
		case 12:setumei = ItemSetumei12[_ward];break;
		case 13:setumei = ItemSetumei13[_ward];break;
		case 14:setumei = ItemSetumei14[_ward];break;
		case 15:setumei = ItemSetumei15[_ward];break;
		case 16:setumei = ItemSetumei16[_ward];break;
		case 17:setumei = ItemSetumei17[_ward];break;
		case 18:setumei = ItemSetumei18[_ward];break;
		case 19:setumei = ItemSetumei19[_ward];break;
		case 20:setumei = ItemSetumei20[_ward];break;
		case 21:setumei = ItemSetumei21[_ward];break;
		case 22:setumei = ItemSetumei22[_ward];break;
		case 23:setumei = ItemSetumei23[_ward];break;
		case 24:setumei = ItemSetumei24[_ward];break;
		case 25:setumei = ItemSetumei25[_ward];break;
		case 26:setumei = ItemSetumei26[_ward];break;
		case 27:setumei = ItemSetumei27[_ward];break;
		case 28:setumei = ItemSetumei28[_ward];break;
		case 29:setumei = ItemSetumei29[_ward];break;
		case 30:setumei = ItemSetumei30[_ward];break;
		case 31:setumei = ItemSetumei31[_ward];break;
		case 32:setumei = ItemSetumei32[_ward];break;
		case 33:setumei = ItemSetumei33[_ward];break;
		case 34:setumei = ItemSetumei34[_ward];break;
		case 35:setumei = ItemSetumei35[_ward];break;
		case 36:setumei = ItemSetumei36[_ward];break;
		case 37:setumei = ItemSetumei37[_ward];break;
		case 38:setumei = ItemSetumei38[_ward];break;
		case 39:setumei = ItemSetumei39[_ward];break;
		case 40:setumei = ItemSetumei40[_ward];break;
		case 41:setumei = ItemSetumei41[_ward];break;
		case 42:setumei = ItemSetumei42[_ward];break;
		case 43:setumei = ItemSetumei43[_ward];break;
		case 44:setumei = ItemSetumei44[_ward];break;
		case 45:setumei = ItemSetumei45[_ward];break;
		case 46:setumei = ItemSetumei46[_ward];break;
		case 47:setumei = ItemSetumei47[_ward];break;
		case 48:setumei = ItemSetumei48[_ward];break;
		case 49:setumei = ItemSetumei49[_ward];break;
		case 50:setumei = ItemSetumei50[_ward];break;
		// Same fallback as ItemName: any number outside -1..50 returns "null?".
		default:setumei = "null?";break;
		}
		return setumei;
	}//Setumei
	
}
