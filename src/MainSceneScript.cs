/*
 * Runs the main screen of a day-by-day survival game whose state lives in
 * SaveManager.Instance.saveData. Start reads that state and opens one of three paths: the tutorial
 * after a reset, the death screen, or the living screen. On the living screen, a queued event is
 * first announced and then resolved. The day cycle runs as follows: onMenu1Click schedules
 * showCoinGetPanel, which pays coins and queues an event, and onCoinGetOkButton then reloads this
 * scene so that Start shows that event. When the hero counter reaches 0, a chain of timed Invoke
 * calls ends in onPlayerDead, and onResetButton starts a new run.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Linq;

public class MainSceneScript : MonoBehaviour {

	/// <summary>
	/// The interstitial is loaded here, before Start, so that showEventPanel can show it later
	/// without loading it first.
	/// </summary>
	private void Awake() {
		//Init NendAd
		NendAdInterstitial.Instance.Load("YOUR_NEND_API_KEY", "YOUR_NEND_SPOT_ID");
	}

	/*--マテリアル--*/
	public GameObject eventPanel;
	public GameObject etcPanel;
	public GameObject coinGetPanel;
	public GameObject showTodayPanel;
	public GameObject showCoinWaitPanel;
	public GameObject showHeroPanel;
	public GameObject showDeadPanel;
	public GameObject showTutorialPanel;
	public GameObject coinWaitAnime;
	public GameObject player;
	public GameObject hero;
	public GameObject skeleton;
	public GameObject playerLie;
	public GameObject heroEffect;
	public Text coinText;
	public Text learderText;
	public Text liveText;
	public Text heroText;
	public Text todayText;
	public Text coinGetText;
	public Text comeHeroText;
	public Image eventImage;
	public Text eventMainText;
	public Text eventSubText;
	public Text scoreNameText;
	public Text scoreLiveText;
	public Text scoreLeaderText;
	public GameObject tutorialSubPanel1;
	public GameObject tutorialSubPanel2;
	public GameObject tutorialSubPanel3;
	public GameObject tutorialSubPanel4;
	public Text tutorialText;
	public GameObject creditPanel;
	public Image deadIconImage;
	public Image soundButton;

	/*--ステータス--*/
	private bool isMenuClick;
	/// <summary>
	/// Set when the hero sequence begins, and then blocks every menu button. It is cleared only by
	/// Start when the scene loads again.
	/// </summary>
	private bool isHeroCome;
	/// <summary>
	/// Stops a second press of the retry button from applying the reset penalties twice.
	/// </summary>
	private bool isReset;
	private bool isTutorial;
	private bool isCredit;
	/// <summary>
	/// Step counter for onTutorialNextButton, which runs from 1 to 12.
	/// </summary>
	private int tutorialNum = 1;
	/// <summary>
	/// Exclusive upper bound of the integer form of UnityEngine.Random.Range, so a new run draws 1
	/// to 3 status numbers.
	/// </summary>
	private int statusGetMax = 4;
	/// <summary>
	/// Exclusive upper bound, so each status number drawn falls in 1 to 9.
	/// </summary>
	private int statusMaxNum = 10;
	private Animator heroAnimator;
	/// <summary>
	/// Status numbers of the current run. showEventPanel checks 4, 7 and 8, showCoinGetPanel checks
	/// 1 and 8, and onResetButton checks 6.
	/// </summary>
	private List<int> statusList;

	/*--セットアップ--*/
	void Start () {

		//初回処理
		{
			// Every overlay is hidden and every flag is cleared before the branches below show
			// only the panels they need.
			tutorialNum = 1;
			isMenuClick = false;
			isHeroCome = false;
			isReset = false;
			isTutorial = false;
			isCredit = false;
			etcPanel.SetActive(false);
			coinGetPanel.SetActive(false);
			showCoinWaitPanel.SetActive(false);
			coinWaitAnime.SetActive(false);
			showHeroPanel.SetActive(false);
			hero.SetActive(false);
			playerLie.SetActive(false);
			heroEffect.SetActive(false);
			creditPanel.SetActive(false);
			tutorialSubPanel2.SetActive(false);
			tutorialSubPanel3.SetActive(false);
			tutorialSubPanel4.SetActive(false);
			heroAnimator = hero.GetComponent<Animator>();
			// A missing save, a null playerStatus or an empty playerStatus each leave statusList
			// as an empty list rather than null.
			if (SaveManager.Instance.saveData != null) {
				SaveData data = SaveManager.Instance.saveData;
				if (data.isMute) {
					//消音
					AudioManager.Instance.MuteSound(true);
				}
				if (data.playerStatus != null) {
					if (data.playerStatus.Length > 0) {
						//ステータス情報を取得,ステータスを管理する
						statusList = ListSerialize.Deserialize<List<int>>(data.playerStatus);
					} else {
						statusList = new List<int>();
					}
				} else {
					statusList = new List<int>();
				}
			} else {
				statusList = new List<int>();
			}
		}

		// A reset is checked before death or life, because onResetButton saves isReset as true
		// together with isDead as false.
		if (SaveManager.Instance.saveData != null) {
			SaveData data = SaveManager.Instance.saveData;
			//リセットか確認
			if (data.isReset) {
				// Each new run rolls its statuses here. Duplicate draws are dropped: for example,
				// draws of 2, 5 and 2 give [2, 5]. The first draw always lands in the empty list,
				// so the list is never empty and the save below always runs.
				data.isReset = false;
				isTutorial = true;

				//プレイヤーステータスをここで決める
				List<int> list = new List<int>();
				int max = UnityEngine.Random.Range(1, statusGetMax);
				for (int i = 0; i < max; i++) {
					int num = UnityEngine.Random.Range (1, statusMaxNum);
					if (!list.Contains(num)) {
						list.Add(num);
					}
				}
				if (list.Count > 0) {
					string statusText = ListSerialize.Serialize<List<int>>(list);
					data.playerStatus = statusText;
					statusList = list;

					//セーブしたデータを保存
					FileController.Save<SaveData>("AppSave", data);
				}

				// The return below skips the event and death branches, so the first load of a new
				// run shows only the tutorial.
				eventPanel.SetActive(false);
				showTodayPanel.SetActive(false);
				showDeadPanel.SetActive(false);
				showTutorialPanel.SetActive(true);
				coinText.text = data.coinPoint.ToString();
				learderText.text = data.learderPoint.ToString();
				liveText.text = "生存：" + data.playerLiveValue.ToString() + "日";
				heroText.text = "勇者到着あと" + data.heroComeValue.ToString() + "日";

				//再生
				AudioManager.Instance.PlayBGM("bgm1");
				return;
			}

			//リセットではなければ
			if (!data.isDead) {
				//生存
				showDeadPanel.SetActive(false);
				showTutorialPanel.SetActive(false);
				coinText.text = data.coinPoint.ToString();
				learderText.text = data.learderPoint.ToString();
				liveText.text = "生存：" + data.playerLiveValue.ToString() + "日";
				heroText.text = "勇者到着あと" + data.heroComeValue.ToString() + "日";
				//イベントコマンドが立っているかどうか
				if (data.isEvent) {
					// isEvent was saved by showCoinGetPanel. The day banner is shown first, and
					// the event itself comes two seconds later.
					todayText.text = "勇者到着まで\nあと" + data.heroComeValue.ToString() + "日";
					eventPanel.SetActive(false);

					//再生
					AudioManager.Instance.PlaySE("today");
					showTodayPanel.SetActive(true);

					// Invoke finds its target by method name, so renaming showEventPanel silently
					// stops every event.
					Invoke("showEventPanel", 2);
				} else {
					eventPanel.SetActive(false);
					showTodayPanel.SetActive(false);
				}

				//再生
				AudioManager.Instance.PlayBGM("bgm1");
			} else if (data.isDead) {
				//デスログ
				AudioManager.Instance.PlaySE ("gameover");
				//デッドログを作る
				if (data.isGrave) {
					// A grave run changes the death icon, both when the death screen is reopened
					// here and in onPlayerDead.
					string iconFileName = "deadicon2";
					deadIconImage.sprite = Resources.Load(iconFileName, typeof(Sprite)) as Sprite;
				}
				coinText.text = data.coinPoint.ToString();
				learderText.text = data.learderPoint.ToString();
				// deadNo was stored by onPlayerDead, so the death screen can be rebuilt after a
				// restart without computing the honor again.
				scoreNameText.text = GameDataScript.getHonorName (data.deadNo);
				scoreLiveText.text = "生存日数：" + data.playerLiveValue.ToString() + "日";
				scoreLeaderText.text = "名声：" + data.learderPoint.ToString();

				// The characters are hidden so that only the death panel and its retry button are
				// left on screen.
				skeleton.SetActive(false);
				player.SetActive(false);
				eventPanel.SetActive(false);
				showTodayPanel.SetActive(false);
				showTutorialPanel.SetActive(false);
				showDeadPanel.SetActive(true);
			}
		} else {
			// With no save data, the panels stay as the scene left them.
			statusList = new List<int>();
		}
	}

	/*--更新--*/
	void Update () {
	}

	/// <summary>
	/// Resolves the day's event. It either starts the hero sequence or applies one random event to
	/// the save data, logs it, clamps the values, shows it and saves.
	/// </summary>
	private void showEventPanel() {
		NendAdInterstitial.Instance.Show ();
		if (SaveManager.Instance.saveData != null) {
			showTodayPanel.SetActive(false);

			SaveData data = SaveManager.Instance.saveData;
			//勇者カミングフラグをチェック
			if (data.heroComeValue <= 0) {
				//効果音
				AudioManager.Instance.PlaySE("herocome");
				// isHeroCome blocks the menus while the chain of Invoke calls plays: 2, 3, 3, 2.5
				// and 2 seconds, or 12.5 seconds in all, before onPlayerDead.
				isHeroCome = true;
				skeleton.SetActive(false);
				hero.SetActive(true);
				heroAnimator.SetBool("isWait", false);
				Invoke("onHeroMoveEnd", 2);
			} else {
				//特定のステータスを持っているかのフラグチェック
				bool statusSuccess = false;
				bool statusFail = false;
				bool statusEvent = false;
				if (statusList != null) {
					// Status 4 affects which event is chosen, status 7 shrinks losses to 80
					// percent, and status 8 raises gains to 110 percent.
					int successStatusNo = 4;
					int failStatusNo = 7;
					int eventStatusNo = 8;
					
					if (statusList.Contains(successStatusNo)) {
						statusSuccess = true;
					}
					
					if (statusList.Contains(failStatusNo)) {
						statusFail = true;
					}
					
					if (statusList.Contains(eventStatusNo)) {
						statusEvent = true;
					}
				}

				//イベントNoを取得
				int eventNo = GameDataScript.getEventNo (statusSuccess);
				//イベントNoの種別を取得
				int eventType = GameDataScript.getEventType (eventNo);

				//読み込みパスを作成
				string eventImageFileName = "EventImage/event00" + eventNo.ToString();
				// Pads the number to three digits: event 7 loads "EventImage/event007" and event
				// 12 loads "EventImage/event012".
				if (eventNo >= 10) {
					eventImageFileName = "EventImage/event0" + eventNo.ToString();
				}
				eventImage.sprite = Resources.Load(eventImageFileName, typeof(Sprite)) as Sprite;
				// Text index 2 is the main line, 3 is the first result line and 4 is the second
				// result line for events of types 6 and 7.
				eventMainText.text = GameDataScript.getEventText (eventNo, 2);

				//やり直し
				if (eventType == 1) {
					// Type 1 shows text only and changes no value.
					eventSubText.text = GameDataScript.getEventText (eventNo, 3);
				}
				//イベントNoの種別によって処理を分ける
				else if (eventType == 2) {
					int changePoint = GameDataScript.getEventValue(eventNo, true);
					//ステータスフラグの結果による補正
					if (statusEvent) {
						// The cast truncates: a gain of 15 with status 8 becomes 16.5 and then 16.
						changePoint = (int)(changePoint * 1.1);
					}
					data.coinPoint = data.coinPoint + changePoint;
					eventSubText.text = GameDataScript.getEventText (eventNo, 3) + changePoint.ToString();
				} else if (eventType == 3) {
					int changePoint = GameDataScript.getEventValue(eventNo, true);
					//ステータスフラグの結果による補正
					if (statusFail) {
						// A loss of 50 with status 7 becomes 40. The loss can still push coins
						// below zero, and the clamp below fixes that.
						changePoint = (int)(changePoint * 0.8);
					}
					data.coinPoint = data.coinPoint - changePoint;
					eventSubText.text = GameDataScript.getEventText (eventNo, 3) + changePoint.ToString();
				} else if (eventType == 4) {
					int changePoint = GameDataScript.getEventValue(eventNo, true);
					//ステータスフラグの結果による補正
					if (statusEvent) {
						changePoint = (int)(changePoint * 1.1);
					}
					data.learderPoint = data.learderPoint + changePoint;
					eventSubText.text = GameDataScript.getEventText (eventNo, 3) + changePoint.ToString();
				} else if (eventType == 5) {
					int changePoint= GameDataScript.getEventValue(eventNo, true);
					//ステータスフラグの結果による補正
					if (statusFail) {
						changePoint = (int)(changePoint * 0.8);
					}
					data.learderPoint = data.learderPoint - changePoint;
					eventSubText.text = GameDataScript.getEventText (eventNo, 3) + changePoint.ToString();
				} else if (eventType == 6) {
					int changeCoinPoint= GameDataScript.getEventValue(eventNo, true);
					int changeLeaderPoint= GameDataScript.getEventValue(eventNo, false);
					//ステータスフラグの結果による補正
					if (statusEvent) {
						changeCoinPoint = (int)(changeCoinPoint * 1.1);
						changeLeaderPoint = (int)(changeLeaderPoint * 1.1);
					}
					data.coinPoint = data.coinPoint + changeCoinPoint;
					data.learderPoint = data.learderPoint + changeLeaderPoint;
					eventSubText.text = GameDataScript.getEventText (eventNo, 3) + changeCoinPoint.ToString() + "\n" + GameDataScript.getEventText (eventNo, 4) + changeLeaderPoint.ToString();
				} else if (eventType == 7) {
					int changeCoinPoint = GameDataScript.getEventValue(eventNo, true);
					int changeLeaderPoint= GameDataScript.getEventValue(eventNo, false);
					//ステータスフラグの結果による補正
					if (statusFail) {
						changeCoinPoint = (int)(changeCoinPoint * 0.8);
						changeLeaderPoint = (int)(changeLeaderPoint * 0.8);
					}
					data.coinPoint = data.coinPoint - changeCoinPoint;
					data.learderPoint = data.learderPoint - changeLeaderPoint;
					eventSubText.text = GameDataScript.getEventText (eventNo, 3) + changeCoinPoint.ToString() + "\n" + GameDataScript.getEventText (eventNo, 4) + changeLeaderPoint.ToString();
				} else if (eventType == 8) {
					// Types 8 and 9 move the hero counter by the event value, and type 10 sets it
					// to 1.
					int changeHeroComeNum = GameDataScript.getEventValue(eventNo, true);
					data.heroComeValue = data.heroComeValue + changeHeroComeNum;
					eventSubText.text = GameDataScript.getEventText (eventNo, 3) + changeHeroComeNum.ToString();
				} else if (eventType == 9) {
					int changeHeroComeNum = GameDataScript.getEventValue(eventNo, true);
					data.heroComeValue = data.heroComeValue - changeHeroComeNum;
					eventSubText.text = GameDataScript.getEventText (eventNo, 3) + changeHeroComeNum.ToString();
				} else if (eventType == 10) {
					data.heroComeValue = 1;
					eventSubText.text = GameDataScript.getEventText (eventNo, 3);
				}

				//イベントログを取得
				if (data.eventLogCollection != null) {
					// The event log keeps each event number only once. A null log string and an
					// empty log string both start a new list.
					if (data.eventLogCollection.Length > 0) {
						//ログ情報を取得
						List<int> logList = ListSerialize.Deserialize<List<int>>(data.eventLogCollection);
						
						//ログが存在しなければ登録
						if (!logList.Contains(eventNo)) {
							logList.Add(eventNo);
						}
						
						string logText = ListSerialize.Serialize<List<int>>(logList);
						data.eventLogCollection = logText;
					} else {
						//新規でログを作成
						List<int> logList = new List<int> ();
						logList.Add (eventNo);
						string logText = ListSerialize.Serialize<List<int>>(logList);
						data.eventLogCollection = logText;
					}
				} else {
					//新規でログを作成
					List<int> logList = new List<int> ();
					logList.Add (eventNo);
					string logText = ListSerialize.Serialize<List<int>>(logList);
					data.eventLogCollection = logText;
				}
				
				//上限、下限の設定
				if (data.heroComeValue <= 0) {
					// All changes are clamped before display. Coins and fame stay between 0 and
					// their maximums in GameDataScript. A hero counter of 0 makes the next call of
					// this method run the hero sequence.
					data.heroComeValue = 0;
				}
				if (data.coinPoint <= 0) {
					data.coinPoint = 0;
				}
				if (data.learderPoint <= 0) {
					data.learderPoint = 0;
				}
				if (data.coinPoint >= GameDataScript.gameDataMaxCoinPoint) {
					data.coinPoint = GameDataScript.gameDataMaxCoinPoint;
				}
				if (data.learderPoint >= GameDataScript.gameDataMaxLeaderPoint) {
					data.learderPoint = GameDataScript.gameDataMaxLeaderPoint;
				}
				coinText.text = data.coinPoint.ToString();
				learderText.text = data.learderPoint.ToString();
				heroText.text = "勇者到着あと" + data.heroComeValue.ToString() + "日";
				AudioManager.Instance.PlaySE("eventcome");
				eventPanel.SetActive(true);
				// Clearing isEvent before saving stops the next scene load from replaying this
				// event.
				data.isEvent = false;
				FileController.Save<SaveData>("AppSave", data);
			}
		}
	}

	/// <summary>
	/// Advances one day. It is called three seconds after onMenu1Click, while the wait panel keeps
	/// the menus blocked.
	/// </summary>
	private void showCoinGetPanel() {
		coinWaitAnime.SetActive (false);
		showCoinWaitPanel.SetActive (false);
		if (SaveManager.Instance.saveData != null) {
			SaveData data = SaveManager.Instance.saveData;
			//対象のポイントを取得
			data.isEvent = true;
			// The counter stops at 0, so the hero arrives at the next event instead of going
			// negative.
			data.heroComeValue = data.heroComeValue - 1;
			if (data.heroComeValue <= 0) {
				data.heroComeValue = 0;
			}
			data.playerLiveValue = data.playerLiveValue + 1;
			//報酬を算出
			int rewardPoint = GameDataScript.getBaseCoinCommand ();
			//特定のステータスを持っていたら報酬が数増する
			if (statusList != null) {
				// The multipliers apply in order, each one truncating. For example, a base of 100
				// with status 1 gives 150, status 8 then gives 165, and isSupport then gives 198.
				int statusNo = 1;
				int statusEvent = 8;
				if (statusList.Contains (statusNo)) {
					rewardPoint = (int)(rewardPoint * 1.5);
				}
				if (statusList.Contains (statusEvent)) {
					rewardPoint = (int)(rewardPoint * 1.1);
				}
			}
			//報酬ボーナスをもらっていたら評価を2割増しする
			if (data.isSupport) {
				rewardPoint = (int)(rewardPoint * 1.2);
			}
			data.coinPoint = data.coinPoint + rewardPoint;
			// Only the upper limit needs a clamp here, because the reward is added and never taken
			// away.
			if (data.coinPoint >= GameDataScript.gameDataMaxCoinPoint) {
				data.coinPoint = GameDataScript.gameDataMaxCoinPoint;
			}
			
			//ポイントを表示させる
			coinGetText.text = "+" + rewardPoint.ToString();
			coinText.text = data.coinPoint.ToString();
			FileController.Save<SaveData>("AppSave", data);
		}
		//再生
		AudioManager.Instance.PlaySE("command");
		coinGetPanel.SetActive(true);
	}
	
	/// <summary>
	/// The first step of the hero sequence that showEventPanel starts. Each step schedules the next
	/// by method name.
	/// </summary>
	private void onHeroMoveEnd() {
		comeHeroText.text = "よ、よくぞきた勇者よ！";
		showHeroPanel.SetActive (true);
		Invoke ("onComeHeroMessage", 3);
	}
	
	private void onComeHeroMessage() {
		comeHeroText.text = "・・なに？\nすぐ終わらせてやる？\n・・ま、まて話を・・！";
		Invoke ("onHeroAttack", 3);
	}
	
	private void onHeroAttack(){
		showHeroPanel.SetActive (false);
		heroEffect.SetActive (true);
		//再生
		AudioManager.Instance.PlaySE("heroattack");
		Invoke ("onHeroAttackEnd", 2.5f);
	}
	
	private void onHeroAttackEnd() {
		player.SetActive (false);
		heroEffect.SetActive (false);
		playerLie.SetActive (true);
		Invoke ("onPlayerDead", 2);
	}
	
	/// <summary>
	/// The last step of the hero sequence. It marks the run dead, computes and logs its honor
	/// number, saves, and then shows the death screen.
	/// </summary>
	private void onPlayerDead() {
		if (SaveManager.Instance.saveData != null) {
			SaveData data = SaveManager.Instance.saveData;
			//デッド処理を作る
			data.isDead = true;
			data.isEvent = false;
			//デッドログを取得
			int honorNo = GameDataScript.getHonorNo (data.coinPoint, data.learderPoint, data.playerLiveValue, data.resetValue, data.isGrave);
			data.deadNo = honorNo;
			//デッドログをロガーに登録
			if (data.honorCollection != null) {
				//セーブデータが存在したら
				if (data.honorCollection.Length > 0) {
					//ログ情報を取得
					List<int> logList = ListSerialize.Deserialize<List<int>>(data.honorCollection);
					
					//ログが存在しなければ登録
					if (!logList.Contains(honorNo)) {
						logList.Add(honorNo);
					}
					
					string logText = ListSerialize.Serialize<List<int>>(logList);
					data.honorCollection = logText;
				} else {
					//新規でログを作成
					List<int> logList = new List<int> ();
					logList.Add (honorNo);
					string logText = ListSerialize.Serialize<List<int>>(logList);
					data.honorCollection = logText;
				}
			} else {
				//新規でログを作成
				List<int> logList = new List<int> ();
				logList.Add (honorNo);
				string logText = ListSerialize.Serialize<List<int>>(logList);
				data.honorCollection = logText;
			}

			// The save comes before the death screen is shown, so the death survives a quit while
			// that screen is open.
			FileController.Save<SaveData>("AppSave", data);

			//Deadログを表示させる
			if (data.isGrave) {
				string iconFileName = "deadicon2";
				deadIconImage.sprite = Resources.Load(iconFileName, typeof(Sprite)) as Sprite;
			}
			scoreNameText.text = GameDataScript.getHonorName (honorNo);
			scoreLiveText.text = "生存日数：" + data.playerLiveValue.ToString() + "日";
			scoreLeaderText.text = "名声：" + data.learderPoint.ToString();

			//BGMを止める
			AudioManager.Instance.StopBGM();
			//効果音
			AudioManager.Instance.PlaySE ("gameover");
			showDeadPanel.SetActive (true);
		}
	}

	/*--メニューボタン--*/
	//コインをゲットボタン
	public void onMenu1Click() {
		//ウィンドウが表示されていたら弾く
		{
			// Any open overlay or a started hero sequence makes the button do nothing.
			// onMenu2Click, onMenu3Click and onMenu4Click repeat this check.
			if (etcPanel.activeSelf) {
				return;
			}

			if (eventPanel.activeSelf) {
				return;
			}
			
			if (coinGetPanel.activeSelf) {
				return;
			}
			
			if (showTodayPanel.activeSelf) {
				return;
			}
			
			if (showCoinWaitPanel.activeSelf) {
				return;
			}

			if (isHeroCome) {
				return;
			}
		}

		//効果音
		AudioManager.Instance.PlaySE("check");
		// The wait panel turned on below makes the guard above reject repeat presses until
		// showCoinGetPanel runs.
		Invoke ("showCoinGetPanel", 3);
		AudioManager.Instance.PlaySE("coinwait");
		coinWaitAnime.SetActive (true);
		showCoinWaitPanel.SetActive (true);
	}

	//街づくりボタン
	public void onMenu2Click() {
		//ウィンドウが表示されていたら弾く
		{
			if (etcPanel.activeSelf) {
				return;
			}

			if (eventPanel.activeSelf) {
				return;
			}
			
			if (coinGetPanel.activeSelf) {
				return;
			}
			
			if (showTodayPanel.activeSelf) {
				return;
			}
			
			if (showCoinWaitPanel.activeSelf) {
				return;
			}

			if (isHeroCome) {
				return;
			}
		}
		//押されていたら弾く
		if (!isMenuClick) {
			// isMenuClick is never cleared, because the scene change replaces this object. It
			// stops a second fade from starting.
			isMenuClick = true;
			AudioManager.Instance.PlaySE("check");
			//街づくり画面に遷移
			FadeManager.Instance.LoadLevel("BuildScene", 0.5f);
		}
	}

	//ステータスボタン
	public void onMenu3Click() {
		//ウィンドウが表示されていたら弾く
		{
			if (etcPanel.activeSelf) {
				return;
			}

			if (eventPanel.activeSelf) {
				return;
			}
			
			if (coinGetPanel.activeSelf) {
				return;
			}
			
			if (showTodayPanel.activeSelf) {
				return;
			}
			
			if (showCoinWaitPanel.activeSelf) {
				return;
			}

			if (isHeroCome) {
				return;
			}
		}
		//押されていたら弾く
		if (!isMenuClick) {
			isMenuClick = true;
			AudioManager.Instance.PlaySE("check");
			//ステータス画面に遷移
			FadeManager.Instance.LoadLevel("StatusScene", 0.5f);
		}
	}

	//その他ボタン
	public void onMenu4Click() {
		//ウィンドウが表示されていたら弾く
		{
			if (etcPanel.activeSelf) {
				return;
			}

			if (eventPanel.activeSelf) {
				return;
			}
			
			if (coinGetPanel.activeSelf) {
				return;
			}
			
			if (showTodayPanel.activeSelf) {
				return;
			}
			
			if (showCoinWaitPanel.activeSelf) {
				return;
			}
		}
		//押されていたら弾く
		if (!isHeroCome) {
			//マネジャのセーブデータを表示させる
			if (SaveManager.Instance.saveData != null) {
				SaveData data = SaveManager.Instance.saveData;
				if (data.isMute) {
					// The sprite for each mute state matches the one onSoundButton sets, so the
					// button looks the same whichever path shows it.
					soundButton.sprite = Resources.Load("soundonbutton", typeof(Sprite)) as Sprite;
				} else {
					soundButton.sprite = Resources.Load("soundoffbutton", typeof(Sprite)) as Sprite;
				}
			}
			AudioManager.Instance.PlaySE("check");
			etcPanel.SetActive(true);
		}
	}

	//サウンドボタン
	public void onSoundButton() {
		//消音
		if (SaveManager.Instance.saveData != null) {
			SaveData data = SaveManager.Instance.saveData;
			// Toggles mute and saves it at once, and Start applies the saved setting on the next
			// load.
			if (data.isMute) {
				data.isMute = false;
				//消音
				AudioManager.Instance.MuteSound(false);
				soundButton.sprite = Resources.Load("soundoffbutton", typeof(Sprite)) as Sprite;
			} else {
				data.isMute = true;
				//消音
				AudioManager.Instance.MuteSound(true);
				soundButton.sprite = Resources.Load("soundonbutton", typeof(Sprite)) as Sprite;
			}
			FileController.Save<SaveData>("AppSave", data);
		}
	}

	//イベントログボタン
	public void onCollectionClick() {
		//押されていたら弾く
		if (!isMenuClick) {
			// The same one-shot guard as the other scene-changing buttons.
			isMenuClick = true;
			AudioManager.Instance.PlaySE("check");
			FadeManager.Instance.LoadLevel("EventLogScene", 0.5f);
		}
	}

	//クレジットボタン
	public void onShowCreditButton() {
		//押されていたら弾く
		if (!isCredit) {
			// isCredit stops the open sound from playing again, and onCreditCloseClick clears it.
			isCredit = true;
			AudioManager.Instance.PlaySE("check");
			creditPanel.SetActive(true);
		}
	}

	//クローズボタン
	public void onCloseClick() {
		//再生
		if (etcPanel.activeSelf) {
			AudioManager.Instance.PlaySE("check");
			etcPanel.SetActive(false);
		}
	}

	//イベント肯定ボタン
	public void onEventOkButton() {
		//再生
		if (eventPanel.activeSelf) {
			AudioManager.Instance.PlaySE("check");
			eventPanel.SetActive(false);
		}
	}
	
	public void onCoinGetOkButton() {
		//再生
		if (coinGetPanel.activeSelf) {
			AudioManager.Instance.PlaySE ("check");
			// Reloading the scene makes Start see the isEvent flag that showCoinGetPanel saved.
			FadeManager.Instance.LoadLevel ("MainScene", 0.5f);
		}
	}

	//クレジットを閉じるボタン
	public void onCreditCloseClick() {
		//ウィンドウが表示されていたら弾く
		if (creditPanel.activeSelf) {
			isCredit = false;
			AudioManager.Instance.PlaySE("check");
			//マニュアルを非表示
			creditPanel.SetActive(false);
		}
	}

	//再挑戦ボタン
	public void onResetButton() {
		//リセットボタン
		//リセット以外がセーブデータに登録されたら駄目
		if (!isReset) {
			// Stops a double press, which would raise resetValue twice and apply the coin change
			// twice.
			isReset = true;
			AudioManager.Instance.PlaySE("check");
			//マネジャのセーブデータを表示させる
			if (SaveManager.Instance.saveData != null) {
				SaveData data = SaveManager.Instance.saveData;
				//最高記録をここで登録する
				if (data.playerLiveValue >= data.maxPlayerLiveValue) {
					data.maxPlayerLiveValue = data.playerLiveValue;
				}
				if (data.learderPoint >= data.maxLeaderPoint) {
					data.maxLeaderPoint = data.learderPoint;
				}
				//リスポンカウント
				data.resetValue = data.resetValue + 1;
				//リセット時の処理
				data.crimpCount = 0;
				data.playerLiveValue = 0;
				// A new run gets 5 days before the hero arrives, the same as the SaveData default.
				data.heroComeValue = 5;
				//特定のステータスを持っていたら補正を入れる
				int statusNo = 6;
				// Coins carried over from 100: status 6 with isCoinSupport gives 150, status 6
				// alone gives 120, no status and no support gives 50, and no status with support
				// keeps 100.
				if (statusList.Contains (statusNo)) {
					//特定のステータスを獲得していたら報酬が増加
					if (data.isCoinSupport) {
						data.coinPoint = (int)(data.coinPoint * 1.5);
					} else {
						data.coinPoint = (int)(data.coinPoint * 1.2);
					}
				} else {
					//獲得していなかったら駄目
					if (!data.isCoinSupport) {
						data.coinPoint = (int)(data.coinPoint * 0.5);
					}
				}

				//継続特典が来ていなかったら０に
				if (!data.isNewLifeSupport) {
					// Fame carries over only when isNewLifeSupport was granted.
					data.learderPoint = 0;
				}

				data.isCoinSupport = false;
				data.isNewLifeSupport = false;
				data.isSupport = false;
				data.isGrave = false;
				// isReset makes the reloaded Start roll new statuses and show the tutorial.
				// playerStatus is emptied so that the old statuses are not read back.
				data.isReset = true;
				data.isEvent = false;
				data.isDead = false;
				data.playerStatus = string.Empty;
				FileController.Save<SaveData>("AppSave", data);
				FadeManager.Instance.LoadLevel ("MainScene", 0.5f);
			}
		}
	}

	//チュートリアル次へボタン
	public void onTutorialNextButton() {
		//再生
		AudioManager.Instance.PlaySE("check");
		// Each press moves one step. Steps 6, 9 and 10 swap between the image sub-panels, and step
		// 12 closes the panel.
		switch (tutorialNum) {
		case 1:
			tutorialText.text = "わたくしはあなた様を\n代々サポートする\nスケルじいと申します\n以後お見知りおきを!";
			tutorialNum = 2;
			break;
		case 2:
			tutorialText.text = "さっそくですが、\n本題には入りますぞ!";
			tutorialNum = 3;
			break;
		case 3:
			tutorialText.text = "魔王を討伐せんと、\nお約束の「勇者」がすでに\nこちらに向かっております";
			tutorialNum = 4;
			break;
		case 4:
			tutorialText.text = "ですが、\n直接戦おうとしてはいけませんぞ!";
			tutorialNum = 5;
			break;
		case 5:
			tutorialText.text = "あなた様は戦闘に関しては\n代々からっきしなのです\nはっきりいって・・";
			tutorialNum = 6;
			break;
		case 6:
			tutorialSubPanel1.SetActive(false);
			tutorialSubPanel2.SetActive(true);
			tutorialNum = 7;
			break;
		case 7:
			tutorialSubPanel2.SetActive(false);
			tutorialText.text = "そして、勇者は\n反則的な強さなのです!";
			tutorialSubPanel1.SetActive(true);
			tutorialNum = 8;
			break;
		case 8:
			tutorialText.text = "我々にできることは\n勇者がこちらに来ないよう\n妨害することですな!";
			tutorialNum = 9;
			break;
		case 9:
			tutorialSubPanel1.SetActive(false);
			tutorialSubPanel3.SetActive(true);
			tutorialNum = 10;
			break;
		case 10:
			tutorialSubPanel3.SetActive(false);
			tutorialSubPanel4.SetActive(true);
			tutorialNum = 11;
			break;
		case 11:
			tutorialSubPanel4.SetActive(false);
			tutorialText.text = "魔王様\nグッドラック!";
			tutorialSubPanel1.SetActive(true);
			tutorialNum = 12;
			break;
		case 12:
			// tutorialNum stays at 12, so later presses only play the sound.
			if (isTutorial) {
				isTutorial = false;
				showTutorialPanel.SetActive(false);
			}
			break;
		default:
			break;
		}
	}

	//チュートリアルスキップボタン
	public void onTutorialSkipButton() {
		// Skipping closes the tutorial at any step, and isTutorial stops a second sound.
		if (isTutorial) {
			isTutorial = false;
			AudioManager.Instance.PlaySE("check");
			showTutorialPanel.SetActive(false);
		}
	}

	//シェアボタン
	public void onShareButton() {
		StartCoroutine(Share());
	}

	private IEnumerator Share() {
		string url1 = "https://app.example/ios";
		string url2 = "https://app.example/android";
		string livePointText = string.Empty;
		string leaderPointText = string.Empty;
		if (SaveManager.Instance.saveData != null) {
			SaveData data = SaveManager.Instance.saveData;
			livePointText = data.playerLiveValue.ToString();
			leaderPointText = data.learderPoint.ToString();
		}
		// If there is no save data, the day count and fame in the text stay empty.
		string tweetText = "【魔王様は長生きしたい】 生存:" + livePointText + "日 名声:" + leaderPointText + " iOS:" + url1 + " Android:" + url2;

		//バナーを一時的に消し、広告がかぶるのを防ぐ
		var banner = NendUtils.GetBannerComponent ("NendBanner");
		#pragma warning disable CS0618 // Type or member is obsolete
		// The banner is hidden so that it does not appear in the screenshot. It is shown again
		// after sharing.
		banner.Hide ();
		#pragma warning restore CS0618 // Type or member is obsolete

		string imagePath = Application.persistentDataPath + "/capture.png";
		// The file is written under persistentDataPath, which matches imagePath. The one-second
		// wait gives the capture time to be written before it is shared.
		Application.CaptureScreenshot("capture.png");
		yield return new WaitForSeconds(1f);
		SocialConnector.Share (tweetText, null, imagePath);

		//バナーを表示
		#pragma warning disable CS0618 // Type or member is obsolete
		banner.Show ();
		#pragma warning restore CS0618 // Type or member is obsolete
	}

	//その他のゲームボタン
	public void onMoreAppsButton() {
		Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleDeveloper");
	}

	// アプリが中断・再開された時に呼ばれる
	private void OnApplicationPause(bool pauseStatus) {
		// Saves only when the app is paused, so progress kept in memory is written before the app
		// may be closed.
		if (pauseStatus) {
			//マネジャのセーブデータを保存する
			if (SaveManager.Instance.saveData != null) {
				FileController.Save<SaveData>("AppSave", SaveManager.Instance.saveData);
			}
		}
	}
}
