using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the four scenes in place of the engine's scene files: one object per component, in the
/// order of ../shared/jobs.md, the 52 card faces, and every public field wired as the scene's
/// inspector would wire it.
/// </summary>
public static class Scenes
{
    public class Scene
    {
        public string Name;
        public Type CardType;
        public readonly List<Component> Components = new List<Component>();
        public readonly Dictionary<string, GameObject> Named = new Dictionary<string, GameObject>();
        public GameObject[] Faces = new GameObject[0];

        public T Get<T>() where T : Component
        {
            return (T)Get(typeof(T).Name);
        }

        public Component Get(string typeName)
        {
            return Components.Find(c => c.GetType().Name == typeName);
        }

        /// <summary>The card face whose card component has this value, or null.</summary>
        public GameObject Face(int value)
        {
            return Array.Find(Faces, f => (int)CardType.GetField("Value").GetValue(f.GetComponent(CardType)) == value);
        }

        /// <summary>The object of that name; a new one is put at a place of its own.</summary>
        public GameObject Object(string name)
        {
            GameObject found;
            if (!Named.TryGetValue(name, out found))
            {
                found = new GameObject(name);
                found.transform.position = new Vector3(Named.Count, 0, 0);
                Named[name] = found;
            }
            return found;
        }
    }

    public static Scene Current { get; private set; }

    static readonly Type[] Ayarlar = { typeof(MainMenuAnima) };

    static readonly Type[] Ihale =
    {
        typeof(SetupNamesandEl), typeof(SetNames), typeof(OyunTakip), typeof(SingCardControler),
        typeof(IhaleProcess), typeof(IhaleFunctions), typeof(AIihale), typeof(AITargetScore),
        typeof(AIPlayers), typeof(PlayersAttributes), typeof(PlayerActions), typeof(ArtirmaBtnAttributes),
        typeof(KozAction), typeof(BKozButtonsVisibility), typeof(ScoreTable), typeof(WarningMessages),
        typeof(ExitButton), typeof(VolumeControl), typeof(Tests), typeof(FBAds)
    };

    static readonly Type[] Batak =
    {
        typeof(BatakSetupNames), typeof(BatakOyunTakip), typeof(BatakSingCardControler),
        typeof(BatakIhaleProcess), typeof(BatakAIihale), typeof(BatakAITargetScore), typeof(BatakAIPlayers),
        typeof(BatakPlayersAttributes), typeof(BatakPlayerActions), typeof(BatakArtirmaBtnAttributes),
        typeof(BatakScoreTable), typeof(WarningMessages), typeof(ExitButton), typeof(VolumeControl)
    };

    static readonly Type[] Kagit =
    {
        typeof(KagitOyunTakip), typeof(KagitSingCardControler), typeof(KagitAIihale), typeof(KagitAITargetScore),
        typeof(KagitAIPlayers), typeof(KagitPlayersAttributes), typeof(KagitPlayerActions),
        typeof(KagitArtirmaBtnAttributes), typeof(KagitScoreTable), typeof(WarningMessages), typeof(ExitButton),
        typeof(VolumeControl)
    };

    /// <summary>Registers the four scenes so that Application.LoadLevel finds them.</summary>
    public static void Register()
    {
        Current = null;
        Engine.RegisterScene("Ayarlar", () => Build("Ayarlar", Ayarlar, null));
        Engine.RegisterScene("Ihale", () => Build("Ihale", Ihale, typeof(CardsAttributes)));
        Engine.RegisterScene("Batak", () => Build("Batak", Batak, typeof(BatakCardsAttributes)));
        Engine.RegisterScene("Kagit", () => Build("Kagit", Kagit, typeof(KagitCardsAttributes)));
    }

    static void Build(string name, Type[] types, Type cardType)
    {
        Scene scene = new Scene { Name = name, CardType = cardType };
        Current = scene;
        foreach (Type type in types)
        {
            scene.Components.Add(scene.Object(type.Name).AddComponent(type));
        }
        List<Component> wired = new List<Component>(scene.Components);
        if (cardType != null)
        {
            scene.Faces = new GameObject[52];
            for (int i = 0; i < 52; i++)
            {
                scene.Faces[i] = new GameObject("Face" + i);
                wired.Add(scene.Faces[i].AddComponent(cardType));
                scene.Faces[i].AddComponent<Renderer>();
            }
        }
        foreach (Component component in wired)
        {
            foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                object value = Wire(scene, field);
                if (value != null)
                {
                    field.SetValue(component, value);
                }
            }
        }
    }

    static object Wire(Scene scene, FieldInfo field)
    {
        Type type = field.FieldType;
        if (type == typeof(GameObject))
        {
            return scene.Object(field.Name);
        }
        if (type == typeof(Transform))
        {
            return scene.Object(field.Name).transform;
        }
        if (type == typeof(Text) || type == typeof(Button) || type == typeof(AudioSource))
        {
            GameObject owner = scene.Object(field.Name);
            return owner.GetComponent(type) ?? owner.AddComponent(type);
        }
        if (type == typeof(Transform[]))
        {
            Transform[] places = new Transform[4];
            for (int i = 0; i < 4; i++)
            {
                places[i] = scene.Object(field.Name + i).transform;
            }
            return places;
        }
        if (type == typeof(GameObject[]) && field.Name == "Faces")
        {
            return scene.Faces;
        }
        if (typeof(MonoBehaviour).IsAssignableFrom(type))
        {
            return scene.Components.Find(c => c.GetType() == type);
        }
        return null;
    }
}
