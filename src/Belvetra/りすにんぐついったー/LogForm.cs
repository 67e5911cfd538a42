/*
 * Shows the tweet log kept by LogSettingsManager, lets the user delete a logged tweet from
 * Twitter, and edits the log's maximum count and confirmation option. The constructor and Load
 * restore the window bounds, column widths and lower panel height from LogSettingsManager, and
 * FormClosing writes them back and saves. ShowLog rebuilds the whole list, so MainForm calls it
 * after each new entry.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace Belvetra.りすにんぐついったー
{
	/// <summary>
	/// ツイートのログ
	/// </summary>
	public partial class LogForm : Form
	{
		public LogForm()
		{
			InitializeComponent();

			this.Icon = Properties.Resources.mainIco;
			this.Bounds = LogSettingsManager.Bounds;
			columnSuccess.Width = LogSettingsManager.C1;
			columnDate.Width = LogSettingsManager.C2;
			columnAuto.Width = LogSettingsManager.C3;
			columnTweet.Width = LogSettingsManager.C4;
			numericUpDownMaxCount.Value = LogSettingsManager.MaxCount;
			checkBoxShowMessage.Checked = LogSettingsManager.ShowMessage;
			ShowLog();
		}

		private void LogForm_Load(object sender, EventArgs e)
		{
			// The distance is measured from the bottom so the lower panel gets back its saved
			// height; with Height 298, SplitterWidth 4 and BottomPanel 124 the distance is 170.
			splitContainer1.SplitterDistance = splitContainer1.Height - splitContainer1.SplitterWidth - LogSettingsManager.BottomPanel;
		}

		/// <summary>
		/// ログを一覧に表示し直す
		/// </summary>
		public void ShowLog()
		{
			listView1.BeginUpdate();
			listView1.Items.Clear();
			foreach (LogItem log in LogSettingsManager.Log)
			{
				var item = new ListViewItem(new[] { log.Success ? "成功" : "失敗", log.Date.ToString(), log.Auto ? "自動" : "手動", log.Tweet });
				// The Tag keeps the LogItem so that selection and delete can reach it.
				item.Tag = log;
				listView1.Items.Add(item);
			}
			listView1.EndUpdate();
		}

		private void listView1_SelectedIndexChanged(object sender, EventArgs e)
		{
			LogItem log = listView1.SelectedItems.Count == 0 ? null : (LogItem)listView1.SelectedItems[0].Tag;
			textBoxTweet.Text = log == null ? "" : log.Tweet;
			// Delete is offered only for entries with DeleteBtn set, which MainForm.Tweet sets
			// only for successful tweets.
			buttonDelete.Enabled = log != null && log.DeleteBtn;
		}

		private void buttonDelete_Click(object sender, EventArgs e)
		{
			// The button is enabled only while an item is selected, so index 0 exists here.
			var log = (LogItem)listView1.SelectedItems[0].Tag;
			string content = "";
			// If the request throws, status stays 0 and the OK check below reports a failure.
			HttpStatusCode status = 0;
			try
			{
				status = Program.twitterConnection.GetContent("POST",
					new Uri(TwitterConnectionOAuth.ApiRoot + "1/statuses/destroy/" + log.TweetID + ".xml"), null, ref content, null);
			}
			catch (WebException)
			{
			}

			if (status == HttpStatusCode.OK)
			{
				// Clearing DeleteBtn keeps the same tweet from being deleted twice.
				log.DeleteBtn = false;
				buttonDelete.Enabled = false;
			}
			else
				MessageBox.Show("ツイートを削除できませんでした。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		private void numericUpDownMaxCount_ValueChanged(object sender, EventArgs e)
		{
			LogSettingsManager.MaxCount = (int)numericUpDownMaxCount.Value;
		}

		private void checkBoxShowMessage_CheckedChanged(object sender, EventArgs e)
		{
			LogSettingsManager.ShowMessage = checkBoxShowMessage.Checked;
		}

		private void LogForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			LogSettingsManager.Bounds = this.Bounds;
			LogSettingsManager.C1 = columnSuccess.Width;
			LogSettingsManager.C2 = columnDate.Width;
			LogSettingsManager.C3 = columnAuto.Width;
			LogSettingsManager.C4 = columnTweet.Width;
			LogSettingsManager.BottomPanel = splitContainer1.Panel2.Height;
			LogSettingsManager.Save();
		}
	}
}
