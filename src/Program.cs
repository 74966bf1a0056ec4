// The start: it does the host's part that a Unity scene and player would do. It builds the scene in
// code, plays frames, turns typed button names into clicks on Menager and prints what is shown.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    // One tile's width: 15 tiles fill the 10.9 units that a tile wraps by, so the strip loops.
    public const float slot = 10.9f / 15;
    public static List<GameObject> tiles = new List<GameObject>();
    static List<Text> texts = new List<Text>();
    static List<GameObject> panels = new List<GameObject>();

    public static Menager Build()
    {
        GameObject.Clear();
        tiles.Clear(); texts.Clear(); panels.Clear();
        GameObject manage = new GameObject("menager");
        manage.tag = "menager";
        Menager men = manage.AddComponent<Menager>();
        men.money = AddText("money", true); men.moneym = men.money.gameObject;
        men.pula = AddText("pula", true);
        men.money1 = AddText("money1", false); men.money11 = men.money1.gameObject;
        men.rules = AddPanel("rules", false);
        men.records = AddPanel("records", false);
        men.pour = AddPanel("pour", true);
        men.pourOut = AddPanel("pourOut", true);
        men.yes = AddPanel("yes", false);
        men.no = AddPanel("no", false);

        // Green, then red and black in turn; the strip is a loop, so its second half stands left
        // of the line and green starts on it.
        for (int i = 0; i < 15; i++)
        {
            GameObject tile = AddCollider(i == 0 ? "Green" : i % 2 == 1 ? "Red" : "Black", (i < 8 ? i : i - 15) * slot, slot);
            if (i == 0) tile.AddComponent<BoxMove>();
            else if (i % 2 == 1) tile.AddComponent<Red>();
            else tile.AddComponent<Black>();
            tiles.Add(tile);
        }
        AddCollider("linia", 0, 0);
        // Left of the strip: a tile meeting it moves 10.9 right, one slot past the last tile.
        AddCollider("Back", -8 * slot, 0);
        return men;
    }

    static Text AddText(string name, bool shown)
    {
        GameObject g = new GameObject(name);
        g.SetActive(shown);
        Text t = g.AddComponent<Text>();
        texts.Add(t);
        return t;
    }

    static GameObject AddPanel(string name, bool shown)
    {
        GameObject g = new GameObject(name);
        g.SetActive(shown);
        panels.Add(g);
        return g;
    }

    static GameObject AddCollider(string name, float x, float width)
    {
        GameObject g = new GameObject(name);
        g.tag = name;
        g.transform.position.x = x;
        g.AddComponent<Collider2D>().width = width;
        return g;
    }

    // The tile whose centre is nearest the line at x = 0.
    public static GameObject Nearest()
    {
        GameObject near = tiles[0];
        foreach (GameObject tile in tiles)
        {
            if (Math.Abs(tile.transform.position.x) < Math.Abs(near.transform.position.x)) near = tile;
        }
        return near;
    }

    // Plays one second of game time at 60 frames a second and prints what is shown.
    public static void Play()
    {
        for (int i = 0; i < 60; i++) GameObject.Step(1f / 60);
        string screen = "";
        foreach (Text t in texts)
        {
            if (t.gameObject.activeSelf) screen += t.text + " | ";
        }
        screen += "line: " + Nearest().name + " |";
        foreach (GameObject p in panels)
        {
            if (p.activeSelf) screen += " " + p.name;
        }
        Console.WriteLine(screen);
    }

    public static void Main()
    {
        Menager men = Build();
        Play();
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line != "")
            {
                MethodInfo click = typeof(Menager).GetMethod(line, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly | BindingFlags.IgnoreCase);
                if (click == null) Console.WriteLine("There is no button " + line + ".");
                else click.Invoke(men, null);
            }
            Play();
        }
    }
}
