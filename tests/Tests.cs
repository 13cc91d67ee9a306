/*
 * xUnit tests drive the example through Game.Start and Game.Command just as the console does, then
 * check the printed lines and the engine's static state. Play resets all the static state that a
 * test can change, and points PlayerPrefs at a fresh temporary file that Dispose deletes. Parallel
 * runs are turned off because every test shares the same static engine. Jobs follows the game's
 * flows, and Rules checks edge cases of saving and unlocking.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the example's scenes through its own commands, each test from a clean engine state with
// PlayerPrefs in a file of its own.
public abstract class Play : IDisposable
{
    /// <summary>
    /// This captures everything the engine and the scripts print; Printed reads it back.
    /// </summary>
    readonly StringWriter output = new StringWriter();
    /// <summary>
    /// GetTempFileName makes an empty file, which PlayerPrefs reads as holding no keys.
    /// </summary>
    readonly string prefs = Path.GetTempFileName();

    protected Play()
    {
        Engine.objects.Clear();
        Engine.scenes.Clear();
        Engine.loads.Clear();
        Engine.invokes.Clear();
        Engine.time = 0;
        Application.targetFrameRate = -1;
        Input.acceleration = default;
        Input.touches = new Touch[0];
        Social.scores.Clear();
        // The private static "created" flag would otherwise carry over from an earlier test.
        typeof(Commonobjs).GetField("created", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        // The path setter also drops the cached values, so the next read loads this test's file.
        PlayerPrefs.path = prefs;
        // Output is redirected before Start so that the first scene's prints are captured too.
        Console.SetOut(output);
    }

    public void Dispose() { File.Delete(prefs); }

    protected string Printed { get { return output.ToString(); } }
    protected static void Start(string platform = "Android") { Game.Start(platform, ""); }
    protected static void Do(params string[] lines) { foreach (var line in lines) Game.Command(line); }
    protected static GameObject Find(string name) { return GameObject.Find(name); }
    protected static Vector3 At(string name) { return Find(name).transform.localPosition; }
    protected static string Text(string name) { return Find(name).GetComponent<UILabel>().text; }
    protected static float Speed { get { return Find("LORISUIT_RB").GetComponent<Animator>().speed; } }

    /// <summary>
    /// The Menus test shows the load happening between 0.3 s and 0.5 s after a tap, so half a
    /// second is enough.
    /// </summary>
    protected static void StageSelect(string platform = "Android")
    {
        Start(platform);
        Do("tap START", "wait 0.5");
    }

    /// <summary>
    /// Button btn0n exists only when the stage is unlocked. Otherwise the tap just prints an error,
    /// and the test fails on later checks.
    /// </summary>
    protected static void Stage(int n)
    {
        StageSelect();
        Do("tap btn0" + n, "wait 0.5");
    }
}

public class Jobs : Play
{
    [Fact]
    public void Start_KeepsCommonsAndRunsTheTitle()
    {
        Start();
        Do("wait 1");
        Assert.Equal(60, Application.targetFrameRate);
        Assert.Contains("Authenticated", Printed);
        Assert.Equal(0.3f, At("Background").x, 3);
        Assert.Equal(60f, Find("Decoration01").transform.localEulerAngles.y, 2);
        Assert.Equal(300f, Find("Decoration02").transform.localEulerAngles.y, 2);
        Assert.Equal(310f, Find("Decoration03").transform.localEulerAngles.z, 2);
        Assert.Equal(120f, Find("Decoration04").transform.localEulerAngles.z, 2);
        Do("move Background 0.998 0 0", "wait 0.01");
        Assert.Equal(-1f, At("Background").x);
        Do("tap START", "wait 0.5", "tap Done", "wait 0.5");
        // Returning to Title must leave one scene loaded and exactly one Commons.
        Assert.Equal(new[] { "Title" }, Engine.scenes);
        Assert.Single(Engine.objects, o => o.name == "Commons");
    }

    [Theory]
    [InlineData("Android", "", "Androidinfo")]
    [InlineData("IPhonePlayer", "iPhone12", "iphoneinfo")]
    [InlineData("IPhonePlayer", "iPad8", "ipadinfo")]
    public void PlatformInfo_ShowsOnlyThePlatformsOwn(string platform, string model, string shown)
    {
        Game.Start(platform, model);
        Do("wait 0.1");
        Assert.Equal(new[] { shown }, new[] { "iphoneinfo", "ipadinfo", "Androidinfo" }.Where(n => Find(n) != null));
    }

    [Fact]
    public void Menus_SwitchTheTransitionOnAndLoadTheirSceneLater()
    {
        Start();
        // At 0.3 s the transition is active but Title is still loaded; the scene changes by 0.5 s.
        Do("tap START", "wait 0.3");
        Assert.Contains("Sound: button", Printed);
        Assert.NotNull(Find("transition"));
        Assert.Equal(new[] { "Title" }, Engine.scenes);
        Do("wait 0.2");
        Assert.Equal(new[] { "Stageselects" }, Engine.scenes);
        Do("tap Done", "wait 0.5", "tap MoreInfo", "wait 0.5");
        Assert.Equal(new[] { "Information" }, Engine.scenes);
        Do("tap Done", "wait 0.5");
        Assert.Equal(new[] { "Title" }, Engine.scenes);
    }

    [Theory]
    [InlineData("Android", "https://play.google.com/store/apps/developer?id=58+WORKS")]
    [InlineData("IPhonePlayer", "itms-apps://itunes.com/apps/vallavik", "http://www.vallavik.example/")]
    public void StoreAndWebsite_OpenThePlatformsPages(string platform, params string[] opened)
    {
        Start(platform);
        Do("tap MoreApps", "tap Website");
        // Substring(10) drops "Open URL: ", and Trim removes a "\r" left by Windows line ends.
        Assert.Equal(opened, Printed.Split('\n').Where(l => l.StartsWith("Open URL: ")).Select(l => l.Substring(10).Trim()));
    }

    [Fact]
    public void StageSelect_KeepsTheUnlockedStagesAndReportsTheTotal()
    {
        // With Stages at 3, btn01 to btn03 stay, and the total 5.5 + 7.25 is expected as 12.750
        // and reported as 12750.
        PlayerPrefs.SetInt("Stages", 3);
        PlayerPrefs.SetFloat("score01", 5.5f);
        PlayerPrefs.SetFloat("score02", 7.25f);
        StageSelect();
        Assert.NotNull(Find("btn03"));
        Assert.NotNull(Find("numb03"));
        Assert.Null(Find("btn04"));
        Assert.Null(Find("numb04"));
        Assert.Equal("Total Score : 12.750", Text("Totalscore"));
        Assert.Equal(12750, Social.scores["HazardGirl"]);
    }

    [Fact]
    public void StartAStage_SavesItsNumberAndLoadsIt()
    {
        // Without this unlock, btn02 would not exist to tap.
        PlayerPrefs.SetInt("Stages", 2);
        Stage(2);
        Assert.Equal(2, PlayerPrefs.GetInt("Stagesno"));
        Assert.Equal(new[] { "Stage02" }, Engine.scenes);
    }

    [Fact]
    public void Play_CountsDownSteersFollowsAndBoosts()
    {
        Stage(1);
        var start = float.Parse(Text("Labeltime"));
        Do("wait 1");
        Assert.Equal(start - 1, float.Parse(Text("Labeltime")), 2);
        // Three seconds of full tilt are expected to end exactly at x = 2 or -2.
        Do("tilt 1", "wait 3");
        Assert.Equal(2f, At("LORISUIT_RB").x);
        Do("tilt -1", "move LORISUIT_RB 0 0 50", "wait 3");
        Assert.Equal(-2f, At("LORISUIT_RB").x);
        Assert.Equal(new Vector3(-1.5f, 1.5f, 48), At("Main Camera"));
        Do("touch on", "wait 3");
        Assert.InRange(Speed, 6f, 6.05f);
        Do("touch off", "wait 3");
        Assert.InRange(Speed, 1.3f, 1.4f);
        // At z = 117 the runner is expected to stop, with the camera at z = 101 and tilted about
        // 15 degrees.
        Do("move LORISUIT_RB 0 0 117", "wait 0.5");
        Assert.Equal(0f, Speed);
        Assert.Equal(101f, At("Main Camera").z);
        Assert.InRange(Find("Main Camera").transform.localEulerAngles.x, 14f, 16f);
    }

    [Fact]
    public void Lose_ByTimeOrByFalling_StopsTheTimerAndAddsGameoverOnce()
    {
        Stage(1);
        Do("wait 31");
        Assert.Equal("0.000", Text("Labeltime"));
        // A fall is expected to add Gameover additively on top of the stage.
        Do("move LORISUIT_RB 0 -1 0", "wait 1");
        Assert.Equal(new[] { "Stage01", "Gameover" }, Engine.scenes);
        // After a retry a second fall must not add Gameover again, and the timer must stay frozen.
        Do("tap StageChoise", "wait 0.5", "move LORISUIT_RB 0 -1 0", "wait 0.1");
        var stopped = Text("Labeltime");
        Do("wait 1");
        Assert.Equal(new[] { "Stage01", "Gameover" }, Engine.scenes);
        Assert.Equal(stopped, Text("Labeltime"));
    }

    [Fact]
    public void Traps_SwitchTurnsGameObjectKAIAndBarrelsDrop()
    {
        Stage(1);
        // Each frame now advances 1/7 s, so "wait 2" runs 14 frames.
        Application.targetFrameRate = 7;
        Do("enter Switch", "wait 2", "enter Barrel01", "enter Barrel02");
        Assert.Contains("Sound: switch", Printed);
        Assert.Equal(new Vector3(1.4f, 0, 15), At("LightningState(Clone)"));
        Assert.Equal(90f, Find("GameObjectKAI").transform.localEulerAngles.z, 3);
        Assert.Equal(new[] { new Vector3(-1.7f, 9, 33.5f), new Vector3(1.1f, 20, 48.5f), new Vector3(1.7f, 13, 68.5f), new Vector3(-1, 17, 70.5f), new Vector3(0.1f, 40, 73.5f) },
            Engine.objects.Where(o => o.name == "tabuP(Clone)").Select(o => o.transform.localPosition));
    }

    [Fact]
    public void Clear_SavesTheTimeUnlocksTheNextStageAndReports()
    {
        Stage(1);
        Do("move LORISUIT_RB 1 0 118", "wait 1", "enter Goal", "wait 0.1");
        var left = float.Parse(Text("Labeltime"));
        Assert.Equal(left, PlayerPrefs.GetFloat("score01i"), 3);
        Assert.Equal(left, PlayerPrefs.GetFloat("score01"), 3);
        Assert.Equal(2, PlayerPrefs.GetInt("Stagesno"));
        Assert.Equal(2, PlayerPrefs.GetInt("Stages"));
        // The board score is the saved time times 1000, truncated to an int.
        Assert.Equal((int)(PlayerPrefs.GetFloat("score01") * 1000), Social.scores["HazardGirl"]);
        Assert.Equal(new[] { "Stage01", "Stageclear" }, Engine.scenes);
        Assert.Equal(new Vector3(1, 0.5f, 118), At("LightningState(Clone)"));
    }

    [Fact]
    public void ClearScreen_ShowsTheLatestAndTheBestTime()
    {
        // The earlier 29.5 is expected to stay as the best, while LatestTime matches the timer.
        PlayerPrefs.SetFloat("score01", 29.5f);
        Stage(1);
        Do("wait 1", "enter Goal", "wait 0.1");
        Assert.Equal(Text("Labeltime"), Text("LatestTime"));
        Assert.Equal("29.500", Text("BestTime"));
    }

    [Fact]
    public void NextOrRetry_LoadsTheStageThatStagesnoNames()
    {
        // All nine stages are open. A retry after a time-out reloads Stage09 alone, and clearing
        // it leads to Ending.
        PlayerPrefs.SetInt("Stages", 9);
        Stage(9);
        Do("wait 31", "tap StageChoise", "wait 0.5");
        Assert.Equal(new[] { "Stage09" }, Engine.scenes);
        Do("enter Goal", "wait 0.1", "tap StageChoise", "wait 0.5");
        Assert.Equal(new[] { "Ending" }, Engine.scenes);
        Assert.StartsWith("Total Score : 29.", Text("Totalscore"));
    }

    [Fact]
    public void Leaderboard_ShowsTheTotalTimes1000()
    {
        PlayerPrefs.SetFloat("score01", 5.5f);
        // 5.5 + 1.25 gives 6.75, which reports as 6750.
        PlayerPrefs.SetFloat("score09", 1.25f);
        StageSelect();
        Do("tap GameCenter");
        Assert.Contains("Leaderboard HazardGirl: 6750", Printed);
    }

    [Theory]
    [InlineData("Android", " https://play.google.com/store/apps/details?id=YOUR_PACKAGE_NAME")]
    [InlineData("IPhonePlayer", "http://itunes.apple.com/app/idYOUR_APP_ID | {0}/Raw/socialimage.png")]
    public void Share_SendsTheScoreAndTheStoreLink(string platform, string tail)
    {
        PlayerPrefs.SetFloat("score01", 5.5f);
        StageSelect(platform);
        Do("tap SocialCon");
        Assert.Contains("Share: Hazard Girl SCORE : 5.5 | " + string.Format(tail, Application.dataPath) + "\n", Printed);
    }

    [Fact]
    public void Information_ASwipeTurnsTheCube()
    {
        Start();
        // One frame of a -20 swipe, then a held touch for 0.5 s, is expected to leave the cube at
        // 2 degrees about y.
        Do("tap MoreInfo", "wait 0.5", "swipe -20", "touch on", "wait 0.5");
        Assert.Equal(2f, Find("Cube").transform.localEulerAngles.y, 3);
    }
}

public class Rules : Play
{
    [Fact]
    public void Scoresave_WithNoTimeLeft_SavesNothing()
    {
        Stage(1);
        // A clear after the time has run out saves nothing, keeps Stagesno at 1 and spawns no
        // effect.
        Do("wait 31", "enter Goal", "wait 0.1");
        Assert.Equal(0f, PlayerPrefs.GetFloat("score01i"));
        Assert.Equal(1, PlayerPrefs.GetInt("Stagesno"));
        Assert.Equal(new[] { "Stage01", "Gameover" }, Engine.scenes);
        Assert.Null(Find("LightningState(Clone)"));
    }

    [Fact]
    public void Scoresave_WithAStageOutside1To9_SavesNothingButSpawnsTheEffect()
    {
        Stage(1);
        // This is set after the stage has loaded, so Scoresave sees a stage number outside 1 to 9.
        PlayerPrefs.SetInt("Stagesno", 0);
        Do("enter Goal", "wait 0.1");
        Assert.Equal(0f, PlayerPrefs.GetFloat("score01"));
        Assert.Equal(0, PlayerPrefs.GetInt("Stages"));
        Assert.Equal(new[] { "Stage01" }, Engine.scenes);
        Assert.NotNull(Find("LightningState(Clone)"));
    }

    [Fact]
    public void Clear_CountsOnce_AndAReplayNeverRelocksStages()
    {
        PlayerPrefs.SetInt("Stages", 5);
        Stage(1);
        // Two clears must count once and leave the higher Stages value unchanged.
        Do("enter Goal", "wait 0.1", "enter Goal", "wait 0.1");
        Assert.Equal(2, PlayerPrefs.GetInt("Stagesno"));
        Assert.Equal(5, PlayerPrefs.GetInt("Stages"));
        Assert.Equal(new[] { "Stage01", "Stageclear" }, Engine.scenes);
    }

    [Theory]
    [InlineData(0, 1)]
    [InlineData(10, 9)]
    public void StageCLoad_KeepsOnlyTheUnlockedButtons(int stages, int open)
    {
        PlayerPrefs.SetInt("Stages", stages);
        StageSelect();
        Assert.Equal(open, Enumerable.Range(1, 9).Count(i => Find("btn0" + i) != null));
        Assert.Equal(open - 1, Enumerable.Range(2, 8).Count(i => Find("numb0" + i) != null));
    }
}
