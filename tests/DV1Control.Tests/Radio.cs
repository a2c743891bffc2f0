using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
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

        public static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);

        public static void Set(object o, string name, object value) => o.GetType().GetField(name, All).SetValue(o, value);

        public static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, All).Invoke(o, args);

        /// <summary>A main window with no serial port, built as the program builds it but not shown.</summary>
        public static Form1 NewForm()
        {
            using (new Setting("Settings", "COMPort", ""))
            {
                var form = new Form1();
                form.booNoFreqLookup = true;
                return form;
            }
        }

        /// <summary>Feeds reply lines through processList_Tick, one per tick, as the timer does.</summary>
        public static void Feed(Form1 form, params string[] lines)
        {
            var ret = form.retcommands;
            ret.AddRange(lines);
            for (int i = 0; i < 10 * lines.Length && ret.Count > 0; i++)
            {
                Call(form, "processList_Tick", form, EventArgs.Empty);
            }
        }

        /// <summary>The commands waiting in the send queue, in order.</summary>
        public static List<string> Queued(Form1 form) => Get<List<SendClass>>(form, "sendCommands").Select(s => s.command).ToList();

        public static void ClearQueue(Form1 form) => Get<List<SendClass>>(form, "sendCommands").Clear();

        public static T Control<T>(Form1 form, string name) where T : class => Get<T>(form, name);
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
}
