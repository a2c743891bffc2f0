using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DV1_Control;

// The tests share one Mono registry file, which is not safe to write from several threads at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DV1Control.Tests
{
    /// <summary>
    /// Reaches the main window's private parts the way its own timers and handlers do, and keeps
    /// the registry settings a test changes from leaking into the user's.
    /// </summary>
    static class Radio
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static TField Get<TField>(object owner, string name) => (TField)owner.GetType().GetField(name, All).GetValue(owner);

        public static void Set(object owner, string name, object value) => owner.GetType().GetField(name, All).SetValue(owner, value);

        public static object Call(object owner, string name, params object[] args) => owner.GetType().GetMethod(name, All).Invoke(owner, args);

        /// <summary>
        /// A main window with no serial port, built as the program builds it but not shown, with
        /// the tables, lists and memory grid columns that Form1_Load makes (Load itself waits for
        /// the radio in modal dialogs and starts the sender thread). Its handle is made, so other
        /// threads can Invoke onto it.
        /// </summary>
        public static Form1 NewForm()
        {
            Form1 form;
            using (new Setting("Settings", "COMPort", ""))
            {
                form = new Form1();
            }
            form.booNoFreqLookup = true;
            for (int bank = 0; bank < 40; bank++)
            {
                Get<ComboBox>(form, "cmbBankPass").Items.Add(bank.ToString().PadLeft(2, '0'));
                form.dtaMembanks.Rows.Add(bank, "", true, bank.ToString().PadLeft(2, '0') + ": ");
            }
            for (int group = 0; group < 20; group++)
            {
                Get<ComboBox>(form, "cmbSearchBankLinks").Items.Add("Search Group " + group);
                Get<ComboBox>(form, "cmbScanBankLinks").Items.Add("Search Group " + group);
            }
            foreach (string column in new[] { "From", "To", "Fromnum", "Tonum", "Tag", "Mode", "Step", "Stepnum" })
                Get<FreqScope>(form, "frmFreqScope").dtSearch.Columns.Add(column);
            var grid = Get<DataGridView>(form, "gridMemories");
            grid.AutoGenerateColumns = false;
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "name", HeaderText = "Name" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "freq", HeaderText = "Freq" });
            grid.Columns.Add(new DataGridViewComboBoxColumn { DataPropertyName = "mode", HeaderText = "Mode", DisplayMember = "ModeName", ValueMember = "ModeCode", DataSource = new ArrayList { new ldMode("FM", "F0"), new ldMode("AM", "F1") } });
            grid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "pass", HeaderText = "Pass" });
            grid.Columns.Add(new DataGridViewComboBoxColumn { DataPropertyName = "step", HeaderText = "Step", Items = { "008.33", "012.50", "025.00" } });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "mem", HeaderText = "Mem", Visible = false });
            grid.Columns.Add(new DataGridViewButtonColumn { HeaderText = "Tune", Text = "Tune", UseColumnTextForButtonValue = true });
            form.comboMemBank.DataSource = form.dtaMembanks;
            form.comboMemBank.ValueMember = "bank";
            form.comboMemBank.DisplayMember = "banknamecombo";
            _ = form.Handle;
            return form;
        }

        /// <summary>Feeds reply lines through processList_Tick, one per tick, as the timer does.</summary>
        public static void Feed(Form1 form, params string[] lines)
        {
            var replies = form.retcommands;
            replies.AddRange(lines);
            for (int tick = 0; tick < 10 * lines.Length && replies.Count > 0; tick++)
            {
                Call(form, "processList_Tick", form, EventArgs.Empty);
            }
        }

        /// <summary>The commands waiting in the send queue, in order.</summary>
        public static List<string> Queued(Form1 form) => Get<List<SendClass>>(form, "sendCommands").Select(sent => sent.command).ToList();

        public static void ClearQueue(Form1 form) => Get<List<SendClass>>(form, "sendCommands").Clear();

        /// <summary>
        /// Runs the message loop, so other threads can Invoke onto this one and timers tick, until
        /// done is true or ms milliseconds have passed; says whether done came true.
        /// </summary>
        public static bool PumpUntil(Func<bool> done, int ms)
        {
            var clock = Stopwatch.StartNew();
            while (!done() && clock.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }
    }

    /// <summary>Sets a registry value for the life of a test and puts the old one back.</summary>
    sealed class Setting : IDisposable
    {
        readonly string key, name, old;

        public Setting(string key, string name, string value)
        {
            this.key = key; this.name = name;
            old = SharedF.SharedFuncs.regRead(key, name);
            SharedF.SharedFuncs.regWrite(key, name, value);
        }

        public void Dispose() => SharedF.SharedFuncs.regWrite(key, name, old);
    }

    /// <summary>
    /// Answers the modal dialogs the code opens, from a timer that runs inside their modal loop: a
    /// file dialog (Mono's own) gets the next path, a message box is noted and its first button
    /// pressed.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        public readonly List<string> Messages = new List<string>();

        public Dialogs(params string[] paths)
        {
            var next = new Queue<string>(paths);
            timer.Tick += (sender, args) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(open => open.Modal && open.Visible);
                if (dialog?.GetType().GetField("owner", All)?.GetValue(dialog) is FileDialog fileDialog)
                {
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", All).GetValue(fileDialog)).Text = next.Dequeue();
                    ((Button)typeof(FileDialog).GetField("openSaveButton", All).GetValue(fileDialog)).PerformClick();
                }
                else if (dialog?.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add((string)dialog.GetType().GetField("msgbox_text", All).GetValue(dialog));
                    ((Button[])dialog.GetType().GetField("buttons", All).GetValue(dialog)).First(button => button != null).PerformClick();
                }
            };
            timer.Start();
        }

        public void Dispose() => timer.Dispose();
    }
}
