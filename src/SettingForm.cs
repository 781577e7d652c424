/*
 * Edits an LEDLinkSetting through this form. ReflectSettingToUI copies a setting into the
 * controls. The CheckedChanged handlers enable dependent controls only while the option that owns
 * them is chosen. DialogOKButton_Click validates the address fields and rewrites them in canonical
 * form, and sets OKPressed only when every check passes. ReflectUIToSetting writes the controls
 * back into a setting. The Flask password passes through Simple3Des with one key string in both
 * directions, so the two reflect methods have to stay matched.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace LEDLinkEditor
{
    public partial class SettingForm : Form
    {
        /// <summary>
        /// Set to true only at the end of a fully validated OK click; Cancel, or closing the window
        /// any other way, leaves it false.
        /// </summary>
        private bool okPressed = false;
        public bool OKPressed
        {
            get { return okPressed; }
        }

        public SettingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting Checked on a radio button or check box raises its CheckedChanged handler when
        /// the state actually changes, so enabling of dependent controls follows the loaded values.
        /// If a value equals the designer default, nothing fires, and the designer's initial
        /// Enabled flags already match.
        /// </summary>
        public void ReflectSettingToUI(LEDLinkSetting st)
        {
            if (st.InputMode == LEDLinkInputMode.GPIO16)
            {
                this.InputModeGPIORadioButton.Checked = true;
            }
            else
            {
                this.InputModeTCPRadioButton.Checked = true;
            }

            // NumericUpDown.Value throws when the value lies outside Minimum..Maximum
            // (10001..32767), so an out-of-range stored port falls back to 20160.
            try
            {
                this.TcpLinkerPortNumeric.Value = st.TcpLinkerPort;
            }
            catch (Exception)
            {
                this.TcpLinkerPortNumeric.Value = 20160;
            }

            if (st.NetworkUseFixedIp)
            {
                // Checking FixedIP unchecks DHCP in the same group box, which raises
                // DHCPRadioButton_CheckedChanged and enables the address fields and FlaskGroupBox.
                this.FixedIPRadioButton.Checked = true;
            }
            else
            {
                this.DHCPRadioButton.Checked = true;
            }

            this.IPAddressTextBox.Text = st.NetworkFixedIpAddress;
            this.SubnetMaskTextBox.Text = st.NetworkSubnetMask;
            this.GatewayTextBox.Text = st.NetworkGatewayAddress;

            this.CustomDNSCheckBox.Checked = st.NetworkUseCustomDNS;
            this.PrimaryDNSTextBox.Text = st.NetworkPrimaryDNSAddress;
            this.SecondaryDNSTextBox.Text = st.NetworkSecondaryDNSAddress;

            try
            {
                this.FlaskPortNumeric.Value = st.FlaskPort;
            }
            catch (Exception)
            {
                // A Flask port outside 10001..32767 is replaced by the minimum, 10001, unlike the
                // TCP port fallback above.
                this.FlaskPortNumeric.Value = this.FlaskPortNumeric.Minimum;
            }

            if (st.FlaskAuthType == LEDLinkFlaskAuthType.Basic)
            {
                this.FlaskAuthBasicRadioButton.Checked = true;
            }
            else if (st.FlaskAuthType == LEDLinkFlaskAuthType.Digest)
            {
                this.FlaskAuthDigestRadioButton.Checked = true;
            }
            else
            {
                this.FlaskAuthNoneRadioButton.Checked = true;
            }

            this.FlaskAuthUserNameTextBox.Text = st.FlaskAuthUserName;

            // The box is cleared first, so an empty or null stored password, or an exception from
            // DecryptData, leaves it empty instead of keeping earlier text.
            this.FlaskAuthPasswordTextBox.Text = "";
            if (st.FlaskAuthPassword != null && st.FlaskAuthPassword.Length > 0)
            {
                try
                {
                    this.FlaskAuthPasswordTextBox.Text = (new Simple3Des("ENCRYPTION_KEY_PLACEHOLDER")).DecryptData(st.FlaskAuthPassword);
                }
                catch (Exception)
                {
                }
            }

            try
            {
                // Maps a width to its item in the 32-step list by integer division, e.g. 128/32-1
                // = 3 selects "128", and 100/32-1 = 2 selects "96". Results below 0 clamp to the
                // first item, and results past the end clamp to the last, so 400 selects "384".
                int index = st.DisplayWidth / 32 - 1;
                if (index < 0)
                {
                    index = 0;
                }
                if (index >= this.DisplayWidthComboBox.Items.Count)
                {
                    index = this.DisplayWidthComboBox.Items.Count - 1;
                }
                this.DisplayWidthComboBox.SelectedIndex = index;
            }
            catch (Exception)
            {
                this.DisplayWidthComboBox.SelectedIndex = this.DisplayWidthComboBox.Items.Count - 1;
            }

            this.DisplayFlipCheckBox.Checked = st.DisplayFlip;

            this.MultiFontCheckBox.Checked = st.MultiFontEnabled;
        }

        /// <summary>
        /// Copies the controls back into the setting without validating anything. Address fields
        /// hold whatever text is there, already canonical only after a successful OK click.
        /// </summary>
        public void ReflectUIToSetting(LEDLinkSetting st)
        {
            st.InputMode = (this.InputModeGPIORadioButton.Checked ? LEDLinkInputMode.GPIO16 : LEDLinkInputMode.TcpLinker);
            st.TcpLinkerPort = (int)this.TcpLinkerPortNumeric.Value;

            st.NetworkUseFixedIp = this.FixedIPRadioButton.Checked;
            st.NetworkFixedIpAddress = this.IPAddressTextBox.Text;
            st.NetworkSubnetMask = this.SubnetMaskTextBox.Text;
            st.NetworkGatewayAddress = this.GatewayTextBox.Text;

            st.NetworkUseCustomDNS = this.CustomDNSCheckBox.Checked;
            st.NetworkPrimaryDNSAddress = this.PrimaryDNSTextBox.Text;
            st.NetworkSecondaryDNSAddress = this.SecondaryDNSTextBox.Text;

            st.FlaskPort = (int)this.FlaskPortNumeric.Value;
            if (this.FlaskAuthBasicRadioButton.Checked)
            {
                st.FlaskAuthType = LEDLinkFlaskAuthType.Basic;
            }
            else if (this.FlaskAuthDigestRadioButton.Checked)
            {
                st.FlaskAuthType = LEDLinkFlaskAuthType.Digest;
            }
            else
            {
                st.FlaskAuthType = LEDLinkFlaskAuthType.None;
            }
            st.FlaskAuthUserName = this.FlaskAuthUserNameTextBox.Text;
            // Reset first so that an empty box, or an exception from EncryptData, stores an empty
            // password instead of a stale one.
            st.FlaskAuthPassword = "";
            if (this.FlaskAuthPasswordTextBox.Text.Length > 0)
            {
                try
                {
                    st.FlaskAuthPassword = ((new Simple3Des("ENCRYPTION_KEY_PLACEHOLDER")).EncryptData(this.FlaskAuthPasswordTextBox.Text));
                }
                catch (Exception)
                {
                }
            }

            // Inverse of the index mapping in ReflectSettingToUI: index 3 gives 128. With no
            // selection (index -1) this gives 0.
            st.DisplayWidth = (this.DisplayWidthComboBox.SelectedIndex + 1) * 32;
            st.DisplayFlip = this.DisplayFlipCheckBox.Checked;

            st.MultiFontEnabled = this.MultiFontCheckBox.Checked;
        }

        private void DHCPRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Fires whenever DHCP gains or loses its check, and reads FixedIP because the two
            // buttons share a group. The Flask group is tied to fixed-IP mode as well.
            this.IPAddressLabel.Enabled = this.IPAddressTextBox.Enabled = this.SubnetMaskLabel.Enabled = this.SubnetMaskTextBox.Enabled = this.GatewayLabel.Enabled = this.GatewayTextBox.Enabled = this.FlaskGroupBox.Enabled = this.FixedIPRadioButton.Checked;
        }

        private void CustomDNSCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.PrimaryDNSLabel.Enabled = this.PrimaryDNSTextBox.Enabled = this.SecondaryDNSLabel.Enabled = this.SecondaryDNSTextBox.Enabled = this.CustomDNSCheckBox.Checked;
        }

        private void FlaskAuthNoneRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.FlaskAuthUserNameLabel.Enabled = this.FlaskAuthUserNameTextBox.Enabled = this.FlaskAuthPasswordLabel.Enabled = this.FlaskAuthPasswordTextBox.Enabled = !this.FlaskAuthNoneRadioButton.Checked;
        }

        /// <summary>
        /// Null and empty count as valid, so an optional field may be blank. Callers that need a
        /// value check for "" separately.
        /// </summary>
        private static bool IsValidIPv4Address(String addr)
        {
            if (addr == null)
            {
                return true;
            }
            if (addr == "")
            {
                return true;
            }
            IPAddress tmp;
            if (!IPAddress.TryParse(addr, out tmp))
            {
                return false;
            }
            if (tmp.AddressFamily != AddressFamily.InterNetwork)
            {
                return false;
            }
            return true;
        }

        private static bool IsValidIPv4SubnetMask(String addr)
        {
            if (addr == null)
            {
                return true;
            }
            if (addr == "")
            {
                return true;
            }
            IPAddress tmp;
            if (!IPAddress.TryParse(addr, out tmp))
            {
                return false;
            }
            if (tmp.AddressFamily != AddressFamily.InterNetwork)
            {
                return false;
            }
            var bt = tmp.GetAddressBytes();
            if (bt.Length != 4)
            {
                return false;
            }
            UInt32 n = ((UInt32)bt[0] << 24) | ((UInt32)bt[1] << 16) | ((UInt32)bt[2] << 8) | bt[3];
            if (!(new UInt32[] { 0x80000000, 0xc0000000, 0xe0000000, 0xf0000000, 0xf8000000, 0xfc000000, 0xfe000000, 0xff000000, 0xff800000, 0xffc00000, 0xffe00000, 0xfff00000, 0xfff80000, 0xfffc0000, 0xfffe0000, 0xffff0000, 0xffff8000, 0xffffc000, 0xffffe000, 0xfffff000, 0xfffff800, 0xfffffc00, 0xfffffe00, 0xffffff00, 0xffffff80, 0xffffffc0, 0xffffffe0, 0xfffffff0, 0xfffffff8, 0xfffffffc }).Contains(n))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each check shows a message and returns without closing, so okPressed stays false and the
        /// user can correct the field. Fields that pass are rewritten through
        /// IPAddress.Parse(...).ToString(), so later checks and ReflectUIToSetting see canonical
        /// dotted text.
        /// </summary>
        private void DialogOKButton_Click(object sender, EventArgs e)
        {
            // The port clash matters only in TCP mode, because the TCP port is unused otherwise.
            if (this.InputModeTCPRadioButton.Checked && this.TcpLinkerPortNumeric.Value == this.FlaskPortNumeric.Value)
            {
                MessageBox.Show("TCP Linkerのポート番号とネットワーク登録設定のポート番号を異なる値にしてください。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (!IsValidIPv4Address(this.IPAddressTextBox.Text))
            {
                MessageBox.Show("IPアドレスが正しくありません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (this.IPAddressTextBox.Text != "")
            {
                this.IPAddressTextBox.Text = IPAddress.Parse(this.IPAddressTextBox.Text).ToString();
            }
            if (this.FixedIPRadioButton.Checked && this.IPAddressTextBox.Text == "")
            {
                MessageBox.Show("DHCPにするか、IPアドレスを入力してください。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            if (!IsValidIPv4SubnetMask(this.SubnetMaskTextBox.Text))
            {
                MessageBox.Show("サブネットマスクが正しくありません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (this.SubnetMaskTextBox.Text != "")
            {
                this.SubnetMaskTextBox.Text = IPAddress.Parse(this.SubnetMaskTextBox.Text).ToString();
            }
            // In fixed-IP mode a blank mask is filled with a default, so the gateway derivation
            // below always has a mask to work with.
            if (this.FixedIPRadioButton.Checked && this.SubnetMaskTextBox.Text == "")
            {
                this.SubnetMaskTextBox.Text = "255.255.255.0";
            }

            if (!IsValidIPv4Address(this.GatewayTextBox.Text))
            {
                MessageBox.Show("ゲートウェイアドレスが正しくありません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (this.GatewayTextBox.Text != "")
            {
                this.GatewayTextBox.Text = IPAddress.Parse(this.GatewayTextBox.Text).ToString();
            }
            if (this.FixedIPRadioButton.Checked && this.GatewayTextBox.Text == "")
            {
                if (this.IPAddressTextBox.Text == "" || this.SubnetMaskTextBox.Text == "")
                {
                    MessageBox.Show("IPアドレスまたはサブネットマスクの確認時に不明なエラーが発生しました。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                var bt1 = IPAddress.Parse(this.IPAddressTextBox.Text).GetAddressBytes();
                var bt2 = IPAddress.Parse(this.SubnetMaskTextBox.Text).GetAddressBytes();
                for (int i = 0; i < bt1.Length; i++)
                {
                    bt1[i] &= bt2[i];
                }
                bt1[bt1.Length - 1] |= 1;
                this.GatewayTextBox.Text = String.Join(".", bt1);
            }
            if (this.FixedIPRadioButton.Checked)
            {
                if (this.IPAddressTextBox.Text == "" || this.SubnetMaskTextBox.Text == "" || this.GatewayTextBox.Text == "")
                {
                    MessageBox.Show("IPアドレスまたはサブネットマスクまたはゲートウェイアドレスの確認時に不明なエラーが発生しました。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                var bt1 = IPAddress.Parse(this.IPAddressTextBox.Text).GetAddressBytes();
                var bt2 = IPAddress.Parse(this.SubnetMaskTextBox.Text).GetAddressBytes();
                var bt3 = IPAddress.Parse(this.GatewayTextBox.Text).GetAddressBytes();
                for (int i = 0; i < bt1.Length; i++)
                {
                    if ((bt1[i] & bt2[i]) != (bt3[i] & bt2[i]))
                    {
                        MessageBox.Show("IPアドレスとゲートウェイアドレスのセグメントが一致しません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
            }

            // DNS fields are validated and rewritten even while CustomDNSCheckBox is unchecked.
            if (!IsValidIPv4Address(this.PrimaryDNSTextBox.Text))
            {
                MessageBox.Show("プライマリDNSアドレスが正しくありません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (this.PrimaryDNSTextBox.Text != "")
            {
                this.PrimaryDNSTextBox.Text = IPAddress.Parse(this.PrimaryDNSTextBox.Text).ToString();
            }

            if (!IsValidIPv4Address(this.SecondaryDNSTextBox.Text))
            {
                MessageBox.Show("セカンダリDNSアドレスが正しくありません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (this.SecondaryDNSTextBox.Text != "")
            {
                this.SecondaryDNSTextBox.Text = IPAddress.Parse(this.SecondaryDNSTextBox.Text).ToString();
            }

            this.okPressed = true;
            this.Close();
        }

        private void DialogCancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fires when GPIO gains or loses its check, and reads the TCP button, the other member of
        /// the same group.
        /// </summary>
        private void InputModeGPIORadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.TcpLinkerPortNumeric.Enabled = this.InputModeTCPRadioButton.Checked;
        }
    }
}
