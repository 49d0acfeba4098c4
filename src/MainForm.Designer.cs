namespace ComiketCircleCheckListTwitterLink
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.operationSelectComboBox = new System.Windows.Forms.ComboBox();
            this.listTextImportButton = new System.Windows.Forms.Button();
            this.operationExecuteButton = new System.Windows.Forms.Button();
            this.operationSettingsTabControl = new System.Windows.Forms.TabControl();
            this.listAddSettingsTabPage = new System.Windows.Forms.TabPage();
            this.listCreatePrivateCheckBox = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.listCreateDescriptionTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.listSelectComboBox = new System.Windows.Forms.ComboBox();
            this.listCreateTextBox = new System.Windows.Forms.TextBox();
            this.listSelectRadioButton = new System.Windows.Forms.RadioButton();
            this.listCreateRadioButton = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.followSettingsTabPage = new System.Windows.Forms.TabPage();
            this.importedUsersCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.userIconLoadingLabel = new System.Windows.Forms.Label();
            this.selectedUserScreenNameLinkLabel = new System.Windows.Forms.LinkLabel();
            this.label7 = new System.Windows.Forms.Label();
            this.selectedUserFollowerStatusLabel = new System.Windows.Forms.Label();
            this.selectedUserFollowingStatusLabel = new System.Windows.Forms.Label();
            this.selectedUserDescriptionLabel = new System.Windows.Forms.Label();
            this.selectedUserNameLabel = new System.Windows.Forms.Label();
            this.selectedUserIconPictureBox = new System.Windows.Forms.PictureBox();
            this.mainFormMenuStrip = new System.Windows.Forms.MenuStrip();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainFormStatusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.listTextImportOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tableLayoutPanel1.SuspendLayout();
            this.operationSettingsTabControl.SuspendLayout();
            this.listAddSettingsTabPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectedUserIconPictureBox)).BeginInit();
            this.mainFormMenuStrip.SuspendLayout();
            this.mainFormStatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.Controls.Add(this.operationSelectComboBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.listTextImportButton, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.operationExecuteButton, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.operationSettingsTabControl, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.importedUsersCheckedListBox, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 3, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(664, 445);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // operationSelectComboBox
            // 
            this.operationSelectComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.operationSelectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.operationSelectComboBox.FormattingEnabled = true;
            this.operationSelectComboBox.Items.AddRange(new object[] {
            "リスト登録",
            "フォロー"});
            this.operationSelectComboBox.Location = new System.Drawing.Point(3, 5);
            this.operationSelectComboBox.Name = "operationSelectComboBox";
            this.operationSelectComboBox.Size = new System.Drawing.Size(144, 20);
            this.operationSelectComboBox.TabIndex = 0;
            this.operationSelectComboBox.SelectedIndexChanged += new System.EventHandler(this.operationSelectComboBox_SelectedIndexChanged);
            // 
            // listTextImportButton
            // 
            this.listTextImportButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listTextImportButton.Location = new System.Drawing.Point(153, 3);
            this.listTextImportButton.Name = "listTextImportButton";
            this.listTextImportButton.Size = new System.Drawing.Size(151, 24);
            this.listTextImportButton.TabIndex = 1;
            this.listTextImportButton.Text = "リスト(.txt)をインポート";
            this.listTextImportButton.UseVisualStyleBackColor = true;
            this.listTextImportButton.Click += new System.EventHandler(this.listTextImportButton_Click);
            // 
            // operationExecuteButton
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.operationExecuteButton, 2);
            this.operationExecuteButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.operationExecuteButton.Enabled = false;
            this.operationExecuteButton.Location = new System.Drawing.Point(310, 3);
            this.operationExecuteButton.Name = "operationExecuteButton";
            this.operationExecuteButton.Size = new System.Drawing.Size(351, 24);
            this.operationExecuteButton.TabIndex = 2;
            this.operationExecuteButton.Text = "Twitterへ操作を実行 (チェックしたユーザーのみ)";
            this.operationExecuteButton.UseVisualStyleBackColor = true;
            this.operationExecuteButton.Click += new System.EventHandler(this.operationExecuteButton_Click);
            // 
            // operationSettingsTabControl
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.operationSettingsTabControl, 4);
            this.operationSettingsTabControl.Controls.Add(this.listAddSettingsTabPage);
            this.operationSettingsTabControl.Controls.Add(this.followSettingsTabPage);
            this.operationSettingsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.operationSettingsTabControl.Location = new System.Drawing.Point(3, 33);
            this.operationSettingsTabControl.Name = "operationSettingsTabControl";
            this.operationSettingsTabControl.SelectedIndex = 0;
            this.operationSettingsTabControl.Size = new System.Drawing.Size(658, 84);
            this.operationSettingsTabControl.TabIndex = 3;
            // 
            // listAddSettingsTabPage
            // 
            this.listAddSettingsTabPage.Controls.Add(this.listCreatePrivateCheckBox);
            this.listAddSettingsTabPage.Controls.Add(this.label3);
            this.listAddSettingsTabPage.Controls.Add(this.listCreateDescriptionTextBox);
            this.listAddSettingsTabPage.Controls.Add(this.label2);
            this.listAddSettingsTabPage.Controls.Add(this.listSelectComboBox);
            this.listAddSettingsTabPage.Controls.Add(this.listCreateTextBox);
            this.listAddSettingsTabPage.Controls.Add(this.listSelectRadioButton);
            this.listAddSettingsTabPage.Controls.Add(this.listCreateRadioButton);
            this.listAddSettingsTabPage.Controls.Add(this.label1);
            this.listAddSettingsTabPage.Location = new System.Drawing.Point(4, 22);
            this.listAddSettingsTabPage.Name = "listAddSettingsTabPage";
            this.listAddSettingsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.listAddSettingsTabPage.Size = new System.Drawing.Size(650, 58);
            this.listAddSettingsTabPage.TabIndex = 0;
            this.listAddSettingsTabPage.Text = "リスト追加設定";
            this.listAddSettingsTabPage.UseVisualStyleBackColor = true;
            // 
            // listCreatePrivateCheckBox
            // 
            this.listCreatePrivateCheckBox.AutoSize = true;
            this.listCreatePrivateCheckBox.Checked = true;
            this.listCreatePrivateCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.listCreatePrivateCheckBox.Location = new System.Drawing.Point(415, 27);
            this.listCreatePrivateCheckBox.Name = "listCreatePrivateCheckBox";
            this.listCreatePrivateCheckBox.Size = new System.Drawing.Size(112, 16);
            this.listCreatePrivateCheckBox.TabIndex = 8;
            this.listCreatePrivateCheckBox.Text = "非公開リストにする";
            this.listCreatePrivateCheckBox.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(354, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "公開設定:";
            // 
            // listCreateDescriptionTextBox
            // 
            this.listCreateDescriptionTextBox.Location = new System.Drawing.Point(391, 3);
            this.listCreateDescriptionTextBox.Name = "listCreateDescriptionTextBox";
            this.listCreateDescriptionTextBox.Size = new System.Drawing.Size(251, 19);
            this.listCreateDescriptionTextBox.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(354, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "説明:";
            // 
            // listSelectComboBox
            // 
            this.listSelectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listSelectComboBox.Enabled = false;
            this.listSelectComboBox.FormattingEnabled = true;
            this.listSelectComboBox.Location = new System.Drawing.Point(196, 25);
            this.listSelectComboBox.Name = "listSelectComboBox";
            this.listSelectComboBox.Size = new System.Drawing.Size(152, 20);
            this.listSelectComboBox.TabIndex = 4;
            // 
            // listCreateTextBox
            // 
            this.listCreateTextBox.Location = new System.Drawing.Point(196, 3);
            this.listCreateTextBox.Name = "listCreateTextBox";
            this.listCreateTextBox.Size = new System.Drawing.Size(152, 19);
            this.listCreateTextBox.TabIndex = 3;
            // 
            // listSelectRadioButton
            // 
            this.listSelectRadioButton.AutoSize = true;
            this.listSelectRadioButton.Location = new System.Drawing.Point(69, 26);
            this.listSelectRadioButton.Name = "listSelectRadioButton";
            this.listSelectRadioButton.Size = new System.Drawing.Size(121, 16);
            this.listSelectRadioButton.TabIndex = 2;
            this.listSelectRadioButton.Text = "既存のリストから選ぶ";
            this.listSelectRadioButton.UseVisualStyleBackColor = true;
            this.listSelectRadioButton.CheckedChanged += new System.EventHandler(this.listSelectRadioButton_CheckedChanged);
            // 
            // listCreateRadioButton
            // 
            this.listCreateRadioButton.AutoSize = true;
            this.listCreateRadioButton.Checked = true;
            this.listCreateRadioButton.Location = new System.Drawing.Point(69, 4);
            this.listCreateRadioButton.Name = "listCreateRadioButton";
            this.listCreateRadioButton.Size = new System.Drawing.Size(71, 16);
            this.listCreateRadioButton.TabIndex = 1;
            this.listCreateRadioButton.TabStop = true;
            this.listCreateRadioButton.Text = "新規作成";
            this.listCreateRadioButton.UseVisualStyleBackColor = true;
            this.listCreateRadioButton.CheckedChanged += new System.EventHandler(this.listCreateRadioButton_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "リスト選択:";
            // 
            // followSettingsTabPage
            // 
            this.followSettingsTabPage.Location = new System.Drawing.Point(4, 22);
            this.followSettingsTabPage.Name = "followSettingsTabPage";
            this.followSettingsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.followSettingsTabPage.Size = new System.Drawing.Size(650, 58);
            this.followSettingsTabPage.TabIndex = 1;
            this.followSettingsTabPage.Text = "フォロー設定";
            this.followSettingsTabPage.UseVisualStyleBackColor = true;
            // 
            // importedUsersCheckedListBox
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.importedUsersCheckedListBox, 3);
            this.importedUsersCheckedListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.importedUsersCheckedListBox.FormattingEnabled = true;
            this.importedUsersCheckedListBox.Location = new System.Drawing.Point(3, 123);
            this.importedUsersCheckedListBox.Name = "importedUsersCheckedListBox";
            this.importedUsersCheckedListBox.Size = new System.Drawing.Size(458, 319);
            this.importedUsersCheckedListBox.TabIndex = 4;
            this.importedUsersCheckedListBox.SelectedIndexChanged += new System.EventHandler(this.importedUsersCheckedListBox_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.userIconLoadingLabel);
            this.groupBox1.Controls.Add(this.selectedUserScreenNameLinkLabel);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.selectedUserFollowerStatusLabel);
            this.groupBox1.Controls.Add(this.selectedUserFollowingStatusLabel);
            this.groupBox1.Controls.Add(this.selectedUserDescriptionLabel);
            this.groupBox1.Controls.Add(this.selectedUserNameLabel);
            this.groupBox1.Controls.Add(this.selectedUserIconPictureBox);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(467, 123);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(194, 319);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "選択中のユーザー";
            // 
            // userIconLoadingLabel
            // 
            this.userIconLoadingLabel.Location = new System.Drawing.Point(4, 54);
            this.userIconLoadingLabel.Name = "userIconLoadingLabel";
            this.userIconLoadingLabel.Size = new System.Drawing.Size(92, 19);
            this.userIconLoadingLabel.TabIndex = 7;
            this.userIconLoadingLabel.Text = "Loading...";
            this.userIconLoadingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.userIconLoadingLabel.Visible = false;
            // 
            // selectedUserScreenNameLinkLabel
            // 
            this.selectedUserScreenNameLinkLabel.Location = new System.Drawing.Point(6, 111);
            this.selectedUserScreenNameLinkLabel.Name = "selectedUserScreenNameLinkLabel";
            this.selectedUserScreenNameLinkLabel.Size = new System.Drawing.Size(182, 12);
            this.selectedUserScreenNameLinkLabel.TabIndex = 6;
            this.selectedUserScreenNameLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.selectedUserScreenNameLinkLabel_LinkClicked);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(173, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(15, 36);
            this.label7.TabIndex = 5;
            this.label7.Text = "あ\r\nな\r\nた";
            this.label7.Visible = false;
            // 
            // selectedUserFollowerStatusLabel
            // 
            this.selectedUserFollowerStatusLabel.Location = new System.Drawing.Point(102, 30);
            this.selectedUserFollowerStatusLabel.Name = "selectedUserFollowerStatusLabel";
            this.selectedUserFollowerStatusLabel.Size = new System.Drawing.Size(65, 11);
            this.selectedUserFollowerStatusLabel.TabIndex = 4;
            this.selectedUserFollowerStatusLabel.Text = "フォロワー→";
            this.selectedUserFollowerStatusLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.selectedUserFollowerStatusLabel.Visible = false;
            // 
            // selectedUserFollowingStatusLabel
            // 
            this.selectedUserFollowingStatusLabel.Location = new System.Drawing.Point(102, 18);
            this.selectedUserFollowingStatusLabel.Name = "selectedUserFollowingStatusLabel";
            this.selectedUserFollowingStatusLabel.Size = new System.Drawing.Size(65, 12);
            this.selectedUserFollowingStatusLabel.TabIndex = 3;
            this.selectedUserFollowingStatusLabel.Text = "←フォロー中";
            this.selectedUserFollowingStatusLabel.Visible = false;
            // 
            // selectedUserDescriptionLabel
            // 
            this.selectedUserDescriptionLabel.Location = new System.Drawing.Point(18, 135);
            this.selectedUserDescriptionLabel.Name = "selectedUserDescriptionLabel";
            this.selectedUserDescriptionLabel.Size = new System.Drawing.Size(170, 182);
            this.selectedUserDescriptionLabel.TabIndex = 2;
            // 
            // selectedUserNameLabel
            // 
            this.selectedUserNameLabel.Location = new System.Drawing.Point(4, 123);
            this.selectedUserNameLabel.Name = "selectedUserNameLabel";
            this.selectedUserNameLabel.Size = new System.Drawing.Size(184, 12);
            this.selectedUserNameLabel.TabIndex = 1;
            // 
            // selectedUserIconPictureBox
            // 
            this.selectedUserIconPictureBox.Location = new System.Drawing.Point(6, 18);
            this.selectedUserIconPictureBox.Name = "selectedUserIconPictureBox";
            this.selectedUserIconPictureBox.Size = new System.Drawing.Size(90, 90);
            this.selectedUserIconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.selectedUserIconPictureBox.TabIndex = 0;
            this.selectedUserIconPictureBox.TabStop = false;
            this.selectedUserIconPictureBox.LoadCompleted += new System.ComponentModel.AsyncCompletedEventHandler(this.selectedUserIconPictureBox_LoadCompleted);
            // 
            // mainFormMenuStrip
            // 
            this.mainFormMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.mainFormMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainFormMenuStrip.Name = "mainFormMenuStrip";
            this.mainFormMenuStrip.Size = new System.Drawing.Size(664, 24);
            this.mainFormMenuStrip.TabIndex = 2;
            this.mainFormMenuStrip.Text = "menuStrip1";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "About";
            // 
            // mainFormStatusStrip
            // 
            this.mainFormStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.mainFormStatusStrip.Location = new System.Drawing.Point(0, 469);
            this.mainFormStatusStrip.Name = "mainFormStatusStrip";
            this.mainFormStatusStrip.Size = new System.Drawing.Size(664, 22);
            this.mainFormStatusStrip.TabIndex = 4;
            this.mainFormStatusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(168, 17);
            this.toolStripStatusLabel.Text = "Textファイルを読み込んでください。";
            // 
            // listTextImportOpenFileDialog
            // 
            this.listTextImportOpenFileDialog.Filter = "テキストファイル(*.txt)|*.txt";
            this.listTextImportOpenFileDialog.Title = "インポートするお気に入りサークルのTwitterアカウント一覧を選択";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 491);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.mainFormMenuStrip);
            this.Controls.Add(this.mainFormStatusStrip);
            this.MainMenuStrip = this.mainFormMenuStrip;
            this.MinimumSize = new System.Drawing.Size(680, 530);
            this.Name = "MainForm";
            this.Text = "CCL Link for Twitter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.operationSettingsTabControl.ResumeLayout(false);
            this.listAddSettingsTabPage.ResumeLayout(false);
            this.listAddSettingsTabPage.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.selectedUserIconPictureBox)).EndInit();
            this.mainFormMenuStrip.ResumeLayout(false);
            this.mainFormMenuStrip.PerformLayout();
            this.mainFormStatusStrip.ResumeLayout(false);
            this.mainFormStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox operationSelectComboBox;
        private System.Windows.Forms.MenuStrip mainFormMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.StatusStrip mainFormStatusStrip;
        private System.Windows.Forms.Button listTextImportButton;
        private System.Windows.Forms.Button operationExecuteButton;
        private System.Windows.Forms.OpenFileDialog listTextImportOpenFileDialog;
        private System.Windows.Forms.TabControl operationSettingsTabControl;
        private System.Windows.Forms.TabPage listAddSettingsTabPage;
        private System.Windows.Forms.ComboBox listSelectComboBox;
        private System.Windows.Forms.TextBox listCreateTextBox;
        private System.Windows.Forms.RadioButton listSelectRadioButton;
        private System.Windows.Forms.RadioButton listCreateRadioButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage followSettingsTabPage;
        private System.Windows.Forms.CheckedListBox importedUsersCheckedListBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label selectedUserFollowerStatusLabel;
        private System.Windows.Forms.Label selectedUserFollowingStatusLabel;
        private System.Windows.Forms.Label selectedUserDescriptionLabel;
        private System.Windows.Forms.Label selectedUserNameLabel;
        private System.Windows.Forms.PictureBox selectedUserIconPictureBox;
        private System.Windows.Forms.LinkLabel selectedUserScreenNameLinkLabel;
        private System.Windows.Forms.Label userIconLoadingLabel;
        private System.Windows.Forms.CheckBox listCreatePrivateCheckBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox listCreateDescriptionTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
    }
}
