/// <summary>
/// Holds a single music setting value.
/// </summary>
public class Music
{
    public int music_set { get; set; }
}
