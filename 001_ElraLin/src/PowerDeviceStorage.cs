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

        public void Commit()
        {
            SQLiteConnection conn = Mvx.Resolve<SQLiteConnection>();

            // id 0 means the row was never stored; Insert fills in the new id.
            if (this.id > 0)
            {
                conn.Update(this);
            }
            else
            {
                conn.Insert(this);
            }
        }
    }
}
