using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LicenseCardMnager;
using LicenseCardMnager.Properties;
using Xunit;

namespace Tests
{
    /// <summary>The その他 menu, the debug log and the speech guide, as a user does them.</summary>
    public class OtherMenuTests
    {
        private static void Click(RunningProgram program, string menu)
        {
            var option = (ToolStripMenuItem)program.Do(() => program.Main.MainMenuStrip.Items["MenuOption"]);
            program.Main.BeginInvoke((MethodInvoker)(() => option.DropDownItems[menu].PerformClick()));
        }

        [Fact]
        public void TheLicenceDialogShowsTheFreeEditionAndTakesOnlyTheKeysItKnows()
        {
            RunningProgram.FirstStart();
            using (var program = new RunningProgram())
            {
                Click(program, "MenuLicense");
                var license = program.Dialog<FormLicense>();
                Assert.Equal("現在のバージョンは、フリー版です。", program.Do(() => program.Control<Label>("lblVer", license).Text));
                Assert.Equal(Common.GetMacineID(Common.GetMacAddress()[0], Common.AuthCount), program.Do(() => program.Control<TextBox>("txtID", license).Text));
                Assert.False(program.Do(() => program.Control<Button>("BtnChg", license).Enabled));

                Action keyEntry = () => license.BeginInvoke((MethodInvoker)(() => program.Control<Button>("BtnInput", license).PerformClick()));

                // A made-up key is refused and asked again; キャンセル closes the key entry.
                keyEntry();
                Assert.Equal("ライセンスキーを入力してください。", program.Answer("PRO-1234-5678-ABCD"));
                Assert.Equal("ライセンスキーが正しくありません。", program.Answer(""));
                program.Answer(null);
                Assert.Equal("現在のバージョンは、フリー版です。", program.Do(() => program.Control<Label>("lblVer", license).Text));

                // "free" rewrites the stored record as the free edition.
                string before = Settings.Default.Auth;
                keyEntry();
                program.Answer("free");
                program.Until(() => Settings.Default.Auth != before);
                Assert.True(Common.Decrypt(Settings.Default.Auth, Common.pass, out string auth));
                Assert.StartsWith("free,", auth);

                // "Mode=1050" turns on the debug log.
                keyEntry();
                program.Answer("Mode=1050");
                program.Until(() => Settings.Default.Mode == Common.debuglogkey);
                program.Close(license);
            }
        }

        [Fact]
        public void TheDebugLogListsTheReadersStepsAndACardsRead()
        {
            RunningProgram.FirstStart();
            Settings.Default.Mode = Common.debuglogkey;
            Settings.Default.Save();
            string logFile = Path.Combine(RunningProgram.Home, "LicenseCardManagerLog.txt");
            File.Delete(logFile);
            using (var program = new RunningProgram())
            {
                program.Do(() => program.Control<Button>("BtnLogDisp").PerformClick());
                var log = program.Dialog<FormLog>();
                Func<string> logText = () => program.Do(() => program.Control<TextBox>("txtLog", log).Text);
                Assert.Contains("NFC:Initialize", logText());
                Assert.Contains("NFC:Open", logText());
                Assert.Contains("StateChange:4,カード検出待ちです。", logText());

                program.Read("license.card", "1234");
                program.Until(() => logText().Contains("免許証の番号=301234567890"));
                program.Do(() => program.Control<Button>("BtnLogDisp").PerformClick());
                program.Until(() => !log.Visible);
            }
            string written = File.ReadAllText(logFile, Encoding.GetEncoding("shift-jis"));
            Assert.Contains("NFC:Initialize", written);
            Assert.Contains("免許証の番号=301234567890", written);
        }

        [Fact]
        public void TheSpeechGuideSpeaksThePinPromptOnlyWhenChecked()
        {
            RunningProgram.FirstStart();
            TextWriter console = Console.Out;
            var spoken = new StringWriter();
            Console.SetOut(spoken);
            try
            {
                using (var program = new RunningProgram())
                {
                    program.Place("license.card");
                    program.Answer(null);
                    Assert.DoesNotContain("暗証番号", spoken.ToString());
                    program.TakeAway();

                    program.Do(() => program.Control<CheckBox>("ChkSpeech").Checked = true);
                    program.Place("license.card");
                    program.Answer(null);
                    Assert.Contains("暗証番号１を入力してください。", spoken.ToString());
                }
            }
            finally
            {
                Console.SetOut(console);
            }
            Settings.Default.Reload();
            Assert.True(Settings.Default.Speech);
        }

        [Fact]
        public void TheVersionDialogShowsTheProgramsNameAndVersion()
        {
            using (var program = new RunningProgram())
            {
                Click(program, "MenuVersion");
                var version = program.Dialog<FormVersion>();
                Assert.Equal("運転免許管理くん", program.Do(() => program.Control<Label>("lblProduct", version).Text));
                Assert.Equal("バージョン 1.0.0.0", program.Do(() => program.Control<Label>("lblVersion", version).Text));
                program.Close(version);
            }
        }
    }
}
