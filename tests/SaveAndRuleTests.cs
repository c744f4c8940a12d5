/*
 * Checks the save layer and the game rules behind it. Keyed saves load back, a missing key loads
 * as null, and the component's own save is read again at boot. Honor titles come from the first
 * branch that fits. Event numbers map to types by range. Luck raises how often special events are
 * drawn.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Xunit;

public class SaveAndRuleTests : GameTest
{
    /// <summary>
    /// Serializable on purpose, so it writes out under a key without error and the failure only
    /// comes when it is read back as SaveData.
    /// </summary>
    [Serializable]
    public class Foreign { public int value; }

    [Fact]
    public void SaveDataRoundTripsUnderAppSaveAndForeignTypesAreRefused()
    {
        Host.Boot(folder);
        FileController.Save("Key", new SaveData { coinPoint = 12, honorCollection = Serialize(3) });
        SaveData loaded = FileController.Load<SaveData>("Key");
        Assert.Equal(12, loaded.coinPoint);
        Assert.Equal(new[] { 3 }, Numbers(loaded.honorCollection));
        Assert.Null(FileController.Load<SaveData>("None"));

        FileController files = SaveManager.Instance.GetComponent<FileController>();
        files.save(new SaveData { learderPoint = 34 });
        Host.Boot(folder);
        // The second Boot reads what files.save wrote, so the saved value shows up both through
        // load and in the booted Data.
        Assert.Equal(34, files.load().learderPoint);
        Assert.Equal(34, Data.learderPoint);

        // Overwriting the boot key with another type must make the typed load throw, not return
        // null or a default.
        FileController.Save("AppSave", new Foreign { value = 1 });
        Assert.Throws<SerializationException>(() => FileController.Load<SaveData>("AppSave"));
    }

    [Fact]
    public void HonorNoTakesTheFirstBranchThatFits()
    {
        Assert.Equal(12, GameDataScript.getHonorNo(300000, 10000, 60, 40, true));
        Assert.Equal(11, GameDataScript.getHonorNo(300000, 10000, 60, 40, false));
        Assert.Equal(10, GameDataScript.getHonorNo(300000, 9999, 50, 40, true));
        Assert.Equal(9, GameDataScript.getHonorNo(299999, 10000, 1, 40, true));
        Assert.Equal(8, GameDataScript.getHonorNo(300000, 3000, 1, 40, true));
        Assert.Equal(7, GameDataScript.getHonorNo(100000, 3000, 1, 40, true));
        Assert.Equal(6, GameDataScript.getHonorNo(99999, 3000, 1, 40, true));
        Assert.Equal(5, GameDataScript.getHonorNo(30000, 1000, 1, 40, true));
        Assert.Equal(4, GameDataScript.getHonorNo(29999, 1000, 3, 40, true));
        Assert.Equal(2, GameDataScript.getHonorNo(0, 0, 4, 40, true));
        Assert.Equal(3, GameDataScript.getHonorNo(0, 0, 4, 30, false));
        Assert.Equal(1, GameDataScript.getHonorNo(0, 0, 4, 29, false));
    }

    [Fact]
    public void EventTypesFollowTheirRanges()
    {
        // Each entry is the first event number of a type, so the type is the count of starts at or
        // below the number. For example, 13 has starts 1, 5 and 13, giving type 3.
        int[] firstOfType = { 1, 5, 13, 18, 26, 31, 35, 39, 44 };
        for (int no = 1; no <= 47; no++) {
            Assert.Equal(firstOfType.Count(first => first <= no), GameDataScript.getEventType(no));
        }
        // Events 48 to 50 fall outside the ranges and each has its own type.
        Assert.Equal(new[] { 2, 4, 10 }, new[] { 48, 49, 50 }.Select(GameDataScript.getEventType));
    }

    [Fact]
    public void LuckMakesTheSpecialEventsLikelier()
    {
        // 20000 draws keep the bounds wide enough that random variation should not fail the test.
        int[] lucky = Enumerable.Range(0, 20000).Select(_ => GameDataScript.getEventNo(true)).ToArray();
        int[] plain = Enumerable.Range(0, 20000).Select(_ => GameDataScript.getEventNo(false)).ToArray();
        Assert.All(lucky.Concat(plain), no => Assert.InRange(no, 1, 50));
        // 800 to 1200 of the lucky draws is about 4 to 6 percent, against about 0.9 to 2.5 percent
        // for plain draws.
        Assert.InRange(lucky.Count(no => no >= 48), 800, 1200);
        Assert.InRange(plain.Count(no => no >= 48), 180, 500);
    }
}
