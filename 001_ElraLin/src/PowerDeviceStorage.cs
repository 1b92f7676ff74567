using SQLite;
using MvvmCross.Platform;

namespace ElraLin
{
    /// <summary>
    /// A stored plug: what is needed to reach it again, whether it is the active one, and the
    /// status of the last call to it.
    /// </summary>
    public class PowerDeviceStorage
    {
        [PrimaryKey, AutoIncrement]
        public int id { get; set; }
        public bool active { get; set; }
        public PowerDeviceStatus status { get; set; }
        public string name { get; set; }
        public string udn { get; set; }
        public string location { get; set; }
        public string controlUrl { get; set; }

        private IPowerDevice _device;

        /// <summary>
        /// Created on first use from the stored fields when nobody has set it.
        /// </summary>
        [Ignore]
        public IPowerDevice device
        {
            get
            {
                if (_device == null)
                {
                    _device = new WemoPowerDevice();
                    _device.Init(this);
                }
                return _device;
            }
            set { _device = value; }
        }

        /// <summary>
        /// Two storages are equal when they hold the same stored plug (row); the status is compared
        /// on its own. A storage that was never stored is equal only to itself.
        /// </summary>
        public override bool Equals(object obj)
        {
            PowerDeviceStorage other = obj as PowerDeviceStorage;
            return ReferenceEquals(this, other) || (!ReferenceEquals(other, null) && id > 0 && id == other.id);
        }

        public override int GetHashCode()
        {
            return id > 0 ? id : base.GetHashCode();
        }

        public static bool operator ==(PowerDeviceStorage a, PowerDeviceStorage b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(PowerDeviceStorage a, PowerDeviceStorage b)
        {
            return !(a == b);
        }

        public void Commit()
        {
            SQLiteConnection conn = Mvx.Resolve<SQLiteConnection>();

            // The active flag is the plug picker's: a copy read before a pick must not set it back.
            if (this.id > 0)
            {
                conn.Execute("UPDATE PowerDeviceStorage SET status = ?, name = ?, udn = ?, location = ?, controlUrl = ? WHERE id = ?",
                    status, name, udn, location, controlUrl, id);
            }
            else if (controlUrl != null)
            {
                // id 0 means the row was never stored; a storage with no plug behind it is not stored.
                conn.Insert(this);
            }
        }
    }
}
