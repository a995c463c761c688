// Plays Unity's part: builds the scene, runs a frame, then turns typed commands into taps, waits
// and a print of what the screen shows. Debug.Log goes to standard error, as Unity's player log.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Main stops only when ReadLine returns null at the end of input; a blank line is not an end but
/// an empty command.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Scene.Build();
        Player.Frame();
        string line;
        while ((line = Console.ReadLine()) != null) Command(line);
    }

    public static void Command(string line)
    {
        // Splits at the first space only: "drop Part BodySlot" gives the command "drop" and rest
        // "Part BodySlot"; a blank or all-space line gives "" and does nothing.
        string[] words = line.Trim().Split(' ', 2);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "":
                break;
            case "click":
                // Matches the exact name among active objects with an interactable Button; if
                // several share the name, the first in Player.ActiveObjects order is clicked.
                GameObject button = Player.ActiveObjects().FirstOrDefault(go => go.name == rest && go.GetComponent<Button>() is Button b && b.interactable);
                if (button == null) Console.WriteLine("nothing active to click is named " + rest);
                else Safely(button.GetComponent<Button>().onClick.Invoke);
                break;
            case "drag":
            case "drop":
                string[] args = rest.Split(' ');
                GameObject piece = Player.ActiveObjects().FirstOrDefault(go => go.name == args[0] && go.GetComponent<IBeginDragHandler>() != null);
                bool drop = words[0] == "drop";
                GameObject slot = drop && args.Length == 2 ? GameObject.Find(args[1]) : null;
                // A drop needs exactly two words, the second naming an active object
                // (GameObject.Find skips inactive ones) with an IDropHandler; a drag needs exactly
                // three, name X Y, so "drag Part 100" is refused.
                if (piece == null || (drop ? slot?.GetComponent<IDropHandler>() == null : args.Length != 3))
                {
                    Console.WriteLine("nothing active to drag or drop on is named " + rest);
                    break;
                }
                // One event object is shared by begin, drop or drag, and end, as for a single
                // gesture.
                PointerEventData pointer = new PointerEventData();
                Safely(() => piece.GetComponent<IBeginDragHandler>().OnBeginDrag(pointer));
                if (drop) Safely(() => slot.GetComponent<IDropHandler>().OnDrop(pointer));
                else
                {
                    // "drag Part 12.5 40" moves the mouse to (12.5, 40) before OnDrag runs, so any
                    // handler that reads Input.mousePosition sees that point.
                    Input.mousePosition = new Vector3(Number(args[1]), Number(args[2]));
                    // The piece is checked only for IBeginDragHandler; without an IDragHandler or
                    // IEndDragHandler the null call throws inside Safely and is logged.
                    Safely(() => piece.GetComponent<IDragHandler>().OnDrag(pointer));
                }
                Safely(() => piece.GetComponent<IEndDragHandler>().OnEndDrag(pointer));
                if (!drop) Player.Frame();
                break;
            case "wait":
                Player.Run(Number(rest));
                break;
            case "show":
                foreach (GameObject root in Player.roots.ToList()) Show(root, 0);
                break;
            default:
                Console.WriteLine("commands: click NAME, drag NAME X Y, drop NAME SLOT, wait SECONDS, show");
                break;
        }
    }

    static float Number(string text)
    {
        // The invariant culture keeps the dot as decimal separator on every locale; text that
        // isn't a number throws a FormatException, which is not caught here.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    // As Unity does, an exception in a handler is logged and the game goes on.
    static void Safely(Action action)
    {
        try
        {
            action();
        }
        catch (Exception e)
        {
            Debug.Log(e);
        }
    }

    static void Show(GameObject go, int depth)
    {
        // An inactive object prints nothing, and neither does any of its children, even active
        // ones.
        if (!go.activeSelf) return;
        string line = new string(' ', depth * 2) + go.name;
        // The cast holds because each stub GameObject's first component is a RectTransform.
        RectTransform rect = (RectTransform)go.transform;
        if (go.GetComponent<Image>() is Image image) line += (image.sprite ? " image=" + image.sprite.name : "") + Tint(image.color);
        // uv is printed only for a partial texture rectangle, width under 1: a uvRect of x 0.25, y
        // 0, width 0.25, height 1 adds " uv=(0.25, 0, 0.25, 1)".
        if (go.GetComponent<RawImage>() is RawImage raw) line += (raw.texture ? " texture=" + raw.texture.name : "") + Tint(raw.color) + (raw.uvRect.width < 1 ? " uv=" + V(raw.uvRect.x, raw.uvRect.y, raw.uvRect.width, raw.uvRect.height) : "");
        if (go.GetComponent<SpriteRenderer>() is SpriteRenderer sprite) line += " sprite=" + sprite.sprite?.name + Tint(sprite.color);
        if (go.GetComponent<Text>() is Text text) line += " text=\"" + text.text + "\"";
        if (rect.localPosition.x != 0 || rect.localPosition.y != 0) line += " pos=" + V(rect.localPosition.x, rect.localPosition.y);
        Vector3 angles = rect.eulerAngles;
        if (angles.x != 0 || angles.y != 0 || angles.z != 0) line += " rot=" + V(angles.x, angles.y, angles.z);
        Vector3 scale = rect.localScale;
        if (scale.x != 1 || scale.y != 1 || scale.z != 1) line += " scale=" + V(scale.x, scale.y, scale.z);
        if (rect.sizeDelta.x != 0 || rect.sizeDelta.y != 0) line += " size=" + V(rect.sizeDelta.x, rect.sizeDelta.y);
        if (go.GetComponent<GridLayoutGroup>() is GridLayoutGroup grid) line += " cells=" + V(grid.cellSize.x, grid.cellSize.y) + " columns=" + grid.constraintCount;
        if (go.GetComponent<AudioSource>() is AudioSource audio) line += " clip=" + audio.clip?.name + (audio.isPlaying ? " playing" : "");
        if (go.GetComponent<Animator>() is Animator animator) line += " animator=" + animator.state;
        if (go.GetComponent<ParticleSystem>() is ParticleSystem particles) line += particles.isPlaying ? " particles playing" : " particles stopped";
        // This is null with no collider or when Box gives no shape, and then nothing is added.
        if (go.GetComponent<Collider2D>()?.Box() is UnityEngine.Rect box) line += " collider=" + V(box.x, box.y, box.width, box.height);
        if (go.GetComponent<Button>() is Button button && !button.interactable) line += " not-interactable";
        Console.WriteLine(line);
        // Children print one level deeper, two more spaces each, in transform order.
        foreach (Transform child in go.transform) Show(child.gameObject, depth + 1);
    }

    static string Tint(Color c)
    {
        // Opaque white adds nothing, so only changed colors show.
        return c.r == 1 && c.g == 1 && c.b == 1 && c.a == 1 ? "" : " color=" + c;
    }

    static string V(params float[] values)
    {
        // Up to two decimals, trailing zeros dropped, dot separator: V(1.5f, 200f, 0.333f) gives
        // "(1.5, 200, 0.33)".
        return "(" + string.Join(", ", values.Select(v => v.ToString("0.##", CultureInfo.InvariantCulture))) + ")";
    }
}
