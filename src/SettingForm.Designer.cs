namespace LEDLinkEditor
{
    partial class SettingForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingForm));
            this.NetworkGroupBox = new System.Windows.Forms.GroupBox();
            this.SecondaryDNSLabel = new System.Windows.Forms.Label();
            this.SecondaryDNSTextBox = new System.Windows.Forms.TextBox();
            this.PrimaryDNSTextBox = new System.Windows.Forms.TextBox();
            this.PrimaryDNSLabel = new System.Windows.Forms.Label();
            this.CustomDNSCheckBox = new System.Windows.Forms.CheckBox();
            this.GatewayLabel = new System.Windows.Forms.Label();
            this.SubnetMaskLabel = new System.Windows.Forms.Label();
            this.GatewayTextBox = new System.Windows.Forms.TextBox();
            this.SubnetMaskTextBox = new System.Windows.Forms.TextBox();
            this.IPAddressTextBox = new System.Windows.Forms.TextBox();
            this.IPAddressLabel = new System.Windows.Forms.Label();
            this.FixedIPRadioButton = new System.Windows.Forms.RadioButton();
            this.DHCPRadioButton = new System.Windows.Forms.RadioButton();
            this.FlaskGroupBox = new System.Windows.Forms.GroupBox();
            this.FlaskPortNumeric = new System.Windows.Forms.NumericUpDown();
            this.FlaskPortLabel = new System.Windows.Forms.Label();
            this.FlaskAuthDigestRadioButton = new System.Windows.Forms.RadioButton();
            this.FlaskAuthPasswordLabel = new System.Windows.Forms.Label();
            this.FlaskAuthPasswordTextBox = new System.Windows.Forms.TextBox();
            this.FlaskAuthUserNameTextBox = new System.Windows.Forms.TextBox();
            this.FlaskAuthUserNameLabel = new System.Windows.Forms.Label();
            this.FlaskAuthBasicRadioButton = new System.Windows.Forms.RadioButton();
            this.FlaskAuthNoneRadioButton = new System.Windows.Forms.RadioButton();
            this.DisplayGroupBox = new System.Windows.Forms.GroupBox();
            this.DisplayWidthComboBox = new System.Windows.Forms.ComboBox();
            this.DisplayFlipCheckBox = new System.Windows.Forms.CheckBox();
            this.DisplayWidthLabel = new System.Windows.Forms.Label();
            this.DialogOKButton = new System.Windows.Forms.Button();
            this.DialogCancelButton = new System.Windows.Forms.Button();
            this.AdvancedGroupBox = new System.Windows.Forms.GroupBox();
            this.MultiFontCheckBox = new System.Windows.Forms.CheckBox();
            this.InputModeGroupBox = new System.Windows.Forms.GroupBox();
            this.TcpLinkerPortNumeric = new System.Windows.Forms.NumericUpDown();
            this.InputModeTCPRadioButton = new System.Windows.Forms.RadioButton();
            this.InputModeGPIORadioButton = new System.Windows.Forms.RadioButton();
            this.NetworkGroupBox.SuspendLayout();
            this.FlaskGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FlaskPortNumeric)).BeginInit();
            this.DisplayGroupBox.SuspendLayout();
            this.AdvancedGroupBox.SuspendLayout();
            this.InputModeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TcpLinkerPortNumeric)).BeginInit();
            this.SuspendLayout();
            // 
            // NetworkGroupBox
            // 
            this.NetworkGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.NetworkGroupBox.Controls.Add(this.SecondaryDNSLabel);
            this.NetworkGroupBox.Controls.Add(this.SecondaryDNSTextBox);
            this.NetworkGroupBox.Controls.Add(this.PrimaryDNSTextBox);
            this.NetworkGroupBox.Controls.Add(this.PrimaryDNSLabel);
            this.NetworkGroupBox.Controls.Add(this.CustomDNSCheckBox);
            this.NetworkGroupBox.Controls.Add(this.GatewayLabel);
            this.NetworkGroupBox.Controls.Add(this.SubnetMaskLabel);
            this.NetworkGroupBox.Controls.Add(this.GatewayTextBox);
            this.NetworkGroupBox.Controls.Add(this.SubnetMaskTextBox);
            this.NetworkGroupBox.Controls.Add(this.IPAddressTextBox);
            this.NetworkGroupBox.Controls.Add(this.IPAddressLabel);
            this.NetworkGroupBox.Controls.Add(this.FixedIPRadioButton);
            this.NetworkGroupBox.Controls.Add(this.DHCPRadioButton);
            this.NetworkGroupBox.Location = new System.Drawing.Point(12, 65);
            this.NetworkGroupBox.Name = "NetworkGroupBox";
            this.NetworkGroupBox.Size = new System.Drawing.Size(631, 126);
            this.NetworkGroupBox.TabIndex = 1;
            this.NetworkGroupBox.TabStop = false;
            this.NetworkGroupBox.Text = "ネットワーク設定";
            // 
            // SecondaryDNSLabel
            // 
            this.SecondaryDNSLabel.AutoSize = true;
            this.SecondaryDNSLabel.Enabled = false;
            this.SecondaryDNSLabel.Location = new System.Drawing.Point(329, 68);
            this.SecondaryDNSLabel.Name = "SecondaryDNSLabel";
            this.SecondaryDNSLabel.Size = new System.Drawing.Size(72, 12);
            this.SecondaryDNSLabel.TabIndex = 11;
            this.SecondaryDNSLabel.Text = "セカンダリDNS";
            // 
            // SecondaryDNSTextBox
            // 
            this.SecondaryDNSTextBox.Enabled = false;
            this.SecondaryDNSTextBox.Location = new System.Drawing.Point(463, 65);
            this.SecondaryDNSTextBox.Name = "SecondaryDNSTextBox";
            this.SecondaryDNSTextBox.Size = new System.Drawing.Size(151, 19);
            this.SecondaryDNSTextBox.TabIndex = 12;
            // 
            // PrimaryDNSTextBox
            // 
            this.PrimaryDNSTextBox.Enabled = false;
            this.PrimaryDNSTextBox.Location = new System.Drawing.Point(463, 40);
            this.PrimaryDNSTextBox.Name = "PrimaryDNSTextBox";
            this.PrimaryDNSTextBox.Size = new System.Drawing.Size(151, 19);
            this.PrimaryDNSTextBox.TabIndex = 10;
            // 
            // PrimaryDNSLabel
            // 
            this.PrimaryDNSLabel.AutoSize = true;
            this.PrimaryDNSLabel.Enabled = false;
            this.PrimaryDNSLabel.Location = new System.Drawing.Point(329, 43);
            this.PrimaryDNSLabel.Name = "PrimaryDNSLabel";
            this.PrimaryDNSLabel.Size = new System.Drawing.Size(70, 12);
            this.PrimaryDNSLabel.TabIndex = 9;
            this.PrimaryDNSLabel.Text = "プライマリDNS";
            // 
            // CustomDNSCheckBox
            // 
            this.CustomDNSCheckBox.AutoSize = true;
            this.CustomDNSCheckBox.Location = new System.Drawing.Point(331, 19);
            this.CustomDNSCheckBox.Name = "CustomDNSCheckBox";
            this.CustomDNSCheckBox.Size = new System.Drawing.Size(120, 16);
            this.CustomDNSCheckBox.TabIndex = 8;
            this.CustomDNSCheckBox.Text = "DNSサーバーを指定";
            this.CustomDNSCheckBox.UseVisualStyleBackColor = true;
            this.CustomDNSCheckBox.CheckedChanged += new System.EventHandler(this.CustomDNSCheckBox_CheckedChanged);
            // 
            // GatewayLabel
            // 
            this.GatewayLabel.AutoSize = true;
            this.GatewayLabel.Enabled = false;
            this.GatewayLabel.Location = new System.Drawing.Point(18, 93);
            this.GatewayLabel.Name = "GatewayLabel";
            this.GatewayLabel.Size = new System.Drawing.Size(94, 12);
            this.GatewayLabel.TabIndex = 6;
            this.GatewayLabel.Text = "ゲートウェイアドレス";
            // 
            // SubnetMaskLabel
            // 
            this.SubnetMaskLabel.AutoSize = true;
            this.SubnetMaskLabel.Enabled = false;
            this.SubnetMaskLabel.Location = new System.Drawing.Point(18, 68);
            this.SubnetMaskLabel.Name = "SubnetMaskLabel";
            this.SubnetMaskLabel.Size = new System.Drawing.Size(75, 12);
            this.SubnetMaskLabel.TabIndex = 4;
            this.SubnetMaskLabel.Text = "サブネットマスク";
            // 
            // GatewayTextBox
            // 
            this.GatewayTextBox.Enabled = false;
            this.GatewayTextBox.Location = new System.Drawing.Point(152, 90);
            this.GatewayTextBox.Name = "GatewayTextBox";
            this.GatewayTextBox.Size = new System.Drawing.Size(151, 19);
            this.GatewayTextBox.TabIndex = 7;
            // 
            // SubnetMaskTextBox
            // 
            this.SubnetMaskTextBox.Enabled = false;
            this.SubnetMaskTextBox.Location = new System.Drawing.Point(152, 65);
            this.SubnetMaskTextBox.Name = "SubnetMaskTextBox";
            this.SubnetMaskTextBox.Size = new System.Drawing.Size(151, 19);
            this.SubnetMaskTextBox.TabIndex = 5;
            // 
            // IPAddressTextBox
            // 
            this.IPAddressTextBox.Enabled = false;
            this.IPAddressTextBox.Location = new System.Drawing.Point(152, 40);
            this.IPAddressTextBox.Name = "IPAddressTextBox";
            this.IPAddressTextBox.Size = new System.Drawing.Size(151, 19);
            this.IPAddressTextBox.TabIndex = 3;
            // 
            // IPAddressLabel
            // 
            this.IPAddressLabel.AutoSize = true;
            this.IPAddressLabel.Enabled = false;
            this.IPAddressLabel.Location = new System.Drawing.Point(18, 43);
            this.IPAddressLabel.Name = "IPAddressLabel";
            this.IPAddressLabel.Size = new System.Drawing.Size(51, 12);
            this.IPAddressLabel.TabIndex = 2;
            this.IPAddressLabel.Text = "IPアドレス";
            // 
            // FixedIPRadioButton
            // 
            this.FixedIPRadioButton.AutoSize = true;
            this.FixedIPRadioButton.Location = new System.Drawing.Point(152, 18);
            this.FixedIPRadioButton.Name = "FixedIPRadioButton";
            this.FixedIPRadioButton.Size = new System.Drawing.Size(57, 16);
            this.FixedIPRadioButton.TabIndex = 1;
            this.FixedIPRadioButton.Text = "固定IP";
            this.FixedIPRadioButton.UseVisualStyleBackColor = true;
            // 
            // DHCPRadioButton
            // 
            this.DHCPRadioButton.AutoSize = true;
            this.DHCPRadioButton.Checked = true;
            this.DHCPRadioButton.Location = new System.Drawing.Point(15, 18);
            this.DHCPRadioButton.Name = "DHCPRadioButton";
            this.DHCPRadioButton.Size = new System.Drawing.Size(54, 16);
            this.DHCPRadioButton.TabIndex = 0;
            this.DHCPRadioButton.TabStop = true;
            this.DHCPRadioButton.Text = "DHCP";
            this.DHCPRadioButton.UseVisualStyleBackColor = true;
            this.DHCPRadioButton.CheckedChanged += new System.EventHandler(this.DHCPRadioButton_CheckedChanged);
            // 
            // FlaskGroupBox
            // 
            this.FlaskGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.FlaskGroupBox.Controls.Add(this.FlaskPortNumeric);
            this.FlaskGroupBox.Controls.Add(this.FlaskPortLabel);
            this.FlaskGroupBox.Controls.Add(this.FlaskAuthDigestRadioButton);
            this.FlaskGroupBox.Controls.Add(this.FlaskAuthPasswordLabel);
            this.FlaskGroupBox.Controls.Add(this.FlaskAuthPasswordTextBox);
            this.FlaskGroupBox.Controls.Add(this.FlaskAuthUserNameTextBox);
            this.FlaskGroupBox.Controls.Add(this.FlaskAuthUserNameLabel);
            this.FlaskGroupBox.Controls.Add(this.FlaskAuthBasicRadioButton);
            this.FlaskGroupBox.Controls.Add(this.FlaskAuthNoneRadioButton);
            this.FlaskGroupBox.Enabled = false;
            this.FlaskGroupBox.Location = new System.Drawing.Point(12, 197);
            this.FlaskGroupBox.Name = "FlaskGroupBox";
            this.FlaskGroupBox.Size = new System.Drawing.Size(631, 101);
            this.FlaskGroupBox.TabIndex = 2;
            this.FlaskGroupBox.TabStop = false;
            this.FlaskGroupBox.Text = "ネットワーク経由でのコンテンツ登録設定(固定IP設定時のみ有効)";
            // 
            // FlaskPortNumeric
            // 
            this.FlaskPortNumeric.Location = new System.Drawing.Point(152, 22);
            this.FlaskPortNumeric.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.FlaskPortNumeric.Minimum = new decimal(new int[] { 10001, 0, 0, 0 });
            this.FlaskPortNumeric.Name = "FlaskPortNumeric";
            this.FlaskPortNumeric.Size = new System.Drawing.Size(151, 19);
            this.FlaskPortNumeric.TabIndex = 1;
            this.FlaskPortNumeric.Value = new decimal(new int[] { 10001, 0, 0, 0 });
            // 
            // FlaskPortLabel
            // 
            this.FlaskPortLabel.AutoSize = true;
            this.FlaskPortLabel.Location = new System.Drawing.Point(18, 24);
            this.FlaskPortLabel.Name = "FlaskPortLabel";
            this.FlaskPortLabel.Size = new System.Drawing.Size(33, 12);
            this.FlaskPortLabel.TabIndex = 0;
            this.FlaskPortLabel.Text = "ポート";
            // 
            // FlaskAuthDigestRadioButton
            // 
            this.FlaskAuthDigestRadioButton.AutoSize = true;
            this.FlaskAuthDigestRadioButton.Location = new System.Drawing.Point(323, 46);
            this.FlaskAuthDigestRadioButton.Name = "FlaskAuthDigestRadioButton";
            this.FlaskAuthDigestRadioButton.Size = new System.Drawing.Size(80, 16);
            this.FlaskAuthDigestRadioButton.TabIndex = 4;
            this.FlaskAuthDigestRadioButton.Text = "Digest認証";
            this.FlaskAuthDigestRadioButton.UseVisualStyleBackColor = true;
            // 
            // FlaskAuthPasswordLabel
            // 
            this.FlaskAuthPasswordLabel.AutoSize = true;
            this.FlaskAuthPasswordLabel.Enabled = false;
            this.FlaskAuthPasswordLabel.Location = new System.Drawing.Point(329, 71);
            this.FlaskAuthPasswordLabel.Name = "FlaskAuthPasswordLabel";
            this.FlaskAuthPasswordLabel.Size = new System.Drawing.Size(52, 12);
            this.FlaskAuthPasswordLabel.TabIndex = 7;
            this.FlaskAuthPasswordLabel.Text = "パスワード";
            // 
            // FlaskAuthPasswordTextBox
            // 
            this.FlaskAuthPasswordTextBox.Enabled = false;
            this.FlaskAuthPasswordTextBox.Location = new System.Drawing.Point(463, 68);
            this.FlaskAuthPasswordTextBox.Name = "FlaskAuthPasswordTextBox";
            this.FlaskAuthPasswordTextBox.PasswordChar = '*';
            this.FlaskAuthPasswordTextBox.Size = new System.Drawing.Size(151, 19);
            this.FlaskAuthPasswordTextBox.TabIndex = 8;
            // 
            // FlaskAuthUserNameTextBox
            // 
            this.FlaskAuthUserNameTextBox.Enabled = false;
            this.FlaskAuthUserNameTextBox.Location = new System.Drawing.Point(152, 68);
            this.FlaskAuthUserNameTextBox.Name = "FlaskAuthUserNameTextBox";
            this.FlaskAuthUserNameTextBox.Size = new System.Drawing.Size(151, 19);
            this.FlaskAuthUserNameTextBox.TabIndex = 6;
            // 
            // FlaskAuthUserNameLabel
            // 
            this.FlaskAuthUserNameLabel.AutoSize = true;
            this.FlaskAuthUserNameLabel.Enabled = false;
            this.FlaskAuthUserNameLabel.Location = new System.Drawing.Point(18, 71);
            this.FlaskAuthUserNameLabel.Name = "FlaskAuthUserNameLabel";
            this.FlaskAuthUserNameLabel.Size = new System.Drawing.Size(57, 12);
            this.FlaskAuthUserNameLabel.TabIndex = 5;
            this.FlaskAuthUserNameLabel.Text = "ユーザー名";
            // 
            // FlaskAuthBasicRadioButton
            // 
            this.FlaskAuthBasicRadioButton.AutoSize = true;
            this.FlaskAuthBasicRadioButton.Location = new System.Drawing.Point(152, 46);
            this.FlaskAuthBasicRadioButton.Name = "FlaskAuthBasicRadioButton";
            this.FlaskAuthBasicRadioButton.Size = new System.Drawing.Size(76, 16);
            this.FlaskAuthBasicRadioButton.TabIndex = 3;
            this.FlaskAuthBasicRadioButton.Text = "Basic認証";
            this.FlaskAuthBasicRadioButton.UseVisualStyleBackColor = true;
            // 
            // FlaskAuthNoneRadioButton
            // 
            this.FlaskAuthNoneRadioButton.AutoSize = true;
            this.FlaskAuthNoneRadioButton.Checked = true;
            this.FlaskAuthNoneRadioButton.Location = new System.Drawing.Point(15, 46);
            this.FlaskAuthNoneRadioButton.Name = "FlaskAuthNoneRadioButton";
            this.FlaskAuthNoneRadioButton.Size = new System.Drawing.Size(66, 16);
            this.FlaskAuthNoneRadioButton.TabIndex = 2;
            this.FlaskAuthNoneRadioButton.TabStop = true;
            this.FlaskAuthNoneRadioButton.Text = "認証なし";
            this.FlaskAuthNoneRadioButton.UseVisualStyleBackColor = true;
            this.FlaskAuthNoneRadioButton.CheckedChanged += new System.EventHandler(this.FlaskAuthNoneRadioButton_CheckedChanged);
            // 
            // DisplayGroupBox
            // 
            this.DisplayGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DisplayGroupBox.Controls.Add(this.DisplayWidthComboBox);
            this.DisplayGroupBox.Controls.Add(this.DisplayFlipCheckBox);
            this.DisplayGroupBox.Controls.Add(this.DisplayWidthLabel);
            this.DisplayGroupBox.Location = new System.Drawing.Point(12, 304);
            this.DisplayGroupBox.Name = "DisplayGroupBox";
            this.DisplayGroupBox.Size = new System.Drawing.Size(631, 53);
            this.DisplayGroupBox.TabIndex = 3;
            this.DisplayGroupBox.TabStop = false;
            this.DisplayGroupBox.Text = "パネル設定";
            // 
            // DisplayWidthComboBox
            // 
            this.DisplayWidthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DisplayWidthComboBox.FormattingEnabled = true;
            this.DisplayWidthComboBox.Items.AddRange(new object[] {
            "32",
            "64",
            "96",
            "128",
            "160",
            "192",
            "224",
            "256",
            "288",
            "320",
            "352",
            "384"});
            this.DisplayWidthComboBox.Location = new System.Drawing.Point(152, 21);
            this.DisplayWidthComboBox.Name = "DisplayWidthComboBox";
            this.DisplayWidthComboBox.Size = new System.Drawing.Size(151, 20);
            this.DisplayWidthComboBox.TabIndex = 1;
            // 
            // DisplayFlipCheckBox
            // 
            this.DisplayFlipCheckBox.AutoSize = true;
            this.DisplayFlipCheckBox.Location = new System.Drawing.Point(331, 23);
            this.DisplayFlipCheckBox.Name = "DisplayFlipCheckBox";
            this.DisplayFlipCheckBox.Size = new System.Drawing.Size(130, 16);
            this.DisplayFlipCheckBox.TabIndex = 2;
            this.DisplayFlipCheckBox.Text = "パネルを上下反転する";
            this.DisplayFlipCheckBox.UseVisualStyleBackColor = true;
            // 
            // DisplayWidthLabel
            // 
            this.DisplayWidthLabel.AutoSize = true;
            this.DisplayWidthLabel.Location = new System.Drawing.Point(18, 24);
            this.DisplayWidthLabel.Name = "DisplayWidthLabel";
            this.DisplayWidthLabel.Size = new System.Drawing.Size(85, 12);
            this.DisplayWidthLabel.TabIndex = 0;
            this.DisplayWidthLabel.Text = "画面幅(ドット数)";
            // 
            // DialogOKButton
            // 
            this.DialogOKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DialogOKButton.Location = new System.Drawing.Point(495, 425);
            this.DialogOKButton.Name = "DialogOKButton";
            this.DialogOKButton.Size = new System.Drawing.Size(71, 24);
            this.DialogOKButton.TabIndex = 5;
            this.DialogOKButton.Text = "OK";
            this.DialogOKButton.UseVisualStyleBackColor = true;
            this.DialogOKButton.Click += new System.EventHandler(this.DialogOKButton_Click);
            // 
            // DialogCancelButton
            // 
            this.DialogCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DialogCancelButton.Location = new System.Drawing.Point(572, 425);
            this.DialogCancelButton.Name = "DialogCancelButton";
            this.DialogCancelButton.Size = new System.Drawing.Size(71, 24);
            this.DialogCancelButton.TabIndex = 6;
            this.DialogCancelButton.Text = "キャンセル";
            this.DialogCancelButton.UseVisualStyleBackColor = true;
            this.DialogCancelButton.Click += new System.EventHandler(this.DialogCancelButton_Click);
            // 
            // AdvancedGroupBox
            // 
            this.AdvancedGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.AdvancedGroupBox.Controls.Add(this.MultiFontCheckBox);
            this.AdvancedGroupBox.Location = new System.Drawing.Point(12, 363);
            this.AdvancedGroupBox.Name = "AdvancedGroupBox";
            this.AdvancedGroupBox.Size = new System.Drawing.Size(631, 48);
            this.AdvancedGroupBox.TabIndex = 4;
            this.AdvancedGroupBox.TabStop = false;
            this.AdvancedGroupBox.Text = "上級設定";
            // 
            // MultiFontCheckBox
            // 
            this.MultiFontCheckBox.AutoSize = true;
            this.MultiFontCheckBox.Location = new System.Drawing.Point(15, 22);
            this.MultiFontCheckBox.Name = "MultiFontCheckBox";
            this.MultiFontCheckBox.Size = new System.Drawing.Size(263, 16);
            this.MultiFontCheckBox.TabIndex = 0;
            this.MultiFontCheckBox.Text = "テキスト編集で部分ごとのフォント設定を有効にする";
            this.MultiFontCheckBox.UseVisualStyleBackColor = true;
            // 
            // InputModeGroupBox
            // 
            this.InputModeGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.InputModeGroupBox.Controls.Add(this.TcpLinkerPortNumeric);
            this.InputModeGroupBox.Controls.Add(this.InputModeTCPRadioButton);
            this.InputModeGroupBox.Controls.Add(this.InputModeGPIORadioButton);
            this.InputModeGroupBox.Location = new System.Drawing.Point(12, 12);
            this.InputModeGroupBox.Name = "InputModeGroupBox";
            this.InputModeGroupBox.Size = new System.Drawing.Size(631, 47);
            this.InputModeGroupBox.TabIndex = 0;
            this.InputModeGroupBox.TabStop = false;
            this.InputModeGroupBox.Text = "入力タイプ(コンテンツ切り替え方法)";
            // 
            // TcpLinkerPortNumeric
            // 
            this.TcpLinkerPortNumeric.Enabled = false;
            this.TcpLinkerPortNumeric.Location = new System.Drawing.Point(463, 18);
            this.TcpLinkerPortNumeric.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.TcpLinkerPortNumeric.Minimum = new decimal(new int[] { 10001, 0, 0, 0 });
            this.TcpLinkerPortNumeric.Name = "TcpLinkerPortNumeric";
            this.TcpLinkerPortNumeric.Size = new System.Drawing.Size(151, 19);
            this.TcpLinkerPortNumeric.TabIndex = 2;
            this.TcpLinkerPortNumeric.Value = new decimal(new int[] { 20160, 0, 0, 0 });
            // 
            // InputModeTCPRadioButton
            // 
            this.InputModeTCPRadioButton.AutoSize = true;
            this.InputModeTCPRadioButton.Location = new System.Drawing.Point(283, 18);
            this.InputModeTCPRadioButton.Name = "InputModeTCPRadioButton";
            this.InputModeTCPRadioButton.Size = new System.Drawing.Size(143, 16);
            this.InputModeTCPRadioButton.TabIndex = 1;
            this.InputModeTCPRadioButton.Text = "TCP/UDP | ポート番号：";
            this.InputModeTCPRadioButton.UseVisualStyleBackColor = true;
            // 
            // InputModeGPIORadioButton
            // 
            this.InputModeGPIORadioButton.AutoSize = true;
            this.InputModeGPIORadioButton.Checked = true;
            this.InputModeGPIORadioButton.Location = new System.Drawing.Point(15, 18);
            this.InputModeGPIORadioButton.Name = "InputModeGPIORadioButton";
            this.InputModeGPIORadioButton.Size = new System.Drawing.Size(71, 16);
            this.InputModeGPIORadioButton.TabIndex = 0;
            this.InputModeGPIORadioButton.TabStop = true;
            this.InputModeGPIORadioButton.Text = "接点入力";
            this.InputModeGPIORadioButton.UseVisualStyleBackColor = true;
            this.InputModeGPIORadioButton.CheckedChanged += new System.EventHandler(this.InputModeGPIORadioButton_CheckedChanged);
            // 
            // SettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(655, 461);
            this.Controls.Add(this.InputModeGroupBox);
            this.Controls.Add(this.AdvancedGroupBox);
            this.Controls.Add(this.DialogCancelButton);
            this.Controls.Add(this.DialogOKButton);
            this.Controls.Add(this.DisplayGroupBox);
            this.Controls.Add(this.FlaskGroupBox);
            this.Controls.Add(this.NetworkGroupBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SettingForm";
            this.Text = "設定";
            this.NetworkGroupBox.ResumeLayout(false);
            this.NetworkGroupBox.PerformLayout();
            this.FlaskGroupBox.ResumeLayout(false);
            this.FlaskGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FlaskPortNumeric)).EndInit();
            this.DisplayGroupBox.ResumeLayout(false);
            this.DisplayGroupBox.PerformLayout();
            this.AdvancedGroupBox.ResumeLayout(false);
            this.AdvancedGroupBox.PerformLayout();
            this.InputModeGroupBox.ResumeLayout(false);
            this.InputModeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TcpLinkerPortNumeric)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox NetworkGroupBox;
        private System.Windows.Forms.RadioButton FixedIPRadioButton;
        private System.Windows.Forms.RadioButton DHCPRadioButton;
        private System.Windows.Forms.TextBox IPAddressTextBox;
        private System.Windows.Forms.Label IPAddressLabel;
        private System.Windows.Forms.Label GatewayLabel;
        private System.Windows.Forms.Label SubnetMaskLabel;
        private System.Windows.Forms.TextBox GatewayTextBox;
        private System.Windows.Forms.TextBox SubnetMaskTextBox;
        private System.Windows.Forms.Label SecondaryDNSLabel;
        private System.Windows.Forms.TextBox SecondaryDNSTextBox;
        private System.Windows.Forms.TextBox PrimaryDNSTextBox;
        private System.Windows.Forms.Label PrimaryDNSLabel;
        private System.Windows.Forms.CheckBox CustomDNSCheckBox;
        private System.Windows.Forms.GroupBox FlaskGroupBox;
        private System.Windows.Forms.RadioButton FlaskAuthDigestRadioButton;
        private System.Windows.Forms.Label FlaskAuthPasswordLabel;
        private System.Windows.Forms.TextBox FlaskAuthPasswordTextBox;
        private System.Windows.Forms.TextBox FlaskAuthUserNameTextBox;
        private System.Windows.Forms.Label FlaskAuthUserNameLabel;
        private System.Windows.Forms.RadioButton FlaskAuthBasicRadioButton;
        private System.Windows.Forms.RadioButton FlaskAuthNoneRadioButton;
        private System.Windows.Forms.Label FlaskPortLabel;
        private System.Windows.Forms.GroupBox DisplayGroupBox;
        private System.Windows.Forms.NumericUpDown FlaskPortNumeric;
        private System.Windows.Forms.Label DisplayWidthLabel;
        private System.Windows.Forms.CheckBox DisplayFlipCheckBox;
        private System.Windows.Forms.Button DialogOKButton;
        private System.Windows.Forms.Button DialogCancelButton;
        private System.Windows.Forms.GroupBox AdvancedGroupBox;
        private System.Windows.Forms.CheckBox MultiFontCheckBox;
        private System.Windows.Forms.ComboBox DisplayWidthComboBox;
        private System.Windows.Forms.GroupBox InputModeGroupBox;
        private System.Windows.Forms.RadioButton InputModeTCPRadioButton;
        private System.Windows.Forms.RadioButton InputModeGPIORadioButton;
        private System.Windows.Forms.NumericUpDown TcpLinkerPortNumeric;
    }
}
