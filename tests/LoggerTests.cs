/*
 * Tests the static Logger by swapping the console writers for string buffers and comparing the
 * exact text produced. Each line is the category, an asterisk and the message, with "NONE" when no
 * category is given and "Null" for a null message. Warnings and errors reach standard error with
 * the Debug stub's prefixes. Logger keeps category switches, the output flag and event subscribers
 * between tests, so each test restores what it changes and tests run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;
using Logger = UnityEngine.Logger;

// Logger is static: its tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LoggerTests
{
    // Runs the calls and returns what reached standard output and standard error.
    static (string Out, string Err) Capture(Action calls)
    {
        // Keeps the real writers so the finally block puts them back even when calls throws;
        // otherwise later tests would write into this test's buffers.
        TextWriter output = Console.Out, error = Console.Error;
        StringWriter capturedOut = new StringWriter(), capturedErr = new StringWriter();
        Console.SetOut(capturedOut);
        Console.SetError(capturedErr);
        try
        {
            calls();
        }
        finally
        {
            Console.SetOut(output);
            Console.SetError(error);
        }
        return (capturedOut.ToString(), capturedErr.ToString());
    }

    [Fact]
    public void EachKindWritesCategoryAndMessageThroughItsOwnDebugCall()
    {
        var (output, error) = Capture(() =>
        {
            Logger.Log("hello");
            Logger.LogWarning("careful", LogLevel.Normal, "AI");
            Logger.LogError("broken");
            Logger.Log(null);
            Logger.LogWarning(null);
            Logger.LogError(null);
        });
        // Only Log reaches standard output; a null message still logs as "Null".
        Assert.Equal("NONE*hello" + Environment.NewLine + "NONE*Null" + Environment.NewLine, output);
        Assert.Equal("Warning: AI*careful" + Environment.NewLine + "Error: NONE*broken" + Environment.NewLine
            + "Warning: NONE*Null" + Environment.NewLine + "Error: NONE*Null" + Environment.NewLine, error);
    }

    [Fact]
    public void SwitchedOffCategoryKeepsOnlyHighLogsUntilSwitchedOn()
    {
        var (output, error) = Capture(() =>
        {
            Logger.ActivateCategory("Off", false);
            Logger.Log("low", LogLevel.Low, "Off");
            Logger.Log("normal", LogLevel.Normal, "Off");
            Logger.Log("high", LogLevel.High, "Off");
            Logger.LogWarning("warning", LogLevel.High, "Off");
            Logger.LogError("error", LogLevel.High, "Off");
            // Turning "Off" back on lets Low logs through again and leaves it on for later tests.
            Logger.ActivateCategory("Off", true);
            Logger.Log("back", LogLevel.Low, "Off");
            Logger.LogError("back", LogLevel.Low, "Off");
        });
        // With the category off, only a Log at High gets through; a warning or an error at High is
        // dropped as well.
        Assert.Equal("Off*high" + Environment.NewLine + "Off*back" + Environment.NewLine, output);
        Assert.Equal("Error: Off*back" + Environment.NewLine, error);
    }

    [Fact]
    public void DisabledOutputIsSilentButStillReportsCategories()
    {
        var detected = new List<string>();
        Action<string> onDetected = detected.Add;
        Logger.OnCategoryDetected += onDetected;
        try
        {
            var (output, error) = Capture(() =>
            {
                Logger.EnableOutput(false);
                Logger.Log("a", LogLevel.High, "One");
                Logger.LogWarning("b", LogLevel.High, "Two");
                Logger.LogError("c");
            });
            Assert.Equal("", output + error);
            // The event fires once per call, in call order, even while output is off, and reports
            // "NONE" for a call without a category.
            Assert.Equal(new[] { "One", "Two", "NONE" }, detected);
        }
        finally
        {
            // Output and the subscription are undone here so a failed assert cannot leave later
            // tests silent or still adding to this list.
            Logger.EnableOutput(true);
            Logger.OnCategoryDetected -= onDetected;
        }
    }

    [Fact]
    public void TooLongMessageIsCut()
    {
        var (output, _) = Capture(() => Logger.Log(new string('x', 10000001)));
        // 10000001 characters keep the first 10000000, followed by the marker.
        Assert.Equal("NONE*" + new string('x', 10000000) + "**MESSAGE TOO LONG**" + Environment.NewLine, output);
    }

    [Fact]
    public void LoadedSettingsSwitchCategoriesAndOutput()
    {
        LoggerHolder holder = new LoggerHolder();
        holder.Content = new LoggerSettingsData();
        holder.Content.BooleanCategories = new List<ActivableCategory> { new ActivableCategory("On", true), new ActivableCategory("Off", false) };
        var (output, _) = Capture(() =>
        {
            Logger.LoadSettings(holder);
            Logger.Log("on", LogLevel.Normal, "On");
            Logger.Log("off", LogLevel.Normal, "Off");
            // The change to the holder takes effect only when LoadSettings is called again.
            holder.Content.LogEnabled = false;
            Logger.LoadSettings(holder);
            Logger.Log("silent", LogLevel.High, "On");
            // These two calls restore shared state for later tests, so nothing they produce is
            // asserted.
            Logger.ActivateCategory("Off", true);
            Logger.EnableOutput(true);
        });
        Assert.Equal("On*on" + Environment.NewLine, output);
    }
}
