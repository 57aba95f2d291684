// The host's part: builds the scene that Unity would load, wired as the Inspector would wire it.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Vuforia;

public static class Scene
{
    // The cards are SaveData's card fields, in its order.
    public static readonly string[] Cards = typeof(SaveData).GetFields().Where(f => f.FieldType == typeof(GameObject)).Select(f => f.Name).ToArray();
    /// <summary>
    /// Each name must be a public AudioSource field of Trafficscript1, which the loop below fills
    /// by reflection; a missing field makes GetField return null and SetValue throw.
    /// </summary>
    static readonly string[] Narrations = { "Sign", "SignIND", "SignTEL", "SignHIN", "SignIND2", "SignHIN2" };

    /// <summary>
    /// Commands and Status find these objects by name or tag, so "Main Camera", "Canvas", "MSG",
    /// "Dropdown", "SaveData" and the traffic tag must stay as they are.
    /// </summary>
    public static SaveData Build(string uploadUrl)
    {
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        AudioSource camclick = new GameObject("CamClick").AddComponent<AudioSource>();
        GameObject canvas = new GameObject("Canvas");
        Child(new GameObject("MSG"), canvas);
        Dropdown dropdown = Child(new GameObject("Dropdown"), canvas).AddComponent<Dropdown>();
        // The textures carry names only so that Status and the tests can tell the buttons apart.
        Texture2D snap = new Texture2D { name = "Snap" }, sign1 = new Texture2D { name = "Sign1" }, sign2 = new Texture2D { name = "Sign2" };
        SaveData saveData = new GameObject("SaveData").AddComponent<SaveData>();
        saveData.uploadurl = uploadUrl;
        foreach (string name in Cards)
        {
            GameObject card = new GameObject(name) { tag = "traffic" };
            card.AddComponent<TrackableBehaviour>().TrackableName = name;
            Trafficscript1 script = card.AddComponent<Trafficscript1>();
            // The model hangs directly under its card, because Status names a model by its parent.
            script.Object = Child(new GameObject(name + " model"), card);
            Child(new GameObject(name + " mesh"), script.Object);
            foreach (string narration in Narrations)
                typeof(Trafficscript1).GetField(narration).SetValue(script, Child(new GameObject(narration), card).AddComponent<AudioSource>());
            // One camera click, one set of textures and one dropdown are shared by every card.
            script.camclick = camclick;
            script.Snap = snap;
            script.Sign1 = sign1;
            script.Sign2 = sign2;
            script.dropdownindex = dropdown;
            script.scaling = 0.1f;
            // Cards comes from these field names, so each lookup here finds its field.
            typeof(SaveData).GetField(name).SetValue(saveData, card);
        }
        return saveData;
    }

    static GameObject Child(GameObject child, GameObject parent)
    {
        // SetParent keeps the world pose, so a new object at the origin ends with zero local
        // values.
        child.transform.SetParent(parent.transform);
        return child;
    }
}
