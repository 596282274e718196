// The start's typed commands: tap, set, key, wait, screen, quit.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Run splits a line into command words. tap and set reach game components by reflection through
/// Find, and Screen lists the menus shown.
/// </summary>
public static class Commands
{
    /// <summary>Game time that passes after a tap, set or key, so its effect shows.</summary>
    const float Settle = 0.1f;

    /// <summary>Runs one command line and returns what it prints.</summary>
    public static string Run(string line)
    {
        // The line splits into at most three words: command, target and rest. For example, "tap
        // MenuShop#2 OnBuy 3" gives "tap", "MenuShop#2" and "OnBuy 3". An empty line gives no
        // words, so words[0] throws IndexOutOfRangeException, which the catch below reports.
        var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (words[0])
            {
                // The rest splits once more into a method name and at most one argument text.
                case "tap": Tap(words[1], words[2].Split(' ', 2)); Engine.Run(Settle); return "";
                // A set with no value passes the empty string.
                case "set": Set(words[1], words.Length > 2 ? words[2] : ""); Engine.Run(Settle); return "";
                // An unknown key name makes Enum.Parse throw ArgumentException, which is reported
                // as "cannot ...".
                case "key": Input.Press(Enum.Parse<KeyCode>(words[1])); Engine.Run(Settle); return "";
                // Invariant culture makes "0.5" read as half a second whatever the machine's
                // locale.
                case "wait": Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture)); return "";
                case "screen": return Screen();
                case "quit": Application.Quit(); return "";
                default: return "unknown command: " + words[0] + "\n";
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is ArgumentException || e is FormatException || e is InvalidOperationException)
        {
            // Only the four exception kinds filtered above become a message; any other exception
            // passes on to the caller.
            return "cannot " + line.Trim() + ": " + e.Message + "\n";
        }
    }

    /// <summary>The n-th active component of that type; name#n counts from 1.</summary>
    static Component Find(string spec)
    {
        // "MenuShop#2" names the second active MenuShop. With no "#", n is 1. "#0" indexes -1 and
        // throws IndexOutOfRangeException.
        var parts = spec.Split('#');
        var type = Type(parts[0]);
        int n = parts.Length > 1 ? int.Parse(parts[1]) : 1;
        var found = UnityEngine.Object.FindObjectsOfType<Component>().Where(type.IsInstanceOfType).ToArray();
        if (found.Length < n) throw new InvalidOperationException("no active " + spec);
        return found[n - 1];
    }

    static Type Type(string name)
    {
        // A full type name is looked up in GameConst's assembly first. Otherwise the first type in
        // Engine's assembly with that simple name is taken.
        var type = typeof(GameConst).Assembly.GetType(name) ?? typeof(Engine).Assembly.GetTypes().FirstOrDefault(t => t.Name == name);
        return type ?? throw new ArgumentException("no component " + name);
    }

    static void Tap(string spec, string[] call)
    {
        var target = Find(spec);
        var methods = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.Name == call[0]);
        // given is 1 when an argument text follows the method name, else 0.
        int given = call.Length > 1 ? 1 : 0;
        // The first public overload fits when its required parameters are at most given and its
        // total parameters at least given. So "OnBuy 3" fits both OnBuy(int) and OnBuy(int, bool b
        // = false).
        var method = methods.FirstOrDefault(m => m.GetParameters().Count(p => !p.IsOptional) <= given && given <= m.GetParameters().Length) ?? throw new ArgumentException("no method " + call[0]);
        // Only the first parameter is parsed from the text; any others take their declared
        // defaults.
        var args = method.GetParameters().Select(p => p.Position < given ? Parse(call[1], p.ParameterType) : p.DefaultValue).ToArray();
        method.Invoke(target, args);
    }

    static void Set(string spec, string value)
    {
        // The last dot splits "MenuOption#1.soundBtn" into component spec and field name. With no
        // dot, Substring(0, -1) throws an ArgumentException subtype, which Run reports.
        int dot = spec.LastIndexOf('.');
        var target = Find(spec.Substring(0, dot));
        var field = target.GetType().GetField(spec.Substring(dot + 1)) ?? throw new ArgumentException("no field " + spec);
        // UI widgets are changed through their own properties, so their change listeners run, such
        // as those WireOptions adds.
        switch (field.GetValue(target))
        {
            case InputField input: input.text = value; break;
            case Dropdown dropdown: dropdown.value = int.Parse(value); break;
            case Toggle toggle: toggle.isOn = bool.Parse(value); break;
            default: field.SetValue(target, Parse(value, field.FieldType)); break;
        }
    }

    static object Parse(string text, Type type)
    {
        // Enums parse by member name and strings pass through. Anything else goes through Convert,
        // so "1.5" becomes 1.5f for a float field.
        if (type.IsEnum) return Enum.Parse(type, text);
        if (type == typeof(string)) return text;
        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    /// <summary>Each menu on show, with the texts it shows.</summary>
    public static string Screen()
    {
        // The first line is the scene name in brackets. Then there is one line per shown menu,
        // such as "MenuShop: Buy | Back", with newlines inside texts turned into spaces.
        var sb = new StringBuilder("[" + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name + "]\n");
        foreach (var menu in Scenes.Shown())
        {
            var texts = menu.GetComponentsInChildren<Text>().Where(t => t.enabled && !string.IsNullOrEmpty(t.text)).Select(t => t.text.Replace("\n", " "));
            sb.Append(menu.GetType().Name).Append(": ").Append(string.Join(" | ", texts)).Append('\n');
        }
        return sb.ToString();
    }
}
