using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
    /// <summary>Every test starts from an empty engine and its own save file.</summary>
    public static void Fresh()
    {
        Host.Reset();
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
    }
}

static class Parts
{
    /// <summary>A floating body that sends trigger messages: tagged, named after its tag unless named.</summary>
    public static GameObject Mover(string tag, float x, float y = 0, string name = null) => Level.Body(Level.Go(name ?? tag, x, y, tag), gravity: 0);

    public static GameObject Off(this GameObject g)
    {
        g.SetActive(false);
        return g;
    }

    /// <summary>Sets every unset public GameObject field of a script to a new object of the field's name.</summary>
    public static T Wired<T>(this T c) where T : Component
    {
        foreach (var f in typeof(T).GetFields())
            if (f.FieldType == typeof(GameObject) && f.GetValue(c) == null) f.SetValue(c, Level.Go(f.Name));
        return c;
    }

    /// <summary>How many copies of a prefab of this name are in the scene.</summary>
    public static int Clones(string name) => Host.FindAll<Transform>().FindAll(t => t.name == name + "(Clone)").Count;

    public static bool Playing(this GameObject g) => g.GetComponent<AudioSource>().isPlaying;

    public static void MoveTo(this GameObject g, float x, float y = 0)
    {
        g.transform.position = new Vector3(x, y, 0);
        Host.Frames(1);
    }
}
