/*
 * Builds the game scene in code: Scene_Kit creates objects and fills empty serialized fields with
 * fresh children, and Build then links components to each other and reshapes what Fill made. It
 * lays out the camera and canvas, the board and TV positions with matching buttons, and three
 * inactive tile prefabs that feed the pools. It then builds the story log, the story and its
 * panels, the hints, the settings and the music. Parenting and hiding happen after each Fill, so
 * they act on the children Fill just made.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene 1, the game: the 2×7 board and the 15 TV slots, the tile pools, the story, the panels
/// that it opens and the settings, linked as the scene file would link them.
/// </summary>
public static class Game_Scene
{
    /// <summary>A tile prefab: an Image, a Button, a Text child and Set_Text of the given type; it stays out of the scene's play.</summary>
    static GameObject Tile(Text_Type type)
    {
        // The prefab is inactive and has no parent, so it takes no part in the scene; Button_Set
        // and mess are set by hand instead of through Fill.
        Set_Text tile = Scene_Kit.Add<Set_Text>(type.ToString(), null, false);
        tile.gameObject.AddComponent<Image>();
        tile.Button_Set = tile.gameObject.AddComponent<Button>();
        tile.mess = Scene_Kit.Add<Text>("Text", tile.gameObject);
        tile.text_Type = type;
        return tile.gameObject;
    }

    public static void Build()
    {
        GameObject camera = Scene_Kit.Make("Main Camera");
        camera.AddComponent<Camera>();
        // Fill gives each still-empty serialized field of Camera_Set a new child object.
        Scene_Kit.Fill(camera.AddComponent<Camera_Set>());
        Camera_Ctrl camera_ctrl = camera.AddComponent<Camera_Ctrl>();
        camera_ctrl.NorColor = new Color(0, 0, 0);
        camera_ctrl.Takeing_Color = new Color(0.1f, 0.1f, 0.2f);
        camera_ctrl.white = Color.white;
        GameObject canvas = Scene_Kit.Make("Canvas");

        // The board: slots 1-1 … 2-7 with a button each, and the 15 TV slots.
        Game_manger game = Scene_Kit.Add<Game_manger>("Game_manger", canvas);
        Shape_Set shape = Scene_Kit.Add<Shape_Set>("Shape_Set", canvas);
        shape.btns = new Button[14];
        game.one_Pos = new Transform[7];
        game.tow_Pos = new Transform[7];
        for (int column = 0; column < 7; column++)
        {
            // Column c sits at x = 100c + 100 (column 1 at 100, column 7 at 800). Row 1 is at y
            // 300 and row 2 at y 150. Each button shares its slot's position, so btns 0-6 are row
            // 1 and btns 7-13 are row 2.
            game.one_Pos[column] = Scene_Kit.Make("Pos1-" + (column + 1), game.gameObject, true, 100 * column + 100, 300).transform;
            game.tow_Pos[column] = Scene_Kit.Make("Pos2-" + (column + 1), game.gameObject, true, 100 * column + 100, 150).transform;
            shape.btns[column] = Scene_Kit.Add<Button>("1-" + (column + 1), shape.gameObject, true, 100 * column + 100, 300);
            shape.btns[column + 7] = Scene_Kit.Add<Button>("2-" + (column + 1), shape.gameObject, true, 100 * column + 100, 150);
        }
        TV_Mess_Set tv_buttons = Scene_Kit.Add<TV_Mess_Set>("TV_Mess_Set", canvas, false);
        tv_buttons.btns = new Button[15];
        for (int i = 0; i < 15; i++)
        {
            // TV_Pos is not created here, so it must already hold at least 15 places. Slot i sits
            // at x = 60i + 60 (60 to 900), y 500, the same place as button x-(i+1).
            game.TV_Pos[i] = Scene_Kit.Make("TV_Pos" + (i + 1), game.gameObject, true, 60 * i + 60, 500).transform;
            tv_buttons.btns[i] = Scene_Kit.Add<Button>("x-" + (i + 1), tv_buttons.gameObject, true, 60 * i + 60, 500);
        }
        game.Single_Perfet = Tile(Text_Type.Single);
        game.Double_vertical_Perfet = Tile(Text_Type.Double_vertical);
        game.Double_horizontal_Perfet = Tile(Text_Type.Double_horizontal);
        // ProjectilePools is set after On has filled PoolManger, so this array replaces whatever
        // Fill left there.
        PoolManger pools = Scene_Kit.On<PoolManger>(canvas);
        GameObject[] prefabs = { game.Single_Perfet, game.Double_vertical_Perfet, game.Double_horizontal_Perfet };
        Pool[] pool_list = new Pool[3];
        for (int i = 0; i < 3; i++)
        {
            pool_list[i] = new Pool();
            // The fields are set by name through reflection. A misspelt name makes GetField return
            // null, and SetValue then throws.
            Scene_Kit.Set(pool_list[i], "prefab", prefabs[i]);
            Scene_Kit.Set(pool_list[i], "size", 4);
        }
        Scene_Kit.Set(pools, "ProjectilePools", pool_list);

        // The story and the panels that it opens.
        // The story log comes first: its Start loads Stroy.dat before the story logs the intro.
        StroyLine_Obj_UI log = Scene_Kit.On<StroyLine_Obj_UI>(canvas);
        log.objs = new GameObject[25];
        for (int i = 0; i < 25; i++)
        {
            // Each of the 25 entries starts hidden and gets a Text child named "Text".
            log.objs[i] = Scene_Kit.Make("Entry" + (i + 1), log.Content_Obj, false);
            Scene_Kit.Add<Text>("Text", log.objs[i]);
        }
        Stroy_Line story = Scene_Kit.On<Stroy_Line>(canvas);
        // GuZhang_Texts gets length 2. The panel starts inactive and becomes the object the story
        // opens.
        Set_Change_Text call = Scene_Kit.On<Set_Change_Text>(canvas, false, ("GuZhang_Texts", 2));
        story.Take_Obj = call.gameObject;
        call.Old_Take = story.text;
        // Each reply text is moved under its button, and the button is then hidden, so the text
        // hides with it.
        foreach ((Text reply, Button button) in new[] { (call.Change_one, call.Change_one_Btn), (call.Change_two, call.Change_Two_BTn), (call.One, call.One_Btn) })
        {
            reply.transform.SetParent(button.transform);
            button.gameObject.SetActive(false);
        }
        story.Daojishi_obj.SetActive(false);
        Show_End end = Scene_Kit.On<Show_End>(canvas, false, ("ims", 2), ("tets", 2));
        story.JieJu_Panel = end.gameObject;
        Back_Node back_node = Scene_Kit.On<Back_Node>(canvas, false);
        end.Back_Node_Obj = back_node.gameObject;
        Take_Ctrl take = Scene_Kit.On<Take_Ctrl>(canvas, true, ("sprites", 18));
        take.Long_Text_Change.SetActive(false);
        take.Next_Btn.gameObject.SetActive(false);
        // This moves the holders of One_Change and Two_Change under Long_Text_Change, so hiding
        // that panel hides both.
        take.One_Change.transform.parent.SetParent(take.Long_Text_Change.transform);
        take.Two_Change.transform.parent.SetParent(take.Long_Text_Change.transform);
        TV_Set tv = Scene_Kit.On<TV_Set>(canvas, false);
        tv.TV_Mess = tv_buttons.gameObject;
        tv.Old_Shape = shape.gameObject;
        // The TV, the archive and the newspaper hide the story's text while they are open.
        tv.Old_text = story.text.gameObject;
        game.TV_Obj = tv.gameObject;
        File_Set file = Scene_Kit.On<File_Set>(canvas, false);
        file.Old_Text = story.text.gameObject;
        game.File_Obj = file.gameObject;
        New_Spaper paper = Scene_Kit.On<New_Spaper>(canvas, false, ("images", 2), ("texts", 2));
        paper.Old_Text = story.text.gameObject;
        game.newspaper_Obj = paper.gameObject;
        game.error_UI = Scene_Kit.Make("error_UI", canvas, false);
        game.Dont_Move_Everyting = Scene_Kit.Make("Dont_Move_Everyting", canvas, false);
        // Fill runs after the links above, so it only fills the fields of Game_manger that are
        // still empty.
        Scene_Kit.Fill(game);
        Scene_Kit.On<Ctrl_This_Text>(canvas);
        Scene_Kit.On<Set_Bottom>(canvas);
        Scene_Kit.On<Run_This>(canvas);
        Time_Line_UI marks = Scene_Kit.Add<Time_Line_UI>("Time_Line_UI", canvas);
        // The timeline panel sits under Time_Line_UI and starts inactive.
        marks.Time_line_Obj = Scene_Kit.On<Line_ChangUI>(marks.gameObject, false).gameObject;

        // Hints.
        Remind remind = Scene_Kit.On<Remind>(canvas, false);
        Answer answer = Scene_Kit.On<Answer>(canvas);
        answer.No_Panel = remind.gameObject;
        remind.answer = answer;
        Teach teach = Scene_Kit.On<Teach>(canvas, true, ("teach_Objs", 18));
        foreach (GameObject page in teach.teach_Objs)
        {
            page.SetActive(false);
            // Each of the 18 hint pages starts hidden, with a filled Teach_Panel_UI whose
            // Answer_Obj is hidden too.
            Scene_Kit.Fill(page.AddComponent<Teach_Panel_UI>()).Answer_Obj.SetActive(false);
        }
        // Hint 2 has a second page, 3: their page buttons sit under objects named for their direction.
        teach.teach_Objs[2].GetComponent<Teach_Panel_UI>().Next_Btn.transform.parent.gameObject.name = "下一页";
        teach.teach_Objs[3].GetComponent<Teach_Panel_UI>().Next_Btn.transform.parent.gameObject.name = "上一页";

        // Settings, sound and the story log.
        UI_Manger settings = Scene_Kit.On<UI_Manger>(canvas, true, ("On_Off", 2), ("GuZhang_Texts", 2));
        settings.An_Obj.SetActive(false);
        foreach (Button button in new[] { settings.Music_Set, settings.Save_btn, settings.Line_Set, settings.Quality, settings.Main_Btn })
        {
            // The parent of each of the five buttons is moved under An_Obj, which is hidden, so
            // the whole group starts out of view.
            button.transform.parent.SetParent(settings.An_Obj.transform);
        }
        Music_UI sound = Scene_Kit.On<Music_UI>(canvas, false, ("Chose_Music_UI", 2));
        sound.Chose_Music_UI[1].SetActive(false);
        settings.Music_Set_UI = sound.gameObject;
        settings.TanChuang = Scene_Kit.On<Back_Menu>(canvas, false).gameObject;
        settings.StoryLine_Obj_UI = log.gameObject;
        // This makes 30, 30 and 10 marks; the loop below hides every one of them.
        Line_UI_Set line_marks = Scene_Kit.On<Line_UI_Set>(canvas, false, ("Parte_Line1", 30), ("Parte_Line2", 30), ("Objs_Ends", 10));
        foreach (GameObject[] marks_row in new[] { line_marks.Parte_Line1, line_marks.Parte_Line2, line_marks.Objs_Ends })
        {
            System.Array.ForEach(marks_row, mark => mark.SetActive(false));
        }
        settings.Line_Panel = line_marks.gameObject;
        MusicCtrl music = Scene_Kit.On<MusicCtrl>(canvas, true, ("clip", 27));
        // Background music gets a blank clip named "bgm" and starts playing as soon as the scene
        // is built.
        music.bgm_audio.clip = new AudioClip { name = "bgm" };
        music.bgm_audio.Play();
    }
}
