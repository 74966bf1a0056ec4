using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so Build runs once per test, and its Clear drops
    /// the previous test's scene.
    /// </summary>
    Menager men = Program.Build();

    void Seconds(float s)
    {
        // Rounds to whole frames: 0.1 s gives 6 frames and 5.1 s gives 306.
        for (int i = 0; i < Math.Round(s * 60); i++) GameObject.Step(1f / 60);
    }

    // The bet clicked with the spin cut to nothing, then the frames that stop and settle it.
    void Quick(Action bet)
    {
        bet();
        // Written after bet() so that it replaces whatever value the click leaves in losuj.
        men.losuj = 0;
        Seconds(0.1f);
    }

    float[] Positions()
    {
        return Program.tiles.Select(t => t.transform.position.x).ToArray();
    }

    string[] Shown()
    {
        // This order fixes the order of names in the result, which is why expected arrays put
        // "money1" first and "money" last.
        GameObject[] all = { men.money11, men.rules, men.records, men.pour, men.pourOut, men.yes, men.no, men.moneym };
        return all.Where(g => g.activeSelf).Select(g => g.name).ToArray();
    }

    [Fact]
    public void StartShowsMoneyStakeAndGreenOnTheLine()
    {
        GameObject.Step(1f / 60);
        Assert.Equal("Money: 100$", men.money.text);
        Assert.Equal("0$", men.pula.text);
        Assert.Equal("Green", Program.Nearest().name);
    }

    [Fact]
    public void StakeMovesOnlyMoneyThatIsThere()
    {
        GameObject.Step(1f / 60);
        men.plus10();
        Assert.Equal((90, 10), (men.tyleMam, men.tylePuli));
        men.plus100();
        men.plus1000();
        Assert.Equal((90, 10), (men.tyleMam, men.tylePuli));
        men.full();
        GameObject.Step(1f / 60);
        Assert.Equal("Money: 0$", men.money.text);
        Assert.Equal("100$", men.pula.text);
    }

    [Fact]
    public void SpinScrollsStopsAndPaysTheColourOnTheLine()
    {
        GameObject.Step(1f / 60);
        GameObject green = Program.tiles[0];
        men.plus10();
        men.redButton();
        Seconds(1);
        // Green started at x = 0, so after one second the strip has moved 3 units left.
        Assert.Equal(-3f, green.transform.position.x, 2);
        float spin = men.losuj;
        men.blackButton();
        // A second bet during the spin changes none of the three fields.
        Assert.Equal((1, 1, spin), (men.postawione, men.runda, men.losuj));

        Seconds(5.1f);
        float[] stopped = Positions();
        Seconds(1);
        // Identical positions a second later prove the strip has stopped.
        Assert.Equal(stopped, Positions());
        float[] xs = stopped.OrderBy(x => x).ToArray();
        // Sorted neighbours stay one slot apart (about 0.727) within 0.01, so stopping kept the
        // spacing.
        for (int i = 1; i < xs.Length; i++) Assert.InRange(xs[i] - xs[i - 1], Program.slot - 0.01f, Program.slot + 0.01f);
        // The strip wrapped round at Back, so a tile still stands on the line.
        Assert.InRange(Program.Nearest().transform.position.x, -Program.slot / 2, Program.slot / 2);
        string colour = Program.Nearest().name;
        // obecne indexes this array: 1 is Red, 2 is Black and 3 is Green.
        Assert.Equal(colour, new[] { "", "Red", "Black", "Green" }[men.obecne]);
        // With a stake of 10 out of 100, a win gives back double (90 + 20 = 110) and a miss leaves
        // 90.
        Assert.Equal(colour == "Red" ? 110 : 90, men.tyleMam);
        Assert.Equal(0, men.tylePuli);
    }

    [Fact]
    public void SettlePaysFourteenOnGreenAndTakesAMiss()
    {
        GameObject.Step(1f / 60);
        for (int i = 0; i < 5; i++) men.plus10();
        Quick(men.greenButton);
        // A stake of 50 leaves 50, and 50 + 14 × 50 = 750.
        Assert.Equal("Money: 750$", men.money.text);
        Assert.Equal("0$", men.pula.text);
        men.plus10();
        Quick(men.redButton);
        // The missed stake of 10 is simply lost: 750 − 10 = 740.
        Assert.Equal("Money: 740$", men.money.text);
        Assert.Equal("0$", men.pula.text);
    }

    [Fact]
    public void PanelsShowOneAtATime()
    {
        GameObject.Step(1f / 60);
        men.Rules();
        Assert.Equal(new[] { "rules", "money" }, Shown());
        men.Records();
        Assert.Equal(new[] { "records", "money" }, Shown());
        men.Pour();
        Assert.Equal(new[] { "pour", "pourOut", "money" }, Shown());
    }

    [Fact]
    public void CashOutAsksThenShowsTheMoney()
    {
        GameObject.Step(1f / 60);
        men.plus10();
        men.PourOut();
        Assert.Equal(new[] { "pour", "pourOut", "yes", "no", "money" }, Shown());
        men.No();
        Assert.Equal(new[] { "pour", "pourOut", "money" }, Shown());
        men.PourOut();
        men.Yes();
        Assert.Equal("You won: 90$", men.money1.text);
        // 90 is the money left after the stake of 10.
        Assert.Equal(new[] { "money1", "pour" }, Shown());
    }

    [Fact]
    public void ResetStopsTheSpinAndStartsOver()
    {
        GameObject.Step(1f / 60);
        string[] start = Shown();
        Quick(men.blackButton);
        men.plus10();
        men.redButton();
        Seconds(1);
        men.PourOut();
        men.Yes();
        men.Reset();
        Seconds(0.1f);
        float[] stopped = Positions();
        Seconds(7);
        // After Reset the strip stays put for the next 7 seconds.
        Assert.Equal(stopped, Positions());
        Assert.Equal("Money: 100$", men.money.text);
        Assert.Equal("0$", men.pula.text);
        Assert.Equal(start, Shown());
    }

    [Fact]
    public void MainClicksTypedButtonsUntilExit()
    {
        StringWriter output = new StringWriter();
        Console.SetIn(new StringReader("plus10\nbogus\nExit\nplus10\n"));
        Console.SetOut(output);
        Program.Main();
        // SetOut is process-wide, so a console writer is restored for later output.
        Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
        string[] lines = output.ToString().Split(Environment.NewLine);
        // lines[0] is the first Play, before any input; lines[1] follows plus10.
        Assert.StartsWith("Money: 90$ | 10$ | line: Green |", lines[1]);
        Assert.Equal("There is no button bogus.", lines[2]);
        // No 80$ means the loop ended at Exit, before the last plus10.
        Assert.DoesNotContain("Money: 80$", output.ToString());
    }
}
