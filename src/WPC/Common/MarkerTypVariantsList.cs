using System.Collections.Generic;
using System.Linq;

namespace WPC.Common
{
    /// <summary>
    /// The marker variants of all cross-sections.
    /// </summary>
    public class MarkerTypVariantsList : List<MarkerTypVariants>
    {
        /// <summary>
        /// The marker types of the given cross-section, in file order.
        /// </summary>
        public List<string> MarkerTypList(WireVariants wireVariants)
        {
            return this.Where(v => v.WireVariants == wireVariants).SelectMany(v => v.Markers).Select(m => m.Typ).ToList();
        }

        public List<string> MarkerTypDistinctList()
        {
            return this.SelectMany(v => v.Markers).Select(m => m.Typ).Distinct().ToList();
        }

        /// <summary>
        /// True when a marker with this article number is marked project_filed.
        /// </summary>
        public bool HasProjectField(string artNo)
        {
            return this.SelectMany(v => v.Markers).Any(m => m.ArtNo == artNo && m.ProjectFiled);
        }
    }
}
