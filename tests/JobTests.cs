/*
 * Drives a Host through scripted key sequences and checks parts of the status line that Frame
 * returns. The theory replays short frame scripts through Run and looks for a substring. The fact
 * sends collisions from a cube and checks that only the player sets off the button and the spikes.
 */
using UnityEngine;
using Xunit;

public class JobTests
{
    readonly Host host = new();

    // "keys*count;...": keys split by ',', each held count frames; returns the last line.
    string Run(string frames)
    {
        var line = "";
        foreach (var frame in frames.Split(';'))
        {
            var repeat = frame.Split('*');
            // Example: ";space;*10" gives one frame with no key, one with space, then ten with no
            // key, because an empty frame splits to a single empty key.
            for (var i = repeat.Length > 1 ? int.Parse(repeat[1]) : 1; i > 0; i--) line = host.Frame(repeat[0].Split(','));
        }
        return line;
    }

    [Theory]
    [InlineData("right*2;q", "player (0.00, 1.00, 0.00) facing 270 camera (0.20, 3.30, -17.40)")]
    [InlineData(";space;*10;space", "player (0.00, 2.79, 0.00)")]
    [InlineData("d,left shift,space", "moving True running True jumping True")]
    [InlineData("d,left shift,space;", "moving False running False jumping False")]
    [InlineData("right*310", "player (315.00, 1.00, -0.95)")]
    [InlineData("*250;left*164", "player (0.00, 0.00, 0.00)")]
    [InlineData("right*251", "player (315.00, 10.00, 1.00) facing 90 camera (49.80, 3.30, -17.40)")]
    [InlineData(";space;", "camera (0.00, 3.49, -17.40)")]
    [InlineData("", "cubeA False cubeB True")]
    [InlineData(";left ctrl*2", "cubeA True cubeB False")]
    [InlineData(";left ctrl;;left ctrl", "cubeA False cubeB True")]
    [InlineData("right*399", "player (0.00, 0.00, 0.00)")]
    public void TypedKeys(string frames, string expected) => Assert.Contains(expected, Run(frames));

    [Fact]
    public void OnlyThePlayerSetsOffTheButtonAndTheSpikes()
    {
        Run("right*10");
        // These collisions come from cubeA, so the next assert expects the door to stay active.
        foreach (var touched in new[] { host.button, host.spikes })
            touched.SendMessage("OnCollisionEnter", new Collision { gameObject = host.cubeA });
        Assert.Matches(@"player \(2.00,.* door True", Run("right"));
        // After 111 frames at 0.2 per frame the player has passed x = 20, where the button sits,
        // so the door must now be inactive.
        Assert.EndsWith("door False", Run("right*100"));
        Assert.False(host.button.activeSelf);
    }
}
