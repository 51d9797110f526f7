using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's typed commands: click NAME, type NAME TEXT, key Space, wait SECONDS, show.
/// A tile is named by its text, or by TEXT@SLOT with the slot that show prints for it; type sets a scrollbar's value too.
/// </summary>
public static class Commands
{
    static int shown_logs;

    public static string Run(string line)
    {
        string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return "";
        }
        switch (words[0])
        {
            case "click":
                return Click(line.Trim().Substring(6)) ? "" : "no active button " + line.Trim().Substring(6) + "\n";
            case "type":
                GameObject target = Find(words[1]);
                Scrollbar bar = target?.GetComponent<Scrollbar>();
                if (bar != null)
                {
                    bar.value = float.Parse(words[2], CultureInfo.InvariantCulture);
                    return "";
                }
                InputField field = target?.GetComponent<InputField>();
                if (field == null)
                {
                    return "no input field or scrollbar " + words[1] + "\n";
                }
                field.text = words.Length > 2 ? words[2] : "";
                return "";
            case "key":
                Frame_Loop.Press_Key(Enum.Parse<KeyCode>(words[1]));
                Frame_Loop.Run_Frame(1f / 30);
                return "";
            case "wait":
                Frame_Loop.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
                return "";
            case "show":
                return Show();
        }
        return "commands: click NAME, click TEXT@SLOT, type NAME TEXT, type NAME VALUE, key Space, wait SECONDS, show\n";
    }

    /// <summary>Clicks an active button by its object's name (or Ancestor/Child), else a tile by its text or TEXT@SLOT.</summary>
    public static bool Click(string name)
    {
        Button button = Find(name)?.GetComponent<Button>();
        if (button != null)
        {
            return button.Click();
        }
        string[] text_slot = name.Split('@');
        foreach (GameObject gameObject in Frame_Loop.Objects.ToArray())
        {
            Set_Text tile = gameObject.GetComponent<Set_Text>();
            if (tile != null && gameObject.activeInHierarchy && tile.mess.text.Replace("\n", "") == text_slot[0]
                && (text_slot.Length == 1 || Slot_Of(gameObject.transform.position) == text_slot[1]))
            {
                return tile.Button_Set.Click();
            }
        }
        return false;
    }

    /// <summary>The first active object with that name, or Ancestor/Child; one with a button comes first.</summary>
    public static GameObject Find(string path)
    {
        string[] names = path.Split('/');
        List<GameObject> found = Frame_Loop.Objects.FindAll(gameObject => gameObject.activeInHierarchy && gameObject.name == names[names.Length - 1]
            && (names.Length == 1 || Has_Ancestor(gameObject.transform, names[0])));
        return found.Find(gameObject => gameObject.GetComponent<Button>() != null) ?? found.Find(gameObject => true);
    }

    static bool Has_Ancestor(Transform transform, string name)
    {
        for (Transform parent = transform.parent; parent != null; parent = parent.parent)
        {
            if (parent.gameObject.name == name)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>Every active text with its object's name and place (a tile's board slot), then what was logged since the last show.</summary>
    public static string Show()
    {
        StringBuilder output = new StringBuilder();
        foreach (GameObject gameObject in Frame_Loop.Objects.ToArray())
        {
            Text text = gameObject.GetComponent<Text>();
            if (text == null || !gameObject.activeInHierarchy || text.text == "")
            {
                continue;
            }
            Transform parent = gameObject.transform.parent;
            string shown = text.text.Replace("\n", "");
            if (parent != null && parent.GetComponent<Set_Text>() != null)
            {
                output.Append("tile " + shown + " at " + Slot_Of(parent.position) + "\n");
            }
            else
            {
                string name = gameObject.name == "Text" && parent != null ? parent.gameObject.name : gameObject.name;
                output.Append(name + ": " + shown + "\n");
            }
        }
        for (; shown_logs < Debug.Logged.Count; shown_logs++)
        {
            output.Append("log: " + Debug.Logged[shown_logs] + "\n");
        }
        return output.ToString();
    }

    /// <summary>"row-column" of the board slot, "TV-n" of the TV slot at that place, else the position.</summary>
    public static string Slot_Of(Vector3 position)
    {
        Game_manger game = Game_manger.Instance;
        if (game != null)
        {
            for (int row = 0; row < 2; row++)
            {
                for (int column = 0; column < 7; column++)
                {
                    Transform slot = game.Pos[row, column];
                    if (slot != null && slot.position.x == position.x && slot.position.y == position.y)
                    {
                        return (row + 1) + "-" + (column + 1);
                    }
                }
            }
            for (int i = 0; i < game.TV_Pos.Length; i++)
            {
                if (game.TV_Pos[i] != null && game.TV_Pos[i].position.x == position.x && game.TV_Pos[i].position.y == position.y)
                {
                    return "TV-" + (i + 1);
                }
            }
        }
        return position.ToString();
    }
}
