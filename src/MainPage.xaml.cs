using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace Space_Weather_Alerts
{
    public partial class MainPage : PhoneApplicationPage
    {
        // Constructor
        public MainPage()
        {
            InitializeComponent();

            // Set the data context of the listbox control to the sample data
            DataContext = App.ViewModel;
            Loaded += new RoutedEventHandler(MainPage_Loaded);
        }

        /// <summary>
        /// Opens the tapped entry's page, then clears the selection so the same entry can be
        /// tapped again after going back.
        /// </summary>
        private void MainListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (MainListBox.SelectedIndex == -1)
                return;

            NavigationService.Navigate(new Uri(((RSSItem)MainListBox.SelectedItem).Link, UriKind.Relative));

            MainListBox.SelectedIndex = -1;
        }

        // Load data for the ViewModel Items
        private void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            if (!App.ViewModel.IsDataLoaded)
            {
                App.ViewModel.LoadData();
            }
        }
    }
}
