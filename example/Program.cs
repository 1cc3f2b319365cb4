using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Does the host's part: loads the logo scene, then reads one command a line from standard input,
/// runs it through the scripts and prints what happens.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Level.Register();
        Host.LoadScene(0);
        Console.WriteLine("commands: rast N, chap N, jump, gun, fire, up N, down N, key Q|E|Space|P N, wait N");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) continue;
            int n = int.TryParse(w[^1], out int v) ? v : 1;
            Player p = UnityEngine.Object.FindObjectOfType<Player>();
            if (!Run(w, n, p)) { Console.WriteLine("unknown command: " + line); continue; }
            Status();
        }
    }

    /// <summary>Presses an on-screen button or key, holds it for n frames, then lets it go.</summary>
    static bool Run(string[] w, int n, Player p)
    {
        Action down = null, up = null;
        switch (w[0])
        {
            case "wait": break;
            case "rast": down = p.rastDown; up = p.rastUp; break;
            case "chap": down = p.chapDown; up = p.chapUp; break;
            case "up": down = p.gunupD; up = p.gunupU; break;
            case "down": down = p.gunDownD; up = p.gundownU; break;
            case "jump": down = p.jumpBtn; n = 1; break;
            case "gun": down = p.TakeGun; n = 1; break;
            case "fire": down = p.Fire; n = 1; break;
            case "key" when w.Length > 1 && Enum.TryParse(w[1], out KeyCode k):
                down = () => Host.Press(k);
                up = () => Host.Release(k);
                break;
            default: return false;
        }
        down?.Invoke();
        Host.Frames(n);
        up?.Invoke();
        return true;
    }

    static void Status()
    {
        string s = $"frame {Host.frameCount} scene {Host.sceneName}";
        Player p = UnityEngine.Object.FindObjectOfType<Player>();
        if (p != null)
        {
            Vector2 v = p.GetComponent<Rigidbody2D>().velocity;
            s += $" player {p.transform.position} velocity {v} facing {(p.robeRast ? "right" : "left")} gun {(p.sar2.activeSelf ? "on" : "off")}";
        }
        float x = PlayerPrefs.GetFloat("PlyerPosX"), y = PlayerPrefs.GetFloat("PlyerPosY");
        s += string.Format(CultureInfo.InvariantCulture, " checkpoint ({0:F2}, {1:F2}) shots {2}", x, y, Host.FindAll<laserTir>().Count);
        Console.WriteLine(s);
    }
}
