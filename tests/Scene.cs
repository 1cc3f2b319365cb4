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
    /// <summary>A body that sends trigger messages: tagged, named after its tag unless named.</summary>
    public static GameObject Mover(string tag, float x, float y = 0, string name = null) => Level.Body(Level.Go(name ?? tag, x, y, tag));

    public static GameObject Off(this GameObject g)
    {
        g.SetActive(false);
        return g;
    }

    public static bool Playing(this GameObject g) => g.GetComponent<AudioSource>().isPlaying;

    public static void MoveTo(this GameObject g, float x, float y = 0)
    {
        g.transform.position = new Vector3(x, y, 0);
        Host.Frames(1);
    }
}
