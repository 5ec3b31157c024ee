/*
 * Boots the program's main window inside the test process and gives tests reflection access to its
 * non-public fields and methods, plus a timer that answers modal windows. Tests run one at a time
 * because parallelization is disabled for the assembly. That matters because Start and the tests
 * write static Global_Var fields. Start resets the shared message dictionary and PH_Diagram before
 * building frmMain, so each test begins from the same global state. Modal polls open forms while
 * an action blocked in ShowDialog runs. HostDrawings links three drawing folders into
 * Application.StartupPath for as long as an instance lives.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OBVIZA.Tests
{
    /// <summary>Starts the program as Program.Main does and drives its window.</summary>
    public static class App
    {
        /// <summary>
        /// Lets Member and Call see private and static members as well as public ones.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Order matters: the working directory is set to the test output folder before
        /// Copy_App_Data runs, so relative paths used later, such as the data/ files tests read,
        /// resolve there. DoEvents lets the shown window handle its pending messages before a test
        /// drives it.
        /// </summary>
        public static frmMain Start()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Global_Var.Copy_App_Data();
            Global_Var.Msg_Dict = new Dictionary<string, string>();
            Global_Var.ph_Diagram = new PH_Diagram();
            var f = new frmMain();
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// Reads a field, not a property, by name; the cast throws InvalidCastException when the
        /// stored value is not a T.
        /// </summary>
        public static T Get<T>(object o, string name) => (T)Member(o.GetType(), name).GetValue(o);

        public static void Set(object o, string name, object value) => Member(o.GetType(), name).SetValue(o, value);

        /// <summary>
        /// Walks from the runtime type up to object, because GetField does not return private
        /// fields declared on base classes. The first match wins, so a derived field hides a
        /// same-named one further up.
        /// </summary>
        static FieldInfo Member(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                var fi = t.GetField(name, All);
                if (fi != null) return fi;
            }
            throw new MissingFieldException(name);
        }

        /// <summary>
        /// Picks the first method with that name and argument count, whatever its parameter types.
        /// First throws InvalidOperationException when none matches.
        /// </summary>
        public static object Call(object o, string name, params object[] args)
        {
            var m = o.GetType().GetMethods(All).First(x => x.Name == name && x.GetParameters().Length == args.Length);
            return m.Invoke(o, args);
        }

        /// <summary>Answers Mono's open/save file dialog with a path.</summary>
        public static void FileDialog(Form d, string path)
        {
            // The exact ComboBox type with DropDown style is taken as the file-name box; the path
            // is typed there, then whichever of Save or Open exists is clicked.
            d.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            d.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
        }

        /// <summary>Runs an action; each modal window it opens is handed to answer, which fills it and closes it.
        /// Returns the texts of the message boxes shown.</summary>
        public static List<string> Modal(Action action, Action<Form> answer = null)
        {
            var seen = new List<string>();
            // A WinForms timer ticks on the UI thread, including inside the nested loop ShowDialog
            // runs, so it reaches dialogs opened by action while action is still blocked.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Copied with ToList because closing a form changes Application.OpenForms during
                // the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // The tag stops a form from being handled twice when it is still open at a
                    // later tick. For example, when answer clicks OK and that opens a message box,
                    // the outer dialog stays modal underneath it.
                    if (!f.Modal || f.Tag as string == "answered") continue;
                    f.Tag = "answered";
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        // If the message box has no msgbox_text field, the body is null and the
                        // entry becomes "caption: " with nothing after it.
                        var text = f.GetType().GetField("msgbox_text", All)?.GetValue(f) as string;
                        seen.Add(f.Text + ": " + text);
                        f.DialogResult = DialogResult.OK;
                        f.Close();
                    }
                    else if (answer != null)
                        answer(f);
                    else
                        f.Close();
                }
            };
            timer.Start();
            // The finally stops and disposes the timer even when action throws, so it cannot fire
            // into a later test.
            try { action(); Application.DoEvents(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }
    }

    /// <summary>The program reads its drawings beside its executable (Application.StartupPath), which in tests is the
    /// test host's folder: they are linked there while a test class that needs them runs.</summary>
    public sealed class HostDrawings : IDisposable
    {
        static readonly string[] Drawings = { "Wires", "System", "Layout" };

        /// <summary>
        /// Blocks until the command exits, so each link exists before the next one is made.
        /// </summary>
        static void Run(string cmd, string args) => System.Diagnostics.Process.Start(cmd, args).WaitForExit();

        public HostDrawings()
        {
            // ln -sfn replaces an existing link of the same name instead of creating a link inside
            // the folder it points to.
            foreach (var dir in Drawings)
                Run("ln", "-sfn \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dir) + "\" \"" + Path.Combine(Application.StartupPath, dir) + "\"");
        }

        public void Dispose()
        {
            // rm -f removes only the link and stays quiet when it is already gone; the folders in
            // the test output are untouched.
            foreach (var dir in Drawings)
                Run("rm", "-f \"" + Path.Combine(Application.StartupPath, dir) + "\"");
        }
    }
}
