/*
 * Every text and value list here is built fresh at each read, in the language isEnglisch holds at
 * that moment, so flipping the flag changes what the next read returns and leaves earlier results
 * as they were. Most texts go through T, which picks the second spelling when isEnglisch is set.
 * The value lists put their header in slot 0 and their choices after it. Wirkfunktion is the only
 * list with a setter: it stores bare names and its getter adds the header in front. GuiTexteForm1
 * and TextchangeLanguageF together turn a button text already shown into the other language.
 */
namespace UVPadAnlagenmodus
{
    /// <summary>
    /// The German and English texts and value lists of the Config Tool. Every array has its header
    /// in slot 0; isEnglisch picks the language of every text.
    /// </summary>
    public class AnlageSettings
    {
        /// <summary>
        /// Read on every access and never cached, so a text handed out earlier keeps the language
        /// it was read in.
        /// </summary>
        public bool isEnglisch = false;
        public DeviceInfo _DeviceInfo;

        /// <summary>
        /// Holds names without a header; while it is still empty, Wirkfunktion yields the header
        /// alone.
        /// </summary>
        private string[] wirkfunktionen = new string[0];
        /// <summary>
        /// The text last stored through TextchangeLanguageF's setter, which its getter looks up.
        /// </summary>
        private string textchange = "";

        /// <summary>Column 0 German, column 1 English; row 7 is the connect button while it searches.</summary>
        public string[,] GuiTexteForm1 =
        {
            { "Verbinden", "Connect" },
            { "Trennen", "Disconnect" },
            { "Anlagen speichern", "Save setups" },
            { "Informationen", "Information" },
            { "DE", "DE" },
            { "EN", "EN" },
            { "Anlagen Index", "Setup index" },
            { "Abbrechen", "Cancel" },
        };

        /// <summary>
        /// Used by the single texts and by the lists whose choices are the same in both languages;
        /// Empfindlichkeit and Gain instead pick a whole array.
        /// </summary>
        private string T(string deutsch, string englisch)
        {
            return isEnglisch ? englisch : deutsch;
        }

        public string[] TInt
        {
            // A new array on each read, so a caller may change its copy without affecting later
            // reads.
            get { return new[] { T("Integrationszeit", "Integration time"), "10 ms", "50 ms", "100 ms", "200 ms", "500 ms", "1000 ms" }; }
        }

        /// <summary>Slot 4 is the choice that unlocks gain and integration time.</summary>
        public string[] Empfindlichkeit
        {
            // The slot order is the same in both languages, so a stored index means the same
            // choice whichever language is active.
            get { return isEnglisch ? new[] { "Sensitivity", "low", "auto", "high", "manual" } : new[] { "Empfindlichkeit", "niedrig", "auto", "hoch", "manuell" }; }
        }

        /// <summary>The device's action functions behind the header; set with the names alone.</summary>
        public string[] Wirkfunktion
        {
            get
            {
                // One slot longer than the stored names: with three names the list has four
                // entries, and the names land in slots 1 to 3.
                string[] liste = new string[wirkfunktionen.Length + 1];
                liste[0] = T("Wirkfunktion", "Action function");
                wirkfunktionen.CopyTo(liste, 1);
                return liste;
            }
            // Stored as given, without a copy; a null stored here makes the next get throw at
            // wirkfunktionen.Length.
            set { wirkfunktionen = value; }
        }

        /// <summary>Header, number of steps, step in seconds.</summary>
        public string[] DelayMax
        {
            // Not a list of choices: twelve steps of five seconds span 60 s.
            get { return new[] { T("Verzögerung", "Delay"), "12", "5" }; }
        }

        /// <summary>Slot 1 is no gain.</summary>
        public string[] Gain
        {
            // The order is off, low, high in both languages, so index 1 means no gain either way.
            get { return isEnglisch ? new[] { "Gain", "off", "low", "high" } : new[] { "Verstärkung", "aus", "niedrig", "hoch" }; }
        }

        public string[] Messdauer
        {
            get { return new[] { T("Messdauer", "Measuring time"), "10 s", "30 s", "1 min", "5 min", "10 min", "30 min", "60 min" }; }
        }

        /// <summary>
        /// Each Name_ pair is the long header followed by a short label; the short labels Tint and
        /// Delay stay the same in both languages.
        /// </summary>
        public string[] Name_TInt { get { return new[] { T("Integrationszeit", "Integration time"), "Tint" }; } }
        public string[] Name_Empf { get { return new[] { T("Empfindlichkeit", "Sensitivity"), T("Empf.", "Sens.") }; } }
        public string[] Name_Messdauer { get { return new[] { T("Messdauer", "Measuring time"), T("Dauer", "Time") }; } }
        public string[] Name_DelayMax { get { return new[] { T("Verzögerung", "Delay"), "Delay" }; } }

        /// <summary>
        /// The same word in both languages, so it bypasses T.
        /// </summary>
        public string Name { get { return "Name"; } }
        public string Anlage { get { return T("Anlagen Index", "Setup index"); } }

        public string Tip0 { get { return T("Name der Anlage (höchstens 10 Zeichen)", "Name of the setup (10 characters at most)"); } }
        public string Tip1 { get { return T("Empfindlichkeit; nur bei \"manuell\" sind Verstärkung und Integrationszeit wählbar", "Sensitivity; gain and integration time can be chosen only with \"manual\""); } }
        public string Tip2 { get { return T("Integrationszeit; ab dem vierten Eintrag nur mit Verstärkung", "Integration time; from the fourth entry on only with a gain"); } }
        public string Tip3 { get { return T("Wirkfunktion der Messung", "Action function of the measurement"); } }
        public string Tip4 { get { return T("Verzögerung bis zum Start der Messung", "Delay before the measurement starts"); } }
        public string Tip5 { get { return T("Dauer der Messung", "Duration of the measurement"); } }
        public string Tip6 { get { return T("Verstärkung", "Gain"); } }

        public string Fehler { get { return T("Fehler", "Error"); } }
        public string Fehler1 { get { return T("Das Gerät hat mit einer anderen Anlage geantwortet.", "The device answered for another setup."); } }
        public string Fehler2 { get { return T("Eine Integrationszeit über dem dritten Eintrag braucht eine Verstärkung.", "An integration time above the third entry needs a gain."); } }
        public string Fehler3 { get { return T("Fehler beim Lesen der Anlage ", "Error reading setup "); } }
        public string Fehler4 { get { return T("Kein Gerät gefunden.", "No device found."); } }
        public string Fehler5 { get { return T("Die Firmware des Geräts ist zu alt. Bitte aktualisieren Sie das Gerät.", "The device's firmware is too old. Please update the device."); } }
        public string Fehler6 { get { return T("Die Schnittstelle kann nicht geöffnet werden.", "The port cannot be opened."); } }
        public string Fehler7 { get { return T("Diese Zelle ist gesperrt.", "This cell is locked."); } }
        public string Fehler8 { get { return T("Fehler beim Schreiben in das Gerät.", "Error writing to the device."); } }
        public string Fehler9 { get { return T("Das Gerät hat einen ungültigen Wert gesendet.", "The device sent a value out of range."); } }
        public string Fehler10 { get { return T("Eine geänderte Anlage enthält Fehler und wird nicht gespeichert.", "A changed setup holds errors and is not saved."); } }

        public string Meldung1 { get { return T("Lese Anlage ", "Reading setup "); } }
        public string Meldung2 { get { return T("Alle Anlagen gelesen.", "All setups read."); } }
        public string Meldung3 { get { return T("Suche Gerät...\nEin Klick bricht die Suche ab.", "Searching for the device...\nA click cancels the search."); } }
        public string Meldung4 { get { return T("Verbindung getrennt.", "Disconnected."); } }
        public string Meldung11 { get { return T("Schreibe Anlage ", "Writing setup "); } }
        public string Meldung31 { get { return T("Die Suche wurde abgebrochen. Schnittstelle von Hand wählen?", "The search was cancelled. Choose the port by hand?"); } }
        public string Meldung32 { get { return T("Bitte die Schnittstelle des Geräts wählen:", "Please choose the device's port:"); } }

        public string b_ConnectText(bool verbinden)
        {
            // The row comes from the wanted action and the column from the language: verbinden
            // false with English on gives row 1, column 1, "Disconnect".
            return GuiTexteForm1[verbinden ? 0 : 1, isEnglisch ? 1 : 0];
        }

        /// <summary>Set with a text in the current language; read back in the other one.</summary>
        public string TextchangeLanguageF
        {
            get
            {
                // The column of the current language; 1 - von is the other language's column.
                int von = isEnglisch ? 1 : 0;
                // The first matching row wins; rows 4 and 5 have equal columns, so "DE" and "EN"
                // come back unchanged.
                for (int i = 0; i < GuiTexteForm1.GetLength(0); i++)
                {
                    // With isEnglisch false and "Trennen" stored, row 1 matches and "Disconnect"
                    // is returned.
                    if (GuiTexteForm1[i, von] == textchange) { return GuiTexteForm1[i, 1 - von]; }
                }
                // Returned for any text that is not in the current language's column, for example
                // when isEnglisch was flipped between the set and the get.
                return "?ERRORTEXT?";
            }
            set { textchange = value; }
        }
    }
}
