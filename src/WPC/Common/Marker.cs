/*
 * Plain data types for markers and the wire display: the Marker struct, the AEH colour-code choice
 * that the settings read from ColorCode, two enums of selectable fields stored as integers in
 * setting.ini, and the WireVariants codes that GetSQLFilter turns into cross-section values.
 */
namespace WPC.Common
{
    public struct Marker
    {

        public string ArtNo;

        public string Typ;

        public bool EndLess;

        public bool ProjectFiled;

    }

    public enum AEH_Darstellungen
    {

        WM, DIN, Other

    }
    public enum Verdrahtungsmerkmal
    {
        none,
        bmk,
        Projektname,
        wire_Buendel,
        wire_Beschriftung_Quelle_previous,
        wire_Beschriftung_Ziel_previous,
        wire_CrimpLaenge,
        wire_Parameter_1,
        wire_Parameter_2,
        wire_Parameter_3,
        wire_Parameter_4,
        wire_Parameter_5,
        wire_Parameter_6,
        wire_Parameter_7,
        wire_Parameter_8,
        wire_Parameter_9,
        wire_Parameter_10


    }
    /// <summary>
    /// Uses the same names as Verdrahtungsmerkmal but different numbers from 4 upward, so the two
    /// enums cannot be cast into each other.
    /// </summary>
    public enum MontagehinweisMerkmal
    {
        none,
        bmk,
        Projektname,
        wire_Buendel,
        wire_Parameter_1,
        wire_Parameter_2,
        wire_Parameter_3,
        wire_Parameter_4,
        wire_Parameter_5,
        wire_Parameter_6,
        wire_Parameter_7,
        wire_Parameter_8,
        wire_Parameter_9,
        wire_Parameter_10
    }
    /// <summary>
    /// Codes 1 to 16 are not in size order, and 0 has no member; the settings use 0 to mean no
    /// cross-section filter.
    /// </summary>
    public enum WireVariants
    {
        Wire0_50 = 1,
        Wire0_75 = 2,
        Wire1_00 = 3,
        Wire1_50 = 4,
        Wire2_50 = 5,
        Wire0_08 = 6,
        Wire0_14 = 7,
        Wire0_25 = 8,
        Wire0_34 = 9,
     
       Wire4_00 = 10,     Wire6_00 = 11,      Wire10_00 = 12,     Wire16_0 = 13,     Wire25_0 = 14,     Wire35_0 = 15,    Wire50_0 = 16
    }
}
