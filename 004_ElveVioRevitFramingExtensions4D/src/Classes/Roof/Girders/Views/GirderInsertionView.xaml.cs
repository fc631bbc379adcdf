/*
 * Hosts the girder insertion view model in a WPF window and ties closing on both sides together. A
 * Loaded handler calls ViewLoaded and then detaches itself. Aggregator Hide and Show events hide
 * the window and show it modally again. Closing asks the view model whether it may close and
 * cancels if not. A close requested by the view model sets DialogResult, detaches its handler and
 * closes the window.
 */
using ElveVio.Common.UI.PrismEvents;
using ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.ViewModels;
using Autodesk.Revit.DB;
using Prism.Events;
using System;
using System.Windows;
using System.Windows.Controls;
using WindowService = ElveVio.Revit.WPFStyles.Services.WindowService;
using ViewModelBaseWUIValidation =  ElveVio.Revit.WPFStyles.Base.ViewModelBaseWithUIValidation;

namespace ElveVio.Revit.FramingExtensions4D.Classes.Roof.Girders.Views
{
    /// <summary>
    /// Interaction logic for GirderInsertionView.xaml
    /// </summary>
    public partial class GirderInsertionView : Window
    {
        private IEventAggregator _eventAggregator;

        public GirderInsertionView(IEventAggregator eventAggregator, GirderInsertionViewModel viewModel)
        {
            _eventAggregator = eventAggregator;
            this.DataContext = viewModel;
            this.Closing += ViewClosing;
            this.Loaded += MainView_Loaded;
            // The view model's Close event is how OK and Close in the view model set DialogResult
            // here.
            viewModel.Close += CloseView;
            InitializeComponent();
            SubscribeEvents();
        }

        private void SubscribeEvents()
        {
            _eventAggregator.GetEvent<HideEvent>().Subscribe(HideForm);
            _eventAggregator.GetEvent<ShowEvent>().Subscribe(ShowForm);
        }

        private void ShowForm()
        {
            // ShowDialog blocks until the window closes, so a ShowEvent after a HideEvent reopens
            // it modally.
            this.ShowDialog();
        }

        private void HideForm()
        {
            this.Hide();
        }

        private void MainView_Loaded(object sender, RoutedEventArgs e)
        {
            (DataContext as GirderInsertionViewModel).ViewLoaded();
            // Detached so ViewLoaded runs at most once for this window.
            this.Loaded -= MainView_Loaded;
        }

        private void ViewClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var dcVM = (DataContext as ViewModelBaseWUIValidation);
            // If the view model refuses, cancelling keeps the window open.
            if (!dcVM.CanClose(null))
            {
                e.Cancel = true;
                return;
            }


            // Detached before dcVM.CloseView(true), so any Close raised by that call no longer
            // reaches this window's CloseView while it is already closing.
            dcVM.Close -= CloseView;
            dcVM.CloseView(true);
        }

        private void CloseView(bool b)
        {
            // Set before Close so the ShowDialog caller gets true for OK and false for Close.
            this.DialogResult = b;
            (DataContext as GirderInsertionViewModel).Close -= CloseView;
            this.Close();
        }
    }
}
