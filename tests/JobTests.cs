/*
 * Runs Program.Main as a whole game: it feeds commands through a redirected Console and cuts the
 * output into screens at the blank line Show writes after each. Screen 0 is the starting menu, and
 * screen k follows the k-th command. X reads an object's printed x or z back as a number.
 * Application and Time hold static state, so a test must reset whatever a previous one changed.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// Play types lines, split at ';', into Program.Main; screen k is what line k printed and the screen after.
public class JobTests
{
    static string[] Play(string lines)
    {
        // Without this, a test that ran after one that quit would see Main return after its first
        // command.
        Application.hasQuit = false;
        Console.SetIn(new StringReader(lines.Replace(';', '\n')));
        var output = new StringWriter();
        Console.SetOut(output);
        Program.Main();
        // After a final screen the last piece is empty. After QuitGame it holds only what was
        // printed before Main returned.
        return output.ToString().Split("\n\n");
    }

    static float X(string screen, string name, int axis = 1) => float.Parse(Regex.Match(screen, $"  {name} \\((\\S+), \\S+, (\\S+)\\)").Groups[axis].Value);

    /// <summary>
    /// Each of the ball's x and z, divided by the speed, must round to 3, 4, 5 or 6.
    /// </summary>
    static void AssertServed(string screen, float speed) =>
        Assert.All(new[] { 1, 2 }, axis => Assert.Contains(Math.Round(Math.Abs(X(screen, "ball", axis)) / speed, 3), new[] { 3.0, 4, 5, 6 }));

    [Fact]
    public void MenuOpensScenesPlaysItsSoundAndQuits()
    {
        var s = Play("menu PlayGame;menu BackToMenu;menu PlayGame2;menu PlayPing;menu QuitGame;menu PlayGame");
        Assert.StartsWith("vs computer,", s[1]);
        Assert.StartsWith("menu,", s[2]);
        Assert.StartsWith("two players,", s[3]);
        Assert.StartsWith("menu plays its sound", s[4]);
        // QuitGame prints QUIT! and Main returns without a screen, so the last PlayGame is never
        // read.
        Assert.Equal(new[] { "QUIT!\n" }, s[5..]);
    }

    [Fact]
    public void ServeCountsDownThenMovesTheBall()
    {
        var s = Play("menu PlayGame2;wait 1;wait 1;wait 1;wait 1");
        // Screens 1 to 3 count 3, 2, 1 with the ball still at (0, 1.135, 0). By screen 4 the
        // countdown text is empty or disabled.
        for (int i = 1; i <= 3; i++) Assert.Contains($"ball (0, 1.135, 0)\n  text (0, 0, 0)\n  cntdwn (0, 0, 0) \"{4 - i}\"", s[i]);
        Assert.Contains("cntdwn (0, 0, 0)\n", s[4]);
        AssertServed(s[5], 1f);
    }

    [Fact]
    public void PaddlesMoveOnTheirAxesAndOnlyTheBallPlaysTheirSound()
    {
        var s = Play("menu PlayGame2;axis Horizontal 1;axis Horizontal2 -1;wait 1;axis Horizontal 0;axis Horizontal2 0;wait 1;hit paddle_1 ball;hit paddle_1 paddle_2");
        Assert.Contains("paddle_1 (4, 0, -8)\n  paddle_2 (-4, 0, 8)", s[7]);
        Assert.StartsWith("paddle_1 plays its sound", s[8]);
        Assert.DoesNotContain("plays", s[9]);
    }

    [Fact]
    public void ComputerPaddleFollowsTheBallOnlyAgainstTheComputer()
    {
        var s = Play("menu PlayGame;wait 4;menu BackToMenu;menu PlayGame2;wait 4");
        Assert.Equal(X(s[2], "ball"), X(s[2], "paddle_2"));
        Assert.Equal(0f, X(s[5], "paddle_2"));
    }

    [Fact]
    public void GoalsScoreRaisePitchAndSpeedAndFivePointsWin()
    {
        var s = Play("menu PlayGame2;wait 4;enter goal_1 ball;wait 4;enter goal_2 ball;enter goal_2 ball;enter goal_2 ball;enter goal_2 ball;enter goal_2 ball");
        Assert.Contains("two players, pitch 1.1\n", s[3]);
        Assert.Contains("cntdwn (0, 0, 0) \"3\"", s[3]);
        AssertServed(s[4], 1.2f);
        Assert.Contains("text (0, 0, 0) \"Player 1 wins!\"", s[9]);
    }

    [Fact]
    public void ScoresShowFromTheNextFrame()
    {
        var s = Play("menu PlayGame2;enter goal_1 ball;wait 0.02");
        // Screen 2, right after the goal, still shows the old score. One frame later, score_2
        // reads 1.
        Assert.Contains("score_1 (0, 0, 0) \"0\"\n  score_2 (0, 0, 0) \"1\"", s[3]);
    }

    [Fact]
    public void MatchControlsRestartResetPitchAndDestroyTheBall()
    {
        // Play does not reset timeScale, so this test shows that Restart brings it back to 1.
        Time.timeScale = 0f;
        var s = Play("menu PlayGame2;enter goal_1 ball;goal_1 SetPitch;ball Restart;wait 0.02;ball destroyBall");
        Assert.Contains("two players, pitch 1\n", s[3]);
        Assert.Contains("score_2 (0, 0, 0) \"0\"", s[5]);
        Assert.Equal(1f, Time.timeScale);
        Assert.DoesNotContain("  ball (", s[6]);
    }

    [Fact]
    public void CameraStartsRaised() => Assert.Contains("camera (0, 1.135, 0)", Play("menu PlayGame")[1]);
}
