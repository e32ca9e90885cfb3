using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The reading and the writing game of a category.
public class WordGameTests : PlayerTest
{
    [Fact]
    public void FindingEachWordsPictureLeadsToTheGiftAndOpensFamily()
    {
        string shown = OpenCategory("Reading", "fruit") + Play("show");
        Assert.Contains(" سیب [سیب]\n", shown);
        Assert.Contains(" انار [انار]\n", shown);
        string word = SpriteOf("TrainingWord").TrimEnd('1');
        string other = word == "سیب" ? "انار" : "سیب";
        Assert.Equal("Failed", LastSound(Play("click " + other)));
        Assert.Equal(word + "1", SpriteOf("TrainingWord"));
        Play("click " + word);
        Assert.Equal(word + "22", SpriteOf("BigPicture"));
        Assert.Equal(Color.grey, Find(word).GetComponent<Image>().color);
        Assert.Equal(other + "1", SpriteOf("TrainingWord"));
        Play("wait 2", "click " + other, "wait 2");
        Assert.Equal("Gift", Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("familyR"));
    }

    [Fact]
    public void EachReadingWordGetsItsWrittenFormAndBigPicture()
    {
        OpenCategory("Reading", "weather");
        Transform words = Find("Words").transform;
        Assert.Equal(2, words.childCount);
        for (int i = 0; i < words.childCount; i++)
        {
            ReadingWord word = words.GetChild(i).GetComponent<ReadingWord>();
            Assert.Equal(word.name + "1", word.wordPic.name);
            Assert.Equal(word.name + "22", word.bigpic.name);
        }
    }

    [Fact]
    public void BackAndTheBackKeyLeaveAGameForItsCategories()
    {
        OpenCategory("Reading", "fruit");
        Assert.Contains("1. Categories", Play("click Back", "show"));
        OpenCategory("Writing", "fruit");
        Assert.Contains("1. Categories", Play("back", "show"));
    }

    static string[] Names(string parent)
    {
        Transform t = Find(parent).transform;
        return Enumerable.Range(0, t.childCount).Select(i => t.GetChild(i).name).ToArray();
    }

    [Fact]
    public void WritingEachWordsLettersLeadsToTheGiftAndOpensFamily()
    {
        string output = OpenCategory("Writing", "fruit");
        for (int n = 0; n < 2; n++)
        {
            WritingWord word = Find("TrainingWord").transform.GetChild(0).GetComponent<WritingWord>();
            Assert.Equal(word.name, LastSound(output));
            Assert.Equal(word.name + "22", SpriteOf(word.name));
            string[] letters = word.characters.Select(c => c.name).ToArray();
            Assert.Equal(letters, Names("Slots"));
            Assert.Equal(letters.OrderBy(l => l), Names("Letters").OrderBy(l => l));
            if (n == 0)
            {
                Assert.Equal("Failed", LastSound(Play("drag " + letters[0] + " " + letters[1])));
                Assert.Equal("Failed", LastSound(Play("drag " + letters[0] + " " + letters[1])));
                Assert.Equal("Warning", LastSound(Play("drag " + letters[0] + " " + letters[1])));
                Assert.Contains(letters[0], Names("Letters"));
            }
            foreach (string letter in letters)
            {
                Play("drag " + letter + " " + letter);
            }
            Assert.Empty(Names("Letters"));
            output = Play("wait 2");
        }
        Assert.Equal("Gift", Scene);
        Assert.Equal(1, PlayerPrefs.GetInt("familyW"));
    }

    [Theory]
    [InlineData("انار", "ا3 ن ا2 ر5")]
    [InlineData("انار سبز", "ا ن ا2 ر5 س ب2 ز4")]
    [InlineData("سیب سبز", "س ی2 ب4 س ب2 ز4")]
    [InlineData("ب", "ب5")]
    public void LettersTakeTheFormOfTheirPlaceInTheWord(string name, string forms)
    {
        Start("wait 2");
        GameObject letter = Engine.Prefab(new GameObject("Letter"));
        letter.AddComponent<WritingWordCharacter>();
        WritingWord word = new GameObject("Word").AddComponent<WritingWord>();
        word.Initilize(name, null, letter, null);
        Assert.Equal(forms, string.Join(" ", word.characters.Select(c => c.name)));
    }
}
