using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using InterfaceQpileStops.Data;

namespace InterfaceQpileStops.Config
{
    /// <summary>
    /// Keeps MainWindow.RobotsInstruments in the config folder: History.xml for this program and
    /// History.txt for the trading robot.
    /// </summary>
    public class History
    {
        private readonly XmlSerializer serializer = new XmlSerializer(typeof(List<RobotsInstrument>));

        private static string PathOf(string file)
        {
            return Path.Combine(Properties.Settings.Default.Config, file);
        }

        /// <summary>
        /// Adds the entries of History.xml to the shared list in file order. Before the first
        /// save there is no file, and nothing is loaded.
        /// </summary>
        public void Load()
        {
            if (!File.Exists(PathOf("History.xml")))
                return;
            using (StreamReader reader = new StreamReader(PathOf("History.xml")))
            {
                foreach (RobotsInstrument item in (List<RobotsInstrument>)serializer.Deserialize(reader))
                    MainWindow.RobotsInstruments.Add(item);
            }
        }

        public void Save()
        {
            Directory.CreateDirectory(Properties.Settings.Default.Config);
            using (StreamWriter writer = new StreamWriter(PathOf("History.xml")))
            {
                serializer.Serialize(writer, MainWindow.RobotsInstruments.ToList());
            }
        }

        /// <summary>
        /// Writes the robot's file in the ANSI code page: a line of settings, then a line per
        /// entry.
        /// </summary>
        public void SaveTXT()
        {
            Properties.Settings settings = Properties.Settings.Default;
            List<string> lines = new List<string>();
            lines.Add(Line(settings.Logs, settings.MMVBStartSession, settings.MMVBEndSession,
                settings.FORTSStartSession, settings.FORTSEndSession, settings.FORTSStartDayKliring,
                settings.FORTSEndDayKliring, settings.FORTSStartEveningKliring,
                settings.FORTSEndEveningKliring, settings.IntervalBuf));
            foreach (RobotsInstrument item in MainWindow.RobotsInstruments)
            {
                lines.Add(Line(item.Instrument, item.ClassCode, item.Run, item.AccountForts,
                    item.DepoMMVB, item.ClientCode, item.Lotnost, item.TypeStops, item.EdIzm,
                    item.OtstupStopLimit, item.SpredStopLimit, item.PATakeProfit,
                    item.OtstupTakeProfit, item.SpredTakeProfit, item.ProfitLimitOrder));
            }
            Directory.CreateDirectory(settings.Config);
            File.WriteAllLines(PathOf("History.txt"), lines, Encoding.Default);
        }

        /// <summary>
        /// Joins the fields by ';', numbers with '.' as the decimal separator whatever the culture.
        /// </summary>
        private static string Line(params object[] fields)
        {
            return string.Join(";", fields.Select(field => Convert.ToString(field, CultureInfo.InvariantCulture)));
        }
    }
}
