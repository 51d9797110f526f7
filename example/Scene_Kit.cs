using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// What the engine's scene files would hold, made in code: objects with the game's components, and
/// a helper that gives each still-empty serialized field a fresh child named after the field.
/// </summary>
public static class Scene_Kit
{
    /// <summary>A new object under the parent, at the given local position.</summary>
    public static GameObject Make(string name, GameObject parent = null, bool active = true, float x = 0, float y = 0)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent == null ? null : parent.transform);
        gameObject.transform.localPosition = new Vector3(x, y);
        gameObject.SetActive(active);
        return gameObject;
    }

    /// <summary>A new object with the component T; a Button also gets an Image.</summary>
    public static T Add<T>(string name, GameObject parent = null, bool active = true, float x = 0, float y = 0) where T : Component, new()
    {
        GameObject gameObject = Make(name, parent, active, x, y);
        if (typeof(T) == typeof(Button))
        {
            gameObject.AddComponent<Image>();
        }
        return gameObject.AddComponent<T>();
    }

    /// <summary>An object named after T under the parent, holding T with its empty fields filled.</summary>
    public static T On<T>(GameObject parent, bool active = true, params (string, int)[] sizes) where T : MonoBehaviour, new()
    {
        return Fill(Add<T>(typeof(T).Name, parent, active), sizes);
    }

    /// <summary>
    /// Fills each empty serialized field of the behaviour (public, or marked SerializeField) with a new
    /// child named after the field: objects (with a blank Image), texts, images, buttons (each under a parent of its own
    /// name), art as blank placeholders, strings as "". Arrays get the length that sizes names, else
    /// keep theirs, and their empty places are filled the same way; lists and the game's serializable
    /// classes are made empty. Fields of the game's own components are left for the scene to link.
    /// </summary>
    public static T Fill<T>(T behaviour, params (string field, int length)[] sizes) where T : MonoBehaviour
    {
        Dictionary<string, int> lengths = new Dictionary<string, int>();
        foreach ((string field, int length) in sizes)
        {
            lengths[field] = length;
        }
        for (Type type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null)
                {
                    continue;
                }
                object value = field.GetValue(behaviour);
                if (field.FieldType.IsArray && field.FieldType.GetArrayRank() == 1)
                {
                    Array old = (Array)value;
                    int length = lengths.ContainsKey(field.Name) ? lengths[field.Name] : old == null ? 0 : old.Length;
                    Array array = Array.CreateInstance(field.FieldType.GetElementType(), length);
                    for (int i = 0; i < length; i++)
                    {
                        object item = old != null && i < old.Length ? old.GetValue(i) : null;
                        item = item ?? New_Value(field.FieldType.GetElementType(), field.Name + i, behaviour.gameObject);
                        if (item != null)
                        {
                            array.SetValue(item, i);
                        }
                    }
                    field.SetValue(behaviour, array);
                }
                else if (value == null)
                {
                    field.SetValue(behaviour, New_Value(field.FieldType, field.Name, behaviour.gameObject));
                }
            }
        }
        return behaviour;
    }

    static object New_Value(Type type, string name, GameObject parent)
    {
        if (type == typeof(string))
        {
            return "";
        }
        if (type == typeof(GameObject))
        {
            return Add<Image>(name, parent).gameObject;
        }
        if (type == typeof(Transform) || type == typeof(RectTransform))
        {
            return Make(name, parent).transform;
        }
        if (type == typeof(Button))
        {
            return Add<Button>(name, Add<Image>(name, parent).gameObject);
        }
        if (typeof(Component).IsAssignableFrom(type) && type.Namespace != null && type.Namespace.StartsWith("UnityEngine"))
        {
            GameObject gameObject = Make(name, parent);
            MethodInfo add = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type);
            return add.Invoke(gameObject, null);
        }
        if (typeof(UnityEngine.Object).IsAssignableFrom(type))
        {
            UnityEngine.Object blank = (UnityEngine.Object)Activator.CreateInstance(type);
            blank.name = name;
            return blank;
        }
        bool list = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>);
        if (list || type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && type.Assembly == typeof(Game_manger).Assembly && type.GetConstructor(Type.EmptyTypes) != null)
        {
            return Activator.CreateInstance(type);
        }
        return null;
    }

    /// <summary>Sets a field by name, private ones too (the engine sets serialized private fields from the scene).</summary>
    public static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
    }
}
