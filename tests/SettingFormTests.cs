/*
 * Drives SettingForm without a user. It fills the form from a setting and reads it back, checks
 * range fallbacks and which controls are enabled, presses OK while a timer catches any message
 * box, and opens the dialog from the main window's menu.
 */
using System.Windows.Forms;
using Xunit;

namespace LEDLinkEditor.Tests
{
    public class SettingFormTests
    {
        /// <summary>
        /// The same key string must be used to encrypt the password given to the form and to
        /// decrypt what it writes back.
        /// </summary>
        private const string Key = "ENCRYPTION_KEY_PLACEHOLDER";

        [Fact]
        public void EveryFieldGoesThroughTheDialogAndBack()
        {
            LEDLinkSetting st = new LEDLinkSetting
            {
                InputMode = LEDLinkInputMode.TcpLinker,
                TcpLinkerPort = 20200,
                NetworkUseFixedIp = true,
                NetworkFixedIpAddress = "192.168.10.20",
                NetworkSubnetMask = "255.255.0.0",
                NetworkGatewayAddress = "192.168.0.1",
                NetworkUseCustomDNS = true,
                NetworkPrimaryDNSAddress = "192.168.0.53",
                NetworkSecondaryDNSAddress = "192.168.0.54",
                FlaskPort = 10080,
                FlaskAuthType = LEDLinkFlaskAuthType.Digest,
                FlaskAuthUserName = "admin",
                FlaskAuthPassword = new Simple3Des(Key).EncryptData("secret"),
                DisplayWidth = 96,
                DisplayFlip = true,
                MultiFontEnabled = true,
            };
            LEDLinkSetting back = new LEDLinkSetting();
            using (SettingForm form = new SettingForm())
            {
                form.ReflectSettingToUI(st);
                // The stored password is shown decrypted in the text box. All the listed controls
                // are enabled because fixed IP, custom DNS, TCP input and digest auth are all
                // switched on.
                Assert.Equal("secret", TestForms.Find<TextBox>(form, "FlaskAuthPasswordTextBox").Text);
                foreach (string name in new[] { "TcpLinkerPortNumeric", "IPAddressTextBox", "FlaskGroupBox", "PrimaryDNSTextBox", "FlaskAuthUserNameTextBox", "FlaskAuthPasswordTextBox" })
                {
                    Assert.True(TestForms.Find<Control>(form, name).Enabled, name);
                }
                form.ReflectUIToSetting(back);
            }

            // Compares every public field of value or string type by reflection, so a new field of
            // those types that the form does not carry over fails this test.
            foreach (var field in typeof(LEDLinkSetting).GetFields())
            {
                if (field.FieldType.IsValueType || field.FieldType == typeof(string))
                {
                    // This also covers FlaskAuthPassword. With a key-derived fixed IV,
                    // re-encrypting "secret" gives the same Base64 text as before.
                    Assert.Equal(field.GetValue(st), field.GetValue(back));
                }
            }
            Assert.NotEqual("secret", back.FlaskAuthPassword);
            Assert.Equal("secret", new Simple3Des(Key).DecryptData(back.FlaskAuthPassword));
        }

        [Fact]
        public void OutOfRangeValuesFallBackAndDefaultsKeepFieldsDisabled()
        {
            // Port 80 and port 99999 are outside their ranges, width 1000 is not a listed width,
            // and the password is not Base64 ciphertext.
            LEDLinkSetting st = new LEDLinkSetting { TcpLinkerPort = 80, FlaskPort = 99999, DisplayWidth = 1000, FlaskAuthPassword = "not encrypted" };
            using (SettingForm form = new SettingForm())
            {
                form.ReflectSettingToUI(st);
                Assert.Equal(20160, TestForms.Find<NumericUpDown>(form, "TcpLinkerPortNumeric").Value);
                Assert.Equal(10001, TestForms.Find<NumericUpDown>(form, "FlaskPortNumeric").Value);
                Assert.Equal("384", TestForms.Find<ComboBox>(form, "DisplayWidthComboBox").Text);
                // A password that fails to decrypt shows as an empty box.
                Assert.Equal("", TestForms.Find<TextBox>(form, "FlaskAuthPasswordTextBox").Text);
                foreach (string name in new[] { "TcpLinkerPortNumeric", "IPAddressTextBox", "FlaskGroupBox", "PrimaryDNSTextBox", "FlaskAuthUserNameTextBox" })
                {
                    Assert.False(TestForms.Find<Control>(form, name).Enabled, name);
                }
                // Width 0 falls back to "32" rather than "384", so the fallback depends on which
                // side of the range the value lies.
                st.DisplayWidth = 0;
                form.ReflectSettingToUI(st);
                Assert.Equal("32", TestForms.Find<ComboBox>(form, "DisplayWidthComboBox").Text);
            }
        }

        /// <summary>
        /// Shows the form modelessly and clicks OK. Any message box that appears is closed, and its
        /// text is returned through message, which is null when none appeared. The UI is read back
        /// into a new setting even when OK failed.
        /// </summary>
        private static LEDLinkSetting PressOK(LEDLinkSetting st, out bool okPressed, out string message)
        {
            LEDLinkSetting back = new LEDLinkSetting();
            using (SettingForm form = new SettingForm())
            {
                form.ReflectSettingToUI(st);
                form.Show();
                message = TestForms.WhileOpen("MessageBoxForm", f => f.Close(),
                    () => TestForms.Find<Button>(form, "DialogOKButton").PerformClick());
                okPressed = form.OKPressed;
                form.ReflectUIToSetting(back);
            }
            return back;
        }

        [Fact]
        public void OKFillsMaskAndGatewayOfAFixedIp()
        {
            bool ok;
            string message;
            LEDLinkSetting back = PressOK(new LEDLinkSetting { NetworkUseFixedIp = true, NetworkFixedIpAddress = "172.16.5.9" }, out ok, out message);
            Assert.True(ok);
            Assert.Null(message);
            Assert.Equal("255.255.255.0", back.NetworkSubnetMask);
            Assert.Equal("172.16.5.1", back.NetworkGatewayAddress);
        }

        /// <summary>
        /// Each row passes every earlier check and fails exactly one later check: a missing IP, a
        /// non-contiguous mask, a gateway in another segment, and equal TCP Linker and web-server
        /// ports. The expected text is the message shown for that check.
        /// </summary>
        [Theory]
        [InlineData(false, "", "", "", "DHCPにするか、IPアドレスを入力してください。")]
        [InlineData(false, "172.16.5.9", "255.0.255.0", "", "サブネットマスクが正しくありません。")]
        [InlineData(false, "172.16.5.9", "255.255.255.0", "172.16.6.1", "IPアドレスとゲートウェイアドレスのセグメントが一致しません。")]
        [InlineData(true, "172.16.5.9", "", "", "TCP Linkerのポート番号とネットワーク登録設定のポート番号を異なる値にしてください。")]
        public void OKStopsAtTheFirstFailure(bool samePortsInTcp, string ip, string mask, string gateway, string expected)
        {
            LEDLinkSetting st = new LEDLinkSetting { NetworkUseFixedIp = true, NetworkFixedIpAddress = ip, NetworkSubnetMask = mask, NetworkGatewayAddress = gateway };
            if (samePortsInTcp)
            {
                st.InputMode = LEDLinkInputMode.TcpLinker;
                // The ports only clash in TCP Linker mode, so the mode is switched on together
                // with the shared value.
                st.TcpLinkerPort = st.FlaskPort = 20000;
            }
            bool ok;
            string message;
            PressOK(st, out ok, out message);
            Assert.False(ok);
            Assert.Equal(expected, message);
        }

        [Fact]
        public void MainWindowSettingMenuWritesBackOnlyOnOK()
        {
            using (Form1 main = new Form1())
            {
                main.Show();
                // Index 1 is the setting menu entry: File comes first in the menu strip.
                ToolStripItem menu = main.MainMenuStrip.Items[1];
                TestForms.WhileOpen("SettingForm", f =>
                {
                    TestForms.Find<CheckBox>(f, "DisplayFlipCheckBox").Checked = true;
                    TestForms.Find<Button>(f, "DialogCancelButton").PerformClick();
                }, menu.PerformClick);
                // After Cancel the change made in the dialog must not reach the main window's
                // setting.
                Assert.False(main.setting.DisplayFlip);

                TestForms.WhileOpen("SettingForm", f =>
                {
                    TestForms.Find<CheckBox>(f, "DisplayFlipCheckBox").Checked = true;
                    TestForms.Find<Button>(f, "DialogOKButton").PerformClick();
                }, menu.PerformClick);
                Assert.True(main.setting.DisplayFlip);
            }
        }
    }
}
