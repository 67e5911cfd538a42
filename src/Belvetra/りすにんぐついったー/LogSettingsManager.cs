/*
 * Keeps the log list and the log window's layout in one static LogSettings object that is read
 * from logs.xml in the current directory on first use and written back by Save. Every static
 * property reads or writes through LogSettings_, which calls Load when nothing is cached, so
 * callers need not call Load first. AddLog appends an entry and trims the oldest ones down to
 * MaxCount, optionally asking the user first. Save serializes the cached object as UTF-16 and
 * inserts a stylesheet instruction after the XML declaration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace Belvetra.りすにんぐついったー
{
    public class LogSettingsManager
    {
        public class LogSettings
        {
            /// <summary>
            /// XmlSerializer runs this constructor before reading, so any element missing from the
            /// file keeps the default set here; ShowMessage is not set and stays false.
            /// </summary>
            public LogSettings()
            {
                this.Logs = new List<LogItem>();
                this.Location = new Point(50, 50);
                this.Size = new Size(390, 336);
                this.Bottom_panel = 124;
                this.MaxCount = 50;
                this.C1 = 40;
                this.C2 = 120;
                this.C3 = 65;
                this.C4 = 130;
            }

            /// <summary>
            /// XmlElement on a list writes each entry as its own logs element directly under the
            /// root, with no wrapping element around the list.
            /// </summary>
            [XmlElement("logs")]
            public List<LogItem> Logs { get; set; }

            [XmlElement("location")]
            public Point Location { get; set; }

            [XmlElement("size")]
            public Size Size { get; set; }

            [XmlElement("bottom_panel")]
            public int Bottom_panel { get; set; }

            [XmlElement("max_count")]
            public int MaxCount { get; set; }

            [XmlElement("message")]
            public bool ShowMessage { get; set; }

            [XmlElement("c1")]
            public int C1 { get; set; }

            [XmlElement("c2")]
            public int C2 { get; set; }

            [XmlElement("c3")]
            public int C3 { get; set; }

            [XmlElement("c4")]
            public int C4 { get; set; }
            
        }

        /// <summary>
        /// Relative path, resolved against the current directory, which Program.Main sets to the
        /// application's startup folder.
        /// </summary>
        private const string logFilePath = @".\logs.xml";
        private static LogSettings logSettings;

        private static LogSettings LogSettings_
        {
            get
            {
                // The first read or write of any public property loads the file; later calls reuse
                // the cached object.
                if (LogSettingsManager.logSettings == null) LogSettingsManager.Load();
                return LogSettingsManager.logSettings;
            }
        }

        public static IList<LogItem> Log
        {
            get { return LogSettings_.Logs; }
        }

        /// <summary>
        /// Built from and split into Location and Size, which are kept as separate elements in the
        /// file.
        /// </summary>
        public static Rectangle Bounds
        {
            get { return new Rectangle(Location, Size); }
            set
            {
                Location = value.Location;
                Size = value.Size;
            }
        }

        public static Point Location
        {
            get { return LogSettings_.Location; }
            set { LogSettings_.Location = value; }
        }

        public static Size Size
        {
            get { return LogSettings_.Size; }
            set { LogSettings_.Size = value; }
        }

        public static int BottomPanel
        {
            get { return LogSettings_.Bottom_panel; }
            set { LogSettings_.Bottom_panel = value; }
        }

        public static int MaxCount
        {
            get { return LogSettings_.MaxCount; }
            set { LogSettings_.MaxCount = value; }
        }

        public static bool ShowMessage
        {
            get { return LogSettings_.ShowMessage; }
            set { LogSettings_.ShowMessage = value; }
        }

        public static int C1
        {
            get { return LogSettings_.C1; }
            set { LogSettings_.C1 = value; }
        }

        public static int C2
        {
            get { return LogSettings_.C2; }
            set { LogSettings_.C2 = value; }
        }

        public static int C3
        {
            get { return LogSettings_.C3; }
            set { LogSettings_.C3 = value; }
        }

        public static int C4
        {
            get { return LogSettings_.C4; }
            set { LogSettings_.C4 = value; }
        }

        public static void Load()
        {
            // A missing file is not an error: defaults are used and the file is created at the
            // next Save.
            if (File.Exists(logFilePath) == true)
            {
                try
                {
                    using (StreamReader sr = new StreamReader(logFilePath))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(LogSettings));
                        XmlReaderSettings readerSettings = new XmlReaderSettings();
                        // DTDs are refused and no resolver is set, so the reader does not fetch
                        // external entities or documents.
                        readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                        readerSettings.XmlResolver = null;
                        using (XmlReader reader = XmlReader.Create(sr, readerSettings))
                            logSettings = (LogSettings)serializer.Deserialize(reader);

                        sr.Close();

                        // A null result is sent to the catch below like any parse error.
                        if (logSettings == null)
                            throw new Exception();
                    }
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("設定ファイルが不正です。設定を初期化します。",
                        "エラー", System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Exclamation);
                    // The unreadable file is copied, overwriting any earlier backup, before
                    // defaults replace it in memory; logs.xml itself stays until Save overwrites
                    // it.
                    File.Copy(logFilePath, @".\logs.xml.backup", true);
                    logSettings = new LogSettings();
                }
            }
            else
            {
                logSettings = new LogSettings();
            }
        }

        /// <summary>
        /// ログを追加(MaxCountを超えるものは削除)
        /// </summary>
        /// <param name="o"></param>
        public static void AddLog(LogItem o)
        {
            // Log goes through LogSettings_, so AddLog also triggers the first load.
            Log.Add(o);

            bool logRemovedMessage = false;

            // Removes from index 0, the oldest entry. E.g. MaxCount 50 with 52 entries after the
            // add removes 2; MaxCount 0 removes every entry, including the new one.
            while (0 < Log.Count && MaxCount < Log.Count)
            {
                // The question is asked at most once per call; Yes trims all the excess without
                // asking again.
                if (ShowMessage && logRemovedMessage == false)
                {
                    DialogResult r = MessageBox.Show("ログが設定された上限を超えました。削除しますか？", "上限オーバー",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                    // No leaves the new entry and all older ones in place, so the list stays above
                    // MaxCount until a later call trims it.
                    if (r == DialogResult.No)
                    {
                        //return で終了
                        return;
                    }
                    else
                    {
                        logRemovedMessage = true;
                    }
                }

                Log.RemoveAt(0);
            }
        }


        public static void Save()
        {
            StringWriter sw = new StringWriter();

            XmlSerializer serializer = new XmlSerializer(typeof(LogSettings));
            // Serializes the field itself rather than LogSettings_, so Save does not trigger a
            // load.
            serializer.Serialize(sw, logSettings);
            
            //文字列取り出し
            StringReader sr = new StringReader(sw.ToString());

            //Streamは閉じる
            sw.Close();

            // Encoding.Unicode is UTF-16, matching the utf-16 encoding that StringWriter makes the
            // declaration state; false overwrites any existing file.
            using (StreamWriter writer = new StreamWriter(logFilePath, false, System.Text.Encoding.Unicode))
            {
                // Reading one line relies on the serializer putting the declaration alone on the
                // first line, so the stylesheet instruction lands right after it.
                writer.WriteLine(sr.ReadLine());  //xml宣言は書き出す
                // The processing instruction lets a browser render the saved file with the
                // referenced XSL stylesheet.
                writer.WriteLine(@"<?xml-stylesheet href=""http://listwi.example/logdata_style.xsl"" type=""text/xsl""?>");  //XSL追加
                writer.Write(sr.ReadToEnd());  //他は全部書きだす
                writer.Close();
            }

            sr.Close();
        }
    }

}
