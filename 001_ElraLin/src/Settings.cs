/*
 * Stores named string values as SQLite rows and reads them back as integers or booleans. Get
 * returns the first row with a matching name, or a new unsaved row with id 0. GetInt parses the
 * value once and caches it until Refresh reloads the string. SetInt and SetBool write that cache
 * and commit it, which updates an existing row by id or inserts a new one.
 */
using System;
using SQLite;
using System.Linq;
using Android.Graphics;
using MvvmCross.Platform;
using MvvmCross.Platform.UI;
using MvvmCross.Plugins.File;


namespace ElraLin
{
    public class Settings
    {
        [PrimaryKey, AutoIncrement]
        public int id { get; set; }
        [MaxLength(25)]
        public string name { get; set; }
        [MaxLength(255)]
        public string value { get; set; }

        /// <summary>
        /// While useInt is true, _tmpInt takes precedence over value and Commit writes it back into
        /// value.
        /// </summary>
        int _tmpInt;
        Boolean useInt = false;

        public void Commit()
        {
            SQLiteConnection conn = Mvx.Resolve<SQLiteConnection>();

            if (useInt) { value = _tmpInt.ToString(); }

            // An id of 0 marks a row not yet stored, so it is inserted; otherwise the existing row
            // is updated.
            if (this.id > 0)
            {
                conn.Update(this);
            }
            else
            {
                conn.Insert(this);
            }
        }

        public static Settings Get(string name)
        {
          
            foreach (Settings ret in Mvx.Resolve<SQLiteConnection>().Table<Settings>().Where(v => v.name == name)) {
                return ret;
            }

            return new Settings { name = name };
           
        }

        public static int GetInt(string name, int def = 0)
        {
            int val = def;
            // TryParse writes 0 on failure, so def is put back for a missing or unparsable value.
            if (!Int32.TryParse(Get(name).value, out val)) { val = def; }
            return val;
        }

        /// <summary>
        /// When no stored row has this name, the current value and cached integer are left as they
        /// are.
        /// </summary>
        public void Refresh()
        {
            
            foreach (Settings ret in Mvx.Resolve<SQLiteConnection>().Table<Settings>().Where(v => v.name == name))
            {
                this.value = ret.value;
                this.useInt = false;
                return;
            }
            
        }

        /// <summary>
        /// Example: value "abc" with def 5 caches 5, and later calls return 5 whatever default they
        /// pass, until Refresh or SetInt.
        /// </summary>
        public int GetInt(int def = 0) {
            if (!useInt) {
                if (!Int32.TryParse(this.value, out this._tmpInt))
                {
                    this._tmpInt = def;
                }
                useInt = true;
                return this._tmpInt;
            } else {
                return _tmpInt;
            }
        }

        public Boolean GetBool(Boolean def = false)
        {
            // The default maps to 1 or 0 before parsing, and any nonzero number, such as 2, reads
            // as true.
            return this.GetInt(def == false ? 0 : 1) == 0 ? false : true;
        }

        public Settings SetInt(int v)
        {
            _tmpInt = v;
            useInt = true;
            Commit(); 
            return this;
        }

        public Settings SetBool( Boolean v)
        {
            return SetInt(v == false ? 0 : 1);
        }
    }
}
