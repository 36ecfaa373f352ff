using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Sdp.InterfaceFramework.Common;
using StatisticsBrowser;
using Xunit;

namespace StatisticsBrowser.Tests
{
    /// <summary>
    /// Runs the egg as the host does. The tests share the registry key, so they stay in this one
    /// class, which xunit runs one test at a time, and the key is put back as it was found.
    /// </summary>
    public class IEPageTaskTests : IDisposable
    {
        private const string SubKey = @"http\shell\open\command";
        private const string KeyPath = @"HKEY_CLASSES_ROOT\" + SubKey;
        private readonly object _original = Registry.GetValue(KeyPath, "", null);
        private readonly IEPageTask _egg = new IEPageTask();
        private readonly List<string> _records = new List<string>();

        public IEPageTaskTests()
        {
            _egg.EggDataEvent += (sender, e) => _records.Add(e.MethodName + " " + e.Data + " " + _egg.Status);
        }

        public void Dispose()
        {
            SetBrowser(_original);
        }

        private static void SetBrowser(object command)
        {
            if (command == null)
                Registry.ClassesRoot.DeleteSubKey(SubKey, false);
            else
                Registry.SetValue(KeyPath, "", command);
        }

        [Fact]
        public void StartHandsOnOneRecordWhileStartingThenIsStarted()
        {
            SetBrowser("\"C:\\Apps\\FireFox.exe\" -osint -url \"%1\"");
            _egg._Start(null);
            Assert.Equal(new[] { "TaskRecord BW:firefox,PROC:0 Starting" }, _records);
            Assert.Equal(EggStatus.Started, _egg.Status);
        }

        [Fact]
        public void StartReportsRunningBarClientView()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string program = Path.Combine(folder, "barclientview.exe");
            Directory.CreateDirectory(folder);
            File.Copy("/bin/sleep", program);
            Process process = Process.Start(program, "30");
            try
            {
                SetBrowser(@"C:\Apps\chrome.exe");
                _egg._Start(null);
                Assert.Equal(new[] { "TaskRecord BW:chrome,PROC:1 Starting" }, _records);
            }
            finally
            {
                process.Kill();
                process.WaitForExit();
                Directory.Delete(folder, true);
            }
        }

        [Theory]
        [InlineData(null, "BW:,PROC:0")]
        [InlineData(@"C:\Apps\Browser -url", @"BW:C:\Apps\Browser -url,PROC:0")]
        public void BrowserNameFallsBackWhenItCannotBeCut(string command, string record)
        {
            SetBrowser(command);
            _egg._Start(null);
            Assert.Equal(new[] { "TaskRecord " + record + " Starting" }, _records);
        }

        [Fact]
        public void FailingHandlerShutsDownAndReachesHost()
        {
            InvalidOperationException fault = new InvalidOperationException();
            _egg.EggDataEvent += (sender, e) => { throw fault; };
            Assert.Same(fault, Assert.Throws<InvalidOperationException>(() => _egg._Start(null)));
            Assert.Equal(EggStatus.Shutdowned, _egg.Status);
        }

        [Fact]
        public void StopLeavesEggStopped()
        {
            _egg._Start(null);
            _egg._Stop();
            Assert.Equal(EggStatus.Stoped, _egg.Status);
        }
    }
}
