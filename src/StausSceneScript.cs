/*
 * Reads the save data once in Start, fills the record texts, and turns two serialized strings into
 * int lists: owned skill numbers and earned title numbers. The skill list decides which of nine
 * icon sprites load and which icons can open the detail window. The title list decides which of
 * the six slots on the current page show a name. The flags isBack, isShowWindow and isShowHonor
 * stop each button from acting twice, and once isBack is set the skill and title buttons do
 * nothing. Paging shares pageCount with updateHonor, so updateHonor must run after every change to
 * pageCount.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic; 			//Allows us to use Lists. 
using System;
public class StausSceneScript : MonoBehaviour
{
	/// <summary>
	/// Set when leaving starts and never cleared in this class, so the scene load runs only once
	/// and the skill and title buttons stay blocked afterwards.
	/// </summary>
	bool isBack;
	/// <summary>
	/// True while the skill detail panel is open; onStatusButton ignores presses until
	/// onCloseButton clears it.
	/// </summary>
	bool isShowWindow;
	bool isShowHonor;

	public GameObject skill1;
	public GameObject skill2;
	public GameObject skill3;
	public GameObject skill4;
	public GameObject skill5;
	public GameObject skill6;
	public GameObject skill7;
	public GameObject skill8;
	public GameObject skill9;
	public GameObject statusDetailPanel;
	public Image statusDetailImage;
	public Text statusDetailText;
	public GameObject cursorLeftButton;
	public GameObject cursorRightButton;
	public Text pageText;

	public GameObject statusHonorPanel;
	public Text HonorText1;
	public Text HonorText2;
	public Text HonorText3;
	public Text HonorText4;
	public Text HonorText5;
	public Text HonorText6;
	public Text playerResetNumText;
	public Text playerMaxLiveText;
	public Text playerMaxLeaderText;
	public Text coinNumText;
	public Text leaderNumText;

	/// <summary>
	/// Owned skill numbers, expected 1 to 9 by loadSkill. It is never null after Start, so a
	/// missing save makes every Contains check false.
	/// </summary>
	List<int> statusList;
	List<int> honorList;
	/// <summary>
	/// Title slots per page; pageCount is 1-based.
	/// </summary>
	int pageCell = 6;
	int pageCount = 1;
	int detailNo = 1;

	/// <summary>
	/// Upper clamp for pageCount; with six slots per page, 2 pages cover titles 1 to 12.
	/// </summary>
	public int maxPageCount = 2;



	// Use this for initialization
	void Start ()
	{
		isBack = false;
		isShowWindow = false;
		isShowHonor = false;

		statusDetailPanel.SetActive (false);
		statusHonorPanel.SetActive (false);
		detailNo = 1;

		pageCount = 1;
		pageText.text = pageCount.ToString ();
		cursorLeftButton.SetActive (false);

		// Without save data the record texts keep the values set in the scene, and both lists
		// start empty.
		if (SaveManager.Instance.saveData != null) {
			SaveData tempSaveData = SaveManager.Instance.saveData;
			playerResetNumText.text = tempSaveData.resetValue.ToString () + "代目魔王";
			coinNumText.text = tempSaveData.coinPoint.ToString ();
			leaderNumText.text = tempSaveData.learderPoint.ToString ();

			playerMaxLiveText.text = "歴代最高生存：" + tempSaveData.maxPlayerLiveValue.ToString () + "日";
			// A value of zero or below is shown as 0, so a negative stored value never appears.
			if (tempSaveData.maxPlayerLiveValue <= 0) {
				playerMaxLiveText.text = "歴代最高生存：0日";
			}
			playerMaxLeaderText.text = "歴代最高名声：" + tempSaveData.maxLeaderPoint.ToString ();
			if (tempSaveData.maxLeaderPoint <= 0) {
				playerMaxLeaderText.text = "歴代最高名声：0";
			}

			// A null string and an empty string both give an empty list; Deserialize only ever
			// sees non-empty text.
			if (tempSaveData.playerStatus != null) {
				if (tempSaveData.playerStatus.Length > 0) {
					statusList = ListSerialize.Deserialize<List<int>> (tempSaveData.playerStatus);
				} else {
					statusList = new List<int> ();
				}
			} else {
				statusList = new List<int> ();
			}

			if (tempSaveData.honorCollection != null) {
				if (tempSaveData.honorCollection.Length > 0) {
					honorList = ListSerialize.Deserialize<List<int>> (tempSaveData.honorCollection);
				} else {
					honorList = new List<int> ();
				}
			} else {
				honorList = new List<int> ();
			}
		} else {
			statusList = new List<int> ();
			honorList = new List<int> ();
		}
		// Must run after statusList is filled, because the icons are chosen from it.
		loadSkill ();	

		AudioManager.Instance.PlayBGM ("bgm2");
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void onBackMenu ()
	{
		if (!isBack) {
			isBack = true;
			AudioManager.Instance.PlaySE ("check");

			FadeManager.Instance.LoadLevel ("MainScene", 0.5f);
		}
	}

	public void onCloseButton ()
	{
		if (isShowWindow) {
			isShowWindow = false;
			AudioManager.Instance.PlaySE ("check");
			statusDetailPanel.SetActive (false);
		}
	}

	public void onCloseButton2 ()
	{
		if (isShowHonor) {
			isShowHonor = false;
			AudioManager.Instance.PlaySE ("check");
			statusHonorPanel.SetActive (false);
		}
	}

	public void onCursorLeftButton ()
	{
		// Clamps at page 1 and hides the left arrow there. The right arrow is always re-shown,
		// because moving left leaves a page to the right.
		pageCount--;
		if (pageCount <= 1) {
			pageCount = 1;
			cursorLeftButton.SetActive (false);
		} else {
			cursorLeftButton.SetActive (true);
		}
		cursorRightButton.SetActive (true);

		pageText.text = pageCount.ToString ();
		updateHonor ();
		AudioManager.Instance.PlaySE ("check");
	}

	public void onCursorRightButton ()
	{
		pageCount++;
		// Example with maxPageCount 2: from page 1, pageCount becomes 2, hits the clamp, and the
		// right arrow hides.
		if (pageCount >= maxPageCount) {
			pageCount = maxPageCount;
			cursorRightButton.SetActive (false);
		} else {
			cursorRightButton.SetActive (true);
		}
		cursorLeftButton.SetActive (true);

		pageText.text = pageCount.ToString ();
		updateHonor ();
		AudioManager.Instance.PlaySE ("check");
	}

	public void onStatusButton (int buttonNo)
	{
		if (isBack) {
			return;
		}
		if (!isShowWindow) {
			// buttonNo is the skill number; icons of skills not in statusList open nothing.
			if (statusList != null && statusList.Contains (buttonNo) ) {
				isShowWindow = true;
				detailNo = buttonNo;			
				showDetail ();
				AudioManager.Instance.PlaySE ("check");
				statusDetailPanel.SetActive (true);
			}
		}
	}

	public void onHonorButton ()
	{
		if (isBack) {
			return;
		}
		// pageCount is not reset here, so the panel reopens on the page last viewed.
		if (!isShowHonor) {
			isShowHonor = true;
			updateHonor ();
			AudioManager.Instance.PlaySE ("check");
			statusHonorPanel.SetActive (true);
		}
	}

	void showDetail ()
	{
		// The number is appended after "skill00", so detailNo 3 gives "Status/skill003"; this
		// matches the icon names for 1 to 9.
		string detailPath = "Status/skill00" + detailNo.ToString ();		
		statusDetailImage.sprite = Resources.Load (detailPath, typeof(Sprite)) as Sprite;
		statusDetailText.text = GameDataScript.getStatusText (detailNo);
	}

	/// <summary>
	/// Every slot starts on the skill000 sprite and switches to its own skillNNN sprite only when
	/// that number is owned.
	/// </summary>
	void loadSkill ()
	{

		string skill1Path = "Status/skill000";
		string skill2Path = "Status/skill000";
		string skill3Path = "Status/skill000";
		string skill4Path = "Status/skill000";
		string skill5Path = "Status/skill000";
		string skill6Path = "Status/skill000";
		string skill7Path = "Status/skill000";
		string skill8Path = "Status/skill000";
		string skill9Path = "Status/skill000";


		if (statusList != null) {
			if (statusList.Contains (1)) {
				skill1Path = "Status/skill001";
			}				
			if (statusList.Contains (2)) {
				skill2Path = "Status/skill002";
			}				
			if (statusList.Contains (3)) {
				skill3Path = "Status/skill003";
			}				
			if (statusList.Contains (4)) {
				skill4Path = "Status/skill004";
			}				
			if (statusList.Contains (5)) {
				skill5Path = "Status/skill005";
			}				
			if (statusList.Contains (6)) {
				skill6Path = "Status/skill006";
			}				
			if (statusList.Contains (7)) {
				skill7Path = "Status/skill007";
			}		
			if (statusList.Contains (8)) {
				skill8Path = "Status/skill008";
			}			
			if (statusList.Contains (9)) {
				skill9Path = "Status/skill009";
			}		
		}
		
		skill1.GetComponent<Image> ().sprite = Resources.Load (skill1Path, typeof(Sprite)) as Sprite;
		skill2.GetComponent<Image> ().sprite = Resources.Load (skill2Path, typeof(Sprite)) as Sprite;
		skill3.GetComponent<Image> ().sprite = Resources.Load (skill3Path, typeof(Sprite)) as Sprite;
		skill4.GetComponent<Image> ().sprite = Resources.Load (skill4Path, typeof(Sprite)) as Sprite;
		skill5.GetComponent<Image> ().sprite = Resources.Load (skill5Path, typeof(Sprite)) as Sprite;
		skill6.GetComponent<Image> ().sprite = Resources.Load (skill6Path, typeof(Sprite)) as Sprite;
		skill7.GetComponent<Image> ().sprite = Resources.Load (skill7Path, typeof(Sprite)) as Sprite;
		skill8.GetComponent<Image> ().sprite = Resources.Load (skill8Path, typeof(Sprite)) as Sprite;
		skill9.GetComponent<Image> ().sprite = Resources.Load (skill9Path, typeof(Sprite)) as Sprite;

	}

	void updateHonor ()
	{
		// First title number on the page: page 2 gives (2-1)*6+1 = 7, so the slots show titles 7
		// to 12.
		int honorNo1 = (pageCount - 1) * pageCell + 1;
		int honorNo2 = honorNo1 + 1;
		int honorNo3 = honorNo1 + 2;
		int honorNo4 = honorNo1 + 3;
		int honorNo5 = honorNo1 + 4;
		int honorNo6 = honorNo1 + 5;
		if (honorList != null) {
			// An earned title shows its name from GameDataScript; an unearned one shows the
			// question-mark placeholder.
			if (honorList.Contains (honorNo1)) {
				HonorText1.text = GameDataScript.getHonorName (honorNo1);
			} else {
				HonorText1.text = "？？？？？";
			}
		}
		if (honorList != null) {
			if (honorList.Contains (honorNo2)) {
				HonorText2.text = GameDataScript.getHonorName (honorNo2);
			} else {
				HonorText2.text = "？？？？？";
			}
		}
		if (honorList != null) {
			if (honorList.Contains (honorNo3)) {
				HonorText3.text = GameDataScript.getHonorName (honorNo3);
			} else {
				HonorText3.text = "？？？？？";
			}
		}
		if (honorList != null) {
			if (honorList.Contains (honorNo4)) {
				HonorText4.text = GameDataScript.getHonorName (honorNo4);
			} else {
				HonorText4.text = "？？？？？";
			}
		}
		if (honorList != null) {
			if (honorList.Contains (honorNo5)) {
				HonorText5.text = GameDataScript.getHonorName (honorNo5);
			} else {
				HonorText5.text = "？？？？？";
			}
		}
		if (honorList != null) {
			if (honorList.Contains (honorNo6)) {
				HonorText6.text = GameDataScript.getHonorName (honorNo6);
			} else {
				HonorText6.text = "？？？？？";
			}
		}
	}
	

}
