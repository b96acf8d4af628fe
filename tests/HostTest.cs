using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine is one global state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs scenes through the host from cleared PlayerPrefs and gives what they printed.
/// </summary>
public abstract class HostTest : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected HostTest()
    {
        PlayerPrefs.values.Clear();
        Time.timeScale = 1;
        Console.SetOut(output);
    }

    public void Dispose()
    {
        Console.SetOut(console);
    }

    /// <summary>
    /// Loads the scene, then carries out the commands.
    /// </summary>
    protected string Run(string scene, params string[] commands)
    {
        Host.Start(scene);
        return Do(commands);
    }

    /// <summary>
    /// Carries out the commands; gives all printed since the last call.
    /// </summary>
    protected string Do(params string[] commands)
    {
        foreach (string command in commands)
        {
            Host.Do(command);
        }
        string printed = output.ToString();
        output.GetStringBuilder().Clear();
        return printed;
    }

    protected static T Get<T>(string member)
    {
        return (T)Host.Value(member);
    }

    /// <summary>
    /// The scenes that loaded, in order.
    /// </summary>
    protected static string[] Opened(string printed)
    {
        return printed.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("scene ") && l.IndexOf(' ', 6) < 0).Select(l => l.Substring(6)).ToArray();
    }

    protected static string Text(string member)
    {
        return Host.Value(member) is UnityEngine.UI.Text text ? text.text : ((GUIText)Host.Value(member)).text;
    }
}
