/*
 * Binds to ChargeService and decides which ChargeViewModel runs its Enable loop. When the service
 * connects, a background view model is started unless a screen has already attached one.
 * ConnectFrontend cancels the background loop and any earlier screen's loop, then runs the new
 * screen's view model. DisconnectFrontend cancels that loop and restarts the background one. Every
 * switch happens under one lock, and Run starts each loop on the thread pool so callers never wait
 * for it.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using MvvmCross.Core.Navigation;
using MvvmCross.Platform;

namespace ElraLin.Droid
{
    /// <summary>
    /// Keeps exactly one ChargeViewModel.Enable loop running: the charge screen's while it is
    /// connected, otherwise a background view model of its own.
    /// </summary>
    public class ChargeServiceConnection : Java.Lang.Object, IServiceConnection
    {
        /// <summary>
        /// Taken around every change to _frontend, _background and _backgroundRunning, so a connect
        /// and a disconnect on different threads cannot both start loops.
        /// </summary>
        private readonly object _lock = new object();
        private ChargeService _service;
        private ChargeViewModel _frontend;
        private ChargeViewModel _background;
        /// <summary>
        /// Only StartBackground sets this and only ConnectFrontend clears it; while it is true,
        /// StartBackground returns early.
        /// </summary>
        private bool _backgroundRunning;

        public ChargeServiceConnection(ChargeService service)
        {
            _service = service;
        }

        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            // Any other kind of binder leaves the service passed to the constructor in place.
            var binder = service as ChargeServiceBinder;
            if (binder != null)
            {
                _service = binder.Service;
            }

            lock (_lock)
            {
                // If a screen is already attached, the background loop waits until
                // DisconnectFrontend.
                if (_frontend == null)
                {
                    StartBackground();
                }
            }
        }

        public void OnServiceDisconnected(ComponentName name)
        {
            _service = null;
        }

        public void ConnectFrontend(ChargeViewModel vm)
        {
            lock (_lock)
            {
                // Passing the screen that is already running does nothing, so its loop is not
                // restarted.
                if (vm == null || vm == _frontend)
                {
                    return;
                }
                // Both older loops are cancelled before the new one starts, so only vm's loop is
                // left running.
                if (_backgroundRunning)
                {
                    _background.Cancel();
                    _backgroundRunning = false;
                }
                if (_frontend != null)
                {
                    _frontend.Cancel();
                }
                _frontend = vm;
                Run(vm);
            }
        }

        public void DisconnectFrontend()
        {
            lock (_lock)
            {
                if (_frontend != null)
                {
                    _frontend.Cancel();
                    _frontend = null;
                }
                // This runs even when no screen was attached; the _backgroundRunning check then
                // keeps a second background loop from starting.
                StartBackground();
            }
        }

        public bool hasFrontend()
        {
            return _frontend != null;
        }

        private void StartBackground()
        {
            if (_backgroundRunning)
            {
                return;
            }
            if (_background == null)
            {
                _background = new ChargeViewModel(Mvx.Resolve<IMvxNavigationService>());
            }
            else
            {
                // Cancel left the old token cancelled; UpdateModel gives the view model a new one.
                _background.UpdateModel();
            }
            _backgroundRunning = true;
            Run(_background);
        }

        private static void Run(ChargeViewModel vm)
        {
            // The task is not stored anywhere, so the caller cannot await it; only cancellation is
            // caught inside it.
            Task.Run(async () =>
            {
                try
                {
                    await vm.Enable();
                }
                catch (OperationCanceledException)
                {
                    // Cancel() ends the loop this way (TaskCanceledException included).
                }
            });
        }
    }
}
