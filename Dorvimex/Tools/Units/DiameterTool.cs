/*
 * Maps a nominal pipe size string such as "DN50" to a display line pairing millimetres with
 * inches, falling back to "Other". GetDescriptionByDN appends "mm" and hands the text to
 * GetDescriptionByDNSearch, which does a prefix match over a fixed table.
 */
using System;

namespace Dorvimex.Tools.Units
{
    /// <summary>
    /// problem diameter
    /// </summary>
    public static class DiameterTool
    {
        /// <summary>
        /// Scans the table from its last entry down to index 1 and returns the first entry that
        /// starts with dn, so index 0 is reached only as the fallback. Matching is by prefix and
        /// every entry begins with "DN". "DN1" alone matches several entries and returns the last,
        /// "DN1500mm - 60inch", while "50mm" matches none and gives "Other".
        /// </summary>
        public static string GetDescriptionByDNSearch(string dn)
        {
            string sdn = dn.ToString();
            for (int i = dnDescription.Length - 1; i > 0; i--)
                if (dnDescription[i].StartsWith(sdn))
                    return dnDescription[i];
            return dnDescription[0];
        }

        /// <summary>
        /// Appending "mm" stops a size from matching a longer one with the same digits: "DN10"
        /// becomes "DN10mm", which matches only "DN10mm - 3/8inch" and not "DN100mm". A null dns
        /// becomes "mm" and yields "Other".
        /// </summary>
        public static string GetDescriptionByDN(string dns)
        {
            try
            {
                return GetDescriptionByDNSearch(dns + "mm");
            }
            catch (Exception)
            {
                return dns;
            }
        }

        /// <summary>
        /// Index 0 is the fallback text; every other entry must start with "DN&lt;size&gt;mm" for
        /// the lookup to find it. Entries are in ascending size except the last.
        /// </summary>
        static string[] dnDescription = new string[]
                                           {
                                               "Other",
                                               "DN6mm - 1/8inch",
                                               "DN8mm - 1/4inch",
                                               "DN10mm - 3/8inch",
                                               "DN15mm - 1/2inch",
                                               "DN20mm - 3/4inch",
                                               "DN25mm - 1inch",
                                               "DN32mm - 1 1/4inch",
                                               "DN40mm - 1 1/2inch",
                                               "DN50mm - 2inch",
                                               "DN65mm - 2 1/2inch" ,
                                               "DN80mm - 3inch",
                                               "DN100mm - 4inch",
                                               "DN125mm - 5inch",
                                               "DN150mm - 6inch",
                                               "DN200mm - 8inch",
                                               "DN250mm - 10inch",
                                               "DN300mm - 12inch",
                                               "DN350mm - 14inch",
                                               "DN400mm - 16inch",
                                               "DN450mm - 18inch",
                                               "DN500mm - 20inch",
                                               "DN550mm - 22inch",
                                               "DN600mm - 24inch",
                                               "DN700mm - 28inch",
                                               "DN750mm - 30inch",
                                               "DN800mm - 32inch",
                                               "DN900mm - 36inch",
                                               "DN1000mm - 40inch",
                                               "DN1050mm - 42inch",
                                               "DN1200mm - 48inch",
                                               "DN1400mm - 54inch",
                                               "DN1600mm - 64inch",
                                               "DN1800mm - 72inch",
                                               "DN2000mm - 80inch",
                                               "DN1500mm - 60inch",
        };
    }
}
