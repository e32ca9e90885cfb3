using System.Linq;
using UnityEngine;
using Xunit;

// The start, the main menu and the gift page.
public class MenuTests : PlayerTest
{
    [Fact]
    public void SplashLeadsToTheGenresAfterTwoSecondsWithMusic()
    {
        Assert.Contains("1. Splash", Start("wait 1.8", "show"));
        string output = Play("wait 0.2", "show");
        Assert.Contains("♪ BackGroundMusic", output);
        Assert.Contains("1. Genres\n2.   Reading\n3.   Writing\n", output);
    }

    [Fact]
    public void CategoriesAreListedInOrderAndOnlyUnlockedOnesOpen()
    {
        PlayerPrefs.SetInt("familyW", 1);
        string output = Start("wait 2", "click Writing", "show");
        string[] names = { "fruit", "family", "body", "animal", "eat", "color", "stationery", "object", "clothes", "weather" };
        Assert.Contains("1. Categories\n2.   Alphabet\n3.   Back\n4.   fruit [fruit] grey locked\n5.   family [family]\n6.   body [body] grey locked\n", output);
        Assert.Equal(names, output.Split('\n').Skip(4).Take(10).Select(l => l.Split(' ', System.StringSplitOptions.RemoveEmptyEntries)[1]));
        Play("click fruit");
        Assert.Equal("Main", Scene);
        Play("click Back", "click Reading");
        Assert.Contains("5.   family [family] grey locked", Play("show"));
        Play("click Back", "click Writing", "click family");
        Assert.Equal("Writing", Scene);
    }

    [Fact]
    public void AlphabetLoadsTheGenresAlphabetAndItsBackReturnsToTheSameCategories()
    {
        Start("wait 2", "click Writing", "click Alphabet");
        Assert.Equal("AlphabetWriting", Scene);
        string output = Play("back", "show");
        Assert.Contains("1. Categories", output);
        Assert.DoesNotContain("♪ BackGroundMusic", output);
        Play("click Back", "click Reading", "click Alphabet");
        Assert.Equal("AlphabetReading", Scene);
    }

    [Fact]
    public void GiftUnlocksTheNextCategoryAndReturnsAfterItsSoundKeptAfterRestart()
    {
        OpenCategory("Reading", "fruit");
        SolveReading();
        string output = Play("wait 2");
        Assert.Equal("Gift", Scene);
        Assert.StartsWith("Fun", LastSound(output));
        Play("wait 1.5");
        Assert.Equal("Gift", Scene);
        Play("wait 0.5");
        Assert.Contains("5.   family [family]\n6.   body [body] grey locked", Play("show"));
        Start("wait 2", "click Reading", "click family");
        Assert.Equal("Reading", Scene);
    }

    [Fact]
    public void GiftReturnsAtOnceOnBackOrTheBackKey()
    {
        OpenCategory("Reading", "fruit");
        SolveReading();
        Play("wait 2", "click Back");
        Assert.Equal("Main", Scene);
        Play("click fruit");
        SolveReading();
        Play("wait 2", "back");
        Assert.Contains("1. Categories", Play("show"));
    }

    [Fact]
    public void GiftUnlocksAlongTheWritingChain()
    {
        OpenCategory("Writing", "clothes");
        Category.selectedCateguryName = "clothes";
        UnityEngine.SceneManagement.SceneManager.LoadScene("Gift");
        Play("show");
        Assert.Equal(1, PlayerPrefs.GetInt("weatherW"));
        Assert.Equal(0, PlayerPrefs.GetInt("weatherR"));
    }
}
