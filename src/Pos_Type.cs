/// <summary>
/// Where one tile stands against another on the board.
/// </summary>
public enum Pos_Type
{
    Up,
    Down,
    No
}
