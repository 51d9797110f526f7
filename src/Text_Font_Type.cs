/// <summary>
/// The caption's font: Nomal for words, Num for digits.
/// </summary>
public enum Text_Font_Type
{
    Nomal,
    Num
}
