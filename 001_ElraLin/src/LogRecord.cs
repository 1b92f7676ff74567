using System;
using SQLite;

namespace ElraLin
{
    /// <summary>
    /// A log line stored in the database.
    /// </summary>
    public class LogRecord
    {
        [PrimaryKey, AutoIncrement]
        public int id { get; set; }
        public DateTime time { get; set; }
        public string text { get; set; }
    }
}
