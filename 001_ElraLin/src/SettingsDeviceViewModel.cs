using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using MvvmCross.Core.Navigation;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Mono.Upnp;
using SQLite;

namespace ElraLin
{
    /// <summary>
    /// A plug found on the network; the list shows it by its friendly name.
    /// </summary>
    public class PowerDeviceItem
    {
        public DeviceAnnouncement Announcement { get; set; }
        public string Name { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Plug picker: searches the network for plugs on Start and stores the picked one as the single
    /// active PowerDeviceStorage.
    /// </summary>
    public class SettingsDeviceViewModel : MvxViewModel
    {
        private readonly IMvxNavigationService _navigationService;
        private Client _client;

        public SettingsDeviceViewModel(IMvxNavigationService navigationService)
        {
            _navigationService = navigationService;
            Devices = new ObservableCollection<PowerDeviceItem>();
        }

        public ObservableCollection<PowerDeviceItem> Devices { get; private set; }

        public override void Start()
        {
            base.Start();

            _client = new Client();
            _client.DeviceAdded += (sender, e) =>
            {
                // A plug whose description cannot be read is left out of the list.
                try
                {
                    var item = new PowerDeviceItem { Announcement = e.Device, Name = e.Device.GetDescription().FriendlyName };
                    Devices.Add(item);
                }
                catch (Exception)
                {
                }
            };
            _client.Browse(new DeviceType("Belkin", "controllee", new System.Version(1, 0)));
        }

        public ICommand SelectDevice
        {
            get
            {
                return new MvxCommand<PowerDeviceItem>(async item =>
                {
                    var storage = new PowerDeviceStorage();
                    IPowerDevice device = new WemoPowerDevice();
                    // A plug that no longer answers is not stored; the dialog stays open.
                    try
                    {
                        device.Init(item.Announcement, storage);
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    storage.device = device;

                    // Only one plug stays active: every stored one is cleared before this one is
                    // stored as active.
                    var conn = Mvx.Resolve<SQLiteConnection>();
                    conn.Execute("UPDATE PowerDeviceStorage SET active = 0 WHERE active = 1");
                    storage.active = true;
                    storage.Commit();

                    await CloseDialog();
                });
            }
        }

        public ICommand Close
        {
            get { return new MvxCommand(async () => await CloseDialog()); }
        }

        private System.Threading.Tasks.Task<bool> CloseDialog()
        {
            if (_client != null)
            {
                _client.Dispose();
                _client = null;
            }
            return _navigationService.Close(this);
        }
    }
}
