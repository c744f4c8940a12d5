/*
 * Drives the main scene through the host: first start and tutorial, raising funds, daily events,
 * the hero's arrival and the lord's death, the next generation, the other menu, sharing, saving on
 * pause and the fading scene change. Tests either boot on an empty folder or use Restart to begin
 * on a prepared save. They check the panels and texts shown, the live and stored save, and the
 * lines the stub engine logs.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MainSceneTests : GameTest
{
    [Fact]
    public void FirstStartShowsTheTutorialDrawsSkillsAndALaterStartContinues()
    {
        Host.Boot(folder);
        MainSceneScript main = Scene<MainSceneScript>();
        Assert.True(main.showTutorialPanel.activeSelf);
        // A first start counts generation 1 and shows five days until the hero arrives.
        Assert.Equal(1, Data.resetValue);
        Assert.Equal("勇者到着あと5日", main.heroText.text);
        Assert.Equal("生存：0日", main.liveText.text);
        Assert.Contains("play Sound/bgm1 (loop)", log.ToString());
        var skills = Numbers(Data.playerStatus);
        // One to three skills are drawn, each numbered 1 to 9.
        Assert.InRange(skills.Count, 1, 3);
        Assert.All(skills, skill => Assert.InRange(skill, 1, 9));

        Application.Quit();
        Host.Boot(folder);
        // After Quit, the next boot continues the game: no tutorial, and the same skills.
        Assert.False(Scene<MainSceneScript>().showTutorialPanel.activeSelf);
        Assert.Equal(skills, Numbers(Data.playerStatus));
    }

    [Fact]
    public void TutorialWalksTwelveStepsOrIsSkipped()
    {
        Host.Boot(folder);
        MainSceneScript main = Scene<MainSceneScript>();
        // Eleven presses reach the twelfth and last step, whose text is checked below; the twelfth
        // press closes the panel.
        for (int step = 1; step < 12; step++) {
            Do("onTutorialNextButton");
        }
        Assert.Equal("魔王様\nグッドラック!", main.tutorialText.text);
        Assert.True(main.showTutorialPanel.activeSelf);
        Do("onTutorialNextButton");
        Assert.False(main.showTutorialPanel.activeSelf);

        Host.Boot(folder);
        Do("onTutorialSkipButton");
        Assert.False(Scene<MainSceneScript>().showTutorialPanel.activeSelf);
    }

    [Fact]
    public void RaisingFundsPaysWithBonusesAndPassesADay()
    {
        // The first day after the tutorial already counts the skills just drawn.
        Host.Boot(folder);
        // Without Quit between boots, each boot is again a first start with newly drawn skills. Up
        // to 200 tries look for a draw that includes skill 1.
        for (int boot = 0; boot < 200 && !Numbers(Data.playerStatus).Contains(1); boot++) {
            Host.Boot(folder);
        }
        var skills = Numbers(Data.playerStatus);
        Data.isSupport = true;
        MainSceneScript main = Scene<MainSceneScript>();
        Do("onTutorialSkipButton", "onMenu1Click", "onMenu1Click");
        Assert.True(main.showCoinWaitPanel.activeSelf);
        Do("wait 3");
        int[] bases = { 1000, 4800, 5000, 5200, 9000, 10000, 11000, 18000, 20000, 22000 };
        // Each factor is applied and truncated in turn. The 1.5 and 1.2 are always applied here,
        // and 1.1 only with skill 8. For example, base 5000 gives 7500, then 8250 with skill 8,
        // then 9900.
        Assert.Contains(Data.coinPoint, bases.Select(b => (int)((int)((int)(b * 1.5) * (skills.Contains(8) ? 1.1 : 1)) * 1.2)));
        Assert.Equal("+" + Data.coinPoint, main.coinGetText.text);
        Assert.Equal(1, Data.playerLiveValue);
        // A day passes: the hero's countdown goes from 5 to 4 and one day is lived.
        Assert.Equal(4, Data.heroComeValue);
        Assert.Equal(Data.coinPoint, Stored().coinPoint);

        Do("onCoinGetOkButton", "wait 1");
        Assert.True(Scene<MainSceneScript>().showTodayPanel.activeSelf);
    }

    [Fact]
    public void DailyEventChangesThePointsByItsTablesAndIsLogged()
    {
        MainSceneScript main = Restart(d => {
            d.isEvent = true; d.coinPoint = 5000; d.learderPoint = 500; d.playerStatus = Serialize(7, 8);
        });
        Assert.True(main.showTodayPanel.activeSelf);
        Do("wait 2");
        // Exactly one event is logged. Its number picks the event type and the amounts from the
        // game's tables.
        int no = Assert.Single(Numbers(Data.eventLogCollection));
        int main1 = GameDataScript.getEventValue(no, true), sub = GameDataScript.getEventValue(no, false);
        // With skills 7 and 8 in the save, gains are raised by 1.1 and losses cut to 0.8, each
        // truncated. Points never drop below zero, and type 10 sets the hero's countdown to 1.
        int up = (int)(main1 * 1.1), down = (int)(main1 * 0.8);
        (int coin, int fame, int hero) expected = GameDataScript.getEventType(no) switch {
            2 => (5000 + up, 500, 5),
            3 => (5000 - down, 500, 5),
            4 => (5000, 500 + up, 5),
            5 => (5000, 500 - down, 5),
            6 => (5000 + up, 500 + (int)(sub * 1.1), 5),
            7 => (5000 - down, 500 - (int)(sub * 0.8), 5),
            8 => (5000, 500, 5 + main1),
            9 => (5000, 500, 5 - main1),
            10 => (5000, 500, 1),
            _ => (5000, 500, 5),
        };
        Assert.Equal((Math.Max(expected.coin, 0), Math.Max(expected.fame, 0), Math.Max(expected.hero, 0)),
            (Data.coinPoint, Data.learderPoint, Data.heroComeValue));
        // The pending-event flag is already cleared in the stored save.
        Assert.False(Stored().isEvent);
        Assert.Contains("ad: show interstitial", log.ToString());
        Assert.Equal(GameDataScript.getEventText(no, 2), main.eventMainText.text);
        Do("onEventOkButton");
        Assert.False(main.eventPanel.activeSelf);
    }

    [Fact]
    public void TheHeroKillsTheLordWhoGetsATitle()
    {
        MainSceneScript main = Restart(d => {
            d.isEvent = true; d.heroComeValue = 0; d.coinPoint = 100000; d.playerLiveValue = 10; d.isGrave = true;
        });
        // With the countdown at 0, the day's start shows the hero.
        Do("wait 2");
        Assert.True(main.hero.activeSelf);
        // The death lands between 12.4 and 12.6 seconds after raising funds is pressed.
        Do("onMenu1Click", "wait 12.4");
        Assert.False(Data.isDead);
        Do("wait 0.2");
        Assert.True(Data.isDead);
        Assert.Equal(10, Data.playerLiveValue);
        // With 100000 in funds and the grave set up, this death is title 7, which is recorded in
        // the stored honours.
        Assert.Equal(7, Data.deadNo);
        Assert.Equal(new[] { 7 }, Numbers(Stored().honorCollection));
        Assert.True(main.showDeadPanel.activeSelf);
        Assert.Equal("貯金魔王", main.scoreNameText.text);
        Assert.Equal("deadicon2", main.deadIconImage.sprite.name);

        // A dead lord's panel comes back after Quit and a reboot, showing the days lived.
        Application.Quit();
        Host.Boot(folder);
        main = Scene<MainSceneScript>();
        Assert.True(main.showDeadPanel.activeSelf);
        Assert.Equal("生存日数：10日", main.scoreLiveText.text);
    }

    [Fact]
    public void NextGenerationRecordsBestsAndCarriesFundsAndFame()
    {
        Restart(d => {
            d.isDead = true; d.playerLiveValue = 12; d.learderPoint = 500; d.coinPoint = 1000;
            d.maxPlayerLiveValue = 3; d.maxLeaderPoint = 900; d.isNewLifeSupport = true; d.isGrave = true;
        });
        Do("onResetButton", "wait 1");
        // Twelve days beats the best of 3, while fame 500 does not beat 900. The generation count
        // goes from 1 to 2.
        Assert.Equal((12, 900, 2), (Data.maxPlayerLiveValue, Data.maxLeaderPoint, Data.resetValue));
        // Half of the 1000 in funds is carried. Fame 500 is kept here, while in the next test,
        // with the flag off, fame ends at 0.
        Assert.Equal((500, 500, 0, 5), (Data.coinPoint, Data.learderPoint, Data.playerLiveValue, Data.heroComeValue));
        Assert.False(Data.isDead || Data.isGrave || Data.isNewLifeSupport || Data.isReset);
        Assert.True(Scene<MainSceneScript>().showTutorialPanel.activeSelf);
        Assert.NotEmpty(Numbers(Data.playerStatus));
    }

    [Fact]
    public void CarriedFundsFollowSkillSixAndTheSupportCommand()
    {
        // From 1000 in funds, a plain restart carries 500. Skill 6 carries 1200, the support
        // command 1000, and both together 1500.
        foreach (var (skill6, coinSupport, expected) in new[] { (true, true, 1500), (true, false, 1200), (false, false, 500), (false, true, 1000) }) {
            Restart(d => {
                d.isDead = true; d.coinPoint = 1000; d.learderPoint = 50; d.isCoinSupport = coinSupport;
                d.playerStatus = skill6 ? Serialize(6) : string.Empty;
            });
            Do("onResetButton");
            Assert.Equal((expected, 0, false), (Data.coinPoint, Data.learderPoint, Data.isCoinSupport));
        }
    }

    [Fact]
    public void OtherMenuSwitchesSoundAndShowsCredits()
    {
        MainSceneScript main = Restart(d => { });
        Do("onMenu4Click");
        Assert.True(main.etcPanel.activeSelf);
        // The button shows the state it would switch to, so the off button appears while sound is
        // on.
        Assert.Equal("soundoffbutton", main.soundButton.sprite.name);
        Do("onSoundButton");
        Assert.True(Stored().isMute);
        Assert.Equal("soundonbutton", main.soundButton.sprite.name);
        Assert.Contains("sound: muted", log.ToString());
        Do("onMenu1Click");
        // While the other menu is open, the raise-funds button does not open its panel.
        Assert.False(main.showCoinWaitPanel.activeSelf);
        Do("onShowCreditButton");
        Assert.True(main.creditPanel.activeSelf);
        Do("onCreditCloseClick", "onCloseClick");
        Assert.False(main.creditPanel.activeSelf || main.etcPanel.activeSelf);
    }

    [Fact]
    public void ShareHandsOnTheRecordAroundAHiddenBannerAndMoreAppsOpensTheStore()
    {
        Restart(d => { d.playerLiveValue = 7; d.learderPoint = 321; });
        Do("onShareButton", "wait 1", "onMoreAppsButton");
        string text = log.ToString();
        int hide = text.IndexOf("ad: hide banner"), share = text.IndexOf("share: "), show = text.IndexOf("ad: show banner");
        // The banner is hidden before the share text is handed on and shown again after it.
        Assert.True(hide >= 0 && hide < share && share < show);
        Assert.Contains("生存:7日 名声:321 iOS:https://app.example/ios Android:https://app.example/android", text);
        Assert.Contains("open URL: https://play.google.com/store/apps/developer?id=ExampleDeveloper", text);
    }

    [Fact]
    public void PauseSavesTheGameInMainAndBuildScenes()
    {
        Restart(d => { });
        Data.coinPoint = 4242;
        // The host presses OnApplicationPause like a button, and the save reaches storage in
        // either scene.
        Do("OnApplicationPause true");
        Assert.Equal(4242, Stored().coinPoint);
        Do("onMenu2Click", "wait 1");
        Data.coinPoint = 777;
        Do("OnApplicationPause true");
        Assert.Equal(777, Stored().coinPoint);
    }

    [Fact]
    public void FadeManagerFadesOutLoadsAndFadesIn()
    {
        Host.Boot(folder);
        FadeManager.Instance.LoadLevel("StatusScene", 0.5f);
        int frames = 0;
        // Frames are counted until the scene changes: 0.5 s at 0.02 s per frame is 25 frames, with
        // up to two more allowed.
        for (; Application.loadedLevelName == "MainScene"; frames++) {
            Engine.Step();
        }
        Assert.InRange(frames, 25, 27);
        // The screen is nearly covered at the switch and nearly clear 0.6 s later.
        Assert.True(GUI.color.a > 0.9f);
        Do("wait 0.6");
        Assert.True(GUI.color.a < 0.1f);
        Assert.IsType<StausSceneScript>(Host.Scene);
        // No null-texture warning is logged by DrawTexture at any point of the fade.
        Assert.DoesNotContain("Warning", log.ToString());
    }
}
