/*
 * Shows the battery charge as a two-slice pie chart in MainViewModel's content frame and keeps it
 * in step with ChargeViewModel. OnCreateView inflates the bound layout and hands the view model to
 * the shared ChargeServiceConnection as its frontend. It then builds the chart from BatteryLevel,
 * subscribes to PropertyChanged and shows an interstitial ad. The handler rewrites both slice
 * values when BatteryLevel changes. OnDestroy removes the subscription and the frontend link
 * before it disposes the chart and the view model.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Util;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Views;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Droid.Views.Attributes;
using Android.Support.Design.Widget;
using System.Collections.Generic;

using Com.Github.Mikephil.Charting.Data;
using Com.Github.Mikephil.Charting.Charts;

namespace ElraLin.Droid.Views
{
    [Register("ChargeView")]
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, AddToBackStack = false)]
    internal class ChargeView : MvxFragment<ChargeViewModel>
    {
        private PieChart mChart;

        /// <summary>
        /// Typed accessor over the base view model; OnDestroy uses the setter to clear it.
        /// </summary>
        public new ChargeViewModel ViewModel
        {
            get { return base.ViewModel; }
            set { base.ViewModel = value; }
        }

        public override View OnCreateView(LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            this.EnsureBindingContextIsSet(savedInstanceState);
            var view = this.BindingInflate(Resource.Layout.ChargeView, container, false);

            // The registered IServiceConnection must be a ChargeServiceConnection, or this cast
            // and the later ones throw InvalidCastException.
            var svcConn = (ChargeServiceConnection)Mvx.Resolve<IServiceConnection>();
            svcConn.ConnectFrontend(ViewModel);

            // Force screen to stay in portrait mode
            Activity.RequestedOrientation = ScreenOrientation.Portrait;

            // Loads a font from the app assets and sets it bold on both percentage labels; the
            // typeface is disposed only after both labels have it.
            Typeface oswaldTypeFace = Typeface.CreateFromAsset(Activity.Assets, "milfdcd.ttf");
            TextView tvPercentage = view.FindViewById<TextView>(Resource.Id.textViewPercentage);
            TextView tvPercentageValue = view.FindViewById<TextView>(Resource.Id.textViewPercentageValue);
            tvPercentage.SetTypeface(oswaldTypeFace, TypefaceStyle.Bold);
            tvPercentageValue.SetTypeface(oswaldTypeFace, TypefaceStyle.Bold);
            oswaldTypeFace.Dispose();

            mChart = view.FindViewById<PieChart>(Resource.Id.chartBattery);

            var entries = new List<Entry>();
            var xVals = new List<String>();

            // Two blank x labels, one per slice, so no slice names are drawn.
            xVals.Add("");
            xVals.Add("");

            // Slice 0 is the charge and slice 1 the remainder of 100, so a level of 73 gives
            // slices of 73 and 27.
            int level = ViewModel.BatteryLevel;
            entries.Add(new Entry(level, 0));
            entries.Add(new Entry(100 - level, 1));

            var dataSet = new PieDataSet(entries, "Charge");
            dataSet.SliceSpace = 0;
            // Colours follow entry order: accent for the charged slice, primary for the rest.
            dataSet.SetColors(new int[] { Resources.GetColor(Resource.Color.app_accent), Resources.GetColor(Resource.Color.app_primary) });
            dataSet.SetDrawValues(false);

            var pieData = new PieData(xVals, dataSet);
            mChart.Data = pieData;
            // The chart is display-only: a full pie with no hole, touch, legend or description.
            mChart.DrawHoleEnabled = false;
            mChart.SetTouchEnabled(false);
            mChart.RotationAngle = 90f;
            mChart.TransparentCircleRadius = 0;
            mChart.Legend.Enabled = false;
            mChart.SetDescription("");
            mChart.Invalidate();

            // Removed again in OnDestroy.
            ViewModel.PropertyChanged += this.ViewModel_PropertyChanged;

            var admob = Mvx.Resolve<IAdvertisments>();
            // An interstitial is requested every time this view is created.
            admob.ShowInterstitial();

            return view;
        }

        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "BatteryLevel")
            {
                // Changes are ignored once the frontend is disconnected, or if the chart or view
                // model is missing.
                if (!((ChargeServiceConnection)Mvx.Resolve<IServiceConnection>()).hasFrontend())
                {
                    return;
                }

                if (mChart == null)
                {
                    return;
                }

                if (ViewModel == null)
                {
                    return;
                }

                // Updates the existing entries in place, so the colours and settings from
                // OnCreateView stay; NotifyDataSetChanged makes the chart recompute before
                // Invalidate redraws it.
                PieDataSet dataSet = (PieDataSet)((PieData)mChart.Data).GetDataSetByIndex(0);
                int level = ViewModel.BatteryLevel;
                ((Entry)dataSet.GetEntryForXIndex(0)).Val = level;
                ((Entry)dataSet.GetEntryForXIndex(1)).Val = 100 - level;

                mChart.NotifyDataSetChanged();
                mChart.Invalidate();
            }
        }

        public override void OnResume()
        {
            base.OnResume();

            if (ViewModel != null)
            {
                // checkDevice runs before UpdateModel on every resume, the first one included.
                ViewModel.checkDevice();
                ViewModel.UpdateModel();
            }
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
        }

        public override void OnDestroy()
        {
            base.OnDestroy();

            if (this.ViewModel != null)
            {
                // Unsubscribing first stops BatteryLevel changes from reaching the handler while
                // the chart is torn down.
                ViewModel.PropertyChanged -= this.ViewModel_PropertyChanged;
            }

            ChargeServiceConnection svcConn = (ChargeServiceConnection)Mvx.Resolve<IServiceConnection>();

            if (svcConn != null)
            {
                // Pairs with ConnectFrontend in OnCreateView.
                svcConn.DisconnectFrontend();
            }

            if (mChart != null)
            {
                // The data is disposed before the chart, and the field is nulled so the handler's
                // null check blocks any later update.
                mChart.Data.Dispose();
                mChart.Dispose();
                mChart = null;
            }

            if (ViewModel != null)
            {
                ViewModel.Dispose();
                ViewModel = null;
            }
        }
    }
}
