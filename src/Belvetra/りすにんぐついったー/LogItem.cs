/*
 * Holds one log record for XML serialization, each property written as its own lower-case element;
 * LogSettingsManager keeps these records in its Logs list.
 */
using System;
using System.Xml.Serialization;

namespace Belvetra.りすにんぐついったー
{
    public class LogItem
    {
        [XmlElement("date")]
        public DateTime Date { get; set; }

        [XmlElement("success")]
        public bool Success { get; set; }

        [XmlElement("tweet")]
        public string Tweet { get; set; }

        [XmlElement("tweet_id")]
        public string TweetID { get; set; }

        [XmlElement("delete_btn")]
        public bool DeleteBtn { get; set; }

        [XmlElement("auto")]
        public bool Auto { get; set; }
    }
}
