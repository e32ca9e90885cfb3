using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The alphabet levels and the music button.
public class AlphabetTests : PlayerTest
{
    const string letters = "ابپتثجچحخدذرزژسشصضطظعغفقکگلمنوهی";

    [Fact]
    public void TappingALetterShowsItsGroupAndPlaysItUntilTheSoundEnds()
    {
        Start("wait 2", "click Reading", "click Alphabet");
        Assert.Equal("ب", LastSound(Play("click ب")));
        Assert.Equal(Color.yellow, Find("ب").GetComponent<Image>().color);
        Assert.Equal(1, PlayerPrefs.GetInt("z1"));
        Assert.Equal("ب2", SpriteOf("Panel"));
        Assert.DoesNotContain("♪", Play("click پ"));
        Assert.Equal(0, PlayerPrefs.GetInt("z2"));
        Play("wait 1");
        Assert.Equal("EmptyGroup", SpriteOf("Panel"));
        Assert.Equal("پ", LastSound(Play("click پ")));
    }

    [Fact]
    public void SeenLettersAreYellowAfterARestartAndTheLastOneOpensFruit()
    {
        for (int i = 0; i < 31; i++) PlayerPrefs.SetInt("z" + i, 1);
        string shown = Start("wait 2", "click Reading", "click Alphabet", "show");
        Assert.Equal(31, shown.Split('\n').Count(l => l.EndsWith("] yellow")));
        Assert.Contains("32. ی [ی]\n", shown);
        Play("click ی");
        Assert.Equal(1, PlayerPrefs.GetInt("fruitR"));
    }

    [Fact]
    public void SkipOpensFruitAndSkipBackAndTheBackKeyReturnToTheCategories()
    {
        Start("wait 2", "click Reading", "click Alphabet", "click Skip");
        Assert.Equal(1, PlayerPrefs.GetInt("fruitR"));
        Assert.Contains("4.   fruit [fruit]\n", Play("show"));
        Play("click Alphabet", "click Back");
        Assert.Contains("1. Categories", Play("show"));
        Play("click Alphabet", "back");
        Assert.Contains("1. Categories", Play("show"));
        Play("click Back", "click Writing", "click Alphabet", "click Skip");
        Assert.Equal(1, PlayerPrefs.GetInt("fruitW"));
        Assert.Contains("4.   fruit [fruit]\n", Play("show"));
    }

    [Fact]
    public void FindingEachLetterByEarDisablesItUntilNoneIsLeft()
    {
        string letter = LastSound(Start("wait 2", "click Writing", "click Alphabet"));
        Assert.Equal("Failed", LastSound(Play("click " + (letter == "ا" ? "ب" : "ا"))));
        Assert.Equal(letter, LastSound(Play("wait 1")));
        Play("click " + letter);
        Assert.Equal(letter + "2", SpriteOf("Board"));
        Assert.False(Find(letter).GetComponent<Button>().interactable);
        Assert.Equal(1, PlayerPrefs.GetInt("zz" + letters.IndexOf(letter)));
        for (int left = 31; left > 0; left--)
        {
            letter = LastSound(Play("wait 3"));
            Assert.True(Find(letter).GetComponent<Button>().interactable);
            Play("click " + letter);
        }
        Play("wait 3");
        Assert.Equal("Main", Scene);
    }

    [Fact]
    public void AnUnansweredLetterPlaysAgainAndALateWrongTapWarns()
    {
        string letter = LastSound(Start("wait 2", "click Writing", "click Alphabet"));
        Assert.Equal(letter, LastSound(Play("wait 6.5")));
        Play("wait 4.5");
        Assert.Equal("Warning", LastSound(Play("click " + (letter == "ا" ? "ب" : "ا"))));
    }

    [Fact]
    public void MusicButtonStopsAndRestartsTheMusicAndItsStateHoldsAfterARestart()
    {
        Start("wait 2", "click Reading", "click Alphabet", "click Music");
        Assert.Equal("MusicOff", SpriteOf("Music"));
        Assert.DoesNotContain("BackGroundMusic", Start("wait 2", "click Writing", "click Alphabet"));
        Assert.Equal("MusicOff", SpriteOf("Music"));
        Assert.Equal("BackGroundMusic", LastSound(Play("click Music")));
        Assert.Equal("MusicOn", SpriteOf("Music"));
        Play("click Back");
        Assert.Equal(1, PlayerPrefs.GetInt("isMusicPlaying"));
    }
}
