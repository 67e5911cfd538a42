using System;
using System.Windows.Forms;

namespace Belvetra.りすにんぐついったー
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// バルーンチップを表示中かどうか
		/// </summary>
		public bool BalloonTipVisible;

		public MainForm()
		{
			InitializeComponent();

			this.Icon = notifyIcon1.Icon = Properties.Resources.mainIco;
			this.Bounds = SettingsXml.Instance.bouds;
			LogSettingsManager.Load();
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			SettingsXml.Instance.bouds = this.Bounds;
			SettingsXml.Save();
			LogSettingsManager.Save();
			notifyIcon1.Visible = false;
		}

		private void notifyIcon1_BalloonTipShown(object sender, EventArgs e)
		{
			BalloonTipVisible = true;
		}

		private void notifyIcon1_BalloonTipClosed(object sender, EventArgs e)
		{
			BalloonTipVisible = false;
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			Program.ShowWiki("使い方");
		}
	}
}
