/*
 * Drives the build scene through the host's button presses. Each test restarts on a save with set
 * funds and skill list, opens the build menu from the main scene, and presses command buttons. It
 * then checks the funds, counters and flags in memory and in the stored save, together with the
 * texts and sprites shown.
 */
using System;
using UnityEngine;
using Xunit;

public class BuildSceneTests : GameTest
{
    private BuildSceneScript Build(Action<SaveData> setUp)
    {
        Restart(setUp);
        // A second of frames lets the scene change finish before the build script is looked up.
        Do("onMenu2Click", "wait 1");
        return Scene<BuildSceneScript>();
    }

    [Fact]
    public void AHindranceCommandPaysPassesADayAndDelaysTheHero()
    {
        BuildSceneScript build = Build(d => { d.coinPoint = 100000; d.playerStatus = Serialize(3, 5); });
        Do("onBuildDetailButton 1");
        Assert.Equal("Command/command001", build.detailImage.sprite.name);
        Assert.Equal("消費資金：8000\n(妨害毎に消費増加)", build.costText.text);
        Do("onDoneButton");
        // 100000 − 8000 leaves 92000 in funds. The hero's countdown goes from 5 to 7, one
        // hindrance is counted, one day is lived, and an event is due.
        Assert.Equal((92000, 7, 1, 1, true), (Data.coinPoint, Data.heroComeValue, Data.crimpCount, Data.playerLiveValue, Data.isEvent));
        Assert.Equal(92000, Stored().coinPoint);
        Assert.True(build.buildResultPanel.activeSelf && build.doneImage.activeSelf);
        Assert.Equal("Command/commandimage001", build.resultImage.sprite.name);
        // After one use, the same command now shows a higher price, 12000 instead of 8000.
        Assert.Equal("消費資金：12000\n(妨害毎に消費増加)", build.costText.text);

        Do("onResultOkButton", "onCloseButton", "onBuildDetailButton 4", "onDoneButton");
        Assert.Equal((92000, 0), (Data.coinPoint, Data.learderPoint));

        Do("onBackMenu", "wait 1");
        Assert.True(Scene<MainSceneScript>().showTodayPanel.activeSelf);
    }

    [Fact]
    public void FameAndFlagCommandsApplyTheirEffects()
    {
        Build(d => { d.coinPoint = 100000; d.playerStatus = Serialize(2, 8); });
        Do("onBuildDetailButton 4", "onDoneButton");
        Assert.Equal((165, 95000), (Data.learderPoint, Data.coinPoint));

        foreach (var (page, button, flag) in new (int, int, Func<SaveData, bool>)[] {
            (2, 3, d => d.isSupport), (2, 4, d => d.isGrave), (3, 1, d => d.isCoinSupport), (3, 4, d => d.isNewLifeSupport) }) {
            // Skill 9 and 200000 in funds let every listed command run.
            Build(d => { d.coinPoint = 200000; d.playerStatus = Serialize(9); });
            // Each right press turns one page, so page 3 takes two presses.
            for (int i = 1; i < page; i++) {
                Do("onCursorRightButton");
            }
            Do("onBuildDetailButton " + button, "onDoneButton");
            Assert.True(flag(Data));
        }
    }

    [Fact]
    public void TooLittleFundsOrNoKingSkillRunsNothing()
    {
        BuildSceneScript build = Build(d => { d.coinPoint = 9999; });
        Do("onBuildDetailButton 1", "onDoneButton");
        // Funds, the hero's countdown and the event flag stay unchanged, and the last thing logged
        // is the bad sound.
        Assert.Equal((9999, 5, false), (Data.coinPoint, Data.heroComeValue, Data.isEvent));
        Assert.EndsWith("sound: play Sound/bad", log.ToString().Trim());

        Do("onCloseButton", "onCursorRightButton");
        // Pages hold four commands: the second page starts at command 5, and the fourth cell of
        // the last page is command 12.
        Assert.Equal(GameDataScript.getCommandTitleText(5), build.cellTitle1.text);
        Do("onCursorRightButton");
        Assert.Equal(GameDataScript.getCommandTitleText(12), build.cellTitle4.text);
        Assert.False(build.cursorRightButton.activeSelf);
        Do("onBuildDetailButton 2");
        // Without the needed skill, the done button stays hidden and the cost text names the
        // skill.
        Assert.False(build.doneButton.activeSelf);
        Assert.Equal("消費資金：100000\n「王の才覚」が必要", build.costText.text);
    }
}
