using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// Runs DStart as a user does, from the repo root; one class, since havik ends every VHive.
public class DStartTests
{
    static readonly string Root = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../.."));

    static string Run(string registry, string args)
    {
        var start = new ProcessStartInfo("mono", "src/bin/Debug/net48/DStart.exe " + args)
        {
            WorkingDirectory = Root,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
        };
        start.Environment["MONO_REGISTRY_PATH"] = registry;
        using var dstart = Process.Start(start)!;
        dstart.StandardInput.WriteLine();
        return dstart.StandardOutput.ReadToEnd();
    }

    [Fact]
    public void HavikEndsVHiveAndStartsVHiveMakeWithRun()
    {
        using var vhive = Process.Start(Path.Combine(Root, "stubs/bin/VHive"))!;
        var output = Run("stubs/registry", "havik");
        Assert.True(vhive.WaitForExit(5000));
        Assert.Contains("Starting Program . . .", output);
        Assert.Contains("VHiveMake run", output);
    }

    [Fact]
    public void OtherArgumentIsRefused()
    {
        var output = Run("stubs/registry", "other");
        Assert.Contains("Not a Valid Win32 File, Error in File, or File Correpted.", output);
        Assert.Contains("Press any key to continue . . .", output);
    }

    [Fact]
    public void MissingVHiveMakeReportsError()
    {
        var registry = Directory.CreateTempSubdirectory().FullName;
        var key = Directory.CreateDirectory(Path.Combine(registry, "ClassesRoot/clsid/{966aa8c2-392f-4a54-bf97-57be76ab1eab}/localserver32"));
        File.WriteAllText(Path.Combine(key.FullName, "values.xml"),
            "<values><value name=\"\" type=\"string\">\"/nonexistent/VHive\"</value></values>");
        var output = Run(registry, "havik");
        Directory.Delete(registry, true);
        Assert.Contains("Some Error Found", output);
        Assert.Contains("Please Contact Administrator", output);
    }
}
