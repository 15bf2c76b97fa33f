/*
 * A settings window that shows the stored log and config folder paths and the MMVB/FORTS session
 * and clearing times in text boxes. It lets the user pick folders with the Windows Forms folder
 * dialog and writes every value back only when the save handler runs. Until then, edits live only
 * in the text boxes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using InterfaceQpileStops.Controls;
using InterfaceQpileStops.Properties;

namespace InterfaceQpileStops.View
{
    /// <summary>
    /// Interaction logic for Settings.xaml
    /// </summary>
    public partial class Settings : Window {
        public Settings() {
            InitializeComponent();
            // An empty or missing stored path falls back to the shared documents folder, so the
            // box never starts blank. Saving without editing it then stores that fallback as the
            // real path.
            if (!string.IsNullOrEmpty(Properties.Settings.Default.Logs)) this.txbx_pathLogs.Text = Properties.Settings.Default.Logs;
            else this.txbx_pathLogs.Text = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
            if (!string.IsNullOrEmpty(Properties.Settings.Default.Config)) this.txbx_pathSettings.Text = Properties.Settings.Default.Config;
            else this.txbx_pathSettings.Text = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
            // Time values are copied as raw text with no parsing or format check here, so whatever
            // is typed is saved unchanged.
            this.txbx_MMVBstartSession.Text = Properties.Settings.Default.MMVBStartSession;
            this.txbx_MMVBEndSession.Text = Properties.Settings.Default.MMVBEndSession;
            this.txbx_FORTSstartSession.Text = Properties.Settings.Default.FORTSStartSession;
            this.txbx_FORTSEndSession.Text = Properties.Settings.Default.FORTSEndSession;
            this.txbx_FORTSstartDayKliring.Text = Properties.Settings.Default.FORTSStartDayKliring;
            this.txbx_FORTSEndDayKliring.Text = Properties.Settings.Default.FORTSEndDayKliring;
            this.txbx_FORTSstartEveningKliring.Text = Properties.Settings.Default.FORTSStartEveningKliring;
            this.txbx_FORTSEndEveningKliring.Text = Properties.Settings.Default.FORTSEndEveningKliring;
        }

        /// <summary>
        /// Chooses the config folder. If the dialog is cancelled, the current text is left as it
        /// was.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e) {
            System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
            if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                this.txbx_pathSettings.Text = fbd.SelectedPath;
            }
        }

        private void btnLogs_Click(object sender, RoutedEventArgs e) {
            System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
            if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                this.txbx_pathLogs.Text = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// Closes without writing anything, so all edits in the boxes are discarded.
        /// </summary>
        private void button3_Click(object sender, RoutedEventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Assigns every box back to the in-memory settings, including both paths. Nothing reaches
        /// disk until the Save call below.
        /// </summary>
        private void button2_Click(object sender, RoutedEventArgs e) {
            Properties.Settings.Default.MMVBStartSession = this.txbx_MMVBstartSession.Text;
            Properties.Settings.Default.MMVBEndSession = this.txbx_MMVBEndSession.Text;
            Properties.Settings.Default.FORTSStartSession = this.txbx_FORTSstartSession.Text;
            Properties.Settings.Default.FORTSEndSession = this.txbx_FORTSEndSession.Text;
            Properties.Settings.Default.FORTSStartDayKliring = this.txbx_FORTSstartDayKliring.Text;
            Properties.Settings.Default.FORTSEndDayKliring = this.txbx_FORTSEndDayKliring.Text;
            Properties.Settings.Default.FORTSStartEveningKliring = this.txbx_FORTSstartEveningKliring.Text;
            Properties.Settings.Default.FORTSEndEveningKliring = this.txbx_FORTSEndEveningKliring.Text;
            Properties.Settings.Default.Config = this.txbx_pathSettings.Text;
            Properties.Settings.Default.Logs = this.txbx_pathLogs.Text;
            // Persists the assigned values before the window closes. Skipping this would lose them
            // when the application exits.
            Properties.Settings.Default.Save();
            this.Close();
        }
    }
}
