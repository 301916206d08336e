using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays through the host as a player does: the same start, the same typed commands, and what it
/// printed.
/// </summary>
public abstract class Play
{
    readonly StringWriter output = new StringWriter();

    protected Play()
    {
        Engine.Out = output;
        Scenes.ConfigUrl = null;
    }

    protected void Start(int scene)
    {
        Host.Start(scene);
    }

    protected void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            Host.Run(command);
        }
    }

    protected string Printed
    {
        get { return output.ToString(); }
    }

    /// <summary>
    /// The object of that name, inactive ones too.
    /// </summary>
    protected static GameObject Obj(string name)
    {
        return Engine.Objects.First(go => go.name == name);
    }

    protected static bool ButtonOn(string name)
    {
        return Obj(name).GetComponent<tk2dButton>().enabled;
    }
}
