using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LicenseCardMnager;
using LicenseCardMnager.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts the program as Program.Main does, on a thread of its own, with the stand-in reader
    /// watching a card file in a folder of its own, and works its forms on that thread from the test's.
    /// </summary>
    sealed class RunningProgram : IDisposable
    {
        public static readonly string Home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        public static readonly string DataFolder = Path.Combine(Home, "LicenseCardManager");
        private readonly string cards = Path.Combine(Path.GetTempPath(), "cards-" + Guid.NewGuid().ToString("N"));
        private readonly Thread ui;
        public FormMain Main { get; }

        /// <summary>Settings back to their defaults: a first start of the free edition.</summary>
        public static void FirstStart()
        {
            Settings.Default.Reset();
            Settings.Default.Save();
        }

        public RunningProgram()
        {
            Directory.CreateDirectory(cards);
            foreach (string file in Directory.GetFiles("cards")) File.Copy(file, Path.Combine(cards, Path.GetFileName(file)));
            Environment.SetEnvironmentVariable("NFCREADER_CARD", Path.Combine(cards, "reader.card"));

            ui = new Thread(() => typeof(FormMain).Assembly.EntryPoint.Invoke(null, null));
            ui.SetApartmentState(ApartmentState.STA);
            Form[] before = Forms();
            ui.Start();
            try
            {
                // Under Mono a form reports its handle before it records its thread, and Invoke runs on
                // the caller's thread until then: the form is worked once it is shown and marshals.
                Main = Until(() => Forms().Except(before).OfType<FormMain>().FirstOrDefault(x => x.IsHandleCreated && x.Visible && x.InvokeRequired), false);
                Until(() => Status() == "カード検出待ちです。");
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>The forms open now, read from the test's thread while the program's may change the list.</summary>
        private static Form[] Forms()
        {
            try
            {
                return Application.OpenForms.Cast<Form>().ToArray();
            }
            catch (InvalidOperationException)
            {
                return new Form[0];
            }
        }

        public T Control<T>(string name, Form form = null) where T : Control => (T)(form ?? Main).Controls.Find(name, true).Single();

        public string Status(string name = "StatusLabel1") => Do(() => Control<StatusStrip>("statusStrip1").Items[name].Text);

        public T Do<T>(Func<T> action) => (T)Main.Invoke(action);
        public void Do(Action action) => Main.Invoke(action);

        /// <summary>Waits for a value that is neither null nor false, read on the program's thread.</summary>
        public T Until<T>(Func<T> value, bool onUiThread = true)
        {
            for (int i = 0; i < 200; i++)
            {
                T v = onUiThread ? Do(value) : value();
                if (v != null && !v.Equals(false)) return v;
                Thread.Sleep(100);
            }
            throw new TimeoutException("the program did not get there; open: " + string.Join(", ", Forms().Select(x => x.GetType().Name + "/" + x.Text + "/" + x.Visible)));
        }

        /// <summary>Places a card at once: the reader never sees a card file half written.</summary>
        public void Place(string card)
        {
            File.Copy(Path.Combine(cards, card), Path.Combine(cards, "placing"), true);
            File.Move(Path.Combine(cards, "placing"), Path.Combine(cards, "reader.card"));
        }

        /// <summary>Places a card and answers its PIN prompts.</summary>
        public void Read(string card, params string[] pins)
        {
            Place(card);
            foreach (string pin in pins) Answer(pin);
        }
        public void TakeAway()
        {
            File.Delete(Path.Combine(cards, "reader.card"));
            Until(() => Status() == "カード検出待ちです。");
        }

        /// <summary>The dialog of type T that is open now.</summary>
        public T Dialog<T>(Func<Form, bool> which = null) where T : Form
        {
            return Until(() => Application.OpenForms.OfType<T>().LastOrDefault(x => x.Visible && (which == null || which(x))));
        }

        /// <summary>Answers the FormMsgDialog that is open with text and OK (null: キャンセル), and gives its message.</summary>
        public string Answer(string text)
        {
            FormMsgDialog dialog = Dialog<FormMsgDialog>();
            Do(() =>
            {
                if (text != null) Control<TextBox>("txtInput", dialog).Text = text;
                Control<Button>(text == null ? "BtnCancel" : "BtnOK", dialog).PerformClick();
            });
            Until(() => !dialog.Visible);
            return dialog.Message;
        }

        /// <summary>Closes a form that is open, with the given result, once it is shown.</summary>
        public void Close(Form form, DialogResult result = DialogResult.OK)
        {
            Do(() => form.DialogResult = result);
            Until(() => !form.Visible);
        }

        /// <summary>
        /// Closes the program within a bound. Dialogs that a failed test left open are cancelled first:
        /// the main window ends only after them.
        /// </summary>
        public void Dispose()
        {
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    Main?.BeginInvoke((MethodInvoker)(() =>
                    {
                        Form[] dialogs = Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToArray();
                        foreach (Form dialog in dialogs) dialog.DialogResult = DialogResult.Cancel;
                        if (dialogs.Length == 0 && Main.IsHandleCreated) Main.Close();
                    }));
                }
                catch (InvalidOperationException)
                {
                    // The main window is gone and its thread is ending.
                }
                if (ui.Join(200)) break;
            }
            Directory.Delete(cards, true);
            if (ui.IsAlive)
            {
                ui.Abort();
                throw new TimeoutException("the program did not end");
            }
        }
    }
}
