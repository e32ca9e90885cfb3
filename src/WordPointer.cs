using System.Collections.Generic;

public class WordPointer
{
    // The words whose first alef is written plain (the form ا3).
    public static List<string> exceptionWordList = new List<string> { "انار", "اسب", "ابر" };

    public static string getexceptionWord(string name)
    {
        foreach (string word in exceptionWordList)
        {
            if (name.Equals(word))
            {
                return word;
            }
        }
        return null;
    }
}
