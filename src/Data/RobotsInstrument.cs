/*
 * Holds one table row in private fields behind public properties, and every setter goes through
 * Set, which stores the value and then notifies listeners by property name. History serializes
 * lists of these rows to History.xml, and writes the same values except newGuid as one
 * semicolon-separated line per row in History.txt.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace InterfaceQpileStops.Data
{
    /// <summary>
    /// One row of the table: an instrument, its accounts and the stops that the robot places for
    /// it. Every property raises PropertyChanged, so the grid shows what Сохранить copies in.
    /// </summary>
    public class RobotsInstrument : INotifyPropertyChanged
    {
        private Guid _newGuid;
        private string _instrument, _classCode, _run, _accountForts, _depoMMVB, _clientCode,
            _lotnost, _typeStops, _edIzm;
        /// <summary>
        /// History.SaveTXT writes these doubles with the invariant culture, so 1.5 becomes "1.5"
        /// and never "1,5".
        /// </summary>
        private double _otstupStopLimit, _spredStopLimit, _paTakeProfit, _otstupTakeProfit,
            _spredTakeProfit, _profitLimitOrder;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// newGuid round-trips through History.xml but is left out of the robot's History.txt line.
        /// </summary>
        public Guid newGuid { get { return _newGuid; } set { Set(ref _newGuid, value); } }
        public string Instrument { get { return _instrument; } set { Set(ref _instrument, value); } }
        public string ClassCode { get { return _classCode; } set { Set(ref _classCode, value); } }
        public string Run { get { return _run; } set { Set(ref _run, value); } }
        public string AccountForts { get { return _accountForts; } set { Set(ref _accountForts, value); } }
        public string DepoMMVB { get { return _depoMMVB; } set { Set(ref _depoMMVB, value); } }
        public string ClientCode { get { return _clientCode; } set { Set(ref _clientCode, value); } }
        public string Lotnost { get { return _lotnost; } set { Set(ref _lotnost, value); } }
        public string TypeStops { get { return _typeStops; } set { Set(ref _typeStops, value); } }
        public string EdIzm { get { return _edIzm; } set { Set(ref _edIzm, value); } }
        public double OtstupStopLimit { get { return _otstupStopLimit; } set { Set(ref _otstupStopLimit, value); } }
        public double SpredStopLimit { get { return _spredStopLimit; } set { Set(ref _spredStopLimit, value); } }
        public double PATakeProfit { get { return _paTakeProfit; } set { Set(ref _paTakeProfit, value); } }
        public double OtstupTakeProfit { get { return _otstupTakeProfit; } set { Set(ref _otstupTakeProfit, value); } }
        public double SpredTakeProfit { get { return _spredTakeProfit; } set { Set(ref _spredTakeProfit, value); } }
        public double ProfitLimitOrder { get { return _profitLimitOrder; } set { Set(ref _profitLimitOrder, value); } }

        /// <summary>
        /// CallerMemberName fills name with the calling property, so setting ClientCode raises
        /// PropertyChanged for "ClientCode". The event fires on every set, even when the new value
        /// equals the old one.
        /// </summary>
        private void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            field = value;
            // When nobody has subscribed, the null-conditional call skips the notification.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
