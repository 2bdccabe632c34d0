using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ReaderStandIn;
using RFIDDemo;
using Xunit;

// RFIDDemo keeps its settings in ReaderConfig.xml beside the program, which other tests write
// too, and its state in static fields: no two test classes run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ReaderAPI.Tests
{
    /// <summary>
    /// RFIDDemo's main window, run as the program runs it: a UI thread with a message loop, and
    /// the demo's ReaderConfig.xml whose two readers, Reader1 and Reader2, are pointed at two LRP
    /// stand-ins. The window stays open for the whole run, since closing it ends the process.
    /// </summary>
    public class DemoWindow : IDisposable
    {
        public readonly StandIn[] StandIns = new StandIn[2];
        public FormMain Form;

        /// <summary>
        /// Set when the click that opened the open dialog has run its handler to the end.
        /// </summary>
        private ManualResetEvent clicked = new ManualResetEvent(true);
        private Exception clickError;

        public DemoWindow()
        {
            ManualResetEvent shown = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                Form = new FormMain();
                Form.Shown += (sender, e) => shown.Set();
                Application.Run(Form);
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(shown.WaitOne(30000), "the window did not open");
            // Clients that other tests add to the shared settings file are not the demo's.
            foreach (string name in Common.Readers.Keys.Except(new[] { "Reader1", "Reader2" }).ToList())
            {
                Common.Readers.Remove(name);
            }
        }

        /// <summary>
        /// Disconnects, and starts each test from new stand-ins with the shipped tags, single-reader
        /// mode on Reader1, and each reader's connection and scan parameters as shipped.
        /// </summary>
        public void Reset()
        {
            foreach (Form dialog in Ui(() => Application.OpenForms.Cast<Form>().Where(f => f != Form).ToArray()))
            {
                Ui(() => dialog.Close());
            }
            clicked.WaitOne(10000);
            if (Ui(() => Get<ToolStripButton>("tBtnDisconn").Enabled))
            {
                Click("tBtnDisconn");
            }
            for (int i = 0; i < StandIns.Length; i++)
            {
                if (StandIns[i] != null)
                {
                    StandIns[i].Dispose();
                }
                string connStr;
                StandIns[i] = ReaderAPI.Tests.StandIns.Start("LRP", out connStr);
                string name = "Reader" + (i + 1);
                Common.DemoConfig.SetClientAttribute(name, "Protocol", "LRP");
                Common.DemoConfig.SetClientAttribute(name, "PortType", "TcpClient");
                Common.DemoConfig.SetClientAttribute(name, "ConnStr", connStr);
                Common.DemoConfig.SetScanParameterNode(name, new ScanParameterNode() { Antenna = "7", IsLoop = "true", Q = "4", TidParam = "", UserDataParam = "", SelectParam = "" });
            }
            Common.IsSingleReader = Common.DemoConfig.IsSingleReader = true;
            Common.Reader = Common.Readers["Reader1"];
            Common.filterType = Filter_Type.FILTER_NULL;
        }

        /// <summary>
        /// Points Reader1, while disconnected, at a new stand-in of another protocol, for the
        /// calls that LRP does not have.
        /// </summary>
        public void UseProtocol(string protocol)
        {
            StandIns[0].Dispose();
            string connStr;
            StandIns[0] = ReaderAPI.Tests.StandIns.Start(protocol, out connStr);
            Common.DemoConfig.SetClientAttribute("Reader1", "Protocol", protocol);
            Common.DemoConfig.SetClientAttribute("Reader1", "ConnStr", connStr);
        }

        public void Dispose()
        {
            if (Ui(() => Get<ToolStripButton>("tBtnDisconn").Enabled))
            {
                Click("tBtnDisconn");
            }
            foreach (StandIn standIn in StandIns)
            {
                standIn.Dispose();
            }
        }

        /// <summary>
        /// Runs on the UI thread and waits for it.
        /// </summary>
        public T Ui<T>(Func<T> func)
        {
            return (T)Form.Invoke(func);
        }

        public void Ui(Action action)
        {
            Form.Invoke(action);
        }

        /// <summary>
        /// The window's control, tool strip item or menu item of this name.
        /// </summary>
        public T Get<T>(string name)
        {
            return (T)typeof(FormMain).GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        /// <summary>
        /// Clicks the named item of the window and waits for its handler.
        /// </summary>
        public void Click(string name)
        {
            Ui(() => click(Get<object>(name)));
        }

        /// <summary>
        /// Clicks the named item of the window and returns the modal window it opens.
        /// </summary>
        public Form ClickForDialog(string name)
        {
            object item = Get<object>(name);
            clicked.Reset();
            clickError = null;
            Form.BeginInvoke(new Action(() =>
            {
                try
                {
                    click(item);
                }
                catch (Exception ex)
                {
                    clickError = ex;
                }
                clicked.Set();
            }));
            Form dialog = null;
            Assert.True(ReaderAPI.Tests.StandIns.WaitFor(() => (dialog = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Form && f.Visible))) != null), "no dialog opened");
            return dialog;
        }

        /// <summary>
        /// Clicks a control of an open dialog (which may close it).
        /// </summary>
        public void Click(Form dialog, string name)
        {
            Ui(() => click(dialog.Controls.Find(name, true)[0]));
        }

        /// <summary>
        /// Clicks a button that closes the dialog, and waits for the handler of the click that
        /// opened it.
        /// </summary>
        public void Close(Form dialog, string button)
        {
            Click(dialog, button);
            finish();
        }

        /// <summary>
        /// Clicks a button of an open dialog that answers with a message box; returns the box's
        /// text (Mono keeps it in msgbox_text) and closes it.
        /// </summary>
        public string Answer(Form dialog, string button)
        {
            ManualResetEvent answered = new ManualResetEvent(false);
            Form.BeginInvoke(new Action(() =>
            {
                click(dialog.Controls.Find(button, true)[0]);
                answered.Set();
            }));
            Form box = null;
            Assert.True(ReaderAPI.Tests.StandIns.WaitFor(() => (box = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Form && f != dialog && f.Visible))) != null, 15000), "no message box opened");
            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            Ui(() => box.Close());
            Assert.True(answered.WaitOne(10000), "the click's handler did not return");
            return text;
        }

        /// <summary>
        /// Closes the message box that a click opened, and waits for that click's handler.
        /// </summary>
        public void CloseMessageBox(Form box)
        {
            Ui(() => box.Close());
            finish();
        }

        private void finish()
        {
            Assert.True(clicked.WaitOne(10000), "the click's handler did not return");
            if (clickError != null)
            {
                throw new Exception("the click's handler failed", clickError);
            }
        }

        /// <summary>
        /// Presses a key in the window.
        /// </summary>
        public void Key(Keys key)
        {
            Ui(() => typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { new KeyEventArgs(key) }));
        }

        public string Message
        {
            get { return Ui(() => Get<Label>("lblMsg").Text); }
        }

        /// <summary>
        /// The tag table's cell of the row whose EPC is given, or null while there is no such row.
        /// </summary>
        public string Cell(string epc, string column)
        {
            return Ui(() =>
            {
                DataGridViewRow row = Get<DataGridView>("dataGridView1").Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells["EPC"].Value == epc);
                return row == null ? null : row.Cells[column].Value.ToString();
            });
        }

        public int RowCount
        {
            get { return Ui(() => Get<DataGridView>("dataGridView1").Rows.Count); }
        }

        /// <summary>
        /// Selects the row of the tag, as a click on it does.
        /// </summary>
        public void Select(string epc)
        {
            Ui(() =>
            {
                DataGridView grid = Get<DataGridView>("dataGridView1");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["EPC"].Value == epc).Cells["EPC"];
            });
        }

        private static void click(object item)
        {
            if (item is ToolStripItem)
            {
                ((ToolStripItem)item).PerformClick();
            }
            else if (item is IButtonControl)
            {
                ((IButtonControl)item).PerformClick();
            }
            else
            {
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, new object[] { EventArgs.Empty });
            }
        }
    }

    [CollectionDefinition("RFIDDemo")]
    public class DemoCollection : ICollectionFixture<DemoWindow>
    {
    }
}
