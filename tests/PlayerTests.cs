/*
 * Runs Player.Main in the same process with a prefs file written first, a script of clicks as
 * console input and the console output captured, then checks the printed lock states and the level
 * loaded.
 */
using System;
using System.IO;
using Xunit;

public class PlayerTests
{
    private static string Run(string prefs, string input, params string[] args)
    {
        // A null prefs keeps the file left by an earlier run.
        if (prefs != null)
        {
            File.WriteAllText("PlayerPrefs.txt", prefs);
        }

        var output = new StringWriter();
        Console.SetIn(new StringReader(input));
        Console.SetOut(output);
        Player.Main(args);
        return output.ToString();
    }

    [Theory]
    [InlineData("", "unlocked", "locked", "locked")]
    [InlineData("SavedLevel1=1", "unlocked", "unlocked", "locked")]
    [InlineData("SavedLevel1=1\nSavedLevel2=2", "unlocked", "unlocked", "unlocked")]
    public void MenuShowsSavedProgress(string prefs, string level1, string level2, string level3)
    {
        Assert.Equal($"level 1 {level1}\nlevel 2 {level2}\nlevel 3 {level3}\nloading nothing\n", Run(prefs, ""));
    }

    [Fact]
    public void ClickLoadsOnlyUnlockedLevel()
    {
        // 400 0 hits the square of level 3, which these prefs leave locked, 100 0 hits nothing,
        // and 200 0 hits level 2.
        Assert.EndsWith("\nloading level1.1\n", Run("SavedLevel1=1", "400 0\n100 0\n200 0"));
    }

    [Fact]
    public void DeleteAllPrefsLeavesOnlyLevel1()
    {
        Run("SavedLevel1=1\nSavedLevel2=2", "", "DeleteAllPrefs");
        Assert.StartsWith("level 1 unlocked\nlevel 2 locked\nlevel 3 locked\n", Run(null, ""));
    }
}
