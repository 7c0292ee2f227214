using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Small helpers the scene builders use to place objects in code, as the engine would load them from a
/// scene. Art and sound are blank placeholders.
/// </summary>
static class Kit
{
    /// <summary>Pointer-up actions of buttons that act on press and release (the host runs them after a click).</summary>
    public static readonly System.Collections.Generic.Dictionary<Button, UnityAction> Released =
        new System.Collections.Generic.Dictionary<Button, UnityAction>();

    public static GameObject Obj(string name, Transform parent = null, Vector3 position = default, string tag = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent, false);
        go.transform.position = position;
        if (tag != null) go.tag = tag;
        return go;
    }

    /// <summary>A UI object: its transform is a RectTransform placed at anchoredPosition.</summary>
    public static GameObject Ui(string name, Transform parent, Vector2 anchoredPosition = default)
    {
        GameObject go = new GameObject(name, typeof(RectTransform));
        if (parent != null) go.transform.SetParent(parent, false);
        go.GetComponent<RectTransform>().anchoredPosition = anchoredPosition;
        return go;
    }

    public static Image Img(string name, Transform parent, Vector2 anchoredPosition = default)
    {
        return Ui(name, parent, anchoredPosition).AddComponent<Image>();
    }

    public static Text Label(string name, Transform parent, string text = "", Vector2 anchoredPosition = default)
    {
        Text label = Ui(name, parent, anchoredPosition).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>A button with an image, wired to the methods its OnClick list holds in the scene.</summary>
    public static Button Btn(string name, Transform parent, params UnityAction[] onClick)
    {
        GameObject go = Ui(name, parent);
        go.AddComponent<Image>();
        Button button = go.AddComponent<Button>();
        foreach (UnityAction action in onClick) button.onClick.AddListener(action);
        return button;
    }

    public static BoxCollider Box(GameObject go, Vector3 size, bool trigger = false)
    {
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.size = size;
        box.isTrigger = trigger;
        return box;
    }

    public static SphereCollider Sphere(GameObject go, float radius, bool trigger = false)
    {
        SphereCollider sphere = go.AddComponent<SphereCollider>();
        sphere.radius = radius;
        sphere.isTrigger = trigger;
        return sphere;
    }

    public static Rigidbody Body(GameObject go, bool gravity = false, bool kinematic = false, float mass = 1f)
    {
        Rigidbody body = go.AddComponent<Rigidbody>();
        body.useGravity = gravity;
        body.isKinematic = kinematic;
        body.mass = mass;
        return body;
    }

    /// <summary>A blank placeholder material of its own, named after what it would show.</summary>
    public static MeshRenderer Render(GameObject go, string material)
    {
        MeshRenderer renderer = go.AddComponent<MeshRenderer>();
        renderer.sharedMaterial = new Material(material);
        return renderer;
    }

    public static AudioClip Clip(string name)
    {
        return new AudioClip(name);
    }

    /// <summary>Marks a built object as a prefab asset that the scripts instantiate or pool.</summary>
    public static GameObject Prefab(GameObject go)
    {
        return Engine.MakePrefab(go);
    }
}
