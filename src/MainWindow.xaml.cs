/*
 * Edits a list of instrument entries through a form next to a grid. The grid shows the static
 * RobotsInstruments collection. Selecting a row copies that entry's fields into the form, and Save
 * copies the form back into the entry with the same newGuid and then writes the history. The
 * constructor fills the combo boxes, sets empty Config and Logs paths to the shared documents
 * folder, loads the history and only then binds the grid. The stop-type combo switches on the
 * numeric boxes that each order type uses, and the menu items open the two folders, the settings
 * dialog and the about window.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using InterfaceQpileStops.Config;
using InterfaceQpileStops.Data;
using InterfaceQpileStops.View;

namespace InterfaceQpileStops
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Static, so the process has one list, shared by every MainWindow instance. The grid,
        /// Save, select and delete all work on it and find entries by newGuid, not by position.
        /// </summary>
        public static ObservableCollection<RobotsInstrument>
            RobotsInstruments = new ObservableCollection<RobotsInstrument>();

        /// <summary>
        /// Holds the row last taken from the grid selection. Select, save and delete each reassign
        /// it, so it only means something right after that assignment.
        /// </summary>
        public RobotsInstrument tmpRobotsInstrument = new RobotsInstrument();

        /// <summary>
        /// Loaded once in the constructor, then written with SaveTXT and Save at the end of each
        /// Save click that gets past number parsing.
        /// </summary>
        History history = new History();

        public MainWindow()
        {
            InitializeComponent();
            // Index 0 of the stop-type list is "Выключено", the state in which
            // cmbx_TypeStops_SelectionChanged switches off all six numeric boxes.
            AddParametersCmbx();
            //если настройки не указывались
            if (string.IsNullOrEmpty(Properties.Settings.Default.Config))
            {
                // The Config setting defaults to an empty string, which is replaced here by the
                // shared documents folder. That gives the config menu item a folder to open.
                Properties.Settings.Default.Config = Environment.GetFolderPath(
                    Environment.SpecialFolder.CommonDocuments);
            }
            if (string.IsNullOrEmpty(Properties.Settings.Default.Logs))
            {
                Properties.Settings.Default.Logs = Environment.GetFolderPath(
                    Environment.SpecialFolder.CommonDocuments);
            }

            // The grid is bound to the static collection only after history.Load has run.
            history.Load();
            dataGrid1.ItemsSource = RobotsInstruments;
        }

        /// <summary>
        /// Each call assigns new lists as ItemsSource and resets every combo to its first item. A
        /// call made after a row is selected therefore discards the combo values just loaded from
        /// that row.
        /// </summary>
        private void AddParametersCmbx()
        {
            cmbx_EdIzm.ItemsSource = new List<string>()
                {
                    "Проценты", "Пункты"
                };
            cmbx_EdIzm.SelectedIndex = 0;

            cmbx_Lotnost.ItemsSource = new List<string>()
                {
                    "Лоты", "бумаги"
                };
            cmbx_Lotnost.SelectedIndex = 0;
            
            cmbx_Run.ItemsSource = new List<string>()
                {
                    "Вкл.", "Выкл."
                };
            cmbx_Run.SelectedIndex = 0;
            
            cmbx_TypeStops.ItemsSource = new List<string>()
                {
                    "Выключено", "Стоп-лимит", "Тейк-профит", "Стоп-лимит и тейк-профит", "Связанная заявка"
                };
            cmbx_TypeStops.SelectedIndex = 0;
            
            cmbx_Classcode.ItemsSource = new List<string>()
                {
                    "SPBFUT", "TQBR", "TQNE", "TQBS", "TQNL", "TQBS", "TQNS", "QJSIM"
                };
            cmbx_Classcode.SelectedIndex = 0;
        }

        /// <summary>
        /// If the Logs path is empty or the folder does not exist, Directory.Exists returns false
        /// and nothing opens.
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            string path = Properties.Settings.Default.Logs;

            if (System.IO.Directory.Exists(path))
                System.Diagnostics.Process.Start("explorer", path);
        }

        /// <summary>
        /// ShowDialog blocks this window until the settings dialog is closed.
        /// </summary>
        private void MenuItem_Click_1(object sender, RoutedEventArgs e)
        {
            View.Settings settings = new View.Settings();
            settings.ShowDialog();
        }

        /// <summary>
        /// Enables only the boxes the chosen order type uses. "Стоп-лимит" enables the stop-limit
        /// offset and spread, and "Тейк-профит" the three take-profit boxes. The combined type
        /// enables all five of those, and "Связанная заявка" the stop-limit pair plus
        /// ProfitLimitOrder. "Выключено" enables none, and a value that matches no branch leaves
        /// the boxes as they were. A disabled box keeps its text, and Save still parses that text.
        /// </summary>
        private void cmbx_TypeStops_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedValue can be null, for example while ItemsSource is being replaced and
            // before an index is set; nothing changes then.
            if (((ComboBox)sender).SelectedValue != null)
            {
                if (((ComboBox)sender).SelectedValue.ToString() == "Выключено")
                {
                    txbx_OtstupTakeProfit.IsEnabled = false;
                    txbx_SpredTakeProfit.IsEnabled = false;
                    txbx_PATakeProfit.IsEnabled = false;
                    txbx_OtstupStopLimit.IsEnabled = false;
                    txbx_SpredStopLimit.IsEnabled = false;
                    txbx_ProfitLimitOrder.IsEnabled = false;
                }
                if (((ComboBox)sender).SelectedValue.ToString() == "Лимитная заявка")
                {
                    txbx_OtstupTakeProfit.IsEnabled = false;
                    txbx_SpredTakeProfit.IsEnabled = false;
                    txbx_PATakeProfit.IsEnabled = false;
                    txbx_OtstupStopLimit.IsEnabled = false;
                    txbx_SpredStopLimit.IsEnabled = false;
                    txbx_ProfitLimitOrder.IsEnabled = true;
                }
                if (((ComboBox)sender).SelectedValue.ToString() == "Стоп-лимит")
                {
                    txbx_OtstupTakeProfit.IsEnabled = false;
                    txbx_SpredTakeProfit.IsEnabled = false;
                    txbx_PATakeProfit.IsEnabled = false;
                    txbx_OtstupStopLimit.IsEnabled = true;
                    txbx_SpredStopLimit.IsEnabled = true;
                    txbx_ProfitLimitOrder.IsEnabled = false;
                }
                if (((ComboBox)sender).SelectedValue.ToString() == "Тейк-профит")
                {
                    txbx_OtstupTakeProfit.IsEnabled = true;
                    txbx_SpredTakeProfit.IsEnabled = true;
                    txbx_PATakeProfit.IsEnabled = true;
                    txbx_OtstupStopLimit.IsEnabled = false;
                    txbx_SpredStopLimit.IsEnabled = false;
                    txbx_ProfitLimitOrder.IsEnabled = false;
                }
                if (((ComboBox)sender).SelectedValue.ToString() == "Стоп-лимит и тейк-профит")
                {
                    txbx_OtstupTakeProfit.IsEnabled = true;
                    txbx_SpredTakeProfit.IsEnabled = true;
                    txbx_PATakeProfit.IsEnabled = true;
                    txbx_OtstupStopLimit.IsEnabled = true;
                    txbx_SpredStopLimit.IsEnabled = true;
                    txbx_ProfitLimitOrder.IsEnabled = false;
                }
                if (((ComboBox)sender).SelectedValue.ToString() == "Связанная заявка")
                {
                    txbx_OtstupTakeProfit.IsEnabled = false;
                    txbx_SpredTakeProfit.IsEnabled = false;
                    txbx_PATakeProfit.IsEnabled = false;
                    txbx_OtstupStopLimit.IsEnabled = true;
                    txbx_SpredStopLimit.IsEnabled = true;
                    txbx_ProfitLimitOrder.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Copies the form back into the entry whose newGuid matches the selected row. Fields are
        /// assigned in order, so if a numeric box does not parse, the fields after it keep their
        /// old values; the user is told and the history is not written.
        /// </summary>
        private void btn_Save_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only the selected row's newGuid is used. With no selection this cast gives null,
                // reading newGuid throws NullReferenceException, and the bare catch absorbs it.
                tmpRobotsInstrument = (RobotsInstrument)dataGrid1.SelectedItem;

                foreach (var item in RobotsInstruments)
                {
                    if (item.newGuid == tmpRobotsInstrument.newGuid)
                    {
                        item.Instrument = txbx_instrument.Text;
                        item.ClassCode = cmbx_Classcode.Text;
                        item.Run = cmbx_Run.SelectedValue.ToString();
                        item.AccountForts = txbx_AccountForts.Text;
                        item.DepoMMVB = txbx_DepoMMVB.Text;
                        item.ClientCode = txbx_ClientCode.Text;
                        item.Lotnost = cmbx_Lotnost.Text;
                        item.TypeStops = cmbx_TypeStops.Text;
                        item.EdIzm = cmbx_EdIzm.Text;
                        // Commas become dots before an invariant-culture parse, so "1,5" and "1.5"
                        // both give 1.5. An empty box raises FormatException, so each of the six
                        // boxes needs a number, even a disabled one.
                        item.OtstupStopLimit = Convert.ToDouble(txbx_OtstupStopLimit.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                        item.SpredStopLimit = Convert.ToDouble(txbx_SpredStopLimit.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                        item.PATakeProfit = Convert.ToDouble(txbx_PATakeProfit.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                        item.OtstupTakeProfit = Convert.ToDouble(txbx_OtstupTakeProfit.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                        item.SpredTakeProfit = Convert.ToDouble(txbx_SpredTakeProfit.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                        item.ProfitLimitOrder = Convert.ToDouble(txbx_ProfitLimitOrder.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                    }
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                MessageBox.Show("В числовом поле не число. История не сохранена.");
                return;
            }
            catch { }

            // Both history writes run unless a number failed to parse, even when nothing was copied.
            history.SaveTXT();
            history.Save();
        }

        /// <summary>
        /// Clears the form and then adds an entry. Selecting the new row loads that entry's own
        /// values back into the form, and AddParametersCmbx then resets the combos to their first
        /// items.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            txbx_instrument.Text = "";
            cmbx_Classcode.SelectedIndex = 0;
            cmbx_Run.SelectedIndex = 0;
            txbx_AccountForts.Text = "";
            txbx_DepoMMVB.Text = "";
            txbx_ClientCode.Text = "";
            cmbx_Lotnost.SelectedIndex = 0;
            cmbx_TypeStops.SelectedIndex = 0;
            cmbx_EdIzm.SelectedIndex = 0;
            txbx_OtstupStopLimit.Text = "";
            txbx_SpredStopLimit.Text = "";
            txbx_PATakeProfit.Text = "";
            txbx_OtstupTakeProfit.Text = "";
            txbx_SpredTakeProfit.Text = "";
            txbx_ProfitLimitOrder.Text = "";

            AddNewRobotsInstrument();
        }
        /// <summary>
        /// The new entry gets a fresh Guid as newGuid, the key that Save, select and delete match
        /// on. It is added at the end and selected, which raises dataGrid1_SelectionChanged.
        /// </summary>
        public void AddNewRobotsInstrument()
        {
            RobotsInstrument robots = new RobotsInstrument();

            robots.newGuid = Guid.NewGuid();
            RobotsInstruments.Add(robots);

            dataGrid1.SelectedIndex = dataGrid1.Items.Count - 1;

            AddParametersCmbx();
        }

        /// <summary>
        /// Numbers are written with the current culture's ToString, so 1.5 may show as "1,5";
        /// Save's comma-to-dot step reads either form back. When the selection becomes empty, for
        /// example after a delete, newGuid throws on null. The bare catch absorbs that, and the
        /// form keeps its previous contents.
        /// </summary>
        private void dataGrid1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                tmpRobotsInstrument = (RobotsInstrument)((DataGrid)sender).SelectedItem;

                foreach (var item in RobotsInstruments)
                {
                    if (item.newGuid == tmpRobotsInstrument.newGuid)
                    {
                        txbx_instrument.Text = item.Instrument;
                        cmbx_Classcode.Text = item.ClassCode;
                        cmbx_Run.Text = item.Run;
                        txbx_AccountForts.Text = item.AccountForts;
                        txbx_DepoMMVB.Text = item.DepoMMVB;
                        txbx_ClientCode.Text = item.ClientCode;
                        cmbx_Lotnost.Text = item.Lotnost;
                        cmbx_TypeStops.Text = item.TypeStops;
                        cmbx_EdIzm.Text = item.EdIzm;
                        txbx_OtstupStopLimit.Text = item.OtstupStopLimit.ToString();
                        txbx_SpredStopLimit.Text = item.SpredStopLimit.ToString();
                        txbx_PATakeProfit.Text = item.PATakeProfit.ToString();
                        txbx_OtstupTakeProfit.Text = item.OtstupTakeProfit.ToString();
                        txbx_SpredTakeProfit.Text = item.SpredTakeProfit.ToString();
                        txbx_ProfitLimitOrder.Text = item.ProfitLimitOrder.ToString();
                    }
                }
            }
            catch { }
        }
        //удаление инструмента (робота)
        private void button2_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                tmpRobotsInstrument = (RobotsInstrument)dataGrid1.SelectedItem;

                foreach (var item in RobotsInstruments)
                {
                    // Entries are matched by newGuid. A null selection throws here, and the bare
                    // catch leaves the list unchanged.
                    if (item.newGuid == tmpRobotsInstrument.newGuid)
                        RobotsInstruments.Remove(item);
                }
            }
            catch { }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void MenuItem_Click_2(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Opens the Config folder the same way MenuItem_Click opens the Logs folder.
        /// </summary>
        private void MenuItem_Click_2ConfigFile(object sender, RoutedEventArgs e)
        {
            string path = Properties.Settings.Default.Config;

            if (System.IO.Directory.Exists(path))
                System.Diagnostics.Process.Start("explorer", path);
        }

        /// <summary>
        /// Show does not block, and each click creates a new About window.
        /// </summary>
        private void MenuItem_Click_About(object sender, RoutedEventArgs e)
        {
            View.About about = new View.About();
            about.Show();
        }

        /// <summary>
        /// Reads the box from sender, so it works for any TextBox it is attached to. A digit
        /// passes, and "." or "," passes only when the box has neither yet. For example, "," typed
        /// into "12" is accepted, but "." typed into "1,2" is blocked. Anything else is rejected,
        /// including a minus sign.
        /// </summary>
        private void txbx_OtstupStopLimit_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Если это не цифра, то хендлим событие, заставляя игнорировать введенный текст
            if (!Char.IsDigit(e.Text, 0)) e.Handled = true;
            // если введена точка или запятая, а в поле их ещё нет, то разрешаем ввод
            if ((e.Text.IndexOf('.') == 0 || e.Text.IndexOf(',') == 0) && ((TextBox)sender).Text.IndexOf('.') == -1
                && ((TextBox)sender).Text.IndexOf(',') == -1) e.Handled = false;
        }
    }
}
