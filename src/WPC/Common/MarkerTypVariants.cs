using System.Collections.Generic;

namespace WPC.Common
{
    /// <summary>
    /// The markers offered for one wire cross-section, as listed in data\value.xml.
    /// </summary>
    public class MarkerTypVariants
    {
        public WireVariants WireVariants;

        public List<Marker> Markers = new List<Marker>();

        public void AddMarkerTyp(string artNo, string typ, bool endless, bool projectFiled)
        {
            Markers.Add(new Marker { ArtNo = artNo, Typ = typ, EndLess = endless, ProjectFiled = projectFiled });
        }
    }
}
