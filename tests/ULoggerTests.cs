/*
 * Checks ULogger's console and file output with xUnit, which builds a new instance per test, so
 * each test gets its own temporary working directory and fresh writers capturing standard output
 * and error.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Summoner;
using Xunit;

public class ULoggerTests {
    private readonly StringWriter _out = new StringWriter();
    private readonly StringWriter _error = new StringWriter();

    public ULoggerTests() {
        var directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(directory);
        Directory.SetCurrentDirectory(directory);
        Console.SetOut(_out);
        Console.SetError(_error);
        // WriteLogFile is static, so a value set by an earlier test would otherwise carry over.
        ULogger.WriteLogFile = false;
    }

    // The tag that ULogger gives a call made on the line above.
    private static string Tag(object message, [CallerMemberName] string method = "", [CallerLineNumber] int line = 0) {
        return "[ULoggerTests." + method + "][Line: " + (line - 1) + "][" + message + "]" + Environment.NewLine;
    }

    [Fact]
    public void LogTagsMessageWithCaller() {
        ULogger.Log("Sunflower planted");
        Assert.Equal(Tag("Sunflower planted"), _out.ToString());
    }

    [Fact]
    public void WarningAndErrorKeepTheirLevels() {
        ULogger.LogWarning("Zombie at lane 3");
        // Built right after the call so its line minus one is the warning's line.
        var warning = Tag("Zombie at lane 3");
        ULogger.LogError(404);
        Assert.Equal("Warning: " + warning + "Error: " + Tag(404), _error.ToString());
    }

    [Fact]
    public void WriteLogFileAppendsEachMessage() {
        ULogger.WriteLogFile = true;
        ULogger.Log("first");
        ULogger.LogError("second");
        Assert.Equal(new[] { "first", "second" }, File.ReadAllLines(ULogger.Path + "LogFile"));
    }

    [Fact]
    public void NoFileByDefault() {
        ULogger.Log("nothing written");
        Assert.False(Directory.Exists(ULogger.Path));
    }
}
