// Stands in for the Unity engine and the Android device: only the members that the scripts call.
// Drawing and platform calls print a line in place of a screen or a device.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

/// <summary>Base of the engine's objects.</summary>
public class Object
{
    public string name;
}

/// <summary>A part of a GameObject.</summary>
public class Component : Object
{
    public GameObject gameObject;
}

/// <summary>A script.</summary>
public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine)
    {
        while (routine.MoveNext())
        {
        }
    }
}

/// <summary>An object of the loaded scene.</summary>
public class GameObject : Object
{
    public static readonly List<GameObject> scene = new();
    readonly List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        scene.Add(this);
    }

    public bool activeSelf { get; private set; } = true;
    public static GameObject Find(string name) => scene.Find(o => o.activeSelf && o.name == name);

    public void SetActive(bool value)
    {
        if (value != activeSelf)
            Console.WriteLine(name + " active: " + value);
        activeSelf = value;
    }

    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T).FullName);

    // As in Unity 4, a class that no loaded assembly holds gives null.
    public Component AddComponent(string className)
    {
        Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).FirstOrDefault(t => t != null);
        if (type == null)
            return null;
        Component component = (Component)Activator.CreateInstance(type);
        component.name = name;
        component.gameObject = this;
        // The engine's serializer gives each public GUIStyle field a style.
        foreach (FieldInfo field in type.GetFields().Where(f => f.FieldType == typeof(GUIStyle)))
            field.SetValue(component, new GUIStyle());
        components.Add(component);
        Call(component, "OnEnable");
        return component;
    }

    public void SendMessage(string methodName)
    {
        foreach (Component component in components.ToList())
            Call(component, methodName);
    }

    static void Call(Component component, string methodName) =>
        component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
}

/// <summary>Immediate-mode drawing: each call prints what it draws.</summary>
public static class GUI
{
    public static GUISkin skin;
    public static Matrix4x4 matrix = Matrix4x4.identity;
    public static void DrawTexture(Rect position, Texture image) => Draw("DrawTexture " + image?.name, position);
    public static void Label(Rect position, string text) => Draw("Label " + text, position);
    public static bool Button(Rect position, string text) => Button(position, text, null);

    // Pressed when this frame's click lies inside it.
    public static bool Button(Rect position, string text, GUIStyle style)
    {
        Rect r = Draw("Button " + (text != "" ? text : style.normal.background?.name), position);
        return Input.click is Vector3 c && c.x >= r.x && c.x < r.x + r.width && c.y >= r.y && c.y < r.y + r.height;
    }

    static Rect Draw(string what, Rect r)
    {
        Vector3 t = matrix.position, s = matrix.scale;
        Rect placed = new Rect(r.x * s.x + t.x, r.y * s.y + t.y, r.width * s.x, r.height * s.y);
        Console.WriteLine(FormattableString.Invariant($"{what} ({placed.x}, {placed.y}, {placed.width}, {placed.height})"));
        return placed;
    }
}

/// <summary>The GUI's skin.</summary>
public class GUISkin
{
}

/// <summary>A control's look in each state.</summary>
public class GUIStyle
{
    public GUIStyleState normal = new(), hover = new(), active = new();
}

/// <summary>A control's look in one state.</summary>
public class GUIStyleState
{
    public Texture2D background;
}

/// <summary>An image.</summary>
public class Texture : Object
{
}

/// <summary>An image from a PNG.</summary>
public class Texture2D : Texture
{
}

/// <summary>A rectangle from the top left.</summary>
public struct Rect(float x, float y, float width, float height)
{
    public float x = x, y = y, width = width, height = height;
}

/// <summary>A point or a scale.</summary>
public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;
}

/// <summary>A rotation; the menu rotates nothing.</summary>
public struct Quaternion
{
    public static Quaternion identity;
}

/// <summary>A move and a scale.</summary>
public struct Matrix4x4
{
    internal Vector3 position, scale;
    public static Matrix4x4 identity => new Matrix4x4 { scale = new Vector3(1, 1, 1) };
    public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { position = pos, scale = s };
}

/// <summary>This frame's key and click (pixels from the top left), set by the player.</summary>
public static class Input
{
    public static KeyCode? key;
    public static Vector3? click;
    public static bool GetKeyDown(KeyCode keyCode) => key == keyCode;
}

/// <summary>Keys.</summary>
public enum KeyCode
{
    Escape = 27
}

/// <summary>The screen's size in pixels.</summary>
public static class Screen
{
    public static int width = 1280, height = 800;
}

/// <summary>Stored strings, kept in a key=value file beside the program.</summary>
public static class PlayerPrefs
{
    static readonly string path = AppContext.BaseDirectory + "PlayerPrefs.txt";
    static readonly Dictionary<string, string> values = File.Exists(path)
        ? File.ReadAllLines(path).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
        : new();
    public static string GetString(string key) => values.GetValueOrDefault(key, "");
    public static void SetString(string key, string value) => values[key] = value;
    public static void Save() => File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
}

/// <summary>Loads the PNGs in the program's Resources folder.</summary>
public static class Resources
{
    public static Object Load(string path) => Load(path, null);
    public static Object Load(string path, Type systemTypeInstance) =>
        File.Exists(AppContext.BaseDirectory + "Resources/" + path + ".png") ? new Texture2D { name = path } : null;
}

/// <summary>The platform's application calls.</summary>
public static class Application
{
    public static void Quit() => Console.WriteLine("Application.Quit");
    public static void LoadLevel(int index) => Console.WriteLine("Application.LoadLevel " + index);
    public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL " + url);
}

/// <summary>The device's activity indicator.</summary>
public static class Handheld
{
    public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) => Console.WriteLine("Handheld.SetActivityIndicatorStyle " + style);
    public static void StartActivityIndicator() => Console.WriteLine("Handheld.StartActivityIndicator");
}

/// <summary>Android's activity indicator styles.</summary>
public enum AndroidActivityIndicatorStyle
{
    Large
}

/// <summary>A coroutine's wait.</summary>
public class WaitForSeconds(float seconds)
{
}

/// <summary>A Java object on the Android device: each call prints "class.method(args)".</summary>
public class AndroidJavaObject(string className)
{
    public void Call(string methodName, params object[] args) => Console.WriteLine(className + "." + methodName + "(" + string.Join(", ", args) + ")");

    public T Call<T>(string methodName, params object[] args)
    {
        Call(methodName, args);
        return default;
    }

    public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaClass(className + "." + fieldName);
    public override string ToString() => className;
}

/// <summary>A Java class on the Android device.</summary>
public class AndroidJavaClass(string className) : AndroidJavaObject(className)
{
}
