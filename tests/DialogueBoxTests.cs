using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the scene that the example builds, one command at a time, as a user would type them.
/// </summary>
public class DialogueBoxTests
{
    public DialogueBoxTests()
    {
        Program.Start();
    }

    static string Play(params string[] commands)
    {
        string screen = null;
        foreach (string command in commands)
        {
            screen = Program.Run(command);
        }
        return screen;
    }

    static DialogueScript Dialogue
    {
        get { return UnityEngine.Object.FindObjectOfType<DialogueScript>(); }
    }

    [Fact]
    public void BoxOpensShowsLinesAndClosesAtStopperOrCloseLine()
    {
        Assert.Equal(346, Dialogue.Stopper);
        Assert.Equal("Scene1 | Selkie: Line 7 | DialogueBox Audio1", Play("Character1 5 8", "click", "click"));
        Assert.Equal("Scene1 | Audio1", Play("click"));
        Assert.Equal(8, Dialogue.CurrentLine);
        Play("Character1 13 28", "click");
        Assert.False(Dialogue.Flag);
        Assert.Equal(13, Dialogue.CurrentLine);
        Assert.Equal("Scene1 | Selkie: Line 0 | DialogueBox Audio1", Play("Character1 0 28"));
        Assert.Equal("Scene1 | Barman: Line 1 | DialogueBox FearAnswer VanQuestion Audio1", Play("click"));
    }
}
