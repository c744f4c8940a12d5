/*
 * Holds the game's fixed rules and display text as static lookups keyed by small integers, plus
 * the random rolls for daily events and fundraising. Callers pass a command number (1–12), a skill
 * number (1–9), an event number (1–50) or an honor number (1–12) and get back text, a cost or an
 * effect value. Numbers outside those ranges fall back to an empty string, 0 or 1 instead of
 * throwing. A daily event takes two steps: getEventNo rolls a number, then getEventType,
 * getEventValue and getEventText each interpret that same number. Their tables must therefore stay
 * aligned with the ranges the roll can produce. No state is kept between calls apart from the two
 * public static integers.
 */
using UnityEngine;

public class GameDataScript : MonoBehaviour {
	
	/// <summary>
	/// Public, static and not readonly, so any script can change these two values at runtime; both
	/// sit well inside the int range.
	/// </summary>
	public static int gameDataMaxCoinPoint = 99999999;
	public static int gameDataMaxLeaderPoint = 999999;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
		

	/// <summary>
	/// コマンドのタイトルを返す
	/// </summary>
	/// <param name="no">コマンド番号</param>
	public static string getCommandTitleText(int no) {
		// Stays empty for any number outside 1–12, so callers get a blank title rather than an
		// exception.
		string ret = string.Empty;
		switch (no) {
		// 1.ダンジョン建設
		case 1 :
			ret = "ダンジョン建設";
			break;

		// 2.ボスによる妨害
		case 2 :
			ret = "ボスによる妨害";
			break;

		// 3.四天王による妨害
		case 3 :
			ret = "四天王による妨害";
			break;

		// 4.町を襲撃
		case 4 :
			ret = "町を襲撃";
			break;

		// 5.お城を襲撃
		case 5 :
			ret = "城を襲撃";
			break;

		// 6.協力者を襲撃
		case 6 :
			ret = "協力者を襲撃";
			break;

		// 7.金策
		case 7 :
			ret = "金策";
			break;

		// 8.お墓の用意
		case 8 :
			ret = "お墓の備え";
			break;

		// 9.引継要請
		case 9 :
			ret = "引継要請";
			break;

		// 10.城の引っ越し
		case 10 :
			ret = "城の引っ越し";
			break;

		// 11.神々との戦い
		case 11 :
			ret = "神々との戦い";
			break;

		// 12.輪廻転生
		case 12 :
			ret = "輪廻転生";
			break;
		
		// Unknown command numbers match no case and leave ret as the empty string.
		default :
			break;
		}

		return ret;
	}


	/// <summary>
	/// コマンドの説明を返す
	/// </summary>
	/// <param name="no">コマンド番号</param>
	public static string getCommandDetailText(int no) {
		// Uses the same numbering as getCommandTitleText, and the \n breaks split each description
		// into lines. The size words after the '+' rank commands 1, 2, 3 and 10 in the same order
		// as their values 2, 3, 4 and 6 in getCommandValue.
		string ret = string.Empty;
		switch (no) {
		// 1.ダンジョン建設
		case 1 :
			ret = "ダンジョン建設により\n勇者を妨害\n勇者到達日数+小";
			break;

		// 2.ボスによる妨害
		case 2 :
			ret = "ボス派遣により\n勇者を妨害\n勇者到達日数+中";
			break;

		// 3.四天王による妨害
		case 3 :
			ret = "四天王派遣により\n勇者を妨害\n勇者到達日数+大";
			break;

		// 4.町を襲撃
		case 4 :
			ret = "町を襲撃して\n魔王軍の恐ろしさをしらしめる";
			break;

		// 5.お城を襲撃
		case 5 :
			ret = "城を襲撃して\n魔王軍の恐ろしさをしらしめる";
			break;

		// 6.協力者を襲撃
		case 6 :
			ret = "勇者への協力者を襲撃して\n魔王軍の恐ろしさをしらしめる";
			break;

		// 7.金策
		case 7 :
			ret = "金策をスケルじいに依頼";
			break;

		// 8.お墓の用意
		case 8 :
			ret = "お墓の備えをスケルじいに依頼";
			break;

		// 9.引継要請
		case 9 :
			ret = "引継要請をスケルじいに依頼";
			break;

		// 10.城の引っ越し
		case 10 :
			ret = "城の引っ越しを行なって\n勇者を妨害\n勇者到達日数+特大";
			break;

		// 11.神々との戦い
		case 11 :
			ret = "勇者に助力する神々へ\n魔王軍の恐ろしさをしらしめる";
			break;

		// 12.輪廻転生
		case 12 :
			ret = "輪廻転生して再度魔王となり、\n名声を引き継ぐ";
			break;
		
		default :
			break;
		}

		return ret;
	}


	/// <summary>
	/// メイン＆結果コメント
	/// </summary>
	/// <returns>結果コメント.</returns>
	public static string getCommandResultText(int no, bool isMain) {
		// isMain picks a quoted line of dialogue (true) or a short effect label (false). The
		// labels that end in '+' hold no number of their own. Unknown commands give an empty
		// string for either choice.
		string ret = string.Empty;
		switch (no) {
		// 1.ダンジョン建設
		case 1 :
			if(isMain) {
				ret = "「これで勇者を足止めできますな!」";
			} else {
				ret = "勇者到達日数+";
			}
			break;

		// 2.ボスによる妨害
		case 2 :
			if(isMain) {
				ret = "「名うてのモンスターを送り込みましたぞ!」";
			} else {
				ret = "勇者到達日数+";
			}
			break;
		// 3.四天王による妨害
		case 3 :
			if(isMain) {
				ret = "「四天王がやられても、\nまた募集しますので、\n安心してくだされ!」";
			} else {
				ret = "勇者到達日数+";
			}
			break;

		// 4.町を襲撃
		case 4 :
			if(isMain) {
				ret = "「少しは我ら魔王軍の\n恐ろしさをしらしめることができましたな」";
			} else {
				ret = "名声+";
			}
			break;

		// 5.お城を襲撃
		case 5 :
			if(isMain) {
				ret = "「より我ら魔王軍の\n恐ろしさをしらしめることができましたな」";
			} else {
				ret = "名声+";
			}
			break;

		// 6.協力者を襲撃
		case 6 :
			if(isMain) {
				ret = "「賢者など、\n勇者に助力する者を襲撃\nしておきましたぞ!」";
			} else {
				ret = "名声+";
			}
			break;

		// 7.金策
		case 7 :
			if(isMain) {
				ret = "「ハッハッハッ!\nこのじいにおまかせくだされ!」";
			} else {
				ret = "資金調達時の\n獲得資金が少しUP";
			}
			break;

		// 8.お墓の用意
		case 8 :
			if(isMain) {
				ret = "「このじいにおまかせくだされ!」";
			} else {
				ret = "死亡時、お墓が\nパワーアップ";
			}
			break;

		// 9.引継要請
		case 9 :
			if(isMain) {
				ret = "「おまかせくだされ!」";
			} else {
				ret = "死亡時、\n資金を次代が引き継ぐ";
			}
			break;

		// 10.城の引っ越し
		case 10 :
			if(isMain) {
				ret = "「まさか城が引っ越したとは勇者も思わないでしょうな!」";
			} else {
				ret = "勇者到達日数+";
			}
			break;

		// 11.神々との戦い
		case 11 :
			if(isMain) {
				ret = "「これでさらに魔王軍の恐ろしさを理解したことでしょうな」";
			} else {
				ret = "名声+";
			}
			break;

		// 12.輪廻転生
		case 12 :
			if(isMain) {
				ret = "「このスケルじいが生まれ変われるよう、お祈りしておきますぞ!」";
			} else {
				ret = "死亡時、\n名声を次代が引き継ぐ";
			}
			break;
		
		default :
			break;
		}

		return ret;
	}


	/// <summary>
	/// 特殊スキル取得時の説明文を返す
	/// </summary>
	/// <returns>説明文</returns>
	/// <param name="statusNo">特殊スキル番号</param>
	public static string getStatusText(int statusNo) {
		// Returns a description for skills 1–9 and an empty string for anything else; \n marks the
		// line breaks shown in the dialog.
		string comment = string.Empty;
		// 入手ステータスによって
		switch(statusNo) {
				// 1.資金＆内政
			case 1 :
				comment = "資金調達で得られるお金が\n増加する";
				break;

				// 2.名声＆イベント
			case 2 :
				comment = "内政で得られる名声が\n増加する";
				break;

				// 3.攻撃＆防御
			case 3 :
				comment = "勇者妨害時の効果日数が\n+1される";
				break;

				// 4.イベント＆内政
			case 4 :
				comment = "レアイベントに\n遭遇しやすくなる";
				break;

				// 5.内政＆資金
			case 5 :
				comment = "内政での消費資金が\n減少する";
				break;

				// 6.資金＆名声
			case 6 :
				comment = "次代に資金を託す時、\n託す資金が増加される";
				break;

				// 7.内政＆資金
			case 7 :
				comment = "バッドイベント遭遇時に\n効果が緩和される";
				break;

				// 8.内政＆資金
			case 8 :
				comment = "スケルじいの裏工作で、\n資金や名声の取得ポイントが少し増加する";
				break;

				// 9.資金＆名声
			case 9 :
				comment = "特別な内政を\n行なうことができる";
				break;

			default :
				break;
		}

		return comment;
	}



	/// <summary>
	/// 次に起こるイベント番号をランダムで取得する。
	/// メインカテゴリ＆サブカテゴリ＆イベント番号
	/// </summary>
	/// <returns>イベント番号</returns>
	public static int getEventNo(bool luck) {
		// Starts at 1, so a roll that picks no event ends as the first plain event; an unlucky
		// special roll is one such case.
		int eventNo = 1;

		// 平和
		int eventMinNo = 1;
		// Random.Range with int arguments excludes its upper bound, so this range yields plain
		// events 1–4 and never 5. The same exclusive bound applies to every roll in this method.
		int eventMaxNo = 5;

		// 特別プラス
		int eventPlusMinNo = 48;
		// The bound 51 is exclusive, so special events are 48, 49 or 50, each with equal chance.
		int eventPlusMaxNo = 51;

		// 確率
		int eventValueMax = 101;
		// 幸運でない時の特別プラス確率
		int upLuckProb = 4;

		// 内訳の選択肢数
		int elevenChoiceSum = 12;
		// Each count is one more than the number of cases in its switch because the upper bound is
		// exclusive. 12 gives rolls 1–11 for eleven events, 9 gives 1–8, 7 gives 1–6 and 5 gives
		// 1–4.
		int eightChoiceSum = 9;
		int sixChoiceSum = 7;
		int fourChoiceSum = 5;
		
		// メインカテゴリ　→　プラス・平和・マイナス・特別プラスのどれか
		int mainRan = Random.Range(1, eventValueMax);
		// mainRan is 1–100 because eventValueMax is 101. The four bands below cover 1–100 with no
		// gap or overlap, so exactly one of them sets mainNo, for 45, 25, 25 and 5 percent.
		int mainNo = 1;
		// プラス：45％
		if(56 <= mainRan && mainRan <= 100) {
			mainNo = 1;
		// 平和：25％
		} else if(31 <= mainRan && mainRan <= 55) {
			mainNo = 2;
		// マイナス：25％
		} else if(6 <= mainRan && mainRan <= 30) {
			mainNo = 3;
		// 特別プラス：5％
		} else if(1 <= mainRan && mainRan <= 5) {
			mainNo = 4;
		}
		

		// プラス
		if(mainNo == 1){
			// Size split: 41–100 is small (60%), 11–40 is medium (30%) and 1–10 is large (10%).
			// The minus branch reuses the same split.
			int subRan = Random.Range(1, eventValueMax);
			
			// 小：60％
			if(41 <= subRan && subRan <= 100) {
				// The default set before the roll matches case 1, and every roll 1–11 hits a case.
				// A small plus event is therefore one of 5–7, 18–20, 31–32 or 39–41.
				eventNo = 5;
				int eventRan = Random.Range(1, elevenChoiceSum);
				switch(eventRan) {
					case 1 :
						eventNo = 5;
						break;
					case 2 :
						eventNo = 6;
						break;
					case 3 :
						eventNo = 7;
						break;
					case 4 :
						eventNo = 18;
						break;
					case 5 :
						eventNo = 19;
						break;
					case 6 :
						eventNo = 20;
						break;
					case 7 :
						eventNo = 31;
						break;
					case 8 :
						eventNo = 32;
						break;
					case 9 :
						eventNo = 39;
						break;
					case 10 :
						eventNo = 40;
						break;
					case 11 :
						eventNo = 41;
						break;
				}

			// 中：30％
			} else if(11 <= subRan && subRan <= 40) {
				// Medium plus: rolls 1–8 map to 8–10, 21–23, 33 and 42.
				eventNo = 8;
				int eventRan = Random.Range(1, eightChoiceSum);
				switch(eventRan) {
					case 1 :
						eventNo = 8;
						break;
					case 2 :
						eventNo = 9;
						break;
					case 3 :
						eventNo = 10;
						break;
					case 4 :
						eventNo = 21;
						break;
					case 5 :
						eventNo = 22;
						break;
					case 6 :
						eventNo = 23;
						break;
					case 7 :
						eventNo = 33;
						break;
					case 8 :
						eventNo = 42;
						break;
				}

			// 大：10％
			} else if(1 <= subRan && subRan <= 10) {
				// Large plus: rolls 1–6 map to 11, 12, 24, 25, 34 and 43. These carry the largest
				// gain values in getEventValue for their types.
				eventNo = 11;
				int eventRan = Random.Range(1, sixChoiceSum);
				switch(eventRan) {
					case 1 :
						eventNo = 11;
						break;
					case 2 :
						eventNo = 12;
						break;
					case 3 :
						eventNo = 24;
						break;
					case 4 :
						eventNo = 25;
						break;
					case 5 :
						eventNo = 34;
						break;
					case 6 :
						eventNo = 43;
						break;
				}
			}

		// 平和
		} else if(mainNo == 2) {
			// Plain branch: returns 1–4 uniformly. Each of these events has value 0 in
			// getEventValue.
			eventNo = Random.Range(eventMinNo, eventMaxNo);

		// マイナス
		} else if(mainNo == 3) {
			// The minus branch draws from the loss events 13–17, 26–30, 35–38 and 44–47 with the
			// same 60/30/10 split.
			int subRan = Random.Range(1, eventValueMax);

			// 小：60％
			if(41 <= subRan && subRan <= 100) {
				// Small minus: rolls 1–8 map to 13, 14, 26, 27, 35, 36, 44 and 45.
				eventNo = 13;
				int eventRan = Random.Range(1, eightChoiceSum);
				switch(eventRan) {
					case 1 :
						eventNo = 13;
						break;
					case 2 :
						eventNo = 14;
						break;
					case 3 :
						eventNo = 26;
						break;
					case 4 :
						eventNo = 27;
						break;
					case 5 :
						eventNo = 35;
						break;
					case 6 :
						eventNo = 36;
						break;
					case 7 :
						eventNo = 44;
						break;
					case 8 :
						eventNo = 45;
						break;
				}

			// 中：30％
			} else if(11 <= subRan && subRan <= 40) {
				// Medium minus: rolls 1–6 map to 15, 16, 28, 29, 37 and 46.
				eventNo = 15;
				int eventRan = Random.Range(1, sixChoiceSum);
				switch(eventRan) {
					case 1 :
						eventNo = 15;
						break;
					case 2 :
						eventNo = 16;
						break;
					case 3 :
						eventNo = 28;
						break;
					case 4 :
						eventNo = 29;
						break;
					case 5 :
						eventNo = 37;
						break;
					case 6 :
						eventNo = 46;
						break;
				}

			// 大：10％
			} else if(1 <= subRan && subRan <= 10) {
				// Large minus: rolls 1–4 map to 17, 30, 38 and 47.
				eventNo = 17;
				int eventRan = Random.Range(1, fourChoiceSum);
				switch(eventRan) {
					case 1 :
						eventNo = 17;
						break;
					case 2 :
						eventNo = 30;
						break;
					case 3 :
						eventNo = 38;
						break;
					case 4 :
						eventNo = 47;
						break;
				}
			}
		
		// 特別プラス
		} else if(mainNo == 4) {
			// With luck set, every special roll yields one of 48–50, so the overall chance is the
			// full 5%.
			if(luck) {
				eventNo = Random.Range(eventPlusMinNo, eventPlusMaxNo);
			} else {
				// Without luck the roll is 1–3, so only one in three special rolls yields 48–50
				// (about 1.7% overall). The other rolls keep the default event 1.
				int upLuckRan = Random.Range(1, upLuckProb);
				if(upLuckRan == 1) {
					eventNo = Random.Range(eventPlusMinNo, eventPlusMaxNo);
				}
			}
		}
		

		// The result is always in 1–50: 1–4 plain, 5–47 from the plus and minus tables, 48–50
		// special. This is the range getEventType, getEventValue and getEventText cover.
		return eventNo;
	}

	
	/// <summary>
	/// 起こるイベント番号から、イベントタイプを取得する
	/// </summary>
	/// <returns>イベントタイプ番号</returns>
	public static int getEventType(int eventNo) {
		// Defaults to 1 (plain), which also covers any number outside 1–50. The types group events
		// as funds gain/loss (2/3), fame gain/loss (4/5), both (6/7), arrival days gain/loss (8/9)
		// and event 50 alone (10). Example: event 33 falls in 31–34 and returns 6.
		int retEventType = 1;
		// もし1～4なら
		if(1 <= eventNo && eventNo <= 4) {
			// 1の平和　必ずイベントタイプは1
			retEventType = 1;
		// 5～12なら
		} else if(5 <= eventNo && eventNo <= 12) {
			// ２の資金インカム
			retEventType = 2;
		// 13～17なら
		} else if(13 <= eventNo && eventNo <= 17) {
			// ３の資金アウトカム
			retEventType = 3;
		// 18～25なら
		} else if(18 <= eventNo && eventNo <= 25) {
			// ４の名声インカム
			retEventType = 4;
		// 26～30なら
		} else if(26 <= eventNo && eventNo <= 30) {
			// ５の名声アウトカム
			retEventType = 5;
		// 31～34なら
		} else if(31 <= eventNo && eventNo <= 34) {
			// ６の 資金＋名声インカム
			retEventType = 6;
		// 35～38なら
		} else if(35 <= eventNo && eventNo <= 38) {
			// ７の資金＋名声アウトカム
			retEventType = 7;
		// 39～43なら
		} else if(39 <= eventNo && eventNo <= 43) {
			// ８の 勇者到達日数インカム（小大）
			retEventType = 8;
		// 44～47なら
		} else if(44 <= eventNo && eventNo <= 47) {
			// ９の勇者到達日数アウトカム（小大）
			retEventType = 9;

		// 48
		} else if(eventNo == 48) {
			// ２の資金インカム
			retEventType = 2;
			
		// 49
		} else if(eventNo == 49) {
			// ４の名声インカム
			retEventType = 4;
			
		} else if(eventNo == 50) {
			// 勇者到達日数アウトカム（特大）
			retEventType = 10;
		}

		// Special events 48 and 49 reuse types 2 and 4, so only event 50 gets a type of its own,
		// 10.
		return retEventType;
	}

	
	
	/// <summary>
	/// 起こるイベント番号の効果値を返す
	/// </summary>
	/// <returns>効果値</returns>
	public static int getEventValue(int eventNo, bool isMain) {
		// Returns a fixed amount per event. The plain events 1–4 and any number outside 1–50 give
		// 0. Its unit follows the type from getEventType: funds for 5–17 and 48, fame for 18–30
		// and 49, days for 39–47.
		int retEventValue = 0;
		switch(eventNo) {
			case 1 :
				retEventValue = 0;
				break;
			case 2 :
				retEventValue = 0;
				break;
			case 3 :
				retEventValue = 0;
				break;
			case 4 :
				retEventValue = 0;
				break;
			case 5 :
				retEventValue = 3000;
				break;
			case 6 :
				retEventValue = 3000;
				break;
			case 7 :
				retEventValue = 3000;
				break;
			case 8 :
				retEventValue = 10000;
				break;
			case 9 :
				retEventValue = 10000;
				break;
			case 10 :
				retEventValue = 10000;
				break;
			case 11 :
				retEventValue = 25000;
				break;
			case 12 :
				retEventValue = 25000;
				break;
			case 13 :
				retEventValue = 3000;
				break;
			case 14 :
				retEventValue = 3000;
				break;
			case 15 :
				retEventValue = 10000;
				break;
			case 16 :
				retEventValue = 10000;
				break;
			case 17 :
				retEventValue = 20000;
				break;
			case 18 :
				retEventValue = 100;
				break;
			case 19 :
				retEventValue = 100;
				break;
			case 20 :
				retEventValue = 100;
				break;
			case 21 :
				retEventValue = 300;
				break;
			case 22 :
				retEventValue = 300;
				break;
			case 23 :
				retEventValue = 300;
				break;
			case 24 :
				retEventValue = 1000;
				break;
			case 25 :
				retEventValue = 1000;
				break;
			case 26 :
				retEventValue = 50;
				break;
			case 27 :
				retEventValue = 50;
				break;
			case 28 :
				retEventValue = 200;
				break;
			case 29 :
				retEventValue = 200;
				break;
			case 30 :
				retEventValue = 1000;
				break;
			case 31 :
				// For the combined events 31–38, isMain picks the funds amount (true) or the fame
				// amount (false). These pair with the funds label at textType 3 and the fame label
				// at textType 4 in getEventText. Example: event 34 gives 30000 funds and 500 fame.
				if(isMain) {
					retEventValue = 5000;
				} else {
					retEventValue = 100;
				}
				break;
			case 32 :
				if(isMain) {
					retEventValue = 5000;
				} else {
					retEventValue = 100;
				}
				break;
			case 33 :
				if(isMain) {
					retEventValue = 15000;
				} else {
					retEventValue = 300;
				}
				break;
			case 34 :
				if(isMain) {
					retEventValue = 30000;
				} else {
					retEventValue = 500;
				}
				break;
			case 35 :
				if(isMain) {
					retEventValue = 3000;
				} else {
					retEventValue = 50;
				}
				break;
			case 36 :
				if(isMain) {
					retEventValue = 3000;
				} else {
					retEventValue = 50;
				}
				break;
			case 37 :
				if(isMain) {
					retEventValue = 10000;
				} else {
					retEventValue = 200;
				}
				break;
			case 38 :
				if(isMain) {
					retEventValue = 30000;
				} else {
					retEventValue = 400;
				}
				break;
			case 39 :
				// Day counts for 39–47 run from 1 to 3 and rise with rarity. The large plus event
				// 43 and the large minus event 47 both give 3.
				retEventValue = 1;
				break;
			case 40 :
				retEventValue = 1;
				break;
			case 41 :
				retEventValue = 1;
				break;
			case 42 :
				retEventValue = 2;
				break;
			case 43 :
				retEventValue = 3;
				break;
			case 44 :
				retEventValue = 1;
				break;
			case 45 :
				retEventValue = 1;
				break;
			case 46 :
				retEventValue = 2;
				break;
			case 47 :
				retEventValue = 3;
				break;
			case 48 :
				// The special events give the largest single amounts: 50000 funds for 48 and 1500
				// fame for 49.
				retEventValue = 50000;
				break;
			case 49 :
				retEventValue = 1500;
				break;
			case 50 :
				// Event 50 has no amount; its effect text describes the outcome instead of a
				// number.
				retEventValue = 0;
				break;					
		}
		
		
		return retEventValue;
	}
	

	/// <summary>
	/// 起こるイベント番号から、ダイアログに表示するテキストを取得する
	/// </summary>
	/// <returns>ダイアログのテキスト</returns>
	public static string getEventText(int eventNo, int textType) {
		// textType selects 1 for the title, 2 for the detail, 3 for the effect label and 4 for a
		// second effect label. Only events 31–38 define type 4. Any other textType or event number
		// gives an empty string.
		string retEventText = string.Empty;
		switch(eventNo) {
		
			
			
		case 1 :
			if(textType == 1) {
				// タイトル
				retEventText = "平和";
			} else if(textType == 2) {
				// 内訳
				retEventText = "無事1日を\n平和に過ごすことができた";
			} else if(textType == 3) {
				// 効果
				retEventText = "効果なし";
			}
			break;
		case 2 :
			if(textType == 1) {
				retEventText = "ヒマ";
			} else if(textType == 2) {
				retEventText = "何も起こらない\n退屈な1日だった";
			} else if(textType == 3) {
				retEventText = "効果なし";
			}
			break;
		case 3 :
			if(textType == 1) {
				retEventText = "掃除";
			} else if(textType == 2) {
				retEventText = "1日玉座を掃除した";
			} else if(textType == 3) {
				retEventText = "効果なし";
			}
			break;
		case 4 :
			if(textType == 1) {
				retEventText = "問題なし";
			} else if(textType == 2) {
				retEventText = "周辺の警備状況に\n問題なし";
			} else if(textType == 3) {
				retEventText = "効果なし";
			}
			break;
		case 5 :
			if(textType == 1) {
				retEventText = "おこづかい";
			} else if(textType == 2) {
				retEventText = "スケルじいから\nおこづかいをもらった!";
			} else if(textType == 3) {
				retEventText = "資金+";
			}
			break;
		case 6 :
			if(textType == 1) {
				retEventText = "資源回収その1";
			} else if(textType == 2) {
				retEventText = "フィールドに存在する\n資金資源を回収";
			} else if(textType == 3) {
				retEventText = "資金+";
			}
			break;
		case 7 :
			if(textType == 1) {
				retEventText = "資源回収その2";
			} else if(textType == 2) {
				retEventText = "フィールドに存在する\n資金資源を回収";
			} else if(textType == 3) {
				retEventText = "資金+";
			}
			break;
		case 8 :
			if(textType == 1) {
				retEventText = "ボスから";
			} else if(textType == 2) {
				retEventText = "派遣している\n手下から資金を回収";
			} else if(textType == 3) {
				retEventText = "資金+";
			}
			break;
		case 9 :
			if(textType == 1) {
				retEventText = "フィールドから";
			} else if(textType == 2) {
				retEventText = "派遣している\n手下から資金を回収";
			} else if(textType == 3) {
				retEventText = "資金+";
			}
			break;
		case 10 :
			if(textType == 1) {
				retEventText = "ダンジョンから";
			} else if(textType == 2) {
				retEventText = "派遣している\n手下から資金を回収";
			} else if(textType == 3) {
				retEventText = "資金+";
			}
			break;
		case 11 :
			if(textType == 1) {
				retEventText = "先回り";
			} else if(textType == 2) {
				retEventText = "勇者より先回りし、\n重要アイテムを回収";
			} else if(textType == 3) {
				retEventText = "資金+";
			}
			break;
		case 12 :
			if(textType == 1) {
				retEventText = "偽王から";
			} else if(textType == 2) {
				retEventText = "人間側に潜入する\n偽王から資金を回収";
			} else if(textType == 3) {
				retEventText = "資金+";
			}
			break;
		
		
		
		
		case 13 :
			if(textType == 1) {
				retEventText = "無駄づかい";
			} else if(textType == 2) {
				retEventText = "つい、いらないアイテムを購入してしまった";
			} else if(textType == 3) {
				retEventText = "資金-";
			}
			break;
		case 14 :
			if(textType == 1) {
				retEventText = "備えあれば";
			} else if(textType == 2) {
				retEventText = "護身用として\n武器を購入した";
			} else if(textType == 3) {
				retEventText = "資金-";
			}
			break;
		case 15 :
			if(textType == 1) {
				retEventText = "ダンジョン整備";
			} else if(textType == 2) {
				retEventText = "ダンジョンの整備を\n行なった";
			} else if(textType == 3) {
				retEventText = "資金-";
			}
			break;
		case 16 :
			if(textType == 1) {
				retEventText = "仕掛け整備";
			} else if(textType == 2) {
				retEventText = "ダンジョンの仕掛けを\n整備した";
			} else if(textType == 3) {
				retEventText = "資金-";
			}
			break;
		case 17 :
			if(textType == 1) {
				retEventText = "盗まれた!";
			} else if(textType == 2) {
				retEventText = "裏切り者により、\n資金を盗まれてしまった!";
			} else if(textType == 3) {
				retEventText = "資金-";
			}
			break;
		
		
		
			
		case 18 :
			if(textType == 1) {
				retEventText = "手下がんばる";
			} else if(textType == 2) {
				retEventText = "手下のモンスターが、\n冒険者の撃退に成功";
			} else if(textType == 3) {
				retEventText = "名声+";
			}
			break;
		case 19 :
			if(textType == 1) {
				retEventText = "恐怖する人々";
			} else if(textType == 2) {
				retEventText = "魔王の存在に、\n人々は恐怖しているようだ";
			} else if(textType == 3) {
				retEventText = "名声+";
			}
			break;
		case 20 :
			if(textType == 1) {
				retEventText = "ダンジョンの恐怖その1";
			} else if(textType == 2) {
				retEventText = "各地のダンジョンに\n人々は恐怖しているようだ";
			} else if(textType == 3) {
				retEventText = "名声+";
			}
			break;
		case 21 :
			if(textType == 1) {
				retEventText = "ボスがんばる";
			} else if(textType == 2) {
				retEventText = "ボスモンスターが、\n冒険者の撃退に成功";
			} else if(textType == 3) {
				retEventText = "名声+";
			}
			break;
		case 22 :
			if(textType == 1) {
				retEventText = "さらに恐怖する人々";
			} else if(textType == 2) {
				retEventText = "魔王の存在に、\n人々は恐怖しているようだ";
			} else if(textType == 3) {
				retEventText = "名声+";
			}
			break;
		case 23 :
			if(textType == 1) {
				retEventText = "ダンジョンの恐怖その2";
			} else if(textType == 2) {
				retEventText = "名うての冒険者でも、\n各地のダンジョンに恐怖!";
			} else if(textType == 3) {
				retEventText = "名声+";
			}
			break;
		case 24 :
			if(textType == 1) {
				retEventText = "偽王の暗躍";
			} else if(textType == 2) {
				retEventText = "偽王の裏工作で、\n魔王への恐怖が拡大中";
			} else if(textType == 3) {
				retEventText = "名声+";
			}
			break;
		case 25 :
			if(textType == 1) {
				retEventText = "恐怖する世界";
			} else if(textType == 2) {
				retEventText = "世界中に魔王への恐怖が\n拡大しているようだ";
			} else if(textType == 3) {
				retEventText = "名声+";
			}
			break;
		
			
			
			
		case 26 :
			if(textType == 1) {
				retEventText = "ゴロゴロ";
			} else if(textType == 2) {
				retEventText = "ゴロゴロしているところを\n手下に見られた";
			} else if(textType == 3) {
				retEventText = "名声-";
			}
			break;
		case 27 :
			if(textType == 1) {
				retEventText = "腹痛";
			} else if(textType == 2) {
				retEventText = "飲み物で腹痛となり、\n手下に呆れられた";
			} else if(textType == 3) {
				retEventText = "名声-";
			}
			break;
		case 28 :
			if(textType == 1) {
				retEventText = "迷う魔王様";
			} else if(textType == 2) {
				retEventText = "自作のダンジョンに迷い、\n手下に呆れられた";
			} else if(textType == 3) {
				retEventText = "名声-";
			}
			break;
		case 29 :
			if(textType == 1) {
				retEventText = "解けない仕掛け";
			} else if(textType == 2) {
				retEventText = "自作の仕掛けが解けず、\n手下に助けてもらった";
			} else if(textType == 3) {
				retEventText = "名声-";
			}
			break;
		case 30 :
			if(textType == 1) {
				retEventText = "裏切り";
			} else if(textType == 2) {
				retEventText = "手下の裏切りにより、\n城内が荒れてしまった";
			} else if(textType == 3) {
				retEventText = "名声-";
			}
			break;
			
			
			
			
		case 31 :
			if(textType == 1) {
				retEventText = "村から献金";
			} else if(textType == 2) {
				retEventText = "魔王に怯える村人から\n献金を受け取った";
			} else if(textType == 3) {
				retEventText = "資金+";
			} else if(textType == 4) {
				retEventText = "名声+";
			}
			break;
		case 32 :
			if(textType == 1) {
				retEventText = "町から献金";
			} else if(textType == 2) {
				retEventText = "魔王に怯える町民から\n献金を受け取った";
			} else if(textType == 3) {
				retEventText = "資金+";
			} else if(textType == 4) {
				retEventText = "名声+";
			}
			break;
		case 33 :
			if(textType == 1) {
				retEventText = "貴族から献金";
			} else if(textType == 2) {
				retEventText = "魔王に怯える貴族から\n献金を受け取った";
			} else if(textType == 3) {
				retEventText = "資金+";
			} else if(textType == 4) {
				retEventText = "名声+";
			}
			break;
		case 34 :
			if(textType == 1) {
				retEventText = "王から献金";
			} else if(textType == 2) {
				retEventText = "魔王に怯える王から\n献金を受け取った";
			} else if(textType == 3) {
				retEventText = "資金+";
			} else if(textType == 4) {
				retEventText = "名声+";
			}
			break;
		case 35 :
			if(textType == 1) {
				retEventText = "手下の敗北その1";
			} else if(textType == 2) {
				retEventText = "送りこんだ手下が\n勇者に敗北した";
			} else if(textType == 3) {
				retEventText = "資金-";
			} else if(textType == 4) {
				retEventText = "名声-";
			}
			break;
		case 36 :
			if(textType == 1) {
				retEventText = "手下の敗北その2";
			} else if(textType == 2) {
				retEventText = "送り込んだ手下が\n勇者に敗北した";
			} else if(textType == 3) {
				retEventText = "資金-";
			} else if(textType == 4) {
				retEventText = "名声-";
			}
			break;
		case 37 :
			if(textType == 1) {
				retEventText = "襲撃失敗";
			} else if(textType == 2) {
				retEventText = "名うての手下が\n勇者襲撃に失敗";
			} else if(textType == 3) {
				retEventText = "資金-";
			} else if(textType == 4) {
				retEventText = "名声-";
			}
			break;
		case 38 :
			if(textType == 1) {
				retEventText = "大敗北";
			} else if(textType == 2) {
				retEventText = "大勢送り込んだ手下が\n全て勇者に敗北";
			} else if(textType == 3) {
				retEventText = "資金-";
			} else if(textType == 4) {
				retEventText = "名声-";
			}
			break;
		



			
		case 39 :
			if(textType == 1) {
				retEventText = "勇者ゴロゴロ";
			} else if(textType == 2) {
				retEventText = "勇者は旅先で\nゴロゴロしているようだ";
			} else if(textType == 3) {
				retEventText = "勇者到達日数+";
			}
			break;
		case 40 :
			if(textType == 1) {
				retEventText = "勇者迷う";
			} else if(textType == 2) {
				retEventText = "旅先で勇者は\n道に迷っているようだ";
			} else if(textType == 3) {
				retEventText = "勇者到達日数+";
			}
			break;
		case 41 :
			if(textType == 1) {
				retEventText = "勇者休憩中";
			} else if(textType == 2) {
				retEventText = "宿屋で勇者は\nゆったり休憩中のようだ";
			} else if(textType == 3) {
				retEventText = "勇者到達日数+";
			}
			break;
		case 42 :
			if(textType == 1) {
				retEventText = "仕掛けに苦戦";
			} else if(textType == 2) {
				retEventText = "ダンジョンの仕掛けに\n勇者は困っているようだ";
			} else if(textType == 3) {
				retEventText = "勇者到達日数+";
			}
			break;
		case 43 :
			if(textType == 1) {
				retEventText = "ダンジョンに苦戦";
			} else if(textType == 2) {
				retEventText = "ダンジョン内部の攻略に\n勇者は困っているようだ";
			} else if(textType == 3) {
				retEventText = "勇者到達日数+";
			}
			break;
		case 44 :
			if(textType == 1) {
				retEventText = "順調な勇者その1";
			} else if(textType == 2) {
				retEventText = "予定より順調に\n勇者は旅を続けている";
			} else if(textType == 3) {
				retEventText = "勇者到達日数-";
			}
			break;
		case 45 :
			if(textType == 1) {
				retEventText = "順調な勇者その2";
			} else if(textType == 2) {
				retEventText = "予定より順調に\n勇者は旅を続けている";
			} else if(textType == 3) {
				retEventText = "勇者到達日数-";
			}
			break;
		case 46 :
			if(textType == 1) {
				retEventText = "仕掛けの誤作動";
			} else if(textType == 2) {
				retEventText = "仕掛けが誤作動し、\n苦労せず通る勇者";
			} else if(textType == 3) {
				retEventText = "勇者到達日数-";
			}
			break;
		case 47 :
			if(textType == 1) {
				retEventText = "旅の短縮";
			} else if(textType == 2) {
				retEventText = "手に入れた飛空挺により、\n勇者は移動を短縮した";
			} else if(textType == 3) {
				retEventText = "勇者到達日数-";
			}
			break;
			
		case 48 :
			if(textType == 1) {
				retEventText = "隠し財宝";
			} else if(textType == 2) {
				retEventText = "なんと!城内より\n先代からの隠し財宝を発見";
			} else if(textType == 3) {
				retEventText = "資金+";
			}
			break;
		case 49 :
			if(textType == 1) {
				retEventText = "重要拠点の制圧";
			} else if(textType == 2) {
				retEventText = "勇者に助力する\n重要拠点の制圧に成功";
			} else if(textType == 3) {
				retEventText = "名声+";
			}
			break;
		case 50 :
			if(textType == 1) {
				retEventText = "超人勇者";
			} else if(textType == 2) {
				retEventText = "本気を出した勇者!\n海を横断!";
			} else if(textType == 3) {
				retEventText = "勇者到達まで残り1日に";
			}
			break;
			
		}
		
		
		return retEventText;
	}

	
	/// <summary>
	/// 資金調達で得られる資金をランダムで返す
	/// </summary>
	/// <returns>獲得資金</returns>
	public static int getBaseCoinCommand() {
		// Rolls a fundraising amount in two stages. A 1–100 roll picks a tier: 51–100 (50%), 21–50
		// (30%) or 1–20 (20%). A 1–3 roll then picks one of three amounts in that tier. Example:
		// mainRan 35 and subRan 3 select tier 2 and return 11000.
		int retCoin = 0;
		int coinValueMax = 101;
		int threeChoiceSum = 4;
		// フィールド決定
		int mainRan = Random.Range(1, coinValueMax);
		int mainNo = 1;
		if(51 <= mainRan && mainRan <= 100) {
			mainNo = 1;
		} else if(21 <= mainRan && mainRan <= 50) {
			mainNo = 2;
		} else if(mainRan <= 20) {
			mainNo = 3;
		}
		
		// Drawn once and shared by all tiers. The bound 4 is exclusive, so subRan is 1–3 and lands
		// on one of each tier's three branches.
		int subRan = Random.Range(1, threeChoiceSum);
		if(mainNo == 1) {
			retCoin = 1000;
			if(subRan == 1) {
				retCoin = 4800;
			} else if(subRan == 2) {
				retCoin = 5000;
			} else if(subRan == 3) {
				retCoin = 5200;
			}
		} else if(mainNo == 2) {
			retCoin = 5000;
			if(subRan == 1) {
				retCoin = 9000;
			} else if(subRan == 2) {
				retCoin = 10000;
			} else if(subRan == 3) {
				retCoin = 11000;
			}
		} else if(mainNo == 3) {
			retCoin = 10000;
			if(subRan == 1) {
				retCoin = 18000;
			} else if(subRan == 2) {
				retCoin = 20000;
			} else if(subRan == 3) {
				retCoin = 22000;
			}
		}
			

		return retCoin;
	}
	

	/// <summary>
	/// 各コマンドの必要資金を返す
	/// </summary>
	/// <returns>必要資金</returns>
	/// <param name="commandNo">コマンド番号</param>
	public static int getBaseCommandCost(int commandNo, int crimpPoint) {
		// Commands 1–3 and 10 add 5000 per crimpPoint to their base cost; the others ignore it,
		// and unknown commands cost 0. Example: command 2 with crimpPoint 3 costs 20000 + 15000 =
		// 35000. The arithmetic is unchecked, so command 10 wraps past int.MaxValue once
		// crimpPoint exceeds about 429,000.
		int retCost = 0;
		switch(commandNo) {
			// 1.ダンジョン建設
			case 1 :
				retCost = 10000 + crimpPoint * 5000;
				break;
			// 2.ボスによる妨害
			case 2 :
				retCost = 20000 + crimpPoint * 5000;
				break;
			// 3.四天王による妨害
			case 3 :
				retCost = 50000 + crimpPoint * 5000;
				break;
			
			// 4.町を襲撃
			case 4 :
				retCost = 5000;
				break;
			// 5.お城を襲撃
			case 5 :
				retCost = 20000;
				break;
			// 6.協力者を襲撃
			case 6 :
				retCost = 40000;
				break;

			// 7.金策
			case 7 :
				retCost = 50000;
				break;
			// 8.お墓の用意
			case 8 :
				retCost = 30000;
				break;
			// 9.引継要請
			case 9 :
				retCost = 10000;
				break;

			// 10.城の引っ越し
			case 10 :
				retCost = 100000 + crimpPoint * 5000;
				break;
			// 11.神々と戦う
			case 11 :
				retCost = 100000;
				break;
			// 12.輪廻転生
			case 12 :
				retCost = 100000;
				break;
			
			
			default :
				break;
		}
		
		return retCost;
	}
	

	/// <summary>
	/// 各コマンドの効果値を返す
	/// </summary>
	/// <returns>効果値</returns>
	/// <param name="commandNo">コマンド番号</param>
	public static int getCommandValue(int commandNo) {
		// Returns each command's effect size. Commands 1–3 and 10 give arrival days (2, 3, 4, 6),
		// matching their '勇者到達日数+' result label. Commands 4–6 and 11 give fame (100, 300, 700,
		// 2000), matching '名声+'. Commands 7–9, 12 and unknown numbers give 0; their effects exist
		// only as text in getCommandResultText.
		int retValue = 0;
		switch(commandNo) {
			// 1.ダンジョン建設
			case 1 :
				retValue = 2;
				break;
			// 2.ボスによる妨害
			case 2 :
				retValue = 3;
				break;
			// 3.四天王による妨害
			case 3 :
 				retValue = 4;
				break;
			
			// 4.町を襲撃
			case 4 :
				retValue = 100;
				break;
			// 5.お城を襲撃
			case 5 :
				retValue = 300;
				break;
			// 6.協力者を襲撃
			case 6 :
				retValue = 700;
				break;

			// 7.金策
			case 7 :
				retValue = 0;
				break;
			// 8.お墓の用意
			case 8 :
				retValue = 0;
				break;
			// 9.引継要請
			case 9 :
				retValue = 0;
				break;

			// 10.城の引っ越し
			case 10 :
 				retValue = 6;
				break;
			// 11.神々と戦う
			case 11 :
				retValue = 2000;
				break;
			// 12.輪廻転生
			case 12 :
				retValue = 0;
				break;
			
			
			default :
				break;
		}
		
		return retValue;
	}

	
	/// <summary>
	///　称号番号から、称号名を取得する
	/// </summary>
	/// <returns>称号名</returns>
	/// <param name="honorNo">称号番号</param>
	public static string getHonorName(int honorNo) {
		// Names 1–12 match the numbers getHonorNo can return; anything else gives an empty name.
		string retHonorName = string.Empty;
		switch(honorNo) {
			// 貧弱魔王
		case 1 :
			retHonorName = "貧弱魔王";
			break;
			// 墓石魔王
		case 2 :
			retHonorName = "墓石魔王";
			break;
			// 血脈魔王
		case 3 :
			retHonorName = "血脈魔王";
			break;
			// 3日魔王
		case 4 :
			retHonorName = "3日魔王";
			break;
			// 平凡魔王
		case 5 :
			retHonorName = "平凡魔王";
			break;
			// 中堅魔王
		case 6 :
			retHonorName = "中堅魔王";
			break;
			// 貯金魔王
		case 7 :
			retHonorName = "貯金魔王";
			break;
			// ゼニ魔王
		case 8 :
			retHonorName = "ゼニ魔王";
			break;
			// カリスマ魔王
		case 9 :
			retHonorName = "カリスマ魔王";
			break;
			// 長生き魔王
		case 10 :
			retHonorName = "長生き魔王";
			break;
			// 最高位魔王
		case 11 :
			retHonorName = "最高位魔王";
			break;
			// 大魔王
		case 12 :
			retHonorName = "大魔王";
			break;

		}
		
		return retHonorName;
	}
	
	
	/// <summary>
	/// 死亡時の称号番号を取得する
	/// </summary>
	/// <returns>称号番号</returns>
	public static int getHonorNo(int coinPoint, int leaderPoint, int livePoint, int resetPoint, bool isGraveFlg) {
		// The checks run in priority order and the first match wins. Example: coin 400000, leader
		// 5000 and live 60 fail the first test (leader below 10000) and stop at 10. With leader
		// 12000 the same ruler gets 11 or 12 instead.
		int retHonorNo = 1;
		
		// 富も名声もあるとき（お墓の備えがあれば大魔王、なければ最高位魔王）
		if(300000 <= coinPoint && 10000 <= leaderPoint) {
			// This is the only place the grave flag decides between 12 and 11; further down it
			// only matters for honor 2.
			if(isGraveFlg) {
				retHonorNo = 12;
			} else {
				retHonorNo = 11;
			}
		}
		// もし生存日数50日以上なら
		// 長生き魔王
		else if(50 <= livePoint) {
			retHonorNo = 10;

		// もし名声10,000以上なら
		} else if(10000 <= leaderPoint) {
			// カリスマ魔王
			retHonorNo = 9;
			
		// もし資金300,000以上なら
		} else if(300000 <= coinPoint) {
			// ゼニ魔王
			retHonorNo = 8;
			
		// もし資金100,000以上なら
		} else if(100000 <= coinPoint) {
			// 貯金魔王
			retHonorNo = 7;
			
		// もし名声3,000以上なら
		} else if(3000 <= leaderPoint) {
			// 中堅魔王
			retHonorNo = 6;
			
		// もし資金30,000以上かつ名声1,000以上なら
		} else if(30000 <= coinPoint && 1000 <= leaderPoint) {
			// 平凡魔王
			retHonorNo = 5;
			
		// もし生存日数3日以下なら
		} else if(livePoint <= 3) {
			// 3日魔王
			retHonorNo = 4;
			
		// もし今回のゲームでお墓を行った場合
		} else if(isGraveFlg) {
			// 墓石魔王
			retHonorNo = 2;
			
		// もしリセットポイントが30以上だったら
		} else if(resetPoint >= 30) {
			// 血脈魔王
			retHonorNo = 3;
		} else {
			// Reached only when no earlier test matched, e.g. live 10, coin 20000, leader 500, no
			// grave flag and resetPoint below 30. The grave flag is tested before resetPoint, so a
			// ruler with both gets 2 rather than 3.
			retHonorNo = 1;
		}
		
		return retHonorNo;
	}
}
