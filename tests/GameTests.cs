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
    const string ToCustoms = "space w d d ";
    const string ToCustomsWithHustler = "space w a space e space ";

    // Plays the lines, separated by spaces, from the level's first screen.
    static string Play(string level, string lines)
    {
        var scene = new Scene(level);
        foreach (string line in lines.Split(' ', System.StringSplitOptions.RemoveEmptyEntries))
        {
            scene.Type(line);
        }
        return scene.Screen();
    }

    static string Airport(string lines)
    {
        return Play("airport", lines);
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
        string paid = Airport(ToCustoms + "b b");
        Assert.Contains(Freedom, paid);
        Assert.Contains("You have $160", paid);
        Assert.Contains(Almost, Airport(ToCustoms + "b space"));
        string enough = Airport(ToCustoms + "b space 60 space");
        Assert.Contains(Freedom, enough);
        Assert.Contains("You have $120", enough);
        string tooLittle = Airport(ToCustoms + "b space 30 space");
        Assert.Contains(Office, tooLittle);
        Assert.Contains("You have $150", tooLittle);
    }

    [Fact]
    public void SkinnyOfficerWeighsTheSliderBribe()
    {
        Assert.Contains(Freedom, Airport(ToCustoms + "s 50 space"));
        Assert.Contains(SmallChange, Airport(ToCustoms + "s 20 space"));
        Assert.Contains(Office, Airport(ToCustoms + "s 19 space"));
        Assert.Contains(Freedom, Airport(ToCustomsWithHustler + "s e"));
    }

    [Fact]
    public void OfficeAndEndingsLeadToTheNextLevel()
    {
        Assert.Contains("without paying a single bribe", Airport(ToCustoms + "s s l a"));
        Assert.Contains(Freedom, Airport(ToCustoms + "s s b b"));
        Assert.Contains(Freedom, Airport(ToCustoms + "s s l b"));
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
        Assert.True(haggled.Contains(Freedom) || haggled.Contains("You approach him with $50"), haggled);
    }

    [Fact]
    public void ReplayStartsAsTheFirstRunDoes()
    {
        string replay = Airport(ToCustoms + "b space 60 space space space");
        Assert.Contains(Welcome, replay);
        Assert.Contains("You have $180", replay);
        Assert.Contains("Bribe 10", replay);
        Assert.Contains(NoHustler, Airport(ToCustomsWithHustler + "b space space space space w d e"));
    }

    [Fact]
    public void NightSceneKeepsItsOpeningText()
    {
        Assert.Contains("2:37am", Play("night", ""));
        Assert.Contains("2:37am", Play("night", "space i"));
    }
}
