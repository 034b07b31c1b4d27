using System;
using System.IO;
using Xunit;

public class DebugLogTests
{
    [Fact]
    public void PrefixesTheTimeThenTheTypeName()
    {
        StringWriter output = new StringWriter();
        StringWriter errors = new StringWriter();
        TextWriter oldOutput = Console.Out;
        TextWriter oldErrors = Console.Error;
        Console.SetOut(output);
        Console.SetError(errors);
        try
        {
            DebugLog.Log("plain");
            DebugLog.Log(typeof(KeyState), "typed");
            DebugLog.Error("broken");
            DebugLog.Error(typeof(KeyState), "broken");
            DebugLog.Warning("careful");
            DebugLog.Warning(typeof(KeyState), "careful");
        }
        finally
        {
            Console.SetOut(oldOutput);
            Console.SetError(oldErrors);
        }

        string time = @"\[\d{4}/\d{2}/\d{2} \d{2}:\d{2}:\d{2}\] ";
        Assert.Matches("^" + time + "plain\n" + time + @"\(KeyState\) typed\n$", output.ToString());
        Assert.Matches("^" + time + "broken\n" + time + @"\(KeyState\) broken\n" + time + "careful\n" + time + @"\(KeyState\) careful\n$", errors.ToString());
    }
}
