/// <summary>
/// Snapshot that Save.Save_Data_Node writes to Node.dat. The caller fills the fields from Part to
/// Special_index. take and most flag properties are copied from Take_Ctrl, Stroy_Line and
/// Game_manger just before writing, and LitJson maps both fields and properties.
/// </summary>
public class Save_Node
{
    public int Part;
    public bool isShow_Guochang;
    public int Main;
    public int index;
    public bool Special;
    public int Special_index;
    public string take;

    public bool No_damage { get; set; }

    public bool Open_Guizi { get; set; }

    public bool Woshi { get; set; }

    public bool Dic_Dir { get; set; }

    public bool Cheak_Mess { get; set; }

    public bool Can_Taideng { get; set; }

    public bool Deng { get; set; }

    public bool As_Result { get; set; }

    public int TV_Line_index { get; set; }

    public bool Read_JT_A { get; set; }

    public bool JT_C { get; set; }

    public bool unlock_Diannao { get; set; }

    public bool phone { get; set; }

    public bool Now_DianNao { get; set; }

    public int Main_Step { get; set; }

    public bool v { get; set; }

}
