// The game's scenes, built in code in place of Unity's scene files. Art and sounds are blank
// placeholders named after the script fields that take them.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    public static void Build(string name)
    {
        int level;
        if (name == "menu")
        {
            Make("menuAdControl", 0, 0, typeof(menuAdControl));
            Button(typeof(GUIStart_cs_normal));
            Button(typeof(GUIStart_cs_survival));
            Button(typeof(GUIConti_cs));
            Button(typeof(GUIFree_cs));
            // No script calls PlayAudio: the menu plays its sound once as it opens.
            Make("menuSe", 0, 0, typeof(AudioSource), typeof(menuSe)).GetComponent<menuSe>().PlayAudio();
        }
        else if (name == "gameover")
        {
            Make("gameOverAdControl", 0, 0, typeof(gameOverAdControl));
            Button(typeof(GUIConti_cs_gameover));
            Button(typeof(GUIFree_cs_gameover));
        }
        else if (name == "sample")
        {
            Make("Sample", 0, 0, typeof(Sample));
        }
        else if (name.StartsWith("level") && int.TryParse(name.Substring(5), out level) && level >= 1 && level <= 20)
        {
            // One test layout for every level: the player stands on a ground that ends a short walk
            // to the left, inside the first sliding floor's trigger, between the reset and sea
            // triggers, with an enemy to the right.
            Make("gameAdControl", 0, 0, typeof(gameAdControl));
            Make("Main Camera", 0, 1.5f);
            Make("background", 0, 0, typeof(Renderer), typeof(parallax));
            Box("ground", "Untagged", 2, -0.5f, 16, 1, false);
            Box("player", "Player", 0, 0.5f, 1, 1, false, typeof(Rigidbody), typeof(Renderer), typeof(AudioSource), typeof(playercontrols), typeof(playeranimator));
            Box("sliding-floor1", "floorHorizontal1", 0, 0.5f, 2, 1, true, typeof(sliding_floor));
            Box("sea", "sea", 4.5f, 0.5f, 1, 1, true);
            Box("reset", "reset", -4.5f, 0.5f, 1, 1, true);
            Make("pickup", 2, 2, typeof(pickupwave));
            Box("enemy", "enemy", 8, 0.5f, 1, 1, false, typeof(Rigidbody), typeof(Renderer), typeof(noshooter));
        }
        else
        {
            Debug.Log("Level '" + name + "' couldn't be loaded");
        }
    }

    // A button: a GUITexture with a sound and its script.
    static void Button(Type script)
    {
        Make(script.Name, 0, 0, typeof(GUITexture), typeof(AudioSource), script);
    }

    static GameObject Box(string name, string tag, float x, float y, float width, float height, bool trigger, params Type[] components)
    {
        GameObject o = Make(name, x, y, components);
        o.tag = tag;
        Collider box = o.AddComponent<Collider>();
        box.size = new Vector3(width, height, 1);
        box.isTrigger = trigger;
        return o;
    }

    // An object with its components; a script's public Texture and AudioClip fields get
    // placeholders, and its GUITexture field the object's GUITexture.
    static GameObject Make(string name, float x, float y, params Type[] components)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, y, 0);
        foreach (Type type in components)
        {
            Component component = o.AddComponent(type);
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (field.FieldType == typeof(Texture) || field.FieldType == typeof(AudioClip))
                {
                    UnityEngine.Object blank = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
                    blank.name = field.Name;
                    field.SetValue(component, blank);
                }
                else if (field.FieldType == typeof(GUITexture))
                {
                    field.SetValue(component, o.GetComponent<GUITexture>());
                }
            }
        }
        return o;
    }
}
