// The host's part (not Unity's scene files): the game's four scenes, built in code from the project's own
// components. Every Texture, AudioClip and GUISkin field that a scene leaves empty gets a blank
// placeholder named after the field; they stand for the art and sound.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    public const float RideSpeed = 1f;
    public const float Eye = 1.5f;
    public const float PackDepth = 10f;
    // Single balloons of each mission's pack (three of them on the dual rig's centre line); with the
    // cluster's five or six hits, popping them all lands in the mission's top star band.
    static readonly int[] Singles = { 32, 55, 78, 80, 97, 90, 90, 97, 100 };
    static readonly string[] Colours = { "blue", "white", "yellow", "green", "red" };
    static readonly List<Component> parts = new List<Component>();
    static GameObject[] bursts;
    static GameObject clusterBurst;
    static GameObject scorePrefab;
    static GameObject blackEffect;

    // Build index: 0 MainMenu, 1 Splash, 2 Level1, 3 AdScene.
    public static void Register()
    {
        bursts = Colours.Select(c => Prefab(Make(c + "burst"))).ToArray();
        clusterBurst = Make("clusterburst");
        prefabScript cubes = Add<prefabScript>(clusterBurst);
        cubes.GOCubes = new[] { "blue", "green", "red", "white", "yellow" }.Select(c => Make("cube " + c, clusterBurst)).ToArray();
        cubes.GOCubesPresentOrNot = new bool[5];
        Prefab(clusterBurst);
        scorePrefab = Make("scoreprefab");
        Add<scorecounter>(scorePrefab);
        Prefab(scorePrefab);
        blackEffect = Prefab(Make("blackeffect"));
        Fill();
        foreach (GameObject cube in cubes.GOCubes)
        {
            cube.SetActive(false);
        }
        Engine.AddScene("MainMenu", MainMenu);
        Engine.AddScene("Splash", Splash);
        Engine.AddScene("Level1", Level1);
        Engine.AddScene("AdScene", AdScene);
    }

    static void MainMenu()
    {
        GameObject menu = Make("MainMenu");
        Add<AudioSource>(menu);
        mainmenu main = Add<mainmenu>(menu);
        main.adBtn = Make("adBtn");
        Add<adsShow>(main.adBtn);
        Add<applovinID>(Make("AppLovinListener"));
        Fill();
    }

    static void Splash()
    {
        Add<splash>(Make("Splash"));
        Fill();
    }

    static void AdScene()
    {
        GameObject scene = Make("AdScene");
        Add<experianceAds>(scene).myObj = Add<CallAdManager>(scene);
        Add<restart>(scene);
        Fill();
    }

    // A short straight ride down +z: the train carries the wagon and both camera rigs past the mission's
    // pack, the crowd, the item sets and on to the finish.
    static void Level1()
    {
        GameObject preferences = Make("Preferences");
        GameObject train = Make("loopingbahn_zug1", radius: 0.4f);
        Engine.Drive(Add<Animation>(train), new Vector3(0f, 0f, RideSpeed));
        Add<AudioSource>(train);
        Add<soundshandling>(train);
        GameObject wagon = Make("wagen  1", train, 0f, 0f, -1.2f, radius: 0.4f);
        Add<AudioSource>(wagon);
        itemscollision items = Add<itemscollision>(wagon);
        GameObject effect = Make("effect");
        GameObject single = Make("cam2", train, 0f, Eye, 0f, "MainCamera", 0.4f);
        Add<Camera>(single);
        Add<AudioSource>(single);
        Rig(Add<tap>(single), effect);
        GameObject dual = Make("Control", train, 0f, Eye, 0f, radius: 0.4f);
        Add<AudioSource>(dual);
        Rig(Add<tap>(dual), effect);
        Add<Camera>(Make("RCamera", dual, 0f, Eye, 0f));
        prefernces packs = Add<prefernces>(preferences);
        packs.control1 = dual;
        packs.control2 = single;
        for (int mission = 1; mission <= 9; mission++)
        {
            typeof(prefernces).GetField("Level" + mission + "pack").SetValue(packs, Pack(mission));
        }

        Make("Level Completion trigger", null, 0f, 0f, 34f, radius: 2f);
        Make("crowd1", null, 0f, 0f, 3f, "sound1", 0.4f);
        Make("crowd2", null, 0f, 0f, 20f, "sound2", 0.4f);
        Make("crowd3", null, 0f, 0f, 28f, "sound3", 0.4f);
        string[] pickups = { "Cotton", "Coin", "diamond", "health", "Avoid" };
        GameObject[] sets = new GameObject[3];
        for (int s = 0; s < 3; s++)
        {
            Make("setactivation" + (s + 1), null, 0f, 0f, 7f + 7f * s, "setactivation", 0.4f);
            sets[s] = Make("item" + (s + 1));
            for (int k = 0; k < pickups.Length; k++)
            {
                Make(pickups[k], sets[s], 0f, 0f, 8f + 7f * s + k, pickups[k], 0.4f);
            }
        }
        items.item1 = sets[0];
        items.item2 = sets[1];
        items.item3 = sets[2];

        // Off to the sides: a balloon whose string, on the track, starts its rise when the wagon passes,
        // and a balloon that rises from the start and carries a spike into a mine.
        GameObject rising = Make("risingballoon", null, -8f, 1f, 5f, radius: 0.4f);
        Add<balloonmovement>(Make("string", rising, 0f, 0f, 5f, radius: 0.3f));
        GameObject floating = Make("floatingballoon", null, 8f, 0f, 3f, radius: 0.4f);
        Add<move>(Make("lift", floating, 8f, 0f, 3f));
        Make("spike", floating, 8f, 0.6f, 3f, "Avoid", 0.2f);
        Add<instantiation>(Make("mine", null, 8f, 1.6f, 3f, radius: 0.3f)).prefebblack = blackEffect;

        GameObject gui = Make("GUI");
        Add<AudioSource>(gui);
        Add<SimpleGUI>(gui).scoreprefab = scorePrefab;
        GameObject music = Make("Music");
        Add<AudioSource>(music);
        Add<sounds>(music);
        Fill();
        effect.SetActive(false);
    }

    static void Rig(tap rig, GameObject effect)
    {
        rig.effect = effect;
        rig.prefebblue = bursts[0];
        rig.prefebwhite = bursts[1];
        rig.prefebyellow = bursts[2];
        rig.prefebgreen = bursts[3];
        rig.prefebred = bursts[4];
        rig.prefabcluster = clusterBurst;
        rig.prefebblack = blackEffect;
    }

    // Three balloons on the centre line one behind another, then on a grid across the view (1.2 apart,
    // centre column left free, nearest the centre first): the cluster, the singles, and in the far
    // corner the black balloon.
    static GameObject Pack(int mission)
    {
        GameObject pack = Make("Level" + mission + "pack");
        for (int i = 0; i < 3; i++)
        {
            Make("balloon", pack, 0f, Eye, PackDepth + i, Colours[i], 0.4f);
        }
        List<Vector3> cells = (from j in Enumerable.Range(-4, 9)
                               from i in Enumerable.Range(-8, 17)
                               where i != 0
                               orderby Math.Abs(i) + Math.Abs(j)
                               select new Vector3(1.2f * i, Eye + 1.2f * j, PackDepth)).ToList();
        Vector3 c = cells[0];
        GameObject cluster = Make("cluster", pack, c.x, c.y, c.z, "cluster");
        Make("balloon", cluster, c.x, c.y, c.z, "green", 0.15f);
        Make("balloon", cluster, c.x - 0.3f, c.y + 0.3f, c.z, "blue", 0.15f);
        Make("balloon", cluster, c.x + 0.3f, c.y + 0.3f, c.z, "red", 0.15f);
        Make("balloon", cluster, c.x - 0.3f, c.y - 0.3f, c.z, "white", 0.15f);
        Make("balloon", cluster, c.x + 0.3f, c.y - 0.3f, c.z, "yellow", 0.15f);
        for (int k = 3; k < Singles[mission - 1]; k++)
        {
            Vector3 cell = cells[k - 2];
            Make("balloon", pack, cell.x, cell.y, cell.z, Colours[k % 5], 0.4f);
        }
        Vector3 corner = cells[cells.Count - 1];
        Make("balloon", pack, corner.x, corner.y, corner.z, "black", 0.4f);
        return pack;
    }

    // Positions are world positions.
    static GameObject Make(string name, GameObject parent = null, float x = 0f, float y = 0f, float z = 0f, string tag = "Untagged", float radius = 0f)
    {
        GameObject o = new GameObject(name);
        o.tag = tag;
        o.transform.parent = parent == null ? null : parent.transform;
        o.transform.position = new Vector3(x, y, z);
        if (radius > 0f)
        {
            o.AddComponent<Collider>().radius = radius;
        }
        return o;
    }

    static T Add<T>(GameObject o) where T : Component, new()
    {
        T part = o.AddComponent<T>();
        parts.Add(part);
        return part;
    }

    static GameObject Prefab(GameObject root)
    {
        Engine.MakePrefab(root);
        return root;
    }

    static void Fill()
    {
        foreach (Component part in parts)
        {
            foreach (FieldInfo field in part.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (field.GetValue(part) == null && (typeof(Texture).IsAssignableFrom(field.FieldType) || field.FieldType == typeof(AudioClip) || field.FieldType == typeof(GUISkin)))
                {
                    field.SetValue(part, Placeholder(field.FieldType, field.Name));
                }
            }
        }
        parts.Clear();
    }

    static UnityEngine.Object Placeholder(Type type, string name)
    {
        UnityEngine.Object blank = (UnityEngine.Object)Activator.CreateInstance(type);
        blank.name = name;
        if (blank is GUISkin skin)
        {
            skin.customStyles = Enumerable.Range(0, 32).Select(i => new GUIStyle { name = "customStyles[" + i + "]" }).ToArray();
        }
        return blank;
    }
}
