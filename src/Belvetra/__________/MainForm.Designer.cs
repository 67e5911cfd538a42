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
			this.buttonTweet = new System.Windows.Forms.Button();
			this.buttonAuth = new System.Windows.Forms.Button();
			this.buttonHelp = new System.Windows.Forms.Button();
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
			this.labelMusic.Location = new System.Drawing.Point(6, 9);
			this.labelMusic.Name = "labelMusic";
			this.labelMusic.Size = new System.Drawing.Size(336, 12);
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
			// buttonTweet
			// 
			this.buttonTweet.Location = new System.Drawing.Point(6, 86);
			this.buttonTweet.Name = "buttonTweet";
			this.buttonTweet.Size = new System.Drawing.Size(75, 23);
			this.buttonTweet.TabIndex = 4;
			this.buttonTweet.Text = "ツイート";
			this.buttonTweet.UseVisualStyleBackColor = true;
			this.buttonTweet.Click += new System.EventHandler(this.buttonTweet_Click);
			// 
			// buttonAuth
			// 
			this.buttonAuth.Location = new System.Drawing.Point(93, 86);
			this.buttonAuth.Name = "buttonAuth";
			this.buttonAuth.Size = new System.Drawing.Size(75, 23);
			this.buttonAuth.TabIndex = 5;
			this.buttonAuth.Text = "認証";
			this.buttonAuth.UseVisualStyleBackColor = true;
			this.buttonAuth.Click += new System.EventHandler(this.buttonAuth_Click);
			// 
			// buttonHelp
			// 
			this.buttonHelp.Location = new System.Drawing.Point(267, 86);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(75, 23);
			this.buttonHelp.TabIndex = 7;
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
			this.Controls.Add(this.buttonTweet);
			this.Controls.Add(this.buttonAuth);
			this.Controls.Add(this.buttonHelp);
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "りすにんぐついったー";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		public System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.Label labelMusic;
		private System.Windows.Forms.TextBox textBoxTemplate;
		private System.Windows.Forms.Button buttonTweet;
		private System.Windows.Forms.Button buttonAuth;
		private System.Windows.Forms.Button buttonHelp;
	}
}
