// Stand-in for the game's Unity scene files, which are not in these sources: each entry builds one
// screen's named objects (the names the scripts find or hit-test), with the script attached and its
// public fields set, as the scene would. Positions are world units for the camera, fractions of the
// screen for GUI textures; sizes are collider boxes, or a GUI texture's design size in pixels.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
    public static readonly Dictionary<string, Action> table = new Dictionary<string, Action>(StringComparer.OrdinalIgnoreCase)
    {
        ["MenuPage"] = () =>
        {
            Script<MenuPage>("title_Bg", Item("TitleBg", 0, 1.5f), "play_Btn", Item("PlayBtn", 0, 0, 3, 1.2f),
                "setting_Btn", Item("SettingsBtn", -3, 0, 2, 1), "moregames_btn", Item("MoreGames", 0, 0, 2, 1),
                "store_Btn", Item("StoreBtn", 3, 0, 2, 1), "achiv_Btn", Item("AchiveBtn", -6, 0, 1, 1),
                "leader_Btn", Item("LeaderBtn", 6, 0, 1, 1));
            new GameObject("GPlus").AddComponent<GPlus>();
        },
        ["StorePage"] = () => Script<Store>("store_bg", Item("StoreBg", 0, 0), "home_btn", Item("HomeBtn", -6, 0, 1.5f, 1),
            "buy_btn1", Item("BuyBtn1", -2.5f, 0, 3, 1.5f), "buy_btn2", Item("BuyBtn2", 2.5f, 0, 3, 1.5f)),
        ["LevelComplete"] = () => LevelCompletePage<Levelcom>(),
        ["GameWin"] = () => LevelCompletePage<GameWinPage>(),
        ["LevelSelect"] = () =>
        {
            Camera.main.position = new Vector3(0, 23.14f, 0);
            Camera.main.orthographicSize = 10;
            Gui("selectTitle", 0.3f, 0.8f, 500, 120);
            Gui("Home", -0.5f, 0.05f, 200, 100);
            Gui("shadow", 0.3f, 0.64f, 500, 300);
            Gui("Mgames", 1.5f, 0.05f, 200, 100);
            var strip = Item("Levels", 0, 23.14f);
            for (int i = 1; i <= 10; i++) Item("Level" + i, (i - 2) * 7, 23.14f, 5, 5).transform.parent = strip.transform;
            Script<Levels>();
        },
        ["TruckSelection"] = () =>
        {
            var script = Script<TruckSelectionGUI>("Homebtn", Gui("Homebtn", 0.05f, 0.85f, 100, 100),
                "LevelSelectionObj", Gui("LevelSelectionObj", 0.42f, 0.3f, 200, 200));
            for (int k = 1; k <= 17; k++)
            {
                var x = 0.392f + (k - 1) * 4f;
                Set(script, "Level_" + k, Item("Level_" + k, x, 8));
                Set(script, "Pos" + k + "_Level", new Vector3(x, 0, 0));
            }
        },
        ["Joystick"] = () =>
        {
            Gui("LeftJoystick", 0.1f, 0.1f, 128, 128, false).gameObject.AddComponent<ApplicationPlatform>();
            Gui("RightJoystick", 0.8f, 0.1f, 128, 128, false).gameObject.AddComponent<ApplicationPlatform>();
        },
    };

    static void LevelCompletePage<T>() where T : MonoBehaviour, new() =>
        Script<T>("guiStyle", new GUIStyle(), "lc_bg", Item("LcBg", 0, 0), "next_btn", Item("Play_Btn", -2, 0, 3, 1.2f),
            "moreG_btn", Item("More_Btn", 2, 0, 3, 1.2f), "achive_btn", Item("AchiveBtn", -6, 0, 1, 1),
            "leadr_btn", Item("LeaderBtn", 6, 0, 1, 1));

    /// <summary>The script on the camera's object, with its public fields given as name, value pairs.</summary>
    static T Script<T>(params object[] fields) where T : MonoBehaviour, new()
    {
        var script = new GameObject("Main Camera").AddComponent<T>();
        for (int i = 0; i < fields.Length; i += 2) Set(script, (string)fields[i], fields[i + 1]);
        return script;
    }

    static void Set(object script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);

    static GameObject Item(string name, float x, float y, float width = 0, float height = 0)
    {
        var item = new GameObject(name) { box = new Vector2(width, height) };
        item.transform.position = new Vector3(x, y, 0);
        return item;
    }

    static GUITexture Gui(string name, float x, float y, float width, float height, bool enabled = true)
    {
        var texture = Item(name, x, y).AddComponent<GUITexture>();
        texture.pixelInset = new Rect(0, 0, width, height);
        texture.enabled = enabled;
        return texture;
    }
}
