namespace Belvetra.りすにんぐついったー
{
	partial class MainForm
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.labelMusic = new System.Windows.Forms.Label();
			this.textBoxTemplate = new System.Windows.Forms.TextBox();
			this.comboBoxMode = new System.Windows.Forms.ComboBox();
			this.checkBoxAuto = new System.Windows.Forms.CheckBox();
			this.numericUpDownInterval = new System.Windows.Forms.NumericUpDown();
			this.labelInterval = new System.Windows.Forms.Label();
			this.timerAuto = new System.Windows.Forms.Timer(this.components);
			this.buttonTweet = new System.Windows.Forms.Button();
			this.buttonAuth = new System.Windows.Forms.Button();
			this.buttonLog = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInterval)).BeginInit();
			this.SuspendLayout();
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.Text = "りすにんぐついったー";
			this.notifyIcon1.Visible = true;
			this.notifyIcon1.BalloonTipClicked += new System.EventHandler(this.notifyIcon1_BalloonTipClosed);
			this.notifyIcon1.BalloonTipClosed += new System.EventHandler(this.notifyIcon1_BalloonTipClosed);
			this.notifyIcon1.BalloonTipShown += new System.EventHandler(this.notifyIcon1_BalloonTipShown);
			// 
			// labelMusic
			// 
			this.labelMusic.AutoEllipsis = true;
			this.labelMusic.Location = new System.Drawing.Point(6, 7);
			this.labelMusic.Name = "labelMusic";
			this.labelMusic.Size = new System.Drawing.Size(336, 16);
			this.labelMusic.TabIndex = 0;
			// 
			// textBoxTemplate
			// 
			this.textBoxTemplate.Location = new System.Drawing.Point(6, 27);
			this.textBoxTemplate.Name = "textBoxTemplate";
			this.textBoxTemplate.Size = new System.Drawing.Size(336, 19);
			this.textBoxTemplate.TabIndex = 1;
			this.textBoxTemplate.TextChanged += new System.EventHandler(this.textBoxTemplate_TextChanged);
			// 
			// comboBoxMode
			// 
			this.comboBoxMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxMode.Items.AddRange(new object[] {
			"Windows Live Messenger",
			"iTunes"});
			this.comboBoxMode.Location = new System.Drawing.Point(6, 55);
			this.comboBoxMode.Name = "comboBoxMode";
			this.comboBoxMode.Size = new System.Drawing.Size(150, 20);
			this.comboBoxMode.TabIndex = 2;
			this.comboBoxMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxMode_SelectedIndexChanged);
			// 
			// checkBoxAuto
			// 
			this.checkBoxAuto.AutoSize = true;
			this.checkBoxAuto.Location = new System.Drawing.Point(165, 57);
			this.checkBoxAuto.Name = "checkBoxAuto";
			this.checkBoxAuto.TabIndex = 3;
			this.checkBoxAuto.Text = "自動ツイート";
			this.checkBoxAuto.UseVisualStyleBackColor = true;
			this.checkBoxAuto.CheckedChanged += new System.EventHandler(this.checkBoxAuto_CheckedChanged);
			// 
			// numericUpDownInterval
			// 
			this.numericUpDownInterval.Location = new System.Drawing.Point(256, 55);
			this.numericUpDownInterval.Maximum = new decimal(new int[] {
			86400,
			0,
			0,
			0});
			this.numericUpDownInterval.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDownInterval.Name = "numericUpDownInterval";
			this.numericUpDownInterval.Size = new System.Drawing.Size(60, 19);
			this.numericUpDownInterval.TabIndex = 4;
			this.numericUpDownInterval.Value = new decimal(new int[] {
			60,
			0,
			0,
			0});
			this.numericUpDownInterval.ValueChanged += new System.EventHandler(this.numericUpDownInterval_ValueChanged);
			// 
			// labelInterval
			// 
			this.labelInterval.AutoSize = true;
			this.labelInterval.Location = new System.Drawing.Point(320, 59);
			this.labelInterval.Name = "labelInterval";
			this.labelInterval.Text = "秒";
			// 
			// timerAuto
			// 
			this.timerAuto.Tick += new System.EventHandler(this.timerAuto_Tick);
			// 
			// buttonTweet
			// 
			this.buttonTweet.Location = new System.Drawing.Point(6, 86);
			this.buttonTweet.Name = "buttonTweet";
			this.buttonTweet.Size = new System.Drawing.Size(75, 23);
			this.buttonTweet.TabIndex = 5;
			this.buttonTweet.Text = "ツイート";
			this.buttonTweet.UseVisualStyleBackColor = true;
			this.buttonTweet.Click += new System.EventHandler(this.buttonTweet_Click);
			// 
			// buttonAuth
			// 
			this.buttonAuth.Location = new System.Drawing.Point(93, 86);
			this.buttonAuth.Name = "buttonAuth";
			this.buttonAuth.Size = new System.Drawing.Size(75, 23);
			this.buttonAuth.TabIndex = 6;
			this.buttonAuth.Text = "認証";
			this.buttonAuth.UseVisualStyleBackColor = true;
			this.buttonAuth.Click += new System.EventHandler(this.buttonAuth_Click);
			// 
			// buttonLog
			// 
			this.buttonLog.Location = new System.Drawing.Point(180, 86);
			this.buttonLog.Name = "buttonLog";
			this.buttonLog.Size = new System.Drawing.Size(75, 23);
			this.buttonLog.TabIndex = 7;
			this.buttonLog.Text = "ログ";
			this.buttonLog.UseVisualStyleBackColor = true;
			this.buttonLog.Click += new System.EventHandler(this.buttonLog_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Location = new System.Drawing.Point(267, 86);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(75, 23);
			this.buttonHelp.TabIndex = 8;
			this.buttonHelp.Text = "ヘルプ";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(348, 118);
			this.Controls.Add(this.labelMusic);
			this.Controls.Add(this.textBoxTemplate);
			this.Controls.Add(this.comboBoxMode);
			this.Controls.Add(this.checkBoxAuto);
			this.Controls.Add(this.numericUpDownInterval);
			this.Controls.Add(this.labelInterval);
			this.Controls.Add(this.buttonTweet);
			this.Controls.Add(this.buttonAuth);
			this.Controls.Add(this.buttonLog);
			this.Controls.Add(this.buttonHelp);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "りすにんぐついったー";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownInterval)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		public System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.Label labelMusic;
		private System.Windows.Forms.TextBox textBoxTemplate;
		private System.Windows.Forms.ComboBox comboBoxMode;
		private System.Windows.Forms.CheckBox checkBoxAuto;
		private System.Windows.Forms.NumericUpDown numericUpDownInterval;
		private System.Windows.Forms.Label labelInterval;
		private System.Windows.Forms.Timer timerAuto;
		private System.Windows.Forms.Button buttonTweet;
		private System.Windows.Forms.Button buttonAuth;
		private System.Windows.Forms.Button buttonLog;
		private System.Windows.Forms.Button buttonHelp;
	}
}
