/*
 * Describes the JSON that Save.Save_Data writes to SaveData.dat: story counters and flags, the
 * take value and one Save_Obj per board tile.
 */
using System.Collections.Generic;

public class Save_Data
{
    public int index { get; set; }

    public string take;

    public int part;

    public List<Save_Obj> list { get; set; }

    public bool No_damage { get; set; }

    public bool Open_Guizi { get; set; }

    public bool Woshi { get; set; }

    public bool Dic_Dir { get; set; }

    public bool Cheak_Mess { get; set; }

    public bool Can_Taideng { get; set; }

    public bool Deng { get; set; }

    /// <summary>
    /// Holds Stroy_Line.Answer_Results; Main_Or_Ohe below holds Stroy_Line.Main_Other.
    /// </summary>
    public bool As_Result { get; set; }

    public int Main_Or_Ohe { get; set; }

    public int TV_Line_index { get; set; }

    public bool Read_JT_A { get; set; }

    public bool JT_C { get; set; }

    public int Main_Step { get; set; }

}
