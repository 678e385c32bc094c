/*
 * Turns one typed line into an action on the running game. Calistir splits the line into a command
 * word and up to two arguments, checks that enough words came, and switches on the word. Six
 * commands reach their object through Bul, which prints a note instead of acting when nothing
 * fits. Clicks, typing and sliding go through Engine.Run, so an exception from game code is
 * printed and the loop goes on. show prints the active hierarchy through Goster.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The Player's commands: wait, key, click, type, slide, goto, look, mouse, send, show. Each runs one frame after it.
/// </summary>
public static class Komutlar
{
    public static void Calistir(string satir)
    {
        // At most 3 parts keeps the rest of the line whole, so "type PCSifre a b" gives type,
        // PCSifre and "a b". RemoveEmptyEntries drops the gaps that doubled spaces would leave.
        string[] p = satir.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (p.Length == 0) return;
        // The minimum number of words is 1 for show, 3 for slide, send and mouse, and 2 otherwise.
        // A lone unknown word therefore gets the usage note, not "unknown command".
        if (p.Length < (p[0] == "show" ? 1 : p[0] == "slide" || p[0] == "send" || p[0] == "mouse" ? 3 : 2))
        {
            Console.WriteLine("usage: " + p[0] + " needs more words");
            return;
        }
        switch (p[0])
        {
            case "wait":
                // The loop stops at 1 because the Engine.Frame after the switch runs the last
                // frame. For example, 0.5 seconds at a deltaTime of 0.02 gives 25 frames, 24 of
                // them here.
                for (int i = (int)Math.Round(Sayi(p[1]) / Time.deltaTime); i > 1; i--) Engine.Frame();
                break;
            case "key":
                if (Enum.TryParse(p[1], out KeyCode k)) Input.PressKey(k);
                else Console.WriteLine("no key " + p[1]);
                break;
            case "click":
                Button b = Bul<Button>(p[1]);
                if (b != null && b.interactable) Engine.Run(b.onClick.Invoke);
                break;
            case "type":
                InputField f = Bul<InputField>(p[1]);
                if (f != null && f.interactable)
                {
                    f.text = p.Length > 2 ? p[2] : string.Empty;
                    Engine.Run(() => f.onEndEdit.Invoke(f.text));
                }
                break;
            case "slide":
                Slider s = Bul<Slider>(p[1]);
                // Sayi runs inside the lambda, so a bad number here is printed by Engine.Run. In
                // wait and mouse, the FormatException leaves Calistir instead.
                if (s != null) Engine.Run(() => s.value = Sayi(p[2]));
                break;
            case "goto":
                Transform hedef = Bul<Transform>(p[1]), oyuncu = Bul<Transform>("PLAYER");
                if (hedef != null && oyuncu != null)
                    oyuncu.position = hedef.position - new Vector3(0, 0, 1.5f);
                break;
            case "look":
                Karakter karakter = Bul<Karakter>("PLAYER");
                Transform bakilan = Bul<Transform>(p[1]);
                if (karakter != null && bakilan != null)
                {
                    Vector3 d = bakilan.position - karakter.Kamera.transform.position;
                    // Pitch is minus the arcsine of the direction's height share, and yaw is atan2
                    // of x over z, both in degrees. A target one up and one ahead gives (-45, 0,
                    // 0); at the camera's own position the pitch is NaN.
                    karakter.Kamera.transform.eulerAngles = new Vector3((float)(-Math.Asin(d.y / d.magnitude) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
                }
                break;
            case "mouse":
                Input.SetAxis("Mouse X", Sayi(p[1]));
                Input.SetAxis("Mouse Y", Sayi(p[2]));
                break;
            case "send":
                GameObject alici = GameObject.Find(p[1]);
                if (alici == null) Console.WriteLine("no " + p[1]);
                else alici.SendMessage(p[2]);
                break;
            case "show":
                if (p.Length == 1)
                    foreach (GameObject g in Engine.Roots()) { if (g.activeSelf) Goster(g, 0); }
                else if (Bul<Transform>(p[1]) is Transform gosterilen)
                    Goster(gosterilen.gameObject, 0);
                break;
            default:
                Console.WriteLine("unknown command " + p[0]);
                return;
        }
        Engine.Frame();
    }

    static float Sayi(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

    static T Bul<T>(string ad) where T : class
    {
        GameObject g = GameObject.Find(ad);
        T t = g == null ? null : typeof(T) == typeof(Transform) ? g.transform as T : g.GetComponent<T>();
        if (t == null) Console.WriteLine("no active " + ad + (typeof(T) == typeof(Transform) ? string.Empty : " with " + typeof(T).Name));
        return t;
    }

    /// <summary>One line an active object, indented by depth, with each component's public state of simple types.</summary>
    static void Goster(GameObject g, int derinlik)
    {
        StringBuilder sb = new StringBuilder(new string(' ', 2 * derinlik) + g.name + " " + g.transform.position);
        foreach (Component c in Engine.Components(g))
        {
            sb.Append(" [" + c.GetType().Name);
            foreach (MemberInfo m in c.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                object deger = null;
                try
                {
                    if (m is FieldInfo fi) deger = fi.GetValue(c);
                    else if (m is PropertyInfo pi && pi.GetIndexParameters().Length == 0 && pi.CanRead) deger = pi.GetValue(c);
                }
                catch (Exception) { continue; }
                if (m.Name == "name" || m.Name == "tag" || deger == null) continue;
                // Floats keep up to two decimals, so 0.333 gives "0.33", and string lists print as
                // {a,b}. Values of any type other than string, bool, int or enum are left out.
                if (deger is float fl) deger = fl.ToString("0.##", CultureInfo.InvariantCulture);
                else if (deger is List<string> ls) deger = "{" + string.Join(",", ls) + "}";
                else if (!(deger is string || deger is bool || deger is int || deger is Enum)) continue;
                sb.Append(" " + m.Name + "=" + deger);
            }
            sb.Append("]");
        }
        Console.WriteLine(sb);
        foreach (Transform t in g.transform)
            if (t.gameObject.activeSelf) Goster(t.gameObject, derinlik + 1);
    }
}
