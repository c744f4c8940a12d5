using System;
using UnityEngine;

[Serializable]
public class SaveData {

	/*--前提のスホック--*/
	//ミュートフラグ
	public bool isMute;

	/*--デッドフラグ--*/
	//デッドフラグ
	public bool isDead;
	//イベントフラグ
	public bool isEvent;
	//デッド時のログ
	public int deadNo;

	/*--アフタヌーンティー--*/
	//コインポイント
	public int coinPoint;
	//人望ポイント
	public int learderPoint;
	//生存日数
	public int playerLiveValue;
	//クリンプ操作回数
	public int crimpCount;
	//報酬ボーナス受取フラグ
	public bool isSupport;
	
	/*--継続特典のスホック--*/
	//お金の報酬の比率アップフラグ
	public bool isCoinSupport;
	//墓
	public bool isGrave;
	//人生の継続スホック
	public bool isNewLifeSupport;
	
	/*--ライフリセットのスホック--*/
	//リセット
	public bool isReset = true;
	//リセットされた回数
	public int resetValue = 1;
	//勇者到着までの日数
	public int heroComeValue = 5;
	
	/*--特別なスホック--*/
	//プレイヤーステータス
	public string playerStatus = string.Empty;
	//最高記録
	public int maxPlayerLiveValue = -1;
	public int maxLeaderPoint = -1;
	
	/*--勇者ログのスホック--*/
	public string eventLogCollection = string.Empty;
	public string honorCollection = string.Empty;
}

public class SaveManager : SingletonMonoBehaviour<SaveManager> {

	//セーブデータ
	public SaveData saveData;
	//データを読み込んだか
	private bool isInitLoad;

	// Use this for initialization
	void Start () {
		if (!isInitLoad) {
			isInitLoad = true;
			saveData = GetComponent<FileController>().load();
			//セーブデータがなければ初代から
			if (saveData == null) {
				saveData = new SaveData();
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
