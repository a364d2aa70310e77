namespace WPC.Properties
{
    /// <summary>
    /// Strongly typed access to the strings and images of Resources.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("WPC.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string Abisolieren
        {
            get { return ResourceManager.GetString("Abisolieren", resourceCulture); }
        }

        internal static string Abisolierlaenge
        {
            get { return ResourceManager.GetString("Abisolierlaenge", resourceCulture); }
        }

        internal static string Abisolierung
        {
            get { return ResourceManager.GetString("Abisolierung", resourceCulture); }
        }

        internal static string AEH
        {
            get { return ResourceManager.GetString("AEH", resourceCulture); }
        }

        internal static string AEH_OKK
        {
            get { return ResourceManager.GetString("AEH_OKK", resourceCulture); }
        }

        internal static string AEH_OKK0
        {
            get { return ResourceManager.GetString("AEH_OKK0", resourceCulture); }
        }

        internal static string AEH_Standard
        {
            get { return ResourceManager.GetString("AEH_Standard", resourceCulture); }
        }

        internal static string AEH_Standard0
        {
            get { return ResourceManager.GetString("AEH_Standard0", resourceCulture); }
        }

        internal static string AEH_twin
        {
            get { return ResourceManager.GetString("AEH_twin", resourceCulture); }
        }

        internal static string AEH_twin0
        {
            get { return ResourceManager.GetString("AEH_twin0", resourceCulture); }
        }

        internal static string als_Standard_festlegen
        {
            get { return ResourceManager.GetString("als_Standard_festlegen", resourceCulture); }
        }

        internal static string Anzahl_anpassen
        {
            get { return ResourceManager.GetString("Anzahl_anpassen", resourceCulture); }
        }

        internal static string Bearbeiten
        {
            get { return ResourceManager.GetString("Bearbeiten", resourceCulture); }
        }

        internal static string Bitte_ein_Trennzeichen_eingebe
        {
            get { return ResourceManager.GetString("Bitte_ein_Trennzeichen_eingebe", resourceCulture); }
        }

        internal static string Bitte_geben_Sie_einen_Projektn
        {
            get { return ResourceManager.GetString("Bitte_geben_Sie_einen_Projektn", resourceCulture); }
        }

        internal static string Bitte_Starten_Sie_das_Programm
        {
            get { return ResourceManager.GetString("Bitte_Starten_Sie_das_Programm", resourceCulture); }
        }

        internal static string Crimplaenge
        {
            get { return ResourceManager.GetString("Crimplaenge", resourceCulture); }
        }

        internal static string Das_Projekt_enthält_mindestens
        {
            get { return ResourceManager.GetString("Das_Projekt_enthält_mindestens", resourceCulture); }
        }

        internal static string Das_Projekt_enthält_mindestens0
        {
            get { return ResourceManager.GetString("Das_Projekt_enthält_mindestens0", resourceCulture); }
        }

        internal static string Das_Projekt_enthält_mindestens1
        {
            get { return ResourceManager.GetString("Das_Projekt_enthält_mindestens1", resourceCulture); }
        }

        internal static string Das_Projekt_enthält_mindestens2
        {
            get { return ResourceManager.GetString("Das_Projekt_enthält_mindestens2", resourceCulture); }
        }

        internal static string Datei_in_das_Wire_Processing_C
        {
            get { return ResourceManager.GetString("Datei_in_das_Wire_Processing_C", resourceCulture); }
        }

        internal static string Die_Custom_Datei_wurde_erfolgr
        {
            get { return ResourceManager.GetString("Die_Custom_Datei_wurde_erfolgr", resourceCulture); }
        }

        internal static string Die_Verbindung_kann_nicht_herg
        {
            get { return ResourceManager.GetString("Die_Verbindung_kann_nicht_herg", resourceCulture); }
        }

        internal static string Die_zugewiesene_PDFDatei_kann_
        {
            get { return ResourceManager.GetString("Die_zugewiesene_PDFDatei_kann_", resourceCulture); }
        }

        internal static string Die_Übertragung_war_erfolgreic
        {
            get { return ResourceManager.GetString("Die_Übertragung_war_erfolgreic", resourceCulture); }
        }

        internal static string Dimension
        {
            get { return ResourceManager.GetString("Dimension", resourceCulture); }
        }

        internal static string Eplan_Exportdatei_nicht_gefund
        {
            get { return ResourceManager.GetString("Eplan_Exportdatei_nicht_gefund", resourceCulture); }
        }

        internal static string Es_existiert_bereits_ein_Defau
        {
            get { return ResourceManager.GetString("Es_existiert_bereits_ein_Defau", resourceCulture); }
        }

        internal static string Es_existiert_bereits_ein_Defau0
        {
            get { return ResourceManager.GetString("Es_existiert_bereits_ein_Defau0", resourceCulture); }
        }

        internal static string Es_existiert_bereits_ein_Defau1
        {
            get { return ResourceManager.GetString("Es_existiert_bereits_ein_Defau1", resourceCulture); }
        }

        internal static string Es_sind_keine_Daten_für_die_Üb
        {
            get { return ResourceManager.GetString("Es_sind_keine_Daten_für_die_Üb", resourceCulture); }
        }

        internal static string Es_wurden_leider_keine_Geräte_
        {
            get { return ResourceManager.GetString("Es_wurden_leider_keine_Geräte_", resourceCulture); }
        }

        internal static string Farbe
        {
            get { return ResourceManager.GetString("Farbe", resourceCulture); }
        }

        internal static string Fehler_beim_Lesen_der_Datei
        {
            get { return ResourceManager.GetString("Fehler_beim_Lesen_der_Datei", resourceCulture); }
        }

        internal static string Fehler_beim_Speichern_der_Date
        {
            get { return ResourceManager.GetString("Fehler_beim_Speichern_der_Date", resourceCulture); }
        }

        internal static string Hinzufügen
        {
            get { return ResourceManager.GetString("Hinzufügen", resourceCulture); }
        }

        internal static string Insulated_flat_female_lug
        {
            get { return ResourceManager.GetString("Insulated_flat_female_lug", resourceCulture); }
        }

        internal static string Insulated_flat_female_lug0
        {
            get { return ResourceManager.GetString("Insulated_flat_female_lug0", resourceCulture); }
        }

        internal static string Insulated_flat_male_lug
        {
            get { return ResourceManager.GetString("Insulated_flat_male_lug", resourceCulture); }
        }

        internal static string Insulated_flat_male_lug0
        {
            get { return ResourceManager.GetString("Insulated_flat_male_lug0", resourceCulture); }
        }

        internal static string Insulated_Fork_lug
        {
            get { return ResourceManager.GetString("Insulated_Fork_lug", resourceCulture); }
        }

        internal static string Insulated_Fork_lug0
        {
            get { return ResourceManager.GetString("Insulated_Fork_lug0", resourceCulture); }
        }

        internal static string Insulated_pin_lug
        {
            get { return ResourceManager.GetString("Insulated_pin_lug", resourceCulture); }
        }

        internal static string Insulated_pin_lug0
        {
            get { return ResourceManager.GetString("Insulated_pin_lug0", resourceCulture); }
        }

        internal static string Insulated_ring_lug
        {
            get { return ResourceManager.GetString("Insulated_ring_lug", resourceCulture); }
        }

        internal static string Insulated_ring_lug0
        {
            get { return ResourceManager.GetString("Insulated_ring_lug0", resourceCulture); }
        }

        internal static string IS_Fehler_beim_Zurücksetzen_de
        {
            get { return ResourceManager.GetString("IS_Fehler_beim_Zurücksetzen_de", resourceCulture); }
        }

        internal static string keine
        {
            get { return ResourceManager.GetString("keine", resourceCulture); }
        }

        internal static string Keine_Bearbeitung
        {
            get { return ResourceManager.GetString("Keine_Bearbeitung", resourceCulture); }
        }

        internal static string Leiterlänge_mm
        {
            get { return ResourceManager.GetString("Leiterlänge_mm", resourceCulture); }
        }

        internal static string Leiterlänge_Zoll
        {
            get { return ResourceManager.GetString("Leiterlänge_Zoll", resourceCulture); }
        }

        internal static string Leiterquerschnitt_anpassen
        {
            get { return ResourceManager.GetString("Leiterquerschnitt_anpassen", resourceCulture); }
        }

        internal static string Löschen
        {
            get { return ResourceManager.GetString("Löschen", resourceCulture); }
        }

        internal static string Maximieren
        {
            get { return ResourceManager.GetString("Maximieren", resourceCulture); }
        }

        internal static string Möchten_nach_per_USB_angebunde
        {
            get { return ResourceManager.GetString("Möchten_nach_per_USB_angebunde", resourceCulture); }
        }

        internal static string Möchten_Sie_die_Beschriftungsm
        {
            get { return ResourceManager.GetString("Möchten_Sie_die_Beschriftungsm", resourceCulture); }
        }

        internal static string Möchten_Sie_wirklich_das_WPC_S
        {
            get { return ResourceManager.GetString("Möchten_Sie_wirklich_das_WPC_S", resourceCulture); }
        }

        internal static string Möchten_Sie_wirklich_den_Leite
        {
            get { return ResourceManager.GetString("Möchten_Sie_wirklich_den_Leite", resourceCulture); }
        }

        internal static string Möchten_wirklich_Sie_die_Verar
        {
            get { return ResourceManager.GetString("Möchten_wirklich_Sie_die_Verar", resourceCulture); }
        }

        internal static string Möchtest_Sie_Ihre_änderungen_v
        {
            get { return ResourceManager.GetString("Möchtest_Sie_Ihre_änderungen_v", resourceCulture); }
        }

        internal static string none
        {
            get { return ResourceManager.GetString("none", resourceCulture); }
        }

        internal static string Pfad_darf_nicht_leer_sein
        {
            get { return ResourceManager.GetString("Pfad_darf_nicht_leer_sein", resourceCulture); }
        }

        internal static string Pflicht_Merkmal_Anzahlleiter_i
        {
            get { return ResourceManager.GetString("Pflicht_Merkmal_Anzahlleiter_i", resourceCulture); }
        }

        internal static string Pflicht_Merkmal_Leiterquerschn
        {
            get { return ResourceManager.GetString("Pflicht_Merkmal_Leiterquerschn", resourceCulture); }
        }

        internal static string Standard_Source_Target
        {
            get { return ResourceManager.GetString("Standard_Source_Target", resourceCulture); }
        }

        internal static string stripping
        {
            get { return ResourceManager.GetString("stripping", resourceCulture); }
        }

        internal static string Tool_schließen
        {
            get { return ResourceManager.GetString("Tool_schließen", resourceCulture); }
        }

        internal static string Übernehmen
        {
            get { return ResourceManager.GetString("Übernehmen", resourceCulture); }
        }

        internal static string USB_WPC_System_hinzufügen
        {
            get { return ResourceManager.GetString("USB_WPC_System_hinzufügen", resourceCulture); }
        }

        internal static string Verbindung_ist_hergestellt
        {
            get { return ResourceManager.GetString("Verbindung_ist_hergestellt", resourceCulture); }
        }

        internal static string Verbindung_kann_nicht_hergeste
        {
            get { return ResourceManager.GetString("Verbindung_kann_nicht_hergeste", resourceCulture); }
        }

        internal static string Verbindung_testen
        {
            get { return ResourceManager.GetString("Verbindung_testen", resourceCulture); }
        }

        internal static string Verkleinern
        {
            get { return ResourceManager.GetString("Verkleinern", resourceCulture); }
        }

        internal static string Wollen_Sie_wirklich_die_markie
        {
            get { return ResourceManager.GetString("Wollen_Sie_wirklich_die_markie", resourceCulture); }
        }

        internal static string WPC
        {
            get { return ResourceManager.GetString("WPC", resourceCulture); }
        }

        internal static string WPS_System_hinzufügen
        {
            get { return ResourceManager.GetString("WPS_System_hinzufügen", resourceCulture); }
        }

        internal static string WPS_System_löschen
        {
            get { return ResourceManager.GetString("WPS_System_löschen", resourceCulture); }
        }

        internal static string Zoll
        {
            get { return ResourceManager.GetString("Zoll", resourceCulture); }
        }

        internal static System.Drawing.Bitmap endbearbeitung32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("endbearbeitung32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap Import1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Import1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap laenge32
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("laenge32", resourceCulture); }
        }

        internal static System.Drawing.Bitmap redo_Icon
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("redo_Icon", resourceCulture); }
        }

        internal static System.Drawing.Bitmap settings
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("settings", resourceCulture); }
        }

        internal static System.Drawing.Bitmap undoIcon
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("undoIcon", resourceCulture); }
        }
    }
}
