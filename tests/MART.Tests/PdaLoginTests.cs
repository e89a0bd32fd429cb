/*
 * Drives login against a staff file written at Device.Start with no configuration overrides. Each
 * of five refused attempts first shows the uncertified-PDA prompt, answered Yes, and then its own
 * reason, with no menu opening. A valid login then opens MenuForm, and logout returns to a visible
 * MainForm with the password cleared.
 */
using System.Windows.Forms;
using MART_PDA_CE50;
using Xunit;

namespace MART.Tests
{
    public class PdaLoginTests
    {
        // staff numbers are six digits (the id box pads them); MS_SAWON: cdStore, cdSawon, nmSawon, noPassword, ... empWork (position 9: 4-7 may use the PDA), ynAuthority, inputGoodsGrade
        static string Sawon(string store, string id, string password, string empWork)
        {
            // The password is written through Device.Encrypt. empWork lands as the 17th field, the
            // same position used in the file-DB test.
            return Device.Row(store, id, "홍길동", Device.Encrypt(password), "", "", "", "Y", "", "", "", "", "", "", "", "", empWork, "Y", "1");
        }

        [Fact]
        public void Login_checks_the_staff_file_then_opens_the_menu_and_logs_out()
        {
            // 000001 is allowed, 000002 has 9 in the checked position, and 000003 belongs to store
            // 002.
            Device.Start(null, new[] { "MS_SAWON.txt", Sawon("001", "000001", "1234", "0000000004"),
                Sawon("001", "000002", "1234", "0000000009"), Sawon("002", "000003", "1234", "0000000004") });
            MainForm main = Device.Screen<MainForm>();
            string[][] refused = {
                new[] { "000001", "", "비밀번호를 입력하세요." },
                new[] { "000009", "1234", "사원번호가 없습니다." }, new[] { "000001", "9999", "비밀번호가 일치하지 않습니다." },
                new[] { "000003", "1234", "매장코드 설정이 다릅니다" }, new[] { "000002", "1234", "PDA사용권한이 없습니다" } };
            foreach (string[] r in refused)
            {
                Device.Type(main, "idTextBox", r[0]);
                Device.Type(main, "passwordTextBox", r[1]);
                Device.Click(main, "loginPictureBox");
                // Answering Yes to the uncertified prompt lets the check continue to the reason
                // asserted next.
                Assert.Contains("인증되지 않은 PDA", Device.Answer(DialogResult.Yes));
                Assert.Contains(r[2], Device.Answer());
                Assert.False(Device.IsOpen<MenuForm>());
            }
            Device.Type(main, "idTextBox", "000001");
            Device.Type(main, "passwordTextBox", "1234");
            Device.Click(main, "loginPictureBox");
            Device.Answer(DialogResult.Yes);
            MenuForm menu = Device.Screen<MenuForm>();
            Device.Click(menu, "menuButtomLogoutPictureBox");
            Device.Until(() => !Device.IsOpen<MenuForm>());
            Assert.True(Device.Ui(() => main.Visible));
            // Logout clears the password box but leaves the id as typed.
            Assert.Equal("", Device.Text(main, "passwordTextBox"));
            Device.Stop();
        }
    }
}
