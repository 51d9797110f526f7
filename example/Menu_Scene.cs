using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene 0, the menu: the logo, the menu with its timeline screen (Load_Panel, KaMi) and story
/// review (Gushi_UI, GushiXian), the sign-in and the decorations, linked as the scene file would.
/// </summary>
public static class Menu_Scene
{
    static readonly Color Clear = new Color(1, 1, 1, 0);
    static readonly Color Grey = new Color(0.3f, 0.3f, 0.3f);

    /// <summary>A menu item: a hidden, see-through Image of the button's name holding the button; Init_Am fades it in.</summary>
    static Button Menu_Button(string name, GameObject menu)
    {
        Image item = Scene_Kit.Add<Image>(name, menu, false);
        item.color = Clear;
        Button button = Scene_Kit.Add<Button>(name, item.gameObject);
        Label(button).color = Clear;
        return button;
    }

    /// <summary>The button's "Text" label, made with the button's name if it has none.</summary>
    static Text Label(Button button)
    {
        foreach (Transform child in button.transform)
        {
            if (child.GetComponent<Text>() != null)
            {
                return child.GetComponent<Text>();
            }
        }
        Text label = Scene_Kit.Add<Text>("Text", button.gameObject);
        label.text = button.gameObject.name;
        return label;
    }

    /// <summary>Makes each marker's Image locked grey; the code colours unlocked ones.</summary>
    static void With_Images(params GameObject[][] groups)
    {
        foreach (GameObject[] group in groups)
        {
            foreach (GameObject item in group)
            {
                (item.GetComponent<Image>() ?? item.AddComponent<Image>()).color = Grey;
            }
        }
    }

    public static void Build()
    {
        GameObject canvas = Scene_Kit.Make("Canvas");
        Scene_Kit.On<Logo>(canvas).o_O.color = Clear;

        Menu_Manager menu = Scene_Kit.Add<Menu_Manager>("Menu_Manager", canvas);
        GameObject hub = menu.gameObject;
        Image zero = Scene_Kit.Add<Image>("Zero", hub, false);
        zero.color = Clear;
        menu.Zero = zero.gameObject;
        menu.Start_Game = Menu_Button("Start_Game", hub);
        menu.Time_Line_Btn = Menu_Button("Time_Line_Btn", hub);
        menu.Stroy_Line_Btn = Menu_Button("Stroy_Line_Btn", hub);
        menu.ZhiChi_Btn = Menu_Button("ZhiChi_Btn", hub);
        menu.Start_Game_Obj = menu.Start_Game.transform.parent.gameObject;
        menu.TimeLine_Obj = menu.Time_Line_Btn.transform.parent.gameObject;
        // Stroy_Obj and Stroy_Nice_Obj: the one story item, which Init_Am shows and Hide_All_Am hides.
        menu.Stroy_Obj = menu.Stroy_Nice_Obj = menu.Stroy_Line_Btn.transform.parent.gameObject;
        menu.Nice_obj = menu.ZhiChi_Btn.transform.parent.gameObject;
        menu.Start_button_Text = Label(menu.Start_Game);
        menu.texts = new[] { Label(menu.Start_Game), Label(menu.Time_Line_Btn), Label(menu.Stroy_Line_Btn), Label(menu.ZhiChi_Btn) };
        Image cover = Scene_Kit.Add<Image>("GuoDu", hub, false);
        cover.color = new Color(0, 0, 0, 0);
        menu.GuoDu = cover.gameObject;
        Menu_Ctrl start = hub.AddComponent<Menu_Ctrl>();
        start.Start_Game = menu.Start_Game;
        start.Scene_Panel = menu.GuoDu;

        // The timeline screen, with the chapter prompt and the card-key panel that it opens.
        Time_UI_Set timeline = Scene_Kit.Add<Time_UI_Set>("Time_UI_Set", canvas, false);
        Load_Panel load = Scene_Kit.On<Load_Panel>(timeline.gameObject, false);
        KaMi kami = Scene_Kit.On<KaMi>(timeline.gameObject, false);
        kami.getKmBykey = Scenes.KaMi_Address + "getkamibykey?key=";
        kami.delKmBykey = Scenes.KaMi_Address + "deletekm?key=";
        kami.tipText.gameObject.SetActive(false);
        timeline.Load_obj = load.gameObject;
        timeline.Km_Obj = kami.gameObject;
        timeline.UnLock = Color.white;
        timeline.Lock = Grey;
        // Part N[index - 1] for the marks the story saves, Jiejus[end - 1] for endings 1-10, one marker a chapter 0-7.
        Scene_Kit.Fill(timeline, ("Part0", 1), ("Part1", 2), ("Part2", 3), ("Part3", 1), ("Part4", 2), ("Part5", 2), ("Part6", 1), ("Part7", 1),
            ("Jiejus", 10), ("JieJu_Obj_L", 4), ("BiaoHaos", 8), ("BiaoHaos_Image", 8));
        // Part_Objs: every scene and ending marker, which All_Lock greys and Wait_Load fades in.
        timeline.Part_Objs = new[] { timeline.Part0, timeline.Part1, timeline.Part2, timeline.Part3, timeline.Part4, timeline.Part5,
            timeline.Part6, timeline.Part7, timeline.Jiejus }.SelectMany(part => part).ToArray();
        With_Images(timeline.Part_Objs, timeline.JieJu_Obj_L, timeline.BiaoHaos, timeline.BiaoHaos_Image);
        menu.timeline = timeline.gameObject;

        // The story review: eight page markers (Index 0-7) for the pointer, endings 2-10 at jieju_Img[end - 1].
        Gushi_UI story = Scene_Kit.Add<Gushi_UI>("Gushi_UI", canvas, false);
        story.Nums = new GameObject[8];
        for (int i = 0; i < story.Nums.Length; i++)
        {
            Image page = Scene_Kit.Add<Image>("Nums" + i, story.gameObject, true, 100 * i);
            page.color = Grey;
            story.Nums[i] = page.gameObject;
        }
        story.Lock_This = Scene_Kit.Make("Lock_This", story.gameObject, false);
        story.YesColor = Color.white;
        story.NoColor = Grey;
        Scene_Kit.Fill(story, ("jieju_Img", 10));
        // The review opens on page 0, where Back is hidden.
        story.Back_Btn.transform.parent.gameObject.SetActive(false);
        menu.Stroy_Show_UI = story.gameObject;
        Scene_Kit.Fill(menu);

        // GushiXian draws the review's lines and colours the chosen line's button. The scene's click events, which
        // run before the listeners that the code adds in Start: each B button calls Do_Nice_Index,
        // Stroy_Line_Btn shows GushiXian and Close_Btn hides it.
        GushiXian lines = Scene_Kit.Add<GushiXian>("GushiXian", story.gameObject);
        lines.Btns = new[] { story.B1, story.B2, story.B3, story.B4, story.B5, story.B6, story.B7, story.B8, story.B9, story.B10 };
        lines.objs = new GameObject[10];
        lines.images = new Image[10];
        lines.texts = new Text[10];
        for (int i = 0; i < 10; i++)
        {
            int index = i;
            lines.objs[i] = lines.Btns[i].gameObject;
            lines.images[i] = lines.Btns[i].GetComponent<Image>();
            lines.texts[i] = Label(lines.Btns[i]);
            lines.images[i].color = lines.texts[i].color = Clear;
            lines.Btns[i].onClick.AddListener(() => lines.Do_Nice_Index(index));
        }
        lines.Normal_Color = Color.white;
        lines.No_Color = Grey;
        Scene_Kit.Fill(lines, ("Line1s", 9));
        // Show_This grows the lines from nothing: Line1s along x, Line2s along y.
        System.Array.ForEach(lines.Line1s, line => line.transform.localScale = new Vector3(0, 1, 1));
        lines.Line2s.transform.localScale = new Vector3(1, 0, 1);
        menu.Stroy_Line_Btn.onClick.AddListener(() =>
        {
            lines.gameObject.SetActive(true);
            lines.Show_This();
            lines.Start_Line();
        });
        story.Close_Btn.onClick.AddListener(lines.Hide_All_Am);

        Scene_Kit.On<QQ>(canvas);
        Image glitch = Scene_Kit.Add<Image>("Can_Go_This", canvas);
        Can_Go_This look = glitch.gameObject.AddComponent<Can_Go_This>();
        look.uiimage = glitch;
        glitch.material = Scene_Kit.Fill(look).material;
        Scene_Kit.On<TapTap_Start>(canvas);
    }
}
