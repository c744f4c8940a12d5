/*
 * Drives a paged command menu with four command cells per page, a detail panel for the chosen
 * cell, and a result panel shown after a command runs. Start loads the shared save data and the
 * player's status list, then fills the cells. Paging and detail taps all derive the command number
 * as (pageCount-1)*pageCell + cell, so page 2, cell 3 is command 7. onDoneButton spends coins,
 * applies that command's effect to the save data, marks the event as used and writes the save
 * before showing the result. No further command runs on this or a later visit while isEvent stays
 * set.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public class BuildSceneScript : MonoBehaviour
{
    /// <summary>
    /// Set while the detail panel is open; a second detail tap is ignored and onCloseButton acts
    /// only while it is set.
    /// </summary>
    private bool isShowWindow;
    private bool isShowResult;
    /// <summary>
    /// Set once leaving for the main scene, so repeated back taps start only one transition.
    /// </summary>
    private bool isBack;
    /// <summary>
    /// True once a command has run for the current event, either in this visit or in an earlier one
    /// through the saved isEvent flag; showDetail then shows every command as done and onDoneButton
    /// returns at once.
    /// </summary>
    private bool isDone;
    

    public GameObject cursorLeftButton;
    public GameObject cursorRightButton;
    public GameObject doneButton;
    public Text pageText;
    public GameObject buildDetailPanel;
    public GameObject windowCloseButton;
    public Text cellTitle1;
    public Text cellTitle2;
    public Text cellTitle3;
    public Text cellTitle4;
    public Image cellImage1;
    public Image cellImage2;
    public Image cellImage3;
    public Image cellImage4;
    public Image detailImage;
    public GameObject doneImage;
    public Text coinText;
    public Text learderText;
    public Text costText;
    public Text detailText;
    public GameObject buildResultPanel;
    public Image resultImage;
    public Text resultMainText;
    public Text resultSubText;

    /// <summary>
    /// Status ids owned by the player, read from the save in Start; after Start it is never null,
    /// only empty when nothing is stored. Ids 2, 3, 5, 8 and 9 change costs, effects or which
    /// commands can run.
    /// </summary>
    private List<int> statusList;

    /// <summary>
    /// Cells per page; command numbers on page p run from (p-1)*4+1 to p*4, so with maxPageCount 3
    /// the menu covers commands 1 to 12.
    /// </summary>
    private int pageCell = 4;
    //ページ数
    private int pageCount = 1;
    /// <summary>
    /// Cell (1 to pageCell) last opened in the detail panel; together with pageCount it selects the
    /// command that showDetail, onDoneButton and showResult act on.
    /// </summary>
    private int detailNo = 1;

    public int maxPageCount = 3;
    
    void Start ()
    {
        isBack = false;
        isShowWindow = false;
        isShowResult = false;
        isDone = false;

        pageCount = 1;
        detailNo = 1;
        pageText.text = pageCount.ToString();

        cursorLeftButton.SetActive(false);
        buildDetailPanel.SetActive(false);
        buildResultPanel.SetActive(false);

        // Without save data the status list is still created empty so later Contains calls work;
        // showDetail and onDoneButton then do nothing of their own.
        if (SaveManager.Instance.saveData != null) {
            SaveData data = SaveManager.Instance.saveData;

            if (data.isEvent) {
                isDone = true;
            }

            if (data.playerStatus != null) {
                if (data.playerStatus.Length > 0) {
                    // playerStatus holds the serialized list; an empty or null string gives an
                    // empty list instead of a deserialize call.
                    statusList = ListSerialize.Deserialize<List<int>>(data.playerStatus);
                }
                else {
                    statusList = new List<int>();
                }
            }
            else {
                statusList = new List<int>();
            }
        }
        else {
            statusList = new List<int>();
        }

        updateCellItem();

        AudioManager.Instance.PlayBGM("bgm2");
    }
    

    void Update ()
    {
    }

    public void onBackMenu() {
        if (!isBack) {
            isBack = true;

            // Frees assets no longer referenced, such as sprites loaded through Resources.Load,
            // before the fade starts the scene change.
            Resources.UnloadUnusedAssets ();
            AudioManager.Instance.PlaySE("check");
            FadeManager.Instance.LoadLevel("MainScene", 0.5f);
        }
    }

    //コマンド詳細ボタン
    public void onBuildDetailButton(int buttonNo) {
        if(!isShowWindow) {
            isShowWindow = true;

            // Stored before showDetail because showDetail reads detailNo to pick the command; the
            // panel is made visible only after its content is filled.
            detailNo = buttonNo;
            showDetail();

            AudioManager.Instance.PlaySE("check");
            buildDetailPanel.SetActive(true);
        }
    }

    public void onCloseButton() {
        if(isShowWindow) {
            isShowWindow = false;

            AudioManager.Instance.PlaySE("check");
            buildDetailPanel.SetActive(false);
        }
    }

    public void onResultOkButton() {
        if(isShowResult) {
            isShowResult = false;

            AudioManager.Instance.PlaySE("check");
            buildResultPanel.SetActive(false);
        }
    }

    public void onCursorLeftButton() {
        // Clamped at 1, where the left cursor hides; any move left means a later page exists, so
        // the right cursor always comes back.
        pageCount--;

        if (pageCount <= 1) {
            pageCount = 1;
            cursorLeftButton.SetActive(false);
        }
        else {
            cursorLeftButton.SetActive(true);
        }

        cursorRightButton.SetActive(true);

        pageText.text = pageCount.ToString();
        updateCellItem();

        AudioManager.Instance.PlaySE("check");
    }

    public void onCursorRightButton() {
        // Clamped at maxPageCount, where the right cursor hides; with 3 pages, going right from
        // page 2 lands on 3 and hides it.
        pageCount++;

        if (pageCount >= maxPageCount) {
            pageCount = maxPageCount;
            cursorRightButton.SetActive(false);
        }
        else {
            cursorRightButton.SetActive(true);
        }

        cursorLeftButton.SetActive(true);

        pageText.text = pageCount.ToString();
        updateCellItem();

        AudioManager.Instance.PlaySE("check");
    }

    //コマンド実行ボタン
    public void onDoneButton() {
        // The tap is ignored once a command has run for this event or when no save data exists.
        if (isDone || SaveManager.Instance.saveData == null) {
            return;
        }

        SaveData data = SaveManager.Instance.saveData;

        int commandNo = (pageCount-1)*pageCell + detailNo;
        // The base cost depends on crimpCount, which commands 1 to 3 and 10 raise after each use.
        int cost = GameDataScript.getBaseCommandCost(commandNo, data.crimpCount);

        if (statusList != null) {
            //財テク建
            if (statusList.Contains(5)) {
                // Status 5 charges 80 percent, truncated toward zero: a cost of 125 becomes 100,
                // and 99 becomes 79.
                cost = (int)(cost * 0.8);
            }
        }

        // Too few coins only plays a sound; nothing in the save changes.
        if (data.coinPoint < cost) {
            AudioManager.Instance.PlaySE("bad");
            return;
        }

        // Both flags are set before the effects are applied, so memory and the save agree that
        // this event's command is spent; Start reads isEvent back into isDone.
        isDone = true;
        data.isEvent = true;

        // Every command lowers heroComeValue by one, floored at 0, before any case below adds to
        // it.
        data.heroComeValue--;
        if (data.heroComeValue <= 0) {
            data.heroComeValue = 0;
        }

        data.playerLiveValue++;

        data.coinPoint -= cost;
        if (data.coinPoint <= 0) {
            data.coinPoint = 0;
        }

        switch (commandNo) {
        case 1:
        case 2:
        case 3:
        case 10: {//妨害コマンド
            // Status 3 adds one to the command value; a base of 2 becomes 3, added after the
            // decrement above, for a net change of +2.
            int heroValue = GameDataScript.getCommandValue(commandNo);
            if (statusList != null && statusList.Contains(3)) {
                heroValue++;
            }

            data.heroComeValue += heroValue;
            resultSubText.text = GameDataScript.getCommandResultText(commandNo, false) + heroValue.ToString();

            // crimpCount rises only for these commands, and the cost label is rewritten with the
            // price for the next use at the new count.
            data.crimpCount++;
            int nextCost = GameDataScript.getBaseCommandCost(commandNo, data.crimpCount);
            if (statusList != null && statusList.Contains(5)) {
                nextCost = (int)(nextCost * 0.8);
            }
            costText.text = "消費資金：" + nextCost.ToString() + "\n(妨害毎に消費増加)";
            break;
        }
        case 4:
        case 5:
        case 6:
        case 11: {
            int leaderValue = GameDataScript.getCommandValue(commandNo);
            if (statusList != null) {
                if (statusList.Contains(2)) {
                    // The multipliers apply in order, each truncated: 10 becomes 15 with status 2,
                    // then 16 with status 8 (16.5 truncated).
                    leaderValue = (int)(leaderValue * 1.5);
                }
                if (statusList.Contains(8)) {
                    leaderValue = (int)(leaderValue * 1.1);
                }
            }

            data.learderPoint += leaderValue;
            resultSubText.text = GameDataScript.getCommandResultText(commandNo, false) + leaderValue.ToString();
            break;
        }
        case 7:
            data.isSupport = true;
            resultSubText.text = GameDataScript.getCommandResultText(commandNo, false);
            break;
        case 8:
            data.isGrave = true;
            resultSubText.text = GameDataScript.getCommandResultText(commandNo, false);
            break;
        case 9:
            data.isCoinSupport = true;
            resultSubText.text = GameDataScript.getCommandResultText(commandNo, false);
            break;
        case 12:
            data.isNewLifeSupport = true;
            resultSubText.text = GameDataScript.getCommandResultText(commandNo, false);
            break;
        }

        // The leader points cap is applied after the switch, so it covers the points just added by
        // commands 4 to 6 and 11.
        if (data.learderPoint >= GameDataScript.gameDataMaxLeaderPoint) {
            data.learderPoint = GameDataScript.gameDataMaxLeaderPoint;
        }

        // Same button state that showDetail gives once isDone is set.
        doneButton.SetActive(false);
        doneImage.SetActive(true);

        coinText.text = data.coinPoint.ToString();
        learderText.text = data.learderPoint.ToString();

        // Written under the same key that FileController.save uses, before the result panel
        // appears.
        FileController.Save<SaveData>("AppSave", data);

        showResult();

        isShowResult = true;
        AudioManager.Instance.PlaySE("command");
        buildResultPanel.SetActive(true);
    }

    /// <summary>
    /// Derives the four command numbers on the current page and loads each icon and title; numbers
    /// below 10 get two leading zeros and 10 to 99 one, so 7 loads Command/command007 and 12 loads
    /// Command/command012.
    /// </summary>
    void updateCellItem() {
        int cellNo1 = (pageCount - 1) * pageCell + 1;
        int cellNo2 = cellNo1 + 1;
        int cellNo3 = cellNo1 + 2;
        int cellNo4 = cellNo1 + 3;

        string cellPath = "Command/command00" + cellNo1.ToString();
        if(cellNo1 >= 10) {
            cellPath = "Command/command0" + cellNo1.ToString();
        }

        string cell2Path = "Command/command00" + cellNo2.ToString();
        if(cellNo2 >= 10) {
            cell2Path = "Command/command0" + cellNo2.ToString();
        }

        string cell3Path = "Command/command00" + cellNo3.ToString();
        if(cellNo3 >= 10) {
            cell3Path = "Command/command0" + cellNo3.ToString();
        }

        string cell4Path = "Command/command00" + cellNo4.ToString();
        if(cellNo4 >= 10) {
            cell4Path = "Command/command0" + cellNo4.ToString();
        }

        cellImage1.sprite = (Resources.Load(cellPath, typeof(Sprite)) as Sprite);
        cellImage2.sprite = (Resources.Load(cell2Path, typeof(Sprite)) as Sprite);
        cellImage3.sprite = (Resources.Load(cell3Path, typeof(Sprite)) as Sprite);
        cellImage4.sprite = (Resources.Load(cell4Path, typeof(Sprite)) as Sprite);

        cellTitle1.text = GameDataScript.getCommandTitleText(cellNo1);
        cellTitle2.text = GameDataScript.getCommandTitleText(cellNo2);
        cellTitle3.text = GameDataScript.getCommandTitleText(cellNo3);
        cellTitle4.text = GameDataScript.getCommandTitleText(cellNo4);
    }

    /// <summary>
    /// Fills the detail panel for the selected command and sets the run button: a shown button
    /// means it can run now, the done image means it already ran, and neither means it is locked.
    /// </summary>
    void showDetail() {
        if (SaveManager.Instance.saveData != null) {
            SaveData data = SaveManager.Instance.saveData;

            int buildNo = (pageCount-1)*pageCell + detailNo;
            coinText.text = data.coinPoint.ToString();
            learderText.text = data.learderPoint.ToString();

            string buildPath = "Command/command00" + buildNo.ToString();
            if(buildNo >= 10) {
                buildPath = "Command/command0" + buildNo.ToString();
            }
            detailImage.sprite = (Resources.Load(buildPath, typeof(Sprite)) as Sprite);

            // Once the event's command has run, every command shows as done whatever its own flags
            // say.
            if (isDone) {
                doneButton.SetActive(false);
                doneImage.SetActive(true);
            }
            else if (buildNo == 8) {
                if (data.isGrave) {
                    doneButton.SetActive(false);
                    doneImage.SetActive(true);
                }
                else {
                    doneButton.SetActive(true);
                    doneImage.SetActive(false);
                }
            }
            else if (buildNo == 9) {
                if (data.isCoinSupport) {
                    doneButton.SetActive(false);
                    doneImage.SetActive(true);
                }
                else {
                    doneButton.SetActive(true);
                    doneImage.SetActive(false);
                }
            }
            else if (buildNo == 10 || buildNo == 11 || buildNo == 12) {
                // Commands 10 to 12 need status 9; without it both the button and the done image
                // stay hidden. Command 12 is also one-time through isNewLifeSupport.
                int statusChk = 9;//王の才覚
                if (statusList.Contains(statusChk)) {
                    if (buildNo == 12) {
                        if (data.isNewLifeSupport) {
                            doneButton.SetActive(false);
                            doneImage.SetActive(true);
                        }
                        else {
                            doneButton.SetActive(true);
                            doneImage.SetActive(false);
                        }
                    }
                    else {
                        doneButton.SetActive(true);
                        doneImage.SetActive(false);
                    }
                }
                else {
                    doneButton.SetActive(false);
                    doneImage.SetActive(false);
                }
            }
            else {
                doneButton.SetActive(true);
                doneImage.SetActive(false);
            }

            detailText.text = GameDataScript.getCommandDetailText(buildNo);

            // The shown cost uses the same base and status 5 discount as onDoneButton, so the
            // label matches the charge; only the note after the number differs by command group.
            if (buildNo == 1 || buildNo == 2 || buildNo == 3) {//妨害コマンド
                int baseGoldValue = GameDataScript.getBaseCommandCost(buildNo, data.crimpCount);

                if (statusList != null) {
                    //財テク建
                    int statusChk = 5;
                    if (statusList.Contains(statusChk)) {
                        baseGoldValue = (int)(baseGoldValue * 0.8);
                    }
                }

                costText.text = "消費資金：" + baseGoldValue.ToString() + "\n(妨害毎に消費増加)";
            }
            else if (buildNo == 10 || buildNo == 11 || buildNo == 12) {
                int baseGoldValue = GameDataScript.getBaseCommandCost(buildNo, data.crimpCount);

                if (statusList != null) {
                    //財テク建
                    int statusChk = 5;
                    if (statusList.Contains(statusChk)) {
                        baseGoldValue = (int)(baseGoldValue * 0.8);
                    }
                }

                costText.text = "消費資金：" + baseGoldValue.ToString() + "\n「王の才覚」が必要";
            }
            else {
                int baseGoldValue = GameDataScript.getBaseCommandCost(buildNo, data.crimpCount);

                if (statusList != null) {
                    //財テク建
                    int statusChk = 5;
                    if (statusList.Contains(statusChk)) {
                        baseGoldValue = (int)(baseGoldValue * 0.8);
                    }
                }

                costText.text = "消費資金：" + baseGoldValue.ToString();
            }
        }
    }

    /// <summary>
    /// Result art comes from the commandimage set, not the cell icons; command 7 loads
    /// Command/commandimage007. The main text uses the true variant of the result text, while
    /// onDoneButton writes the false variant plus any value into the sub text.
    /// </summary>
    void showResult() {
        int resultNo = (pageCount-1)*pageCell + detailNo;

        string resultPath = "Command/commandimage00" + resultNo.ToString();
        if(resultNo >= 10) {
            resultPath = "Command/commandimage0" + resultNo.ToString();
        }
        resultImage.sprite = (Resources.Load(resultPath, typeof(Sprite)) as Sprite);
        resultMainText.text = GameDataScript.getCommandResultText(resultNo,true);
    }

    /// <summary>
    /// Saves the current data when the app goes to the background; returning to the foreground
    /// needs no work.
    /// </summary>
    void OnApplicationPause(bool pauseStatus) {
        if (pauseStatus) {//バックグラウンド状態
            if (SaveManager.Instance.saveData != null) {
                FileController.Save<SaveData>("AppSave", SaveManager.Instance.saveData);
            }
        }
        else {//バックグラウンド状態の復帰
        }
    }
}
