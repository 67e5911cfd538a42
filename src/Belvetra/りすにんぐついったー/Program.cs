/*
 * Entry point: sets the current directory to the executable's folder so relative files such as
 * logs.xml resolve there, initializes the shared HTTP connection settings, creates the OAuth
 * connection from the saved access token and runs MainForm. The static fields let other code reach
 * that connection and the main form.
 */
using System;
using System.Windows.Forms;

namespace Belvetra.りすにんぐついったー
{
    static class Program
    {
        public static TwitterConnectionOAuth twitterConnection;
        public static MainForm m_form;

        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //カレントディレクトリ
            Environment.CurrentDirectory = Application.StartupPath;

            HttpConnection.InitializeConnection(20, HttpConnection.ProxyType.IE, "", 0, "", "");

            twitterConnection = new TwitterConnectionOAuth();
            twitterConnection.Initialize(
                "YOUR_CONSUMER_KEY",
                "YOUR_CONSUMER_SECRET",
                SettingsXml.Instance.accessToken, SettingsXml.Instance.accessTokenSecret, "");

            m_form = new MainForm();
            Application.Run(m_form);
        }

        public static void ShowWiki(string name)
        {
            // The page name is percent-escaped, and the URL is opened with the system's default
            // handler.
            string uri = "http://listwi.example/projects/listwi/wiki/" + System.Uri.EscapeDataString(name);
            System.Diagnostics.Process.Start(uri);
        }
    }
}
