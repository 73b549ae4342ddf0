/*
 * Tests that drive NetworkManager through login, game start and steps against its fake server, and
 * that check LogManager writes a list to console and file and reports an empty list. Each test
 * calls Engine.Reset first, because Engine state such as Errors is shared between tests.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class ServiceTests
{
    /// <summary>
    /// Casts the nested game dictionary stored under kGame in a response; a missing key or other
    /// type throws.
    /// </summary>
    static Dictionary<string, object> game(Dictionary<string, object> resp)
    {
        return (Dictionary<string, object>)resp[Predefine.kGame];
    }

    [Fact]
    public void NetworkLogsInStartsAndStepsThroughTheFakeServer()
    {
        Engine.Reset();
        NetworkManager net = new GameObject("Net").AddComponent<NetworkManager>();
        Dictionary<string, object> resp = null;
        // Before Start there is no server, so game requests fail.
        Assert.False(net.RequestOnStartPlayGame(Predefine.GAME_T.kTREASURE_HUNT, "ann", "pw", ref resp));
        Assert.False(net.RequestGameStep("nope", 1, "ann", "pw", ref resp));
        // The login and game requests below succeed only after this engine step.
        Engine.Step(Engine.DefaultStep);

        Assert.True(net.RequestOnLogin("ann", "pw", ref resp));
        Assert.Equal(Predefine.kReqLogin, resp[Predefine.kPackT]);
        Assert.True(net.RequestOnStartPlayGame(Predefine.GAME_T.kTREASURE_HUNT, "ann", "pw", ref resp));
        string sesId = (string)game(resp)[Predefine.kGameSesId];
        Assert.True(net.RequestGameStep(sesId, 3, "ann", "pw", ref resp));
        Assert.True(net.RequestGameStep(sesId, 5, "ann", "pw", ref resp));
        // Session data keeps each step as a string in call order, so steps 3 then 5 give "3", "5".
        Assert.Equal(new List<string> { "3", "5" }, game(resp)[Predefine.kGameSesData]);

        // Another player may not step in ann's session, nor a session that does not exist.
        Assert.True(net.RequestOnLogin("bob", "pw2", ref resp));
        Assert.False(net.RequestGameStep(sesId, 1, "bob", "pw2", ref resp));
        Assert.False(net.RequestGameStep("nope", 1, "ann", "pw", ref resp));
        Assert.False(net.RequestOnStartPlayGame(Predefine.GAME_T.kTREASURE_HUNT, "ann", "bad", ref resp));

        // A wrong password fails the login, and then no game request is sent.
        Assert.False(net.RequestOnLogin("ann", "bad", ref resp));
        Assert.False(net.RequestGameStep(sesId, 7, "ann", "pw", ref resp));
        // After the failed login and the refused step, resp is left empty.
        Assert.Empty(resp);
    }

    [Fact]
    public void LogGoesToConsoleAndFileAndRefusesAnEmptyList()
    {
        Engine.Reset();
        string file = Path.Combine(Application.persistentDataPath, "log.txt");
        // Deleting first means the file holds only this test's lines.
        File.Delete(file);
        LogManager log = new GameObject("Log").AddComponent<LogManager>();
        StringWriter console = new StringWriter();
        TextWriter old = System.Console.Out;
        // Redirects console output into the StringWriter; the finally block restores it even if
        // SaveLog throws.
        System.Console.SetOut(console);
        try
        {
            log.SaveLog(new List<string> { "first", "second" });
            log.SaveLog(new List<string>());
        }
        finally
        {
            System.Console.SetOut(old);
        }
        Assert.Contains("first\nsecond\n", console.ToString());
        Assert.Equal(new[] { "first", "second" }, File.ReadAllLines(file));
        // The empty list adds nothing to console or file and records exactly one error.
        Assert.Equal(new List<string> { "Log empty" }, Engine.Errors);
    }
}
