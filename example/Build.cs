using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Shorthands for the scene builders: objects, UI widgets and the pieces every scene shares.
/// </summary>
public static class Build
{
    public static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null)
        {
            go.transform.parent = parent.transform;
            go.transform.localPosition = Vector3.zero;
        }
        go.SetActive(active);
        return go;
    }

    public static GameObject Obj(string name, Vector3 position, GameObject parent = null)
    {
        var go = Obj(name, parent);
        go.transform.position = position;
        return go;
    }

    /// <summary>A UI object: its transform is a RectTransform.</summary>
    public static GameObject Ui(string name, GameObject parent = null, bool active = true)
    {
        var go = Obj(name, parent, active);
        go.AddComponent<RectTransform>();
        return go;
    }

    /// <summary>A prefab: an asset the scene points at, never started itself.</summary>
    public static GameObject Asset(string name) => Engine.Asset(name);

    public static T Add<T>(this GameObject go) where T : Component => go.AddComponent<T>();

    public static AudioClip Clip(string name) => new AudioClip { name = name };

    public static Text Text(string name, GameObject parent, string text = "")
    {
        var label = Ui(name, parent).Add<Text>();
        label.text = text;
        return label;
    }

    public static Button Button(string name, GameObject parent) => Ui(name, parent).Add<Button>();

    public static Animator Animator(GameObject go, params string[] clips)
    {
        var animator = go.Add<Animator>();
        animator.runtimeAnimatorController = new RuntimeAnimatorController
        {
            name = go.name + "Controller",
            animationClips = Array.ConvertAll(clips, clip => new AnimationClip { name = clip })
        };
        return animator;
    }

    /// <summary>Sets a script's field by name, for the long lists of numbered fields.</summary>
    public static void Set(object target, string field, object value) =>
        target.GetType().GetField(field).SetValue(target, value);

    public static Camera Camera(string name, string tag, Vector3 position)
    {
        var go = Obj(name, position);
        go.tag = tag;
        return go.Add<Camera>();
    }

    public static void EventSystem() => Obj("EventSystem").Add<EventSystem>();

    /// <summary>The two door halves that close over the screen while a scene loads.</summary>
    public static Door_Script Door()
    {
        var go = Obj("Door");
        go.Add<AudioSource>();
        var door = go.Add<Door_Script>();
        door.leftdoorclose = Obj("LeftDoor", new Vector3(-4.01f, 0f, 0.15f), go).transform;
        door.rightdoorclose = Obj("RightDoor", new Vector3(3.9f, 0f, 0.15f), go).transform;
        door.Doorcloseaudio = Clip("DoorClose");
        door.Dooropenaudio = Clip("DoorOpen");
        door.LoadingText = Text("LoadingText", go, "Loading...").gameObject;
        door.LoadingText.SetActive(false);
        return door;
    }
}
