using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalbeRex.Tests
{
    [CollectionDefinition("board")]
    public class BoardCollection : ICollectionFixture<Board> { }

    /// <summary>
    /// The program as its own start creates it (Program.Main on a UI thread, under Xvfb), the board
    /// stand-in from stubs/ on 127.0.0.1:3202 and the serial line /dev/ttyUSB9 made by socat.
    /// </summary>
    public sealed class Board : IDisposable
    {
        public const string SerialPort = "/dev/ttyUSB9";
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        static readonly string Root = FindRoot();

        public readonly MainForm Form;
        readonly Thread ui;
        Process stub, socat;
        readonly List<string> stubLines = new List<string>();

        public Board()
        {
            StartBoard();
            ui = new Thread(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, null));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Until(() => Application.OpenForms.Count > 0 && Application.OpenForms[0].IsHandleCreated, "the main window");
            Form = (MainForm)Application.OpenForms[0];
        }

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return dir;
        }

        void StartBoard()
        {
            stubLines.Clear();
            stub = Start("dotnet", Path.Combine(Root, "stubs/BoardStub/bin/Debug/net10.0/BoardStub.dll"), true);
            Until(() => StubSaw("listening"), "the board stand-in");
            socat = Start("socat", "pty,raw,echo=0,link=" + SerialPort + " tcp:127.0.0.1:3202", false);
            Until(() => File.Exists(SerialPort) && StubSaw("link opened"), "the serial line");
        }

        Process Start(string file, string arguments, bool console)
        {
            var info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardInput = console, RedirectStandardOutput = console };
            var process = Process.Start(info);
            if (console)
            {
                process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (stubLines) stubLines.Add(e.Data); };
                process.BeginOutputReadLine();
            }
            return process;
        }

        public void StopBoard()
        {
            foreach (var process in new[] { socat, stub })
            {
                if (!process.HasExited) process.Kill();
                process.WaitForExit();
            }
        }

        /// <summary>Each test starts disconnected, with a new board and an empty log.</summary>
        public void Fresh()
        {
            if (Get<int>("is_connect") == 1) Click("btnRunDebug_UART");
            if (Get<int>("is_connect") == 2) Click("btnRunDebug_Net");
            Until(() => Get<int>("is_connect") == 0, "the disconnect");
            StopBoard();
            StartBoard();
            Ui(() => Get<TextBox>("txtBox").Clear());
        }

        public void ConnectSerial()
        {
            int connected = Count(Log, "获取设备信息成功...");
            Ui(() =>
            {
                Get<TabControl>("tabControl_Connect").SelectedTab = Get<TabPage>("tabPage_UART_Connect");
                Get<Button>("btnReFresh").PerformClick();
                Get<ComboBox>("cboSerialPort").SelectedItem = SerialPort;
            });
            Click("btnRunDebug_UART");
            WaitLog("获取设备信息成功...", connected + 1);
        }

        public void ConnectNet()
        {
            int connected = Count(Log, "获取设备信息成功...");
            Ui(() =>
            {
                Get<TabControl>("tabControl_Connect").SelectedTab = Get<TabPage>("tabPage_Net_Connect");
                Get<TextBox>("tb_target_devIPAddress").Text = "127.0.0.1";
            });
            Click("btnRunDebug_Net");
            WaitLog("获取设备信息成功...", connected + 1);
        }

        /// <summary>Waits for the next DeviceData notice to be shown.</summary>
        public void WaitDeviceData()
        {
            Ui(() => Get<ToolStripLabel>("toolStripLabel1").Text = "");
            Until(() => Text("toolStripLabel1").Contains("℃"), "a DeviceData notice");
        }

        public T Get<T>(string field) => (T)typeof(MainForm).GetField(field, Private).GetValue(Form);

        public void Set(string field, object value) => typeof(MainForm).GetField(field, Private).SetValue(Form, value);

        public string Text(string control) => Ui(() => Get<object>(control) is ToolStripItem item ? item.Text : Get<Control>(control).Text);

        public object Call(string method, params object[] args) => Ui(() => typeof(MainForm).GetMethod(method, Private).Invoke(Form, args));

        public void Ui(Action action) => Form.Invoke(action);

        public T Ui<T>(Func<T> func) => (T)Form.Invoke(func);

        /// <summary>Clicks a control as a person would; does not wait, since a click may open a modal box.</summary>
        public void Click(string control)
        {
            Form.BeginInvoke(new Action(() =>
            {
                switch (Get<object>(control))
                {
                    case RadioButton radio: radio.PerformClick(); break;
                    case Button button: button.PerformClick(); break;
                    case ToolStripItem item: item.PerformClick(); break;
                }
            }));
            Ui(() => { });
        }

        public string Log => Text("txtBox");

        public void WaitLog(string text, int times = 1) =>
            Until(() => Count(Log, text) >= times, "the log line " + text + "\nlog:\n" + Log);

        public static int Count(string text, string part) => (text.Length - text.Replace(part, "").Length) / part.Length;

        /// <summary>Waits for a message box, closes it and returns its text.</summary>
        public string CloseMessageBox()
        {
            Form box = null;
            Until(() => (box = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm"))) != null, "a message box");
            string text = (string)box.GetType().GetField("msgbox_text", Private).GetValue(box);
            Ui(() => box.Close());
            return text;
        }

        /// <summary>Answers the modal open-file dialog with a file, as a person picking it would.</summary>
        public void ChooseFile(string path)
        {
            Form dialog = null;
            Until(() => (dialog = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm"))) != null, "the file dialog");
            object fileDialog = dialog.GetType().GetField("owner", Private).GetValue(dialog);
            Ui(() =>
            {
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(fileDialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(fileDialog)).PerformClick();
            });
        }

        /// <summary>Types a command on the board stand-in's console.</summary>
        public void Type(string command) => stub.StandardInput.WriteLine(command);

        public bool StubSaw(string text)
        {
            lock (stubLines) return stubLines.Any(line => line.Contains(text));
        }

        /// <summary>Waits for the board stand-in to print this line.</summary>
        public void WaitStub(string line) => Until(() => { lock (stubLines) return stubLines.Contains(line); }, "the stand-in's line " + line);

        public static void Until(Func<bool> condition, string what, int seconds = 15)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > seconds) throw new TimeoutException("waited in vain for " + what);
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            Ui(() => Form.Close());
            ui.Join(5000);
            StopBoard();
        }
    }
}
