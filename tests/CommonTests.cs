using System.Collections.Generic;
using LicenseCardMnager;
using Xunit;

namespace Tests
{
    public class CommonTests
    {
        [Fact]
        public void DecryptGivesBackWhatEncryptMadeAndRefusesForeignText()
        {
            string record = Common.Encrypt("free,12,12", Common.pass);
            Assert.True(Common.Decrypt(record, Common.pass, out string text));
            Assert.Equal("free,12,12", text);

            Assert.False(Common.Decrypt("", Common.pass, out _));
            Assert.False(Common.Decrypt("not base64!", Common.pass, out _));
            Assert.False(Common.Decrypt(Common.Encrypt("free,12,12", "another pass"), Common.pass, out _));
        }

        [Fact]
        public void LicenseCheckRefusesKeysTheIssuerDidNotMake()
        {
            Assert.Equal("", Common.LicenseCheck("PRO-1234-5678-ABCD", 0));
            Assert.Equal("", Common.LicenseCheck("free", 0));
            Assert.Equal("", Common.LicenseCheck("", 0));
        }

        [Fact]
        public void CardInfoTakesACardReadAndACsvRow()
        {
            var read = new Dictionary<string, string> { { "氏名", "山\uE000　太郎" }, { "住所", "東京都\uE001" }, { "result", "9000" } };
            var card = new CardInfo(read);
            read.Clear();
            Assert.Equal(Common.CardItem.Length, card.SubItem.Length);
            Assert.Equal("山\uE000　太郎", card.GetItem("氏名"));
            Assert.Equal("", card.GetItem("呼び名"));
            Assert.Equal("", card.GetItem("result"));
            Assert.NotEqual("", card.GetItem("No"));

            card.ConvGaiji();
            Assert.Equal("山〓　太郎", card.GetItem("氏名"));
            Assert.Equal("東京都〓", card.GetItem("住所"));

            var row = new CardInfo(new[] { "佐藤　花子", "サトウ　ハナコ" });
            Assert.Equal(Common.CardItem.Length, row.SubItem.Length);
            Assert.Equal("サトウ　ハナコ", row.GetItem("呼び名"));
            Assert.Equal("", row.GetItem("画像ファイル"));
        }
    }
}
