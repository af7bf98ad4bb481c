using System.Linq;
using System.Windows.Forms;
using LicenseCardMnager;
using Xunit;

namespace Tests
{
    public class DialogTests
    {
        [Fact]
        public void FormSelectGivesItsFlagsAfterAllSelectAndAfterAChange()
        {
            using (var program = new RunningProgram())
            {
                FormSelect select = program.Do(() => new FormSelect { MainForm = program.Main });
                program.Do(() => select.AllSelect());
                Assert.All(program.Do(() => select.SyubetuCheck), Assert.True);
                Assert.Equal(14, program.Do(() => select.SyubetuCheck).Length);
                Assert.False(program.Do(() => select.KigenCheck));

                program.Do(() =>
                {
                    program.Control<CheckBox>("chkSyubetu3", select).Checked = false;
                    program.Control<CheckBox>("chkKigen", select).Checked = true;
                });
                Assert.Equal(new[] { 3 }, program.Do(() => select.SyubetuCheck).Select((x, i) => x ? -1 : i).Where(x => x >= 0));
                Assert.True(program.Do(() => select.KigenCheck));

                program.Do(() => select.AllSelect());
                Assert.All(program.Do(() => select.SyubetuCheck), Assert.True);
                Assert.False(program.Do(() => select.KigenCheck));
            }
        }

        [Fact]
        public void FormMsgDialogGivesTheTextEnteredInEachModeAndStartsEmpty()
        {
            using (var program = new RunningProgram())
            {
                foreach (var mode in new[] { FormMsgDialog.EnmDialogMode.InputBox, FormMsgDialog.EnmDialogMode.Password, FormMsgDialog.EnmDialogMode.MessageBox })
                {
                    var dialog = program.Do(() => new FormMsgDialog { DialogMode = mode, Message = "入力" });
                    program.Main.BeginInvoke((MethodInvoker)(() => dialog.ShowDialog()));
                    program.Dialog<FormMsgDialog>();
                    Assert.Equal(mode == FormMsgDialog.EnmDialogMode.Password, program.Do(() => program.Control<TextBox>("txtInput", dialog).UseSystemPasswordChar));
                    program.Answer("1234");
                    Assert.Equal(mode == FormMsgDialog.EnmDialogMode.MessageBox ? "" : "1234", program.Do(() => dialog.InputString));

                    program.Main.BeginInvoke((MethodInvoker)(() => dialog.ShowDialog()));
                    program.Dialog<FormMsgDialog>();
                    Assert.Equal("", program.Do(() => dialog.InputString));
                    program.Answer("");
                }
            }
        }
    }
}
