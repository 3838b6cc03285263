/*
 * Shared driver for the feature and rule checks. Run starts a new game through Program.Start and
 * feeds it commands, Then continues the running game, and Log captures what commands write to
 * standard error. The route arrays chain commands that reach given levels, with ToIntro2 extending
 * ToHotSpotMap. Get and Master find objects by name in the live scene, so all tests share one
 * global game and must not run in parallel.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game from its start as Host does, one player command after another.
/// </summary>
internal static class Play
{
    public static readonly string[] ToHotSpotMap = { "wait 2", "click Play", "send IntroConversation KillItWithFire", "click Continue", "wait 3" };
    public static readonly string[] ToIntro2 = ToHotSpotMap.Concat(new[] { "click Finish", "click Play" }).ToArray();
    public static readonly string[] ToOfficeMap = { "wait 2", "key Alpha1", "wait 2" };

    public static string Run(params string[] commands)
    {
        return Program.Start() + Then(commands);
    }

    public static string Then(params string[] commands)
    {
        return string.Concat(commands.Select(Program.Run));
    }

    /// <summary>
    /// What the game logs while the commands run.
    /// </summary>
    public static string Log(params string[] commands)
    {
        var log = new StringWriter();
        var error = System.Console.Error;
        System.Console.SetError(log);
        try
        {
            Then(commands);
        }
        finally
        {
            // This restore sits in finally so that a failing command still leaves Console.Error as
            // it was.
            System.Console.SetError(error);
        }
        return log.ToString();
    }

    public static T Get<T>(string name)
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    public static T Master<T>()
    {
        return Get<T>("ApplicationMaster");
    }
}
