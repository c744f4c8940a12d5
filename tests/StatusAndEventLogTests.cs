/*
 * Drives the status and event-log scenes through their button handlers on a restarted save. The
 * tests check that only owned skills, earned titles and found events are named, and that the other
 * entries stay hidden. Detail panels open only for entries the save holds.
 */
using Xunit;

public class StatusAndEventLogTests : GameTest
{
    [Fact]
    public void StatusShowsRecordsOwnedSkillsAndEarnedTitles()
    {
        Restart(d => {
            // Status ids 2 and 9 are owned and 1 is not. Honors 1, 8 and 12 are earned. resetValue
            // 3 shows up as the generation count in the first text.
            d.playerStatus = Serialize(2, 9); d.honorCollection = Serialize(1, 8, 12); d.resetValue = 3; d.maxLeaderPoint = 40;
        });
        Do("onMenu3Click", "wait 1");
        StausSceneScript status = Scene<StausSceneScript>();
        Assert.Equal(("3代目魔王", "歴代最高生存：0日", "歴代最高名声：40"),
            (status.playerResetNumText.text, status.playerMaxLiveText.text, status.playerMaxLeaderText.text));
        // The unowned first slot shows the skill000 sprite, while owned status 2 shows skill002.
        Assert.Equal(("Status/skill000", "Status/skill002"),
            (status.skill1.GetComponent<UnityEngine.UI.Image>().sprite.name, status.skill2.GetComponent<UnityEngine.UI.Image>().sprite.name));
        Do("onStatusButton 1");
        // Pressing an unowned status must leave the detail panel closed.
        Assert.False(status.statusDetailPanel.activeSelf);
        Do("onStatusButton 2");
        Assert.Equal(GameDataScript.getStatusText(2), status.statusDetailText.text);

        Do("onCloseButton", "onHonorButton");
        Assert.Equal(("貧弱魔王", "？？？？？"), (status.HonorText1.text, status.HonorText2.text));
        // The next page holds honors 7 to 12, so only the second and sixth slots, honors 8 and 12,
        // carry titles.
        Do("onCursorRightButton");
        Assert.Equal(("？？？？？", "ゼニ魔王", "大魔王"), (status.HonorText1.text, status.HonorText2.text, status.HonorText6.text));
    }

    [Fact]
    public void EventLogNamesFoundEventsOnTenPages()
    {
        Restart(d => { d.eventLogCollection = Serialize(2, 47); });
        Do("onCollectionClick", "wait 1");
        EventLogSceneScript eventLog = Scene<EventLogSceneScript>();
        // The log shows variant 1 of the event text, while the detail shows variant 2.
        Assert.Equal(("(001)？？？？？", "(002)" + GameDataScript.getEventText(2, 1)), (eventLog.cellEventText1.text, eventLog.cellEventText2.text));
        Do("onEventLogDetailButton 1");
        Assert.False(eventLog.eventLogDetailPanel.activeSelf);
        Do("onEventLogDetailButton 2");
        Assert.Equal(("イベント002", "EventImage/event002", GameDataScript.getEventText(2, 2)),
            (eventLog.detailEventNoText.text, eventLog.detailEventImage.sprite.name, eventLog.detailEventText.text));

        Do("onCloseButton");
        // Eleven presses from page 1 would pass page 10, so the page shown must stop at 10. With
        // five events per page, page 10 starts at event 46.
        for (int page = 1; page < 12; page++) {
            Do("onCursorRightButton");
        }
        Assert.Equal(("10", "(046)？？？？？", "(047)" + GameDataScript.getEventText(47, 1)),
            (eventLog.pageText.text, eventLog.cellEventText1.text, eventLog.cellEventText2.text));
    }
}
