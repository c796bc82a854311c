/*
 * Tests the tray application's startup state, its stop and start handlers, its about box and its
 * log setting. Each test first calls Lab.Reset and builds a fresh SysTrayApp with Lab.Tray,
 * reading private members with Lab.Get and invoking handlers by name with Lab.Call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Common;
using Xunit;

namespace LabelCreator.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection run one at a time, not in parallel.
    /// </summary>
    [Collection("LabelCreator")]
    public class TrayTests
    {
        [Fact]
        public void FirstStartShowsTheTrayIconWithItsMenuAndPolls()
        {
            Lab.Reset();
            SysTrayApp app = Lab.Tray();
            System.Timers.Timer timer = Lab.Get<System.Timers.Timer>(app, "_timer");
            NotifyIcon icon = Lab.Get<NotifyIcon>(app, "trayIcon");
            Assert.True(timer.Enabled);
            // The interval is in milliseconds, so polling happens every 10 seconds.
            Assert.Equal(10000, timer.Interval);
            Assert.True(icon.Visible);
            Assert.Equal(9, icon.ContextMenu.MenuItems.Count);
        }

        [Fact]
        public void StopAndStartSwitchPollingAndTheIcon()
        {
            Lab.Reset();
            SysTrayApp app = Lab.Tray();
            System.Timers.Timer timer = Lab.Get<System.Timers.Timer>(app, "_timer");
            NotifyIcon icon = Lab.Get<NotifyIcon>(app, "trayIcon");
            // The colour of one pixel is used to compare icon images: after stopping it must
            // differ, and after restarting it must match again.
            Color on = icon.Icon.ToBitmap().GetPixel(8, 8);

            Lab.Call(app, "OnStop", null, EventArgs.Empty);
            Assert.False(timer.Enabled);
            Assert.NotEqual(on, icon.Icon.ToBitmap().GetPixel(8, 8));

            Lab.Call(app, "OnStart", null, EventArgs.Empty);
            Assert.True(timer.Enabled);
            Assert.Equal(on, icon.Icon.ToBitmap().GetPixel(8, 8));
        }

        [Fact]
        public void AboutShowsTheProgramAndItsVersion()
        {
            Lab.Reset();
            SysTrayApp app = Lab.Tray();
            List<string> shown = new List<string>();
            // The answer is queued before OnAbout runs, and shown collects the displayed text.
            Lab.Answer(Lab.Press("אשר", shown));
            Lab.Call(app, "OnAbout", null, EventArgs.Empty);
            Assert.Equal("LabelCreator\nגרסה 1.0.0", shown[0]);
        }

        [Fact]
        public void LogWritesDatedLinesOnlyWhileTheSettingIsOn()
        {
            Configure config = Lab.Reset();
            Lab.Tray();
            // With the settings from Lab.Reset, no log file is created.
            Assert.False(File.Exists(Lab.sLog));

            config._Log = "1";
            Lab.Tray();
            string sLine = File.ReadAllText(Lab.sLog);
            // The pattern allows exactly one line, so the second Tray call wrote a single
            // timestamped entry and the first wrote nothing.
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d Start LabelCreator\r?\n$", sLine);
        }
    }
}
