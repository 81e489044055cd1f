/*
 * Drives each level end to end through Scene, the same way the console player does. Play builds a
 * fresh Scene, types each space-separated token as one line, and returns the last screen. Airport
 * and AssertReaches wrap Play for the airport level, and AssertReaches also checks the wallet
 * label. NightState instead reads what the night script prints, because MonoBehaviour.print writes
 * to standard error and the night screen does not change. Console.SetError affects the whole
 * process, so a redirected writer would also catch output from any other running test.
 */
using Xunit;

// One class, so that the tests run one at a time: the engine's input is shared, as in Unity.
public class GameTests
{
    const string Welcome = "Welcome home!";
    const string Hustler = "approached by a man in a polo shirt";
    const string Immigration = "your turn in the immigration queue";
    const string NoHustler = "You do not have Professional Hustler enabled!";
    const string Customs = "head to the line of Customs officers";
    const string Almost = "The skinny one has called you over.";
    const string SmallChange = "Small change like that?";
    const string Office = "takes you into an office";
    const string Freedom = "He thanks you, returns your passport and waves you on";
    // The lines a player types from the welcome screen to customs, without and with the hustler.
    const string ToCustoms = "space w d n ";
    const string ToCustomsWithHustler = "space w a space e space ";

    // Plays the lines, separated by spaces, from the level's first screen.
    static string Play(string level, string lines)
    {
        var scene = new Scene(level);
        // RemoveEmptyEntries drops the empty pieces from the trailing space in ToCustoms and from
        // an empty string, so "" types nothing and returns the screen that the constructor's
        // opening frame left.
        foreach (string line in lines.Split(' ', System.StringSplitOptions.RemoveEmptyEntries))
        {
            // A number token sets the slider, "space" or a single letter presses that key for one
            // frame, and any other token only runs the idle frame that Type always adds.
            scene.Type(line);
        }
        return scene.Screen();
    }

    static string Airport(string lines)
    {
        return Play("airport", lines);
    }

    // Plays the airport and checks the screen it reaches and the wallet left there.
    static void AssertReaches(string lines, string story, int wallet)
    {
        string screen = Airport(lines);
        Assert.Contains(story, screen);
        Assert.Contains("You have $" + wallet, screen);
    }

    [Fact]
    public void AirportOpeningChargesThePhoneOrWalksOn()
    {
        string welcome = Airport("");
        Assert.Contains(Welcome, welcome);
        Assert.Contains("You have $180", welcome);
        Assert.Contains("Bribe 10", welcome);
        Assert.Contains("CHARGING PHONE...", Airport("space c"));
        Assert.Contains("the Time Penalty", Airport("space c space"));
        Assert.Contains(Hustler, Airport("space c space space"));
        Assert.Contains(Hustler, Airport("space w"));
    }

    [Fact]
    public void ImmigrationPassesOnlyWithTheHiredHustler()
    {
        Assert.Contains("You have just hired your very first Professional Hustler!", Airport("space w a"));
        Assert.Contains("you get a free pass", Airport("space w a space e"));
        string refused = Airport("space w d e");
        Assert.Contains(Immigration, refused);
        Assert.Contains(NoHustler, refused);
        Assert.DoesNotContain(NoHustler, Airport("space w d"));
        Assert.Contains(Customs, Airport("space w d d"));
        Assert.Contains(Customs, Airport("space w d n"));
    }

    [Fact]
    public void BigOfficerTakesTwentyOrSendsYouToTheSkinnyOne()
    {
        AssertReaches(ToCustoms + "b b", Freedom, 160);
        Assert.Contains(Almost, Airport(ToCustoms + "b space"));
        // The 30 is typed as its own token, so it sets walletSlider.value, within whatever bounds
        // the script gave the slider, before space is pressed; the wallet goes from 180 to 150.
        AssertReaches(ToCustoms + "b 30 space", Freedom, 150);
        AssertReaches(ToCustoms + "b space 60 space", Freedom, 120);
        AssertReaches(ToCustoms + "b space 30 space", Office, 180);
    }

    [Fact]
    public void SkinnyOfficerWeighsTheSliderBribe()
    {
        AssertReaches(ToCustoms + "s 50 space", Freedom, 130);
        AssertReaches(ToCustoms + "s 20 space", SmallChange, 160);
        AssertReaches(ToCustoms + "s b", SmallChange, 170);
        AssertReaches(ToCustoms + "s b 50 space", Freedom, 120);
        // 19 is one below the 20 that reaches SmallChange in an earlier case, so these two cases
        // pin the point where the result changes from small change to the office.
        Assert.Contains(Office, Airport(ToCustoms + "s 19 space"));
        Assert.Contains(Freedom, Airport(ToCustomsWithHustler + "s e"));
    }

    [Fact]
    public void OfficeAndEndingsLeadToTheNextLevel()
    {
        Assert.Contains("without paying a single bribe", Airport(ToCustoms + "s s l a"));
        AssertReaches(ToCustoms + "s s b b", Freedom, 80);
        AssertReaches(ToCustoms + "s s l b", Freedom, 130);
        Assert.Contains("Press Space to replay, or Q to Quit.", Airport(ToCustoms + "s s l b space"));
    }

    [Fact]
    public void FreedomScreenShowsTheAmountLost()
    {
        Assert.Contains("after losing only $20 to corruption!", Airport(ToCustoms + "b b"));
    }

    [Fact]
    public void HaggleLeavesSmallChangeForFreedomOrTheOffice()
    {
        string haggled = Airport(ToCustoms + "s b h");
        // Either screen is accepted, and the second argument prints the whole screen when neither
        // appears.
        Assert.True(haggled.Contains(Freedom) || haggled.Contains("You approach him with $50"), haggled);
    }

    [Fact]
    public void ReplayStartsAsTheFirstRunDoes()
    {
        string replay = Airport(ToCustoms + "b space 60 space space space");
        Assert.Contains(Welcome, replay);
        Assert.Contains("You have $180", replay);
        Assert.Contains("Bribe 10", replay);
        // The run hires the hustler, replays, then reaches immigration again with d e, where the
        // refusal must show, so the hire does not carry into the replay.
        Assert.Contains(NoHustler, Airport(ToCustomsWithHustler + "b space space space space w d e"));
    }

    // The state the night scene logged last: its screen stays the same, as no state after bedroom has a handler.
    static string NightState(string lines)
    {
        var stderr = System.Console.Error;
        var log = new System.IO.StringWriter();
        // The original writer is restored before the log is read, so later output goes to the real
        // standard error again.
        System.Console.SetError(log);
        Play("night", lines);
        System.Console.SetError(stderr);
        // The outer Trim removes the final newline, so the split does not end with an empty entry.
        // For example, "a\nb\n" gives "b". The inner Trim removes a trailing "\r" from Windows
        // line endings.
        return log.ToString().Trim().Split('\n')[^1].Trim();
    }

    [Fact]
    public void NightSceneFollowsTheKeysItsPromptNames()
    {
        Assert.Contains("2:37am", Play("night", ""));
        Assert.Contains("2:37am", Play("night", "space i"));
        Assert.Equal("parlour", NightState("i"));
        Assert.Equal("roomie", NightState("r"));
        Assert.Equal("parlour", NightState("space i"));
        Assert.Equal("roomie", NightState("space r"));
    }
}
