/// <summary>
/// Position of a character within a word: first, middle or last.
/// </summary>
public enum characterSituationInWord
{
    firstChar,
    middleChar,
    lastChar
}
