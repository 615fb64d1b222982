/*
 * Logs each argument via ULogger with file writing on, then warns with the count, or errors if
 * there were none.
 */
using Summoner;

public class Program {
    static void Main(string[] args) {
        ULogger.WriteLogFile = true;

        foreach (var message in args)
            ULogger.Log(message);

        if (args.Length == 0)
            ULogger.LogError("No message to log");
        else
            ULogger.LogWarning("Logged " + args.Length + " messages to " + ULogger.Path + "LogFile");
    }
}
