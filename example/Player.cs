/*
 * Turns each text command into player input against the running scene. Do splits a line into a
 * verb and its words, then hands them to Tap, Call, Touch or Show, or passes a wait to Engine.Run.
 * Tap and Touch feed Input and advance one Engine.Frame. Call finds a component by its type name
 * through reflection, converts the argument to the parameter type and invokes the method, followed
 * by a frame. Show prints an object's state through Describe, and all replies go to Engine.Out.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Plays the player's part: one command a line (tap, call, wait, touch, show).
/// </summary>
public static class Player
{
    /// <summary>
    /// Numbers are parsed and printed with the invariant culture, so "0.5" means one half on any
    /// machine locale.
    /// </summary>
    static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

    public static void Do(string command)
    {
        var words = command.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines whose first word starts with # are skipped, with no output and no
        // frame.
        if (words.Length == 0 || words[0].StartsWith("#")) return;
        // The words after the verb are rejoined with single spaces, so runs of spaces inside a
        // name collapse to one.
        var rest = string.Join(" ", words.Skip(1));
        switch (words[0])
        {
            case "tap": Tap(rest); break;
            // The second word is the target and the rest is the argument. With no rest the
            // argument is null, so "call Slider.set_value 0.5" looks for a one-parameter method
            // and "call Slider.set_value" for one with none.
            case "call": Call(words.Length > 1 ? words[1] : "", words.Length > 2 ? string.Join(" ", words.Skip(2)) : null); break;
            // Unlike the other commands, no Engine.Frame follows here beyond what Run itself
            // steps.
            case "wait": Engine.Run(float.Parse(rest, Invariant)); break;
            case "touch": Touch(words.Skip(1).Select(w => float.Parse(w, Invariant)).ToArray()); break;
            case "show": Show(rest); break;
            default: Engine.Out.WriteLine("unknown command '" + words[0] + "': tap, call, wait, touch or show"); break;
        }
    }

    /// <summary>The EventSystem selects the object and the mouse button is down for one frame.</summary>
    static void Tap(string name)
    {
        var target = GameObject.Find(name);
        if (target == null) Engine.Out.WriteLine("no active object '" + name + "': the tap hits nothing");
        // Selecting null clears the selection, so a missed tap still deselects and still steps a
        // frame; ?. skips selection when there is no EventSystem.
        EventSystem.current?.SetSelectedGameObject(target);
        Input.PressMouse();
        Engine.Frame();
    }

    /// <summary>
    /// What a button's OnClick does: TYPE.METHOD on the scene's component of that type, or
    /// OBJECT/TYPE.METHOD on that object's. A slider is moved with set_value.
    /// </summary>
    static void Call(string target, string argument)
    {
        // For "MusicSlider/Slider.set_value", slash is 11 and dot is 18, giving type "Slider" from
        // index 12, owner "MusicSlider" and method "set_value"; for "Slider.set_value", slash is
        // -1 and dot 6, giving the same type with no owner.
        var dot = target.LastIndexOf('.');
        var slash = target.IndexOf('/');
        // With no dot the length clamps to 0, the name is empty, no type matches and the target is
        // reported as unanswered.
        var typeName = target.Substring(slash + 1, Math.Max(dot - slash - 1, 0));
        // Assemblies are searched in this order and the first type whose short name matches wins,
        // so a script class shadows an engine or UI type of the same name.
        var type = new[] { typeof(Options).Assembly, typeof(Engine).Assembly, typeof(Slider).Assembly }
            .SelectMany(a => a.GetTypes()).FirstOrDefault(t => t.Name == typeName);
        // Only a slash after the first character names an owner; a leading slash just drops that
        // character from the type name.
        var owner = slash > 0 ? Engine.FindInScene(target.Substring(0, slash)) : null;
        // A named owner that is missing stops the call rather than falling back to any component
        // of the type.
        var component = type == null || (slash > 0 && owner == null) ? null : Engine.FindComponent(type, owner);
        if (component == null)
        {
            Engine.Out.WriteLine("nothing in the scene answers '" + target + "'");
            return;
        }
        var method = target.Substring(dot + 1);
        // Overloads are tried in reflection order, and only the first whose parameter count fits
        // and whose argument converts is invoked.
        foreach (var candidate in type.GetMethods(BindingFlags.Public | BindingFlags.Instance).Where(m => m.Name == method))
        {
            var parameters = candidate.GetParameters();
            if (parameters.Length != (argument == null ? 0 : 1)) continue;
            var args = argument == null ? new object[0] : new[] { Convert(argument, parameters[0].ParameterType) };
            // A failed conversion gives null, which skips this overload instead of passing null
            // in.
            if (args.Length == 1 && args[0] == null) continue;
            // An exception thrown inside the method is logged by type and message, and the frame
            // below still runs.
            try { candidate.Invoke(component, args); }
            catch (TargetInvocationException e) { Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
            Engine.Frame();
            return;
        }
        Engine.Out.WriteLine("no method " + target + (argument == null ? " without an argument" : " that takes '" + argument + "'"));
    }

    /// <summary>
    /// Returns null for text that does not parse, an object not found, or any unlisted type, and
    /// Call reads null as no match. bool.TryParse ignores case, and GameObject or Transform
    /// arguments are object names.
    /// </summary>
    static object Convert(string value, Type type)
    {
        if (type == typeof(string)) return value;
        if (type == typeof(int)) return int.TryParse(value, NumberStyles.Integer, Invariant, out var i) ? i : null;
        if (type == typeof(float)) return float.TryParse(value, NumberStyles.Float, Invariant, out var f) ? f : null;
        if (type == typeof(bool)) return bool.TryParse(value, out var b) ? b : null;
        if (type == typeof(GameObject)) return Engine.FindInScene(value);
        if (type == typeof(Transform)) return Engine.FindInScene(value)?.transform;
        return null;
    }

    /// <summary>One frame with touches at (X, Y), moved by (DX, DY): a touch that has not moved begins.</summary>
    static void Touch(float[] numbers)
    {
        // Integer division drops leftovers: ten numbers make two touches, and no numbers set an
        // empty touch list that still steps a frame.
        var touches = new Touch[numbers.Length / 4];
        // "touch 100 200 0 0 300 400 5 -5" gives a Began touch at (100, 200) and a Moved touch at
        // (300, 400) with delta (5, -5).
        for (var i = 0; i < touches.Length; i++)
            touches[i] = new Touch
            {
                position = new Vector2(numbers[i * 4], numbers[i * 4 + 1]),
                deltaPosition = new Vector2(numbers[i * 4 + 2], numbers[i * 4 + 3]),
                phase = numbers[i * 4 + 2] == 0 && numbers[i * 4 + 3] == 0 ? TouchPhase.Began : TouchPhase.Moved
            };
        Input.SetTouches(touches);
        Engine.Frame();
    }

    /// <summary>Prints the object, active or not, and what its components hold.</summary>
    static void Show(string name)
    {
        var go = Engine.FindInScene(name);
        if (go == null)
        {
            Engine.Out.WriteLine("no object '" + name + "' in the scene");
            return;
        }
        // The object line uses activeInHierarchy and world position, while child lines use
        // activeSelf, so a child can read active under an inactive parent.
        Engine.Out.WriteLine(go.name + ": active " + go.activeInHierarchy + ", position " + go.transform.position + ", scale " + go.transform.localScale);
        foreach (var c in Engine.ComponentsOf(go))
            if (Describe(c) is string line) Engine.Out.WriteLine("  " + c.GetType().Name + ": " + line);
        // Only direct children are listed.
        for (var i = 0; i < go.transform.childCount; i++)
        {
            var child = go.transform.GetChild(i);
            Engine.Out.WriteLine("  child " + child.name + ": active " + child.gameObject.activeSelf + ", scale " + child.localScale);
        }
    }

    /// <summary>
    /// Case order matters: Slider precedes Selectable and SpriteRenderer precedes Renderer, since
    /// the broader case would catch them first; a Button lands on Selectable.
    /// </summary>
    static string Describe(Component c)
    {
        switch (c)
        {
            case Text t: return "\"" + t.text + "\"";
            case Image i: return "fill " + i.fillAmount.ToString(Invariant) + ", colour " + i.color;
            case Slider s: return "value " + s.value.ToString(Invariant);
            case Selectable s: return "interactable " + s.interactable;
            case SpriteRenderer r: return "colour " + r.color + ", material " + r.material.color + ", layer " + r.sortingLayerName;
            case Renderer r: return "material " + r.material.color + ", layer " + r.sortingLayerName;
            case Animator a: return string.Join(", ", a.bools.Select(p => p.Key + " " + p.Value).Concat(a.triggers.Select(t => "trigger " + t)));
            case Animation a: return a.isPlaying ? "playing" : "stopped";
            case AudioSource a: return "volume " + a.volume.ToString(Invariant);
            case Camera cam: return "field of view " + cam.fieldOfView.ToString(Invariant);
            // The game's own scripts, found by sharing Options' assembly, print only public fields
            // of primitive, string and vector types; references and arrays are left out.
            case MonoBehaviour script when script.GetType().Assembly == typeof(Options).Assembly:
                return string.Join(", ", script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
                    .Where(f => f.FieldType.IsPrimitive || f.FieldType == typeof(string) || f.FieldType == typeof(Vector2) || f.FieldType == typeof(Vector3))
                    .Select(f => f.Name + " " + System.Convert.ToString(f.GetValue(script), Invariant)));
            default: return null;
        }
    }
}
