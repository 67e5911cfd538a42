namespace Belvetra.りすにんぐついったー
{
	partial class LogForm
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
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnSuccess = new System.Windows.Forms.ColumnHeader();
			this.columnDate = new System.Windows.Forms.ColumnHeader();
			this.columnAuto = new System.Windows.Forms.ColumnHeader();
			this.columnTweet = new System.Windows.Forms.ColumnHeader();
			this.textBoxTweet = new System.Windows.Forms.TextBox();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.labelMaxCount = new System.Windows.Forms.Label();
			this.numericUpDownMaxCount = new System.Windows.Forms.NumericUpDown();
			this.checkBoxShowMessage = new System.Windows.Forms.CheckBox();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxCount)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.listView1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.textBoxTweet);
			this.splitContainer1.Panel2.Controls.Add(this.buttonDelete);
			this.splitContainer1.Panel2.Controls.Add(this.labelMaxCount);
			this.splitContainer1.Panel2.Controls.Add(this.numericUpDownMaxCount);
			this.splitContainer1.Panel2.Controls.Add(this.checkBoxShowMessage);
			this.splitContainer1.Size = new System.Drawing.Size(374, 298);
			this.splitContainer1.SplitterDistance = 170;
			this.splitContainer1.TabIndex = 0;
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnSuccess,
			this.columnDate,
			this.columnAuto,
			this.columnTweet});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.FullRowSelect = true;
			this.listView1.HideSelection = false;
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.TabIndex = 0;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			// 
			// columnSuccess
			// 
			this.columnSuccess.Text = "結果";
			// 
			// columnDate
			// 
			this.columnDate.Text = "日時";
			// 
			// columnAuto
			// 
			this.columnAuto.Text = "自動/手動";
			// 
			// columnTweet
			// 
			this.columnTweet.Text = "ツイート";
			// 
			// textBoxTweet
			// 
			this.textBoxTweet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTweet.Location = new System.Drawing.Point(3, 3);
			this.textBoxTweet.Multiline = true;
			this.textBoxTweet.Name = "textBoxTweet";
			this.textBoxTweet.ReadOnly = true;
			this.textBoxTweet.Size = new System.Drawing.Size(368, 60);
			this.textBoxTweet.TabIndex = 0;
			// 
			// buttonDelete
			// 
			this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonDelete.Enabled = false;
			this.buttonDelete.Location = new System.Drawing.Point(3, 69);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(75, 23);
			this.buttonDelete.TabIndex = 1;
			this.buttonDelete.Text = "削除";
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// labelMaxCount
			// 
			this.labelMaxCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelMaxCount.AutoSize = true;
			this.labelMaxCount.Location = new System.Drawing.Point(90, 74);
			this.labelMaxCount.Name = "labelMaxCount";
			this.labelMaxCount.Text = "最大件数";
			// 
			// numericUpDownMaxCount
			// 
			this.numericUpDownMaxCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.numericUpDownMaxCount.Location = new System.Drawing.Point(150, 71);
			this.numericUpDownMaxCount.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.numericUpDownMaxCount.Name = "numericUpDownMaxCount";
			this.numericUpDownMaxCount.Size = new System.Drawing.Size(60, 19);
			this.numericUpDownMaxCount.TabIndex = 2;
			this.numericUpDownMaxCount.ValueChanged += new System.EventHandler(this.numericUpDownMaxCount_ValueChanged);
			// 
			// checkBoxShowMessage
			// 
			this.checkBoxShowMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBoxShowMessage.AutoSize = true;
			this.checkBoxShowMessage.Location = new System.Drawing.Point(3, 98);
			this.checkBoxShowMessage.Name = "checkBoxShowMessage";
			this.checkBoxShowMessage.TabIndex = 3;
			this.checkBoxShowMessage.Text = "最大件数を超えたら削除する前に確認する";
			this.checkBoxShowMessage.UseVisualStyleBackColor = true;
			this.checkBoxShowMessage.CheckedChanged += new System.EventHandler(this.checkBoxShowMessage_CheckedChanged);
			// 
			// LogForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(374, 298);
			this.Controls.Add(this.splitContainer1);
			this.Name = "LogForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "ログ";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LogForm_FormClosing);
			this.Load += new System.EventHandler(this.LogForm_Load);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxCount)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnSuccess;
		private System.Windows.Forms.ColumnHeader columnDate;
		private System.Windows.Forms.ColumnHeader columnAuto;
		private System.Windows.Forms.ColumnHeader columnTweet;
		private System.Windows.Forms.TextBox textBoxTweet;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Label labelMaxCount;
		private System.Windows.Forms.NumericUpDown numericUpDownMaxCount;
		private System.Windows.Forms.CheckBox checkBoxShowMessage;
	}
}
