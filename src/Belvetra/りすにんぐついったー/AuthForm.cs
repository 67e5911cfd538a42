/*
 * Exchanges the typed user name and password for an access token, then saves the token pair to the
 * settings and closes with OK; on failure it warns and stays open for another try.
 */
using System;
using System.Net;
using System.Windows.Forms;

namespace Belvetra.りすにんぐついったー
{
	/// <summary>
	/// Twitterの認証 (xAuth)
	/// </summary>
	public partial class AuthForm : Form
	{
		public AuthForm()
		{
			InitializeComponent();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			bool success;
			try
			{
				success = Program.twitterConnection.Authenticate(
					TwitterConnectionOAuth.ApiRoot + "oauth/access_token", textBoxUser.Text, textBoxPassword.Text);
			}
			catch (WebException)
			{
				success = false;
			}

			if (!success)
			{
				MessageBox.Show("認証に失敗しました。ユーザー名とパスワードを確認してください。", "エラー",
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// The token pair is read from the connection only after Authenticate succeeds, and it
			// is saved to disk before the dialog closes.
			SettingsXml.Instance.accessToken = Program.twitterConnection.AccessToken;
			SettingsXml.Instance.accessTokenSecret = Program.twitterConnection.AccessTokenSecret;
			SettingsXml.Save();
			this.DialogResult = DialogResult.OK;
		}
	}
}
