/*
 * Plays the game through Program.Start and Program.Run as typed commands, then checks the returned
 * screen and fields on the live DialogueScript, DataScript and UtilityScript. A screen reads as
 * level, then speaker and line text only while the dialogue box is open, then the names of active
 * objects. xUnit makes a new instance for each test, so the constructor rebuilds Scene1 before
 * every test, and some tests call Program.Start again midway to try another branch from a clean
 * state. Parallel runs are disabled because the engine keeps its objects, pending invokes and time
 * in static fields shared by all tests.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the scene that the example builds, one command at a time, as a user would type them.
/// </summary>
public class GameTests
{
    /// <summary>
    /// Engine.Begin clears Object.Kept before loading, so even a DataScript kept by
    /// DontDestroyOnLoad in an earlier test is dropped, and Scene.Build then makes a fresh one.
    /// </summary>
    public GameTests()
    {
        Program.Start();
    }

    /// <summary>
    /// Returns the screen after the last command only, or null when given no commands; each Run
    /// already ends with one frame with no key down.
    /// </summary>
    static string Play(params string[] commands)
    {
        string screen = null;
        foreach (string command in commands)
        {
            screen = Program.Run(command);
        }
        return screen;
    }

    /// <summary>
    /// Looked up on each use because a level load or Program.Start replaces the scene's objects;
    /// FindObjectOfType gives the first live match.
    /// </summary>
    static DialogueScript Dialogue
    {
        get { return UnityEngine.Object.FindObjectOfType<DialogueScript>(); }
    }

    static DataScript Data
    {
        get { return UnityEngine.Object.FindObjectOfType<DataScript>(); }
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

    [Fact]
    public void TalkingToACharacterOpensAtItsLineWithItsText()
    {
        string[] lines = Dialogue.Lines;
        // The E key opens the character's line, and Lines is expected to be a new array, split
        // again from the character's text asset.
        Assert.Equal("Scene1 | Selkie: Line 29 | DialogueBox Audio1", Play("e 29 0"));
        Assert.NotSame(lines, Dialogue.Lines);
    }

    [Theory]
    [InlineData("Answer1", 2, 14)]
    [InlineData("Answer2", 3, 19)]
    [InlineData("Love", 5, 22)]
    public void BarAnswersJumpAndChooseWhereLineZeroGoesNext(string answer, int reached, int next)
    {
        Play("Character1 0 28", "click", answer);
        Assert.Equal(reached, Dialogue.CurrentLine);
        Play("click", "wait 1", "Character1 0 28", "click");
        Assert.Equal(next, Dialogue.CurrentLine);
    }

    [Fact]
    public void BarmanClosesOrLeadsToScene2()
    {
        Play("Character1 0 28", "click", "Answer3");
        Assert.Equal(4, Dialogue.CurrentLine);
        Assert.Equal("Scene1 | Audio1", Play("NoThanks"));
        Assert.Equal(0, Dialogue.CurrentLine);
        Assert.Equal("Scene1 | Barman: Line 15 | DialogueBox ToScene2 Audio1", Play("Character1 14 28", "DoYouKnow"));
        Play("click", "wait 1", "Character1 0 28", "click");
        Assert.False(Dialogue.Flag);
        Assert.Equal(27, Dialogue.CurrentLine);
        Play("Character1 14 28", "Nothing");
        Assert.Equal(17, Dialogue.CurrentLine);
        Play("click", "wait 1", "Character1 0 28", "click", "click", "click");
        Assert.False(Dialogue.Flag);
        Assert.Equal(21, Dialogue.CurrentLine);
        Play("Test");
        Assert.True(Dialogue.Love1);
    }

    [Fact]
    public void AfterAnAnswerAClickClosesTheBoxHalfASecondLater()
    {
        // Each frame adds 0.02 s as a decimal, so "wait 0.4" runs exactly 20 frames. The box stays
        // open then and closes after 0.1 s more, once the half second delay has passed.
        Play("Character1 0 28", "click", "Answer1", "click", "wait 0.4");
        Assert.True(Dialogue.Flag);
        Play("wait 0.1");
        Assert.False(Dialogue.Flag);
        Assert.False(Dialogue.AnswerTime);
    }

    [Fact]
    public void PatronBranchesOnHowBrianWasTreated()
    {
        Play("Character1 29 346", "click", "KnockDrink");
        Assert.Equal(31, Dialogue.CurrentLine);
        Play("click", "wait 1", "Character1 29 346", "click");
        Assert.Equal(43, Dialogue.CurrentLine);
        // Resets the scene and the data object, so the next branch starts with no earlier emotion
        // set.
        Program.Start();
        Play("Character1 29 346", "click", "SomethingSpecial", "OhThankYou");
        Assert.Equal(35, Dialogue.CurrentLine);
        Assert.True(Data.HasLove);
        Play("click", "wait 1", "Character1 29 346", "click", "KnockDrink", "WalkAway");
        Assert.Equal(40, Dialogue.CurrentLine);
        Assert.True(Data.HasAnger);
        Program.Start();
        Assert.Equal("Scene1 | Brian: Line 33 | DialogueBox ToScene2 Audio1",
            Play("Character1 29 346", "click", "SomethingSpecial", "Actually"));
        Play("Character1 29 346", "click");
        Assert.Equal(42, Dialogue.CurrentLine);
    }

    [Fact]
    public void PoolBranchesOnTheAngryWomansAnswers()
    {
        Play("Character1 46 346", "click", "FearPool");
        Assert.Equal(49, Dialogue.CurrentLine);
        Play("click", "wait 1", "Character1 46 346", "click", "AngerPool");
        Assert.Equal(52, Dialogue.CurrentLine);
        Assert.True(Data.HasAnger);
        Play("click", "wait 1", "Character1 46 346", "click");
        Assert.Equal(53, Dialogue.CurrentLine);
        Program.Start();
        Play("Character1 46 346", "click", "AngerPool");
        Assert.Equal(48, Dialogue.CurrentLine);
    }

    [Theory]
    [InlineData("BGAnger;Steal", "Scene1 | Anna: Line 64 | DialogueBox Audio1", 71)]
    [InlineData("BGFear", "Scene1 | Anna: Line 61 | DialogueBox Audio1", 72)]
    [InlineData("BGLove;Accident", "Scene1 | Anna: Line 67 | DialogueBox ToScene3 Audio1", 73)]
    [InlineData("BGAnger;Accident", "Scene1 | Anna: Line 65 | DialogueBox ToScene3 Audio1", 74)]
    public void AnnaBranchesOnHerAnswers(string answers, string screen, int next)
    {
        // Three clicks reach Anna's question; the answers column splits on ';' into separate
        // commands.
        Play("Character1 57 346", "click", "click", "click");
        Assert.Equal(screen, Play(answers.Split(';')));
        Play("click", "wait 1", "Character1 57 346", "click");
        Assert.Equal(next, Dialogue.CurrentLine);
        // Only the BGFear path is expected to set HasSorrow.
        Assert.Equal(answers == "BGFear", Data.HasSorrow);
    }

    [Fact]
    public void LuciBranchesOnWhatHappenedWithAnna()
    {
        Play("Character1 75 346", "click", "click", "click", "click", "click");
        Assert.Equal(80, Dialogue.CurrentLine);
        Assert.Equal("Scene1 | Audio1", Play("click"));
        Play("Character1 75 346", "click");
        Assert.Equal(81, Dialogue.CurrentLine);
        Assert.Equal("Scene1 | Luci: Line 87 | DialogueBox ToScene3 Audio1", Play("Character1 87 346"));
        Assert.Equal("Scene1 | ToScene3 Audio1", Play("click"));
        Program.Start();
        Play("Character1 57 346", "click", "click", "click", "BGAnger", "Steal", "click", "wait 1");
        Play("Character1 75 346", "click");
        Assert.Equal(82, Dialogue.CurrentLine);
    }

    [Fact]
    public void EmotionsAreKeptAcrossScenesAndUnlockTheFinalAnswers()
    {
        Play("Character1 29 346", "click", "SomethingSpecial", "OhThankYou", "click", "wait 1");
        Play("Character1 46 346", "click", "AngerPool", "click", "wait 1");
        Play("Character1 57 346", "click", "click", "click", "BGFear");
        DataScript data = Data;
        Play("NextScene", "NextNextScene", "Character1 122 346");
        // Scene.Build makes a DataScript only when none is live, so the one kept through both
        // scene changes and the Scene1 reload is the same instance.
        Assert.Same(data, Data);
        Assert.True(data.HasLove && data.HasAnger && data.HasSorrow);
        Assert.Equal("Scene1 | ???: Line 125 | DialogueBox textAnswer1 ffearAnswer fangerAnswer SelkieAndThief loveAnswer sorrowAnswer Audio1",
            Play("Character1 123 346", "click", "click"));
    }

    [Theory]
    [InlineData("FAnswer1", "???: Line 129 | DialogueBox textAnswer1 textAnswer2 ffearAnswer fangerAnswer SelkieAndThief loveAnswer sorrowAnswer")]
    [InlineData("FAnswer2;click", "???: Line 130 | DialogueBox textAnswer3 fangerAnswer SelkieAndThief loveAnswer sorrowAnswer")]
    [InlineData("FAnswer3", "???: Line 131 | DialogueBox textAnswer1 textAnswer4 ffearAnswer SelkieAndThief loveAnswer sorrowAnswer")]
    [InlineData("FAnswer4;click", "???: Line 132 | DialogueBox textAnswer5 ffearAnswer fangerAnswer SelkieAndThief sorrowAnswer")]
    [InlineData("FAnswer5;click", "???: Line 133 | DialogueBox textAnswer6 ffearAnswer fangerAnswer SelkieAndThief loveAnswer")]
    [InlineData("Character1 212 346;FAnswer3", "???: Line 213 | DialogueBox SelkieAndThief")]
    public void FinalQuestionsLeadToTheirOwnAnswers(string commands, string screen)
    {
        // Sets all three emotions directly, so the final answers show without playing the earlier
        // scenes.
        Data.HasAnger = Data.HasLove = Data.HasSorrow = true;
        Play("Character1 123 346", "click", "click");
        Assert.Equal("Scene1 | " + screen + " Audio1", Play(commands.Split(';')));
    }

    [Theory]
    [InlineData(1, "Barman")]
    [InlineData(30, "Brian")]
    [InlineData(47, "Angry Woman")]
    [InlineData(58, "Anna")]
    [InlineData(76, "Luci")]
    [InlineData(126, "Selkie")]
    [InlineData(125, "???")]
    public void SpeakerLabelFollowsTheLine(int line, string speaker)
    {
        // With no click, only the speaker label for the opened line is checked.
        Play("Character1 " + line + " 346");
        Assert.Equal(speaker, UnityEngine.Object.FindObjectOfType<UtilityScript>().Name.text);
    }

    [Fact]
    public void ScenesChangeAndLine122ReloadsScene1()
    {
        // LoadLevel takes effect at the end of the frame; Scene.Build makes the same objects for
        // any level name, so only the name in the screen changes.
        Assert.Equal("Scene2 | Audio1", Play("NextScene"));
        Assert.Equal("TestScene | Audio1", Play("NextNextScene"));
        Assert.Equal("TestScene | Selkie: Line 99 | DialogueBox Clyde Audio1", Play("Character1 98 346", "click"));
        Assert.Equal("TestScene | Selkie: Line 110 | DialogueBox Casino Audio1", Play("Character1 110 346"));
        Assert.Equal("TestScene | Selkie: Line 112 | DialogueBox Clyde Audio1", Play("click", "click"));
        Assert.Equal("TestScene | Selkie: Line 121 | DialogueBox BarDoor Audio1", Play("Character1 121 346"));
        Assert.Equal("Scene1 | Audio1", Play("Character1 122 346"));
        Assert.Equal(0, Dialogue.CurrentLine);
    }

    [Fact]
    public void MusicSwapsAfterTheIntro()
    {
        // Audio1 starts active. After 8.3 s of waiting it is still playing, and by 8.5 s Audio2
        // has taken its place.
        Assert.Equal("Scene1 | Audio1", Play("wait 8.3"));
        Assert.Equal("Scene1 | Audio2", Play("wait 0.2"));
    }

    [Fact]
    public void OnLineZeroTheEarliestSetFlagWins()
    {
        Dialogue.Fear1 = Dialogue.Anger1 = Dialogue.Final = Dialogue.Final2 = true;
        Play("Character1 0 28", "click");
        Assert.Equal(14, Dialogue.CurrentLine);
    }

    [Fact]
    public void ClicksCountNeitherWhileAnAnswerIsPendingNorWhileTheBoxIsClosed()
    {
        Assert.Equal("Scene1 | Audio1", Play("click"));
        Assert.Equal(0, Dialogue.CurrentLine);
        Play("Character1 0 28", "click", "click");
        Assert.Equal(1, Dialogue.CurrentLine);
    }

    [Fact]
    public void TalkWithNoTextAssetKeepsTheLinesAlreadyLoaded()
    {
        // With no text asset, talking is expected to keep the same Lines array instead of loading
        // a new one.
        UnityEngine.Object.FindObjectOfType<ActivateText>().Text = null;
        string[] lines = Dialogue.Lines;
        Assert.Equal("Scene1 | Selkie: Line 29 | DialogueBox Audio1", Play("Character1 29 0"));
        Assert.Same(lines, Dialogue.Lines);
    }

    [Fact]
    public void FAnswer2OnLine130ChangesNothing()
    {
        // The screen before and after FAnswer2 must match exactly.
        string screen = Play("Character1 130 346");
        Assert.Equal(screen, Play("FAnswer2"));
    }

    [Theory]
    [InlineData(false, false, "BigGothFear")]
    [InlineData(true, false, "BigGothFear BigGothAnger")]
    [InlineData(false, true, "BigGothFear BigGothLove")]
    public void BigGothQuestionShowsAngerAndLoveFromDataScript(bool anger, bool love, string answers)
    {
        Data.HasAnger = anger;
        Data.HasLove = love;
        Assert.Equal("Scene1 | Anna: Line 60 | DialogueBox " + answers + " Audio1", Play("Character1 60 346"));
    }
}
