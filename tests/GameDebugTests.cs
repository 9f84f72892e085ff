/*
 * Tests GameDebug's debug methods by capturing the last log message: the constructor hooks the
 * handler into Application.logMessageReceived, Count parses what CountMethod logs, and Dump runs a
 * method over fresh Neutrinos and checks the newest written file.
 */
using UnityEngine;
using Xunit;

public class GameDebugTests : BuglyCallback
{
    string logged;

    public GameDebugTests()
    {
        Application.logMessageReceived += OnApplicationLogCallbackHandler;
    }

    public override void OnApplicationLogCallbackHandler(string condition, string stackTrace, LogType type)
    {
        logged = condition;
    }

    int Count()
    {
        GameDebug.CountMethod();
        // int.Parse throws unless CountMethod logged a bare integer.
        return int.Parse(logged);
    }

    static void Drop()
    {
        new Neutrino();
    }

    static string[] Dump(Action method)
    {
        Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
        var dir = new DirectoryInfo("d:/My Documents/Downloads/temp");
        GameDebug.Add("a");
        var kept = new Neutrino();
        Drop();
        method();
        GC.KeepAlive(kept);
        // The newest file in that directory is the dump; its lines must already be sorted and hold
        // the kept Neutrino exactly once.
        var lines = File.ReadAllLines(dir.GetFiles().MaxBy(f => f.LastWriteTime).FullName);
        Assert.Equal(lines.Order(), lines);
        Assert.Single(lines, "type=Neutrino,content=Neutrino");
        return lines;
    }

    [Fact]
    public void CountKeepsCollectedUntilClear()
    {
        GameDebug.GCMethod();
        GameDebug.ClearMethod();
        var before = Count();
        var kept = new Neutrino();
        Drop();
        GameDebug.GCMethod();
        // With before = 3, the expected counts are 5 after GCMethod (kept plus the dropped one)
        // and 4 after ClearMethod.
        Assert.Equal(before + 2, Count());
        GameDebug.ClearMethod();
        Assert.Equal(before + 1, Count());
        GC.KeepAlive(kept);
    }

    [Fact]
    public void DetailsDumpsLiveSorted()
    {
        Dump(() => { GameDebug.GCMethod(); GameDebug.DetailsMethod(); });
    }

    [Fact]
    public void WriteLogsCountAndDumps()
    {
        // WriteMethod's last log message must equal the number of lines it dumped.
        Assert.Equal(Dump(GameDebug.WriteMethod).Length.ToString(), logged);
    }

    [Fact]
    public void DrawerRunsMethodOfClickedField()
    {
        var drawer = new DebugButtonDrawer { fieldInfo = typeof(GameDebug).GetField("Count") };
        GUI.clicked = "GC";
        drawer.OnGUI(new Rect(), null, new GUIContent { text = "Count" });
        // Label Count differs from clicked GC, so nothing runs or logs.
        Assert.Null(logged);
        GUI.clicked = "Count";
        drawer.OnGUI(new Rect(), null, new GUIContent { text = "Count" });
        Assert.NotNull(logged);
    }
}
