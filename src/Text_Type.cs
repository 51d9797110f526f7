/// <summary>
/// A tile's shape. Nomal is another name for Single: Run_This reads single tiles under it.
/// </summary>
public enum Text_Type
{
    NULL,
    Single,
    Nomal = Single,
    Double_horizontal,
    Double_vertical
}
