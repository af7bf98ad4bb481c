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
    /// watching a card file in a folder of its own, and works its forms from the test's thread.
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
            ui.Start();
            Main = Until(() => Application.OpenForms.OfType<FormMain>().FirstOrDefault(x => x.IsHandleCreated), false);
            Until(() => Status() == "カード検出待ちです。");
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
            throw new TimeoutException("the program did not get there; open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(x => x.GetType().Name + "/" + x.Text + "/" + x.Visible)));
        }

        public void Place(string card) => File.Copy(Path.Combine(cards, card), Path.Combine(cards, "reader.card"), true);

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

        public void Dispose()
        {
            Do(() => Main.Close());
            ui.Join();
            Directory.Delete(cards, true);
        }
    }
}
