/*
 * Drives the example scene through Launch, Press and Engine.Run, then checks saved PlayerPrefs,
 * which objects are shown and what the Play Games stub kept. PlayerPrefs writes one file in the
 * working directory and Engine keeps static state, so the assembly attribute runs tests one at a
 * time rather than letting them overwrite each other. Launch builds a fresh scene and runs its
 * first frame, as Main does.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using GooglePlayGames;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts with PlayerPrefs emptied and builds the example's own scene.</summary>
public class GameTests
{
    /// <summary>
    /// xUnit makes a new instance per test, so each test begins with no saved keys and GetInt reads
    /// 0 for all.
    /// </summary>
    public GameTests() => PlayerPrefs.DeleteAll();

    static Scene Launch()
    {
        var scene = Scene.Build();
        Engine.Frame();
        return scene;
    }

    static PlayGamesPlatform Service => PlayGamesPlatform.Instance;

    static bool Shown(string name) => Scene.Named(name).activeSelf;

    static float PlantSize(int i) => Scene.Named("P" + i).transform.localScale.x;

    static int Count(string tag) => Engine.objects.Count(o => o.tag == tag);

    static bool Muted(Scene scene) => scene.initialisation.soundSource.GetComponent<AudioSource>().mute;

    [Fact]
    public void LaunchRestoresTheSavedState()
    {
        // Saves plant 3 as chosen and unlocked, sound muted, 7 grame and 4 pateeCrescute.
        foreach (var (key, value) in new[] { ("pateuC", 3), ("pateu3", 1), ("Mute", 1), ("grame", 7), ("pateeCrescute", 4) })
            PlayerPrefs.SetInt(key, value);
        var scene = Launch();
        Assert.Equal(new[] { 3 }, Enumerable.Range(1, 15).Where(i => Shown("P" + i)));
        // An unlocked plant shows its choose button and D3H and hides CP3, LK3 and D3; a locked
        // plant shows the opposite set.
        Assert.Equal(new[] { true, false, false, false, true }, new[] { "AP3", "CP3", "LK3", "D3", "D3H" }.Select(Shown));
        Assert.Equal(new[] { false, true, true, true, false }, new[] { "AP4", "CP4", "LK4", "D4", "D4H" }.Select(Shown));
        Assert.True(Muted(scene));
        Assert.True(scene.initialisation.butonUnMute.activeSelf);
        Assert.False(scene.initialisation.butonMute.activeSelf);
        Assert.Equal("7 P", scene.score.pateu_score.text);
        Assert.Equal(7, Service.scores["LEADERBOARD_ID_1"]);
        Assert.Equal(4, Service.scores["LEADERBOARD_ID_2"]);
        // A relaunch reports the saved total again, now 9.
        PlayerPrefs.SetInt("grame", 9);
        Launch();
        Assert.Equal(9, Service.scores["LEADERBOARD_ID_1"]);
    }

    [Fact]
    public void PlantGrowsAndPops()
    {
        var scene = Launch();
        // 2.2 seconds is 132 frames, enough for plant 1 to pop once.
        Engine.Run(2.2f);
        Assert.InRange(PlantSize(1), 0.1f, 0.2f);
        Assert.Equal(1, PlayerPrefs.GetInt("grame"));
        Assert.Equal("1 P", scene.score.pateu_score.text);
        // A pop worth 1, the first of Scene's Values, reports ACHIEVEMENT_ID_5.
        Assert.Equal(100, Service.progress["ACHIEVEMENT_ID_5"]);
        var coins = Engine.objects.Where(o => o.tag == "Dolar").ToList();
        Assert.Equal(3, coins.Count);
        // Coins spawn at y 1 with no gravity, so being above it shows they have risen.
        Assert.All(coins, coin => Assert.True(coin.transform.position.y > 1));
        Assert.Equal(1, PlayerPrefs.GetInt("pateeCrescute"));
        Assert.Equal(1, Service.scores["LEADERBOARD_ID_2"]);
        Assert.Equal(100, Service.progress["ACHIEVEMENT_ID_1"]);
        Assert.Equal(new[] { 1, 1, 1 }, new[] { "ACHIEVEMENT_ID_2", "ACHIEVEMENT_ID_3", "ACHIEVEMENT_ID_4" }.Select(id => Service.steps[id]));
    }

    [Fact]
    public void RainGrowsThePlantAndSkipsTheNextRainFreeBonus()
    {
        var scene = Launch();
        // With both bounds 0 the drop falls straight over plant 1; the loop waits up to 2 seconds
        // for it to be gone.
        scene.createRain.max_left = scene.createRain.max_right = 0;
        Assert.True(scene.Press("rain"));
        for (int frame = 0; frame < 120 && Count("Rain") > 0; frame++) Engine.Frame();
        // At x 3 this drop misses the plant.
        scene.createRain.max_left = scene.createRain.max_right = 3;
        Assert.True(scene.Press("rain"));
        Assert.Equal(1, Count("Rain"));
        Engine.Run(0.1f);
        Assert.InRange(PlantSize(1), 0.48f, 0.5f);
        Engine.Run(1.5f);
        Assert.Equal(1, PlayerPrefs.GetInt("pateeCrescute"));
        // The pop after the rain counts but reports neither ACHIEVEMENT_ID_1 nor _4; the next
        // rain-free pop reports ID_1.
        Assert.False(Service.progress.ContainsKey("ACHIEVEMENT_ID_1"));
        Assert.False(Service.steps.ContainsKey("ACHIEVEMENT_ID_4"));
        Engine.Run(2);
        Assert.Equal(2, PlayerPrefs.GetInt("pateeCrescute"));
        Assert.Equal(100, Service.progress["ACHIEVEMENT_ID_1"]);
        // Reads the private newRaindrop list, which must hold only the template once the copies
        // are gone.
        var drops = (List<GameObject>)typeof(CreateRain).GetField("newRaindrop", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(scene.createRain);
        Assert.Equal(new[] { scene.createRain.initialRaindrop }, drops);
    }

    [Fact]
    public void EdgesDestroyMissedDropsAndRisenCoins()
    {
        var scene = Launch();
        Engine.Run(2.1f);
        Assert.Equal(3, Count("Dolar"));
        scene.createRain.max_left = scene.createRain.max_right = 3;
        scene.Press("rain");
        Engine.Run(1.5f);
        Assert.Equal(0, Count("Dolar"));
        Assert.Equal(0, Count("Rain"));
    }

    [Fact]
    public void BuyingTakesThePriceAndUnlocksOnlyWhenAffordable()
    {
        PlayerPrefs.SetInt("grame", 3);
        var scene = Launch();
        // Plant 3 costs 4, more than the 3 saved, so the press is accepted but nothing changes.
        Assert.True(scene.Press("buy 3"));
        Assert.Equal(3, PlayerPrefs.GetInt("grame"));
        Assert.True(Shown("CP3"));
        Assert.False(Shown("AP3"));
        // Plant 2 costs 2, leaving 3 − 2 = 1.
        Assert.True(scene.Press("buy 2"));
        Assert.Equal(1, PlayerPrefs.GetInt("grame"));
        Assert.Equal("1 P", scene.score.pateu_score.text);
        Assert.Equal(1, PlayerPrefs.GetInt("pateu2"));
        Assert.True(Shown("AP2"));
        Assert.False(Shown("CP2"));
    }

    [Fact]
    public void ChoosingShowsAnUnlockedPlantAlone()
    {
        PlayerPrefs.SetInt("pateu2", 1);
        var scene = Launch();
        Assert.True(scene.Press("choose 2"));
        Assert.Equal(new[] { 2 }, Enumerable.Range(1, 15).Where(i => Shown("P" + i)));
        // AP3 is hidden while plant 3 is locked, so choosing it is refused.
        Assert.False(scene.Press("choose 3"));
        Assert.Equal(2, PlayerPrefs.GetInt("pateuC"));
    }

    [Fact]
    public void MuteAndUnmuteAreKeptForTheNextLaunch()
    {
        var scene = Launch();
        Assert.True(scene.Press("mute"));
        Assert.True(Muted(scene));
        Assert.Equal(1, PlayerPrefs.GetInt("Mute"));
        // The mute button is hidden now, so this press is refused.
        Assert.False(scene.Press("mute"));
        scene = Launch();
        Assert.True(Muted(scene));
        Assert.True(scene.Press("unmute"));
        Assert.False(Muted(Launch()));
    }

    [Fact]
    public void DeleteWipesEveryKey()
    {
        PlayerPrefs.SetInt("pateu2", 1);
        PlayerPrefs.SetInt("Mute", 1);
        var scene = Launch();
        scene.Press("choose 2");
        Engine.Run(2.2f);
        Assert.True(scene.Press("delete"));
        Assert.All(new[] { "grame", "pateeCrescute", "gpluslogin", "pateuC", "pateu2", "Mute" }, key => Assert.Equal(0, PlayerPrefs.GetInt(key)));
        Assert.Equal("0 P", scene.score.pateu_score.text);
    }

    [Fact]
    public void AddPateuClampsANegativeTotalAndRewardsListedAmountsOnly()
    {
        PlayerPrefs.SetInt("grame", -5);
        var scene = Launch();
        // The saved −5 is not added: 25 is stored, and 25 reports ACHIEVEMENT_ID_9.
        Assert.True(scene.score.AddPateu(25));
        Assert.Equal(25, PlayerPrefs.GetInt("grame"));
        Assert.Equal(100, Service.progress["ACHIEVEMENT_ID_9"]);
        // 3 is not among the listed amounts, so no further progress is reported.
        Assert.True(scene.score.AddPateu(3));
        Assert.Single(Service.progress);
    }
}
