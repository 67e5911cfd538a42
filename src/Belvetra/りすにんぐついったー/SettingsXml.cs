/*
 * Keeps one shared settings object, stored as XML in settings.xml under the current directory. The
 * first read of Instance deserializes that file, or uses defaults if it is absent; a file that
 * fails to load is backed up, the user is warned, and defaults replace it. Save serializes
 * Instance, so it triggers that load if nothing has read settings yet.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Belvetra.りすにんぐついったー
{
	/// <summary>
	/// 設定を扱う
	/// </summary>
	public sealed class SettingsXml
	{
		/// <summary>
		/// 設定ファイルの場所
		/// </summary>
		const string settingsFilaPath = @".\settings.xml";

		/// <summary>
		/// XmlSerializer maps each public field to an element; one missing from the file keeps its
		/// initializer default.
		/// </summary>
		public string accessToken;
		public string accessTokenSecret;
		public uint interval = 60;
		public string template = @"listening: {0} / {1} #TwitMusic";
		public Rectangle bouds = new Rectangle(new Point(50, 50), new Size(364, 156));
		public GetMode get_mode = GetMode.LiveMessenger;
		public bool auto = true;
		public Point messender_location = new Point(50, 50);
		public List<ConditionItem> conditional_templates = new List<ConditionItem>();
		public NpmHashtagCache npm_hashtag_cache = new NpmHashtagCache();
		public bool npm_hashtag = false;

		/// <summary>
		/// プライベートコンストラクタ
		/// シングルトン
		/// </summary>
		private SettingsXml() { }

		private static SettingsXml instance = null;

		/// <summary>
		/// 設定インスタンス (シングルトン)
		/// </summary>
		public static SettingsXml Instance
		{
			get
			{
				if (instance == null)
				{
					if (File.Exists(settingsFilaPath))
					{
						try
						{
							using (var fs = new StreamReader(settingsFilaPath))
							{
								var settingsSerializer = new XmlSerializer(typeof(SettingsXml));

								instance = (SettingsXml)settingsSerializer.Deserialize(fs);

								fs.Close();

								// A null result is thrown so it takes the parse-error reset path.
								if (instance == null) throw new Exception();
							}
						}
						catch
						{
							MessageBox.Show("設定ファイルが不正です。設定を初期化します。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							// Overwrite is enabled, so an earlier backup is replaced.
							File.Copy(settingsFilaPath, @".\settings.xml.backup", true);
							instance = new SettingsXml();
						}
					}
					else instance = new SettingsXml();
				}

				return instance;
			}
		}

		/// <summary>
		/// 設定ファイルを保存
		/// </summary>
		public static void Save()
		{
			// StreamWriter truncates the existing file rather than appending.
			using (var fs = new StreamWriter(settingsFilaPath))
			{
				var settingsSerializer = new XmlSerializer(typeof(SettingsXml));

				settingsSerializer.Serialize(fs, Instance);

				fs.Close();
			}
		}
	}
}
