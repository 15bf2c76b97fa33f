/*
 * Shows the about window; releasing the mouse over label5 passes a fixed web address to
 * Process.Start.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace InterfaceQpileStops.View
{
    /// <summary>
    /// Логика взаимодействия для About.xaml
    /// </summary>
    public partial class About : Window
    {
        public About()
        {
            InitializeComponent();
        }

        private void label5_MouseUp(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("http://vendor-site.example");
        }
    }
}
