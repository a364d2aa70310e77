/*
 * Data types for labelling: two element structs that pair a type value with its text, and the
 * Merkmale enum of fields a Wpc file can carry.
 */
using System.Windows.Forms;


namespace WPC
{
    /// <summary>
    /// The two element structs differ only in the FormBeschriftung type enum they use,
    /// BeschrifungsTyp or BeschrifungsTypE3.
    /// </summary>
    public struct BeschriftungsElement
    {
        public FormBeschriftung.BeschrifungsTyp Typ;
        public string Value;
    }

    public struct BeschriftungsElementE3
    {
        public FormBeschriftung.BeschrifungsTypE3 Typ;
        public string Value;
    }

    /// <summary>
    /// Mögliche Merkmale einer Wpc Datei
    /// </summary>
    public enum Merkmale
    {
        /// <summary>
        /// Members have no explicit values, so they are numbered 0 to 48 in declaration order.
        /// Inserting a member shifts every later value, which changes any stored integer.
        /// </summary>
        VFunktionaleZuordnungQ,
        VAnlageQ,
        VAustellungsOrtQ,
        VEinbauOrtQ,
        VBMKQ,
        VUntergeornetesBMKQ,
        VKabelLaenge,
        VAnzahlKabel,
        VKabelQuerschnitt,
        VKabelfarbe,
        VNameAnschlussQ,
        VBeschriftungQ,
        VFunktionaleZuordnungZ,
        VAnlageZ,
        VAustellungsOrtZ,
        VEinbauOrtZ,
        VBMKZ,
        VUntergeornetesBMKZ,
        VNameAnschlussZ,
        VBeschriftungZ,
        VMarkerTyp,
        VBeschriftungsPos,
        VAnzahlMarker,
        VAbisolierLaenge,
        VLeiterEndBearbeitung_Quelle,
        VLeiterEndBearbeitung_Ziel,
        VFarbAderendHuelse,
        VCrimpLaenge,
        VKabelQuerschnittAWG,
        VKabelLaengeInch,
        VWireID_E3,
        VPotentialname_E3,
        VInternesBMKQuelle_E3,
        VInternesBMKZiel_E3,
        VBuendel,
        Vindividueller_Parameter_1,
        Vindividueller_Parameter_2,
        Vindividueller_Parameter_3,
        Vindividueller_Parameter_4,
        Vindividueller_Parameter_5,
        Vindividueller_Parameter_6,
        Vindividueller_Parameter_7,
        Vindividueller_Parameter_8,
        Vindividueller_Parameter_9,
        Vindividueller_Parameter_10,
        VAbisolierLaengeZiel,
        VCrimpLaengeZiel,
        VDimension_Quelle,
        VDimension_Ziel
    }
}
