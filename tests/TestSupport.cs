/*
 * Test support for the program's forms, which lets tests run it end to end on throwaway data.
 * Sample copies stub .wav files into a new temp folder, builds a SQLite database from the schema
 * and sample SQL, and points Settings.Default at them. Dialogs answers modal dialogs from a timer
 * that fires only while the test thread pumps messages. App builds a Sample and a Dialogs first,
 * then shows Form1, and collects exceptions raised on the message loop. Reach reads private fields
 * and calls private methods by reflection, and pumps messages while a test waits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using TorlaTec.Properties;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TorlaTec.Tests
{
    /// <summary>
    /// A new sample database (schema + sample rows), .wav folder and DFU folder in a temp folder,
    /// with the program's settings pointed at them.
    /// </summary>
    public class Sample
    {
        public static readonly string Repo = FindRepo();
        public readonly string Folder, Database, WavPath, DfuPath;

        public Sample()
        {
            Folder = Path.Combine(Path.GetTempPath(), "torlatec-" + Guid.NewGuid().ToString("N"));
            // The trailing slash lets a file name be appended directly, as the copy loop below
            // does.
            WavPath = Path.Combine(Folder, "Wav") + "/";
            DfuPath = Path.Combine(Folder, "DFU") + "/";
            Database = Path.Combine(Folder, "Telririo Main Database.db");
            Directory.CreateDirectory(WavPath);
            Directory.CreateDirectory(DfuPath);
            foreach (string wav in Directory.GetFiles(Path.Combine(Repo, "stubs", "wav"), "*.wav"))
            {
                File.Copy(wav, WavPath + Path.GetFileName(wav));
            }
            // The schema must run before the sample rows so their tables exist.
            Execute(File.ReadAllText(Path.Combine(Repo, "src", "Database", "schema.sql")));
            Execute(File.ReadAllText(Path.Combine(Repo, "stubs", "sample-data.sql")));
            Settings.Default["DFU_File_Path"] = DfuPath;
            Settings.Default["Wav_File_Path"] = WavPath;
            Settings.Default["Telririo_Main_DatabaseConnectionString"] = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + Database;
        }

        /// <summary>
        /// Opens a new connection for each call and returns the number of rows changed.
        /// </summary>
        public int Execute(string sql, params object[] values)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = Command(connection, sql, values))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query returns no rows.
        /// </summary>
        public object Scalar(string sql, params object[] values)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = Command(connection, sql, values))
            {
                return command.ExecuteScalar();
            }
        }

        public string Password(string customer)
        {
            // Gives null for an unknown customer; a NULL password comes back as DBNull and the
            // cast throws.
            return (string)Scalar("SELECT Password FROM [Customer Table] WHERE Customer = ?", customer);
        }

        /// <summary>
        /// The caller's using block closes this connection.
        /// </summary>
        SqliteConnection Open()
        {
            SqliteConnection connection = new SqliteConnection("Data Source=" + Database);
            connection.Open();
            return connection;
        }

        static SqliteCommand Command(SqliteConnection connection, string sql, object[] values)
        {
            SqliteCommand command = new SqliteCommand(sql, connection);
            foreach (object value in values)
            {
                // The parameters have no names, so they fill the "?" placeholders in the order
                // given.
                command.Parameters.Add(new SqliteParameter { Value = value });
            }
            return command;
        }

        static string FindRepo()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries until it finds the folder holding
            // src/TorlaTec.csproj; if none is found, the top-level parent becomes null and
            // Path.Combine throws.
            while (!File.Exists(Path.Combine(dir, "src", "TorlaTec.csproj")))
            {
                // BaseDirectory ends with a separator, and without the trim GetDirectoryName would
                // return the same folder again.
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return dir;
        }
    }

    /// <summary>
    /// Answers every modal dialog that shows while it lives, from a timer on the test's thread:
    /// MessageBoxes are recorded ("caption: text") and answered by Reply; FormPassword gets
    /// Password, FormSelectSounder picks SounderIndex; any other dialog goes to Answer.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public Func<string, DialogResult> Reply = text => DialogResult.OK;
        /// <summary>
        /// By default nothing happens, so an unknown dialog stays open and is offered again on each
        /// tick.
        /// </summary>
        public Action<Form> Answer = form => { };
        public string Password;
        public int SounderIndex;
        /// <summary>
        /// A Windows Forms timer ticks on the thread that owns the message loop, so Tick runs only
        /// while a modal loop, DoEvents or Wait is pumping.
        /// </summary>
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public Dialogs()
        {
            timer.Interval = 50;
            timer.Tick += delegate { Tick(); };
            timer.Start();
        }

        void Tick()
        {
            // Works on a snapshot because setting DialogResult closes the dialog, which changes
            // OpenForms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                // Form1 and other non-modal windows are left alone.
                if (!form.Visible || !form.Modal)
                {
                    continue;
                }
                // The message box form is matched by its type name, and its text and buttons are
                // read from its private fields.
                if (form.GetType().Name == "MessageBoxForm")
                {
                    string text = form.Text + ": " + form.Get<string>("msgbox_text");
                    Messages.Add(text);
                    DialogResult result = Reply(text);
                    // An OK reply on a Yes/No box becomes Yes, so the default Reply accepts both
                    // kinds; a reply of No passes through unchanged.
                    form.DialogResult = result == DialogResult.OK && form.Get<MessageBoxButtons>("msgbox_buttons") == MessageBoxButtons.YesNo ? DialogResult.Yes : result;
                }
                else if (form is FormPassword)
                {
                    form.Get<TextBox>("textBoxPassword").Text = Password;
                    form.Get<Button>("buttonOK").PerformClick();
                }
                else if (form is FormSelectSounder)
                {
                    // SounderIndex defaults to 0, the first entry.
                    form.Get<ComboBox>("comboBoxSounder").SelectedIndex = SounderIndex;
                    form.Get<Button>("buttonOK").PerformClick();
                }
                else
                {
                    Answer(form);
                }
            }
        }

        public bool Saw(string part)
        {
            // Matches any substring of "caption: text", so a caption alone is enough.
            return Messages.Any(m => m.Contains(part));
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    /// <summary>
    /// The program as a customer sees it: Form1 shown on a fresh sample database, logged in with
    /// the customer's password, its first sounder type chosen. Dispose closes it. Exceptions of
    /// handlers run by the message loop are collected in Errors.
    /// </summary>
    public sealed class App : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so settings point at the sample
        /// before Form1 is created.
        /// </summary>
        public readonly Sample Sample = new Sample();
        public readonly Dialogs Dialogs = new Dialogs();
        public readonly List<Exception> Errors = new List<Exception>();
        public Form1 Form;

        public App(string customer, bool show = true)
        {
            Application.ThreadException += OnError;
            // The password is read before Show so Dialogs can answer FormPassword as soon as it
            // appears.
            Dialogs.Password = Sample.Password(customer);
            // With show false, a test can change the database or the dialog answers before calling
            // Show itself.
            if (show)
            {
                Show();
            }
        }

        public void Show()
        {
            Form = new Form1();
            Form.Show();
        }

        public T Get<T>(string field)
        {
            return Form.Get<T>(field);
        }

        public object Call(string method, params object[] args)
        {
            return Form.Call(method, args);
        }

        // Runs a click handler of Form1 as its menu item would.
        public void Click(string handler)
        {
            // Passes the form itself as the sender, with empty event arguments.
            Form.Call(handler, Form, EventArgs.Empty);
        }

        void OnError(object sender, ThreadExceptionEventArgs e)
        {
            Errors.Add(e.Exception);
        }

        public void Dispose()
        {
            // Form is still null when the App was built with show false and Show was never called.
            if (Form != null)
            {
                Form.Close();
                Form.Dispose();
            }
            Dialogs.Dispose();
            // Removing the handler keeps later tests' exceptions out of this list.
            Application.ThreadException -= OnError;
            // Handles the messages that closing the form leaves queued.
            Application.DoEvents();
        }
    }

    public static class Reach
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(this object target, string field)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                // GetField does not return a base class's private fields, so each base type in the
                // chain is searched in turn.
                FieldInfo info = type.GetField(field, All);
                if (info != null)
                {
                    return (T)info.GetValue(target);
                }
            }
            throw new MissingFieldException(target.GetType().Name, field);
        }

        public static object Call(this object target, string method, params object[] args)
        {
            try
            {
                // Unwraps TargetInvocationException so the test sees the handler's own exception.
                return target.GetType().GetMethod(method, All).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        // Pumps the message loop until the condition holds or the time is up.
        public static bool Wait(Func<bool> condition, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // The condition is checked before any pumping, so Wait returns true at once if it
            // already holds; with the defaults it polls about every 20 ms for up to ten seconds.
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }
    }
}
