/*
 * Record of one tile's type, text, row and column, as written to SaveData.dat.
 */
using System;

public class Save_Obj
{
    public Text_Type Type;
    public string mess;
    public int y;
    public int x;
}
