/*
 * Plain data holders for the story and text system: a `Line` pairs `Main_Or_The` with an `index`
 * and a `Lock` flag, and `Line_Stor` adds its `take` strings and a `lock_line`. The other classes
 * bundle the same kind of indices with trigger, text-object and type fields. None of these classes
 * has behaviour beyond storing values and formatting one for display.
 */
using UnityEngine;

/// <summary>
/// Story code elsewhere in this document constructs it as new Line(a, b), e.g. `new Line(5, 2)`,
/// and passes it to `Stroy_Line.Start_Line`.
/// </summary>
public class Line
{
    public Line(int main, int index)
    {
        Main_Or_The = main;
        this.index = index;
    }

    public int Main_Or_The { get; set; }

    public int index { get; set; }
    public bool Lock { get; set; }
}

public class Line_Stor
{
    public Line_Stor(int Main_Or_The, int index, string[] str)
    {
        this.Main_Or_The = Main_Or_The;
        this.index = index;
        this.take = str;
    }

    public string[] take { get; set; }

    public int Main_Or_The { get; set; }

    public int index { get; set; }
    public bool Lock { get; set; }

    public Line lock_line { get; set; }

    /// <summary>
    /// Reads `take[0]`, so `take` must be non-null with at least one entry; otherwise this throws
    /// instead of returning a string.
    /// </summary>
    public string toString()
    {
        return "Main  -  " + Main_Or_The + " index  - " + index + "   takes-" + take[0];
    }
}

[System.Serializable]
public class Story_Line_Set
{
    public int index { get; set; }
    public Line line { get; set; }
    public string[] take { get; set; }
    public Text_Obj[] add_text_Types { get; set; }
    public Text_Obj[] remove_text_obj { get; set; }

    public string trigger { get; set; }

    public int unlock_type { get; set; }
    public bool Lock { get; set; }
}

public class Story_Line
{
    public int Main_index;
    public bool Lock;
    public string trigger;
    public Line line1;
    public Line LockLine;
}

public class Part_Line
{
    public int Parte;
    public int index, end;
}

/// <summary>
/// Records a `Text_Type` together with a name, to be used when creating an object later.
/// </summary>
public class Wait_Craet_Obj
{
    public Wait_Craet_Obj(Text_Type text_Type, string name)
    {
        type = text_Type;
        this.name = name;
    }

    public Text_Type type;
    public string name;
}
