/*
 * Runs the Modbus device script from the repository root as a separate process and links it to the
 * main window. The link is either a free loopback TCP port or a socat pseudo-terminal pair. Tests
 * then drive the window by finding its controls and menu items by name or text and clicking them.
 * The constructor fills the connection field before showing the form. Dispose closes the form,
 * stops the spawned processes and deletes the per-instance temp directory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ModbusLinker.Tests
{
    // Starts the station stand-in (stubs/modbus_device.py) and drives the main window through its
    // own controls, the way a user does.
    public class Ui : IDisposable
    {
        /// <summary>
        /// Four levels up from the test binaries. Run uses it as the working directory, so relative
        /// paths such as stubs/ and tests/ resolve there.
        /// </summary>
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
        public readonly MainForm Form = new MainForm();
        /// <summary>
        /// A fresh directory per instance, holding generated data files and pty links. Dispose
        /// deletes it.
        /// </summary>
        public readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        Process device, socat;

        // data: a data file under tests/, or the text of one
        public Ui(string data = "tests/station.txt", bool tcp = true)
        {
            // Anything not under tests/ is taken as file content and written to data.txt, whose
            // path is then passed to the script.
            if (!data.StartsWith("tests/"))
            {
                File.WriteAllText(Path.Combine(Dir, "data.txt"), data);
                data = Path.Combine(Dir, "data.txt");
            }
            if (tcp)
            {
                int port = FreePort();
                device = Run("/usr/bin/python3", "stubs/modbus_device.py " + data + " --tcp 127.0.0.1:" + port);
                // Polls every 100 ms for at most 10 s. The loop ends then whether or not the port
                // answered.
                for (int i = 0; i < 100 && !Listening(port); i++)
                    Thread.Sleep(100);
                Field("Port").Text = port.ToString();
            }
            else
            {
                // a pseudo-terminal pair: COM1 for the program, dev for the stand-in
                socat = Run("socat", "pty,raw,echo=0,link=" + Dir + "/COM1 pty,raw,echo=0,link=" + Dir + "/dev");
                // Waits for socat to create the dev link before the script opens it.
                for (int i = 0; i < 100 && !File.Exists(Dir + "/dev"); i++)
                    Thread.Sleep(100);
                device = Run("/usr/bin/python3", "stubs/modbus_device.py " + data + " --rtu " + Dir + "/dev");
                // There is no readiness check on the serial side, so this is a fixed wait.
                Thread.Sleep(1500);
                Field("PortName").Text = Dir + "/COM1";
            }
            Form.Show();
        }

        public static int FreePort()
        {
            // Port 0 makes the OS pick an unused port. Stopping the listener frees it for the
            // device script to bind.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static bool Listening(int port)
        {
            try { new TcpClient("127.0.0.1", port).Close(); return true; }
            catch (SocketException) { return false; }
        }

        static Process Run(string file, string args)
        {
            return Process.Start(new ProcessStartInfo(file, args) { WorkingDirectory = Root, UseShellExecute = false });
        }

        public static Control Find(Control owner, string name)
        {
            // Searches all nested controls. Single throws if the name matches no control or more
            // than one.
            return owner.Controls.Find(name, true).Single();
        }

        public Control Field(string name)
        {
            return Find(Form, name);
        }

        public TreeView Tree { get { return (TreeView)Field("treeView"); } }
        public string Info { get { return Field("textBoxInfo").Text; } }
        /// <summary>
        /// Throws if the log list box is empty.
        /// </summary>
        public string LastLog { get { var log = ((ListBox)Field("listBoxLog")).Items; return (string)log[log.Count - 1]; } }

        public TreeNode Station { get { return Tree.Nodes[0]; } }

        public void Click(string button)
        {
            ((Button)Field(button)).PerformClick();
        }

        public void Connect()
        {
            Click("buttonTcp");
        }

        public TreeNode Node(string text)
        {
            // Returns the first match in parent-before-children order and throws if no node has
            // that text.
            return All(Tree.Nodes).First(n => n.Text == text);
        }

        static System.Collections.Generic.IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                yield return n;
                foreach (TreeNode c in All(n.Nodes))
                    yield return c;
            }
        }

        // Selects the node (showing its text) and returns what the text box shows.
        public string Show(string text)
        {
            Tree.SelectedNode = Node(text);
            return Info;
        }

        public void Menu(string top, string item)
        {
            // Cast throws if any top-level item is not a ToolStripMenuItem. Single requires each
            // text to be unique.
            var menu = Form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().Single(m => m.Text == top);
            menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
        }

        // Selects the node and runs the menu item on it.
        public void Run(string node, string top, string item)
        {
            Tree.SelectedNode = Node(node);
            Menu(top, item);
        }

        // Reads a holding register back through the window (监测装置 / 读取版本 at 地址).
        public int Reg(int address)
        {
            Field("RegAddress").Text = address.ToString();
            Menu("监测装置", "读取版本");
            Assert.StartsWith("读取版本号成功：", LastLog);
            // The asserted prefix is 8 characters long, so the remainder after it is the number
            // that gets parsed.
            return int.Parse(LastLog.Substring(8));
        }

        // Answers the next dialog of type T: fill sets its controls, then 确定 is pressed.
        public static void Answer<T>(Action<T> fill) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dlg == null)
                    return;
                // Stopping first makes fill run exactly once.
                timer.Stop();
                fill(dlg);
                // Looks only at the dialog's direct child controls, not at nested ones.
                dlg.Controls.OfType<Button>().Single(b => b.Text == "确定").PerformClick();
            };
            timer.Start();
        }

        public void Dispose()
        {
            Form.Dispose();
            // socat is null in TCP mode. WaitForExit lets the processes release files in Dir
            // before it is deleted.
            foreach (var p in new[] { device, socat })
                if (p != null) { p.Kill(); p.WaitForExit(); }
            Directory.Delete(Dir, true);
        }
    }
}
