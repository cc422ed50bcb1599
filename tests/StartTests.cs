/*
 * Each test drives the whole game through Program.Play and checks only the printed text. Run sends
 * the console to a new StringWriter, plays the lines and returns everything printed. Looks splits
 * that text at a scene's look header, so looks[0] is what came before the first look and looks[i]
 * is the i-th look plus the output that followed it. PlayerPrefs is static, so stars and unlocks
 * saved in one run stay for later runs and later tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test types lines into the start, as a user does, and reads what it prints. Locks are
/// tried on aircraft slot 3 and level 3.
/// </summary>
public class StartTests
{
    StringWriter output;

    string Run(params string[] lines)
    {
        Console.SetOut(output = new StringWriter());
        Program.Play(new StringReader(string.Join("\n", lines)));
        return output.ToString();
    }

    /// <summary>
    /// What each look printed, after the lines before it.
    /// </summary>
    static string[] Looks(string text, string scene) => text.Split("[" + scene + "]\n");

    /// <summary>
    /// The first line of a look that names the object, or null.
    /// </summary>
    static string Line(string look, string name) => look.Split('\n').FirstOrDefault(l => l.StartsWith(name + " "));

    /// <summary>
    /// The numbers on the object's line: position, then rotation.
    /// </summary>
    static float[] At(string look, string name) => Regex.Matches(Line(look, name), @"-?\d+\.\d").Select(m => float.Parse(m.Value)).ToArray();

    /// <summary>
    /// Goes from aircraft slot 1, which is always open, through level 1 into the game. Its own look
    /// is looks[1].
    /// </summary>
    string[] Play(int seconds, params string[] lines) => Looks(Run(new[] { "choose", "level", "pick 1", "start", "wait " + seconds, "look" }.Concat(lines).ToArray()), "Game");

    [Fact]
    public void AircraftSelectWrapsAndKeepsLockedAircraft()
    {
        string[] looks = Looks(Run("left", "look", "choose", "right", "look", "choose"), "Main");
        // Look prints only active objects, so a non-null line means the object is shown and null
        // means it is hidden.
        Assert.NotNull(Line(looks[1], "air3"));
        Assert.NotNull(Line(looks[1], "lock"));
        // The Android stub never calls back, so a locked choice stays in Main.
        Assert.Contains("Android: UnlockAirplane", looks[1]);
        Assert.DoesNotContain("scene SelectLv", looks[1]);
        Assert.NotNull(Line(looks[2], "air1"));
        Assert.Null(Line(looks[2], "lock"));
        Assert.Contains("scene SelectLv", looks[2]);
    }

    [Fact]
    public void LevelSelectShowsTaskAndKeepsLockedLevels()
    {
        // Look ends each line with the Text's text after the rotation's ")", so EndsWith(") ...")
        // checks the whole text.
        string text = Run("choose", "level", "pick 3", "look", "start");
        Assert.EndsWith(") 3", Line(text, "Title_text"));
        Assert.EndsWith(") " + Common.Task_Mission_text_EN[2], Line(text, "Task_text"));
        Assert.NotNull(Line(text, "star3"));
        Assert.Null(Line(text, "lit"));
        Assert.Contains("Android: UnlockLevel", text);
        Assert.DoesNotContain("scene Game", text);
        // As Unity's Android bridge hands on the call after the video.
        GameObject.Find("SelectLv").SendMessage("UnlockLevel", "");
        // The tap's frame step loads the scene queued by UnlockLevel.
        Program.Tap("look");
        Assert.Contains("scene Game", output.ToString());
        Assert.True(Common.Get_Level_Lock(3));

        string[] looks = Looks(Run("choose", "freedom", "level", "back", "look", "back"), "SelectLv");
        Assert.Contains("Android: UnlockFreedom", looks[0]);
        Assert.DoesNotContain("scene Game", looks[0]);
        Assert.NotNull(Line(looks[1], "ChooseMode"));
        Assert.Null(Line(looks[1], "Level_Mode"));
        Assert.Contains("scene Main", looks[1]);
    }

    [Fact]
    public void TutorialShowsHintsInOrderThenTheMission()
    {
        // Wait 0 still steps one frame, so looks[1] is the first hint. Six waits of 5 s and one of
        // 6 s put looks[8] at about 36 s, which is why the other game tests start with Play(36).
        string[] looks = Play(0, Enumerable.Repeat(new[] { "wait 5", "look" }, 6).SelectMany(l => l).Append("wait 6").Append("look").ToArray());
        string[] hints = (string[])typeof(NewUser).GetField("teach_text_EN", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(new NewUser());
        for (int i = 0; i < hints.Length; i++)
        {
            Assert.EndsWith(") " + hints[i], Line(looks[i + 1], "tips"));
        }
        Assert.Null(Line(looks[8], "tips"));
        Assert.NotNull(Line(looks[8], "mission_pointer"));
        Assert.NotNull(Line(looks[8], "point2"));
    }

    [Fact]
    public void PassengerBoardsAndLastCheckpointWins()
    {
        // The drag frame plus wait 1 make 51 frames of 1/50 s, or 1.02 s, between looks[1] and
        // looks[2]. At 4 units a second that is 4.08, inside the range.
        string[] looks = Play(36, "touch point1", "wait 1", "look", "touch man", "look", "touch point2");
        // The plane stands at the origin; the passenger walks 4 units a second toward it.
        float[] before = At(looks[1], "man");
        float[] after = At(looks[2], "man");
        Assert.InRange(MathF.Sqrt(before[0] * before[0] + before[2] * before[2]) - MathF.Sqrt(after[0] * after[0] + after[2] * after[2]), 3.9f, 4.3f);
        Assert.Null(Line(looks[3], "man"));
        Assert.Contains("Android: GameWin", looks[3]);

        // Level 1 shows the 3 stars that GameWin saved. Level 2 has none saved.
        looks = Looks(Run("choose", "level", "pick 1", "look", "close", "pick 2", "look"), "SelectLv");
        Assert.Equal(3, looks[1].Split('\n').Count(l => l.StartsWith("lit ")));
        Assert.Null(Line(looks[2], "lit"));
    }

    [Fact]
    public void RingsRiseAndWrapDragTurnsCameraRotorsTurn()
    {
        // At returns the position as indices 0 to 2 and the rotation as 3 to 5, so [1] is the
        // ring's height and [4] is the yaw.
        string[] looks = Play(36, "drag 30", "wait 1", "look", "wait 8", "look");
        Assert.InRange(At(looks[2], "ring1")[1] - At(looks[1], "ring1")[1], 19.9f, 20.9f);
        Assert.True(At(looks[3], "ring1")[1] < At(looks[2], "ring1")[1]);
        Assert.Equal(10, At(looks[2], "CameraPivot")[4]);
        Assert.True(At(looks[2], "rotor1")[4] > At(looks[1], "rotor1")[4]);
    }
}
