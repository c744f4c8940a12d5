/*
 * Shows a paged list of event log entries, five per page, where an entry counts as unlocked if its
 * number is in the list read from the save's eventLogCollection. Start builds that list and fills
 * the first page. The cursor buttons move between pages and refill the cells, and tapping an
 * unlocked cell opens a detail panel with the event's image, title and text. Once the back button
 * starts the scene change, paging and detail taps are ignored.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class EventLogSceneScript : MonoBehaviour
{
    public GameObject cursorLeftButton;
    public GameObject cursorRightButton;
    public GameObject eventLogDetailPanel;
    public Text cellEventText1;
    public Text cellEventText2;
    public Text cellEventText3;
    public Text cellEventText4;
    public Text cellEventText5;
    public Text pageText;
    public Text detailEventNoText;

    public Image detailEventImage;
    public Text detailEventTitle;
    public Text detailEventText;

    /// <summary>
    /// With five cells per page, 10 pages cover event numbers 1 to 50.
    /// </summary>
    public int maxPageCount = 10;

    private int pageCell = 5;

    /// <summary>
    /// Set by onBackMenu; the paging and detail handlers return early once it is set.
    /// </summary>
    private bool isBack;
    private bool isShowWindow;

    //ページ数
    private int pageCount = 1;
    private int detailNo = 1;

    /// <summary>
    /// Event numbers the player has seen; membership decides whether a cell shows its title or the
    /// placeholder, and whether its detail opens.
    /// </summary>
    private List<int> eventLogList;

    void Start ()
    {
        isBack = false;
        isShowWindow = false;
        pageCount = 1;
        detailNo = 1;

        cursorLeftButton.SetActive(false);
        eventLogDetailPanel.SetActive(false);

        if (SaveManager.Instance.saveData != null) {

            //読み込み処理
            SaveData data = SaveManager.Instance.saveData;
            // An empty stored string gives an empty list, so every cell shows the placeholder.
            if (data.eventLogCollection.Length > 0) {
                eventLogList = ListSerialize.Deserialize<List<int>>(data.eventLogCollection);
            }
            else {
                eventLogList = new List<int>();
            }
        }
        else {
            eventLogList = new List<int>();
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
            AudioManager.Instance.PlaySE("check");
            FadeManager.Instance.LoadLevel("MainScene", 0.5f);
        }
    }

    public void onCursorLeftButton() {
        if(isBack) {
            return;
        }

        // Clamped at 1, where the left cursor hides; the right cursor always returns because a
        // later page exists.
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
        if(isBack) {
            return;
        }

        pageCount++;

        // Clamped at maxPageCount, where the right cursor hides.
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

    //詳細ボタン
    public void onEventLogDetailButton(int buttonNo) {
        if(isBack) {
            return;
        }

        if(!isShowWindow) {
            detailNo = buttonNo;

            // Same numbering as the cells: page 3, button 2 is event 12.
            int itemNo = (pageCount-1)*pageCell + detailNo;

            // Taps on entries not in the log are ignored without a sound, and isShowWindow stays
            // false.
            if (eventLogList != null && eventLogList.Contains(itemNo)) {
                isShowWindow = true;

                showDetail();

                AudioManager.Instance.PlaySE("check");
                eventLogDetailPanel.SetActive(true);
            }
        }
    }

    public void onCloseButton() {
        if(isShowWindow) {
            isShowWindow = false;

            AudioManager.Instance.PlaySE("check");
            eventLogDetailPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Numbers the page's five cells and labels each with a three-digit number in brackets, such as
    /// (007), (012) or (123). The title from getEventText(n, 1) follows when the entry is unlocked,
    /// and the placeholder otherwise.
    /// </summary>
    void updateCellItem() {
        int cellItemNo1 = (pageCount - 1) * pageCell + 1;
        int cellItemNo2 = cellItemNo1 + 1;
        int cellItemNo3 = cellItemNo1 + 2;
        int cellItemNo4 = cellItemNo1 + 3;
        int cellItemNo5 = cellItemNo1 + 4;

        string itemNumber = string.Empty;
        string item2Number = string.Empty;
        string item3Number = string.Empty;
        string item4Number = string.Empty;
        string item5Number = string.Empty;

        if (cellItemNo1 >= 100) {
            itemNumber = "(" + cellItemNo1.ToString() + ")";
        }
        else if (cellItemNo1 >= 10) {
            itemNumber = "(0" + cellItemNo1.ToString() + ")";
        }
        else {
            itemNumber = "(00" + cellItemNo1.ToString() + ")";
        }

        if (eventLogList != null) {
            if (eventLogList.Contains(cellItemNo1)) {
                cellEventText1.text = itemNumber + GameDataScript.getEventText(cellItemNo1, 1);
            }
            else {
                cellEventText1.text = itemNumber + "？？？？？";
            }
        }
        else {
            cellEventText1.text = itemNumber + "？？？？？";
        }

        if (cellItemNo2 >= 100) {
            item2Number = "(" + cellItemNo2.ToString() + ")";
        }
        else if (cellItemNo2 >= 10) {
            item2Number = "(0" + cellItemNo2.ToString() + ")";
        }
        else {
            item2Number = "(00" + cellItemNo2.ToString() + ")";
        }
        if (eventLogList != null) {
            if (eventLogList.Contains(cellItemNo2)) {
                cellEventText2.text = item2Number + GameDataScript.getEventText(cellItemNo2, 1);
            }
            else {
                cellEventText2.text = item2Number + "？？？？？";
            }
        }
        else {
            cellEventText2.text = item2Number + "？？？？？";
        }

        if (cellItemNo3 >= 100) {
            item3Number = "(" + cellItemNo3.ToString() + ")";
        }
        else if (cellItemNo3 >= 10) {
            item3Number = "(0" + cellItemNo3.ToString() + ")";
        }
        else {
            item3Number = "(00" + cellItemNo3.ToString() + ")";
        }
        if (eventLogList != null) {
            if (eventLogList.Contains(cellItemNo3)) {
                cellEventText3.text = item3Number + GameDataScript.getEventText(cellItemNo3, 1);
            }
            else {
                cellEventText3.text = item3Number + "？？？？？";
            }
        }
        else {
            cellEventText3.text = item3Number + "？？？？？";
        }

        if (cellItemNo4 >= 100) {
            item4Number = "(" + cellItemNo4.ToString() + ")";
        }
        else if (cellItemNo4 >= 10) {
            item4Number = "(0" + cellItemNo4.ToString() + ")";
        }
        else {
            item4Number = "(00" + cellItemNo4.ToString() + ")";
        }
        if (eventLogList != null) {
            if (eventLogList.Contains(cellItemNo4)) {
                cellEventText4.text = item4Number + GameDataScript.getEventText(cellItemNo4, 1);
            }
            else {
                cellEventText4.text = item4Number + "？？？？？";
            }
        }
        else {
            cellEventText4.text = item4Number + "？？？？？";
        }

        if (cellItemNo5 >= 100) {
            item5Number = "(" + cellItemNo5.ToString() + ")";
        }
        else if (cellItemNo5 >= 10) {
            item5Number = "(0" + cellItemNo5.ToString() + ")";
        }
        else {
            item5Number = "(00" + cellItemNo5.ToString() + ")";
        }
        if (eventLogList != null) {
            if (eventLogList.Contains(cellItemNo5)) {
                cellEventText5.text = item5Number + GameDataScript.getEventText(cellItemNo5, 1);
            }
            else {
                cellEventText5.text = item5Number + "？？？？？";
            }
        }
        else {
            cellEventText5.text = item5Number + "？？？？？";
        }
    }

    /// <summary>
    /// Reads the detailNo set by onEventLogDetailButton. The number label and image path pad to
    /// three digits, so event 12 shows 012 and loads EventImage/event012. getEventText with 1 gives
    /// the same title as the list and with 2 the body text.
    /// </summary>
    void showDetail() {
        int itemNo = (pageCount-1)*pageCell + detailNo;

        //イベント番号
        if(itemNo >= 10) {
            detailEventNoText.text = "イベント0" + itemNo.ToString();
        }
        else {
            detailEventNoText.text = "イベント00" + itemNo.ToString();
        }

        //イベント画像
        string eventPath = "EventImage/event00" + itemNo.ToString();
        if(itemNo >= 10) {
            eventPath = "EventImage/event0" + itemNo.ToString();
        }
        detailEventImage.sprite = (Resources.Load(eventPath, typeof(Sprite)) as Sprite);

        //イベントタイトル
        detailEventTitle.text = GameDataScript.getEventText(itemNo, 1);

        //イベント詳細
        detailEventText.text = GameDataScript.getEventText(itemNo, 2);
    }
}
