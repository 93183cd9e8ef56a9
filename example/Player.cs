// The Unity player's part: loads a scene, then runs its frames.
using System;
using UnityEngine;

public static class Player
{
    public static void Main(string[] args)
    {
        // DeleteAllPrefs as first argument runs one Update of that behaviour and returns before
        // any menu is built.
        if (args.Length > 0 && args[0] == "DeleteAllPrefs")
        {
            new DeleteAllPrefs().Update();
            return;
        }

        // Static state outlives a call, so each run clears earlier colliders and any loaded name,
        // which would end the click loop at once.
        GameObject.scene.Clear();
        Application.loadedLevelName = null;
        Input.leftButtonUp = false;
        var menu = new MenuLevelLock { level1Collider = Level(1), level2Collider = Level(2), level3Collider = Level(3) };
        foreach (var field in typeof(MenuLevelLock).GetFields())
        {
            if (field.FieldType == typeof(GUITexture))
            {
                field.SetValue(menu, new GUITexture());
            }
        }

        menu.Main();
        menu.Update();
        var unlocked = new[] { menu.level1Unlocked, menu.level2Unlocked, menu.level3Unlocked };
        for (var i = 0; i < 3; i++)
        {
            Console.WriteLine($"level {i + 1} {(unlocked[i].enabled ? "unlocked" : "locked")}");
        }

        string line;
        // Each line x y is one click; stops on a load or end of input.
        while (Application.loadedLevelName == null && (line = Console.ReadLine()) != null)
        {
            var point = line.Split(' ');
            Input.mousePosition = new Vector3 { x = float.Parse(point[0]), y = float.Parse(point[1]) };
            Input.leftButtonUp = true;
            menu.Update();
        }

        Console.WriteLine($"loading {Application.loadedLevelName ?? "nothing"}");
    }

    /// <summary>
    /// Squares 100 wide at z 10, centred at x 0, 200 and 400: a click at 200 0 hits Level2Collider,
    /// one at 100 0 hits none.
    /// </summary>
    private static GameObject Level(int level) => new GameObject($"Level{level}Collider", new Vector3 { x = 200 * level - 200, z = 10 }, 100);
}
