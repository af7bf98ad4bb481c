using System.IO;
using System.Linq;
using System.Windows.Forms;
using LicenseCardMnager;
using Xunit;

namespace Tests
{
    /// <summary>The main window, as a user works it with the stand-in reader and the sample cards.</summary>
    public class ProgramTests
    {
        [Fact]
        public void StartShowsTheCardViewTheEmptyListAndTheReader()
        {
            RunningProgram.FirstStart();
            using (var program = new RunningProgram())
            {
                Assert.Equal("Stand-in PaSoRi (NFCREADER_CARD)", program.Status("StatusLabel2"));
                var list = program.Control<ListView>("ListView2");
                Assert.Equal(Common.CardItem, program.Do(() => list.Columns.Cast<ColumnHeader>().Select(x => x.Text).ToArray()));
                Assert.Equal(0, program.Do(() => list.Items.Count));
                Assert.Equal("住所", program.Do(() => program.Control<GaijiLabel>("lblAddress").Text));

                // The free edition: the paid menus and buttons are stopped.
                Assert.False(program.Do(() => program.Main.MainMenuStrip.Items["MenuFile"].Enabled || program.Main.MainMenuStrip.Items["MenuEdit"].Enabled
                    || program.Main.MainMenuStrip.Items["MenuSetting"].Enabled || program.Control<Button>("BtnCopy").Enabled
                    || program.Control<Button>("BtnGaiji").Enabled || program.Control<Button>("BtnSelect").Enabled));
            }
        }

        [Fact]
        public void ALicenceCardIsReadAfterItsPin()
        {
            RunningProgram.FirstStart();
            using (var program = new RunningProgram())
            {
                var list = program.Control<ListView>("ListView2");

                // An empty PIN cancels.
                program.Place("license.card");
                Assert.Equal("暗証番号１を入力してください。", program.Answer(""));
                program.Until(() => program.Status() == "キャンセルしました。");
                program.TakeAway();

                // A wrong PIN shows the reader's message and asks again; 一覧に追加 off only shows the card.
                program.Read("license.card", "1111");
                Assert.Equal("暗証番号が違います。\r\n残り2回です。\r\n", program.Answer(""));
                program.Answer("1234");
                program.Until(() => program.Status() == "読み取り完了しました。");
                Assert.Equal("山〓　太郎", program.Do(() => program.Control<GaijiLabel>("lblName").Text));
                Assert.Equal("ヤマサキ　タロウ", program.Do(() => program.Control<Label>("lblKana").Text));
                Assert.Equal("眼鏡等\r\n中型車は中型車（8t）に限る\r\n\r\n", program.Do(() => program.Control<Label>("lblJyouken").Text));
                Assert.Equal(0, program.Do(() => list.Items.Count));
                program.TakeAway();

                // The next card is read again, and with 一覧に追加 it goes into the list.
                program.Do(() => program.Control<CheckBox>("chkAddList").Checked = true);
                program.Read("license.card", "1234");
                program.Until(() => list.Items.Count == 1);
                Assert.Equal("301234567890", program.Do(() => list.Items[0].SubItems[13].Text));
                program.TakeAway();

                // A FeliCa card is no licence.
                program.Place("felica.card");
                program.Until(() => program.Status() == "免許証ではありません。FeliCa Standard");
            }
        }

        [Fact]
        public void AMyNumberCardIsRegisteredWithItsPhoto()
        {
            RunningProgram.FirstStart();
            using (var program = new RunningProgram())
            {
                var list = program.Control<ListView>("ListView2");
                program.Do(() => program.Control<CheckBox>("chkAddList").Checked = true);

                program.Place("mynumber.card");
                Assert.Equal("暗証番号１を入力してください。", program.Answer("1234"));
                Assert.Equal("マイナンバーの暗証番号を入力してください。", program.Answer("9876"));
                program.Until(() => list.Items.Count == 1);
                Assert.Equal("佐藤　花子", program.Do(() => program.Control<GaijiLabel>("lblName").Text));
                Assert.NotNull(program.Do(() => program.Control<PictureBox>("PicImage").Image));
                Assert.True(File.Exists(Path.Combine(RunningProgram.DataFolder, "temp_佐藤花子_写真.jpg")));
                program.TakeAway();

                // キャンセル at the My Number PIN still registers the licence data with the photo.
                program.Do(() => program.Control<PictureBox>("PicImage").Image = null);
                program.Read("mynumber.card", "1234");
                program.Answer(null);
                program.Until(() => program.Status() == "読み取り完了しました。");
                Assert.Equal(1, program.Do(() => list.Items.Count));
                Assert.Equal("temp_621234567890", program.Do(() => list.Items[0].SubItems[38].Text));
                Assert.NotNull(program.Do(() => program.Control<PictureBox>("PicImage").Image));
            }
        }

        [Fact]
        public void ARowShowsItsCardChangesAndConditionsAndIsDeleted()
        {
            RunningProgram.FirstStart();
            using (var program = new RunningProgram())
            {
                var list = program.Control<ListView>("ListView2");
                program.Do(() => program.Control<CheckBox>("chkAddList").Checked = true);
                program.Read("mynumber.card", "1234", "9876");
                program.Until(() => list.Items.Count == 1);
                program.TakeAway();
                program.Read("license.card", "1234");
                program.Until(() => list.Items.Count == 2);

                // The My Number card's row: the card view and its changes.
                program.Do(() => list.Items[0].Selected = true);
                Assert.Equal("佐藤　花子", program.Do(() => program.Control<GaijiLabel>("lblName").Text));
                program.Main.BeginInvoke((MethodInvoker)(() => program.Control<Button>("BtnHenkou").PerformClick()));
                var changes = program.Dialog<FormHenkou>();
                Assert.Equal("令和07年01月20日 住所 大阪府大阪市北区中之島1丁目3番20号", program.Do(() => program.Control<GaijiLabel>("lblHenkou", changes).Text));
                program.Close(changes);

                // The licence card's row: no changes, and its conditions in the same dialog.
                program.Do(() => list.Items[1].Selected = true);
                Assert.False(program.Do(() => program.Control<Button>("BtnHenkou").Enabled));
                program.Main.BeginInvoke((MethodInvoker)(() => program.Main.GetType()
                    .GetMethod("lblJyouken_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(program.Main, new object[] { null, System.EventArgs.Empty })));
                var conditions = program.Dialog<FormHenkou>(x => x.Text == "条件");
                Assert.Equal("眼鏡等\r\n中型車は中型車（8t）に限る", program.Do(() => program.Control<GaijiLabel>("lblHenkou", conditions).Text));
                program.Close(conditions);

                // Delete asks, then removes the row.
                program.Main.BeginInvoke((MethodInvoker)(() => list.GetType()
                    .GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(list, new object[] { new KeyEventArgs(Keys.Delete) })));
                program.Close(program.Dialog<Form>(x => x.Text == "削除確認"), DialogResult.Yes);
                program.Until(() => list.Items.Count == 1);
                Assert.Equal("佐藤　花子", program.Do(() => list.Items[0].Text));
            }
        }

        [Fact]
        public void CloseRemovesTheTempFilesAndKeepsTheCheckBoxes()
        {
            RunningProgram.FirstStart();
            using (var program = new RunningProgram())
            {
                program.Do(() => program.Control<CheckBox>("chkAddList").Checked = true);
                program.Read("mynumber.card", "1234", "9876");
                program.Until(() => program.Control<ListView>("ListView2").Items.Count == 1);
                Assert.NotEmpty(Directory.GetFiles(RunningProgram.DataFolder, "temp*"));
            }
            Assert.False(Directory.Exists(RunningProgram.DataFolder) && Directory.GetFiles(RunningProgram.DataFolder, "temp*").Any());

            LicenseCardMnager.Properties.Settings.Default.Reload();
            Assert.True(LicenseCardMnager.Properties.Settings.Default.AddList);
            using (var program = new RunningProgram())
            {
                Assert.True(program.Do(() => program.Control<CheckBox>("chkAddList").Checked));
            }
        }
    }
}
