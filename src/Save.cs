/*
 * Writes game progress to files under Application.persistentDataPath and reads it back. Most save
 * methods copy state from the Stroy_Line, Game_manger, Take_Ctrl or StroyLine_Obj_UI singletons.
 * They serialize it to JSON with LitJson, encrypt it with RijndaelEncrypt and write the Base64
 * text, replacing any existing file. The load methods reverse these steps with RijndaelDecrypt and
 * return null, false or an empty list when their file is missing. Every method sets the shared
 * static path before using it.
 */
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using LitJson;
using UnityEngine;

public class Save : MonoBehaviour
{
    /// <summary>
    /// Shared by all methods and overwritten at the start of each one, so it only reflects the most
    /// recent call.
    /// </summary>
    private static string path;


    /// <summary>
    /// Writes SaveData.dat with story counters and flags, plus one Save_Obj per Text_List tile that
    /// copies its text, type and position rather than holding the live tile.
    /// </summary>
    public static void Save_Data()
    {
        path = Application.persistentDataPath + "/SaveData.dat";
        print(path);


        Save_Data data = new Save_Data();
        data.index = Stroy_Line.Instance.index;
        data.list = new List<Save_Obj>();
        data.take = Take_Ctrl.Instance.Get_Take();
        data.part = Stroy_Line.Instance.Part;
        data.No_damage = Stroy_Line.Instance.No_Damage_Shebei;
        data.Open_Guizi = Stroy_Line.Instance.Open_GuiZi;
        data.Dic_Dir = Stroy_Line.Instance.Dic_Dir;
        data.Woshi = Stroy_Line.Instance.Woshi;
        data.Deng = Stroy_Line.Instance.Deng;
        data.Cheak_Mess = Stroy_Line.Instance.Cheak_Mess;
        data.Can_Taideng = Stroy_Line.Instance.Can_Taideng;
        data.As_Result = Stroy_Line.Instance.Answer_Results;
        data.Main_Or_Ohe = Stroy_Line.Instance.Main_Other;
        data.TV_Line_index = Game_manger.Instance.TV_Line_index;
        data.Read_JT_A = Stroy_Line.Instance.Read_JT_A;
        data.JT_C = Stroy_Line.Instance.JT_C;
        data.Main_Step = Stroy_Line.Instance.Main_Steps;


        foreach (var item in Game_manger.Instance.Text_List)
        {
            Save_Obj obj = new Save_Obj();
            obj.mess = item.mess;
            obj.Type = item.Type;
            obj.x = item.x;
            obj.y = item.y;
            data.list.Add(obj);
        }

        // FileMode.Create truncates any existing file, so each save fully replaces the last one;
        // Flush empties the writer's buffer before the stream is closed.
        FileStream file = new FileStream(path, FileMode.Create);
        StreamWriter writer = new StreamWriter(file);
        writer.Write(RijndaelEncrypt(JsonMapper.ToJson(data), "PLACEHOLDER_SAVE_KEY_32_BYTES___"));
        writer.Flush();
        file.Close();
    }



    /// <summary>
    /// Writes Stroy_Line's Part_Line_List to Line.dat, which Load_Data_PartLine reads back.
    /// </summary>
    public static  void Save_Data_Part_Line()
    {
        path = Application.persistentDataPath + "/Line.dat";
        print(path);
        List<Part_Line> part_Lines = Stroy_Line.Instance.Part_Line_List;
        FileStream file = new FileStream(path, FileMode.Create);
        StreamWriter writer = new StreamWriter(file);
        writer.Write(RijndaelEncrypt(JsonMapper.ToJson(part_Lines), "PLACEHOLDER_SAVE_KEY_32_BYTES___"));
        writer.Flush();
        file.Close();
    }

    /// <summary>
    /// Checks only whether Node.dat exists; it neither reads that file nor looks at SaveData.dat.
    /// </summary>
    public static bool Load_Data_Exits()
    {
        path = Application.persistentDataPath + "/Node.dat";
        if (File.Exists(path))
        {
            return true;
        }
        return false;
    }


    public static List<Part_Line> Load_Data_PartLine()
    {
        path = Application.persistentDataPath + "/Line.dat";
        if (File.Exists(path))
        {
            using FileStream file = new FileStream(path, FileMode.Open);
            StreamReader reader = new StreamReader(file);
            // A damaged or edited file makes the Base64 decode, the decryption or the JSON parse
            // throw here; the using declaration still closes the stream.
            List<Part_Line> part_Lines = JsonMapper.ToObject<List<Part_Line>>(RijndaelDecrypt(reader.ReadToEnd(), "PLACEHOLDER_SAVE_KEY_32_BYTES___"));
            file.Close();
            return part_Lines;
        }
        return new List<Part_Line>();
    }

    /// <summary>
    /// Fills the caller's Save_Node in place with the take value and current flags, then writes it
    /// to Node.dat. Part, isShow_Guochang, Main, index, Special and Special_index stay as the
    /// caller set them.
    /// </summary>
    public static void Save_Data_Node(Save_Node save_Node)
    {
        path = Application.persistentDataPath + "/Node.dat";
        print("执行保存了" + path);
        save_Node.take = Take_Ctrl.Instance.Get_Take();
        save_Node.No_damage = Stroy_Line.Instance.No_Damage_Shebei;
        save_Node.Open_Guizi = Stroy_Line.Instance.Open_GuiZi;
        save_Node.Dic_Dir = Stroy_Line.Instance.Dic_Dir;
        save_Node.Woshi = Stroy_Line.Instance.Woshi;
        save_Node.Deng = Stroy_Line.Instance.Deng;
        save_Node.Cheak_Mess = Stroy_Line.Instance.Cheak_Mess;
        save_Node.Can_Taideng = Stroy_Line.Instance.Can_Taideng;
        save_Node.As_Result = Stroy_Line.Instance.Answer_Results;
        save_Node.TV_Line_index = Game_manger.Instance.TV_Line_index;
        save_Node.Read_JT_A = Stroy_Line.Instance.Read_JT_A;
        save_Node.JT_C = Stroy_Line.Instance.JT_C;
        save_Node.unlock_Diannao = Stroy_Line.Instance.unlock_Diannao;
        save_Node.phone = Stroy_Line.Instance.phone;
        save_Node.Now_DianNao = Stroy_Line.Instance.Now_DianNao;
        save_Node.Main_Step = Stroy_Line.Instance.Main_Steps;


        FileStream file = new FileStream(path, FileMode.Create);
        StreamWriter writer = new StreamWriter(file);
        writer.Write(RijndaelEncrypt(JsonMapper.ToJson(save_Node), "PLACEHOLDER_SAVE_KEY_32_BYTES___"));
        writer.Flush();
        file.Close();
    }

    /// <summary>
    /// Writes an encrypted "true" marker to Node_V.dat. Load_Data_V returns true only when that
    /// file decrypts to exactly "true", and false when the file is missing.
    /// </summary>
    public static void Save_V()
    {
        path = Application.persistentDataPath + "/Node_V.dat";
        FileStream file = new FileStream(path, FileMode.Create);
        StreamWriter writer = new StreamWriter(file);
        string s = RijndaelEncrypt("true", "PLACEHOLDER_SAVE_KEY_32_BYTES___");
        writer.Write(s);
        writer.Flush();
        file.Close(); 
    }


    public static bool Load_Data_V()
    {
        path = Application.persistentDataPath + "/Node_V.dat";
        if (File.Exists(path))
        {
            FileStream file = new FileStream(path, FileMode.Open);
            StreamReader reader = new StreamReader(file);
            string resoult = RijndaelDecrypt(reader.ReadToEnd(), "PLACEHOLDER_SAVE_KEY_32_BYTES___");
            file.Close();
            if (resoult.Equals("true"))
            {
                return true;
            }
            return false;
        }
        return false;
    }


    /// <summary>
    /// Returns null when Node.dat is missing, so callers must check before using the result.
    /// </summary>
    public static Save_Node Load_Data_Node()
    {
        path = Application.persistentDataPath + "/Node.dat";
        print(path);
        if (File.Exists(path))
        {
            using FileStream file = new FileStream(path, FileMode.Open);
            StreamReader reader = new StreamReader(file);
            Save_Node save = JsonMapper.ToObject<Save_Node>(RijndaelDecrypt(reader.ReadToEnd(), "PLACEHOLDER_SAVE_KEY_32_BYTES___"));
            file.Close();
            return save;
        }
        return null;
    }

    /// <summary>
    /// Returns null when SaveData.dat is missing.
    /// </summary>
    public static Save_Data Load_Data()
    {
        path = Application.persistentDataPath + "/SaveData.dat";
        Debug.Log(path);

        if (File.Exists(path))
        {
            using FileStream file = new FileStream(path, FileMode.Open);
            StreamReader reader = new StreamReader(file);
            Save_Data save = JsonMapper.ToObject<Save_Data>(RijndaelDecrypt(reader.ReadToEnd(), "PLACEHOLDER_SAVE_KEY_32_BYTES___"));
            file.Close();
            return save;
        }
        return null;
    }


    /// <summary>
    /// Stores StroyLine_Obj_UI's string list in Stroy.dat; Load_Stroy_Line returns an empty list
    /// when the file is missing.
    /// </summary>
    public static void Save_Story_Line()
    {
        path = Application.persistentDataPath + "/Stroy.dat";
        List<string> list = StroyLine_Obj_UI.Instance.list;
        FileStream file = new FileStream(path, FileMode.Create);
        StreamWriter writer = new StreamWriter(file);
        writer.Write(RijndaelEncrypt(JsonMapper.ToJson(list), "PLACEHOLDER_SAVE_KEY_32_BYTES___"));
        writer.Flush();
        file.Close();
    }

    public static List<string> Load_Stroy_Line()
    {
        path = Application.persistentDataPath + "/Stroy.dat";
        if (File.Exists(path))
        {
            using FileStream file = new FileStream(path, FileMode.Open);
            StreamReader reader = new StreamReader(file);
            List<string> list = JsonMapper.ToObject<List<string>>(RijndaelDecrypt(reader.ReadToEnd(), "PLACEHOLDER_SAVE_KEY_32_BYTES___"));
            file.Close();
            return list;
        }
        return new List<string>();
    }



    /// <summary>
    /// Stores Game_manger's See_GG integer list in N.dat, which Load_See_GG reads back or replaces
    /// with an empty list.
    /// </summary>
    public static void Save_See_GG()
    {
        path = Application.persistentDataPath + "/N.dat";
        List<int> list = Game_manger.Instance.See_GG;
        FileStream file = new FileStream(path, FileMode.Create);
        StreamWriter writer = new StreamWriter(file);
        writer.Write(RijndaelEncrypt(JsonMapper.ToJson(list), "PLACEHOLDER_SAVE_KEY_32_BYTES___"));
        writer.Flush();
        file.Close();
    }

    public static List<int> Load_See_GG()
    {
        path = Application.persistentDataPath + "/N.dat";
        if (File.Exists(path))
        {
            using FileStream file = new FileStream(path, FileMode.Open);
            StreamReader reader = new StreamReader(file);
            List<int> list = JsonMapper.ToObject<List<int>>(RijndaelDecrypt(reader.ReadToEnd(), "PLACEHOLDER_SAVE_KEY_32_BYTES___"));
            file.Close();
            return list;
        }
        return new List<int>();
    }



    /// <summary>
    /// The key is the UTF-8 bytes of pKey, so their count must be a valid Rijndael key size or
    /// setting Key throws. ECB mode uses no IV, so the key alone is enough to decrypt. PKCS7 pads
    /// to a whole block, e.g. the 4-byte "true" becomes one 16-byte block and 24 Base64 characters.
    /// </summary>
    public static string RijndaelEncrypt(string pString, string pKey)
    {
        byte[] keyArray = UTF8Encoding.UTF8.GetBytes(pKey);
        byte[] toEncryptArray = UTF8Encoding.UTF8.GetBytes(pString);

        RijndaelManaged rDel = new RijndaelManaged();
        rDel.Key = keyArray;
        rDel.Mode = CipherMode.ECB;

        rDel.Padding = System.Security.Cryptography.PaddingMode.PKCS7;

        ICryptoTransform cTransform = rDel.CreateEncryptor();
        byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

        return System.Convert.ToBase64String(resultArray, 0, resultArray.Length);
    }

    /// <summary>
    /// Undoes RijndaelEncrypt: it Base64-decodes, decrypts with the same key, ECB and PKCS7
    /// settings, and reads the bytes as UTF-8.
    /// </summary>
    public static string RijndaelDecrypt(string pString, string pKey)
    {
        byte[] keyArray = UTF8Encoding.UTF8.GetBytes(pKey);
        byte[] toEncryptArray = System.Convert.FromBase64String(pString);

        RijndaelManaged rDel = new RijndaelManaged();
        rDel.Key = keyArray;
        rDel.Mode = CipherMode.ECB;
        rDel.Padding = PaddingMode.PKCS7;

        ICryptoTransform cTransform = rDel.CreateDecryptor();
        byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

        return UTF8Encoding.UTF8.GetString(resultArray);
    }
}
