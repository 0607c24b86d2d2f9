/*
 * A lazily created singleton that maps integer result-system codes to event code names. The pairs
 * come from the OrisRSCodesMen and OrisRSCodesWomen enums, pairing each member's value with its
 * name. GetEventCode looks up one gender's table, and GetRsCode searches the men's table before
 * the women's.
 */
using System;
using System.Collections.Generic;


namespace Bravorio.Legacy.Common.Rank.Contracts.ImportExport
{
    public class OrisRSCodes
    {
        private static OrisRSCodes sInstance;
        private Dictionary<int, string> orisRSCodesMen;
        private Dictionary<int, string> orisRSCodesWomen;

        /// <summary>
        /// Enum.GetNames and Enum.GetValues return members in the same value order, so index i
        /// pairs a name with its value. The int[] cast needs int-based enums, and two members
        /// sharing a value would make Add throw.
        /// </summary>
        private OrisRSCodes()
        {
            orisRSCodesMen = new Dictionary<int, string>();
            var keys = Enum.GetNames(typeof(OrisRSCodesMen));
            var values = (int[])Enum.GetValues(typeof(OrisRSCodesMen));
            for (int i = 0; i < keys.Length; i++ )
                orisRSCodesMen.Add(values[i], keys[i]);
                

            orisRSCodesWomen = new Dictionary<int, string>();
            keys = Enum.GetNames(typeof(OrisRSCodesWomen));
            values = (int[])Enum.GetValues(typeof(OrisRSCodesWomen));
            for (int i = 0; i < keys.Length; i++)
                orisRSCodesWomen.Add(values[i], keys[i]);

        }


        public static OrisRSCodes Instance 
        {
            get
            {
                if (sInstance == null)
                    sInstance = new OrisRSCodes();
                return sInstance;
            }
        }

        /// <summary>
        /// Returns null when the code is missing from the chosen gender's table.
        /// </summary>
        public string GetEventCode(int rsc, bool men)
        {
            string code = null;
            if (men && orisRSCodesMen.ContainsKey(rsc))
                code = orisRSCodesMen[rsc];
            else if (!men && orisRSCodesWomen.ContainsKey(rsc))
                code = orisRSCodesWomen[rsc];

            return code;
        }

        public int GetRsCode(string eventCode)
        {
            // Returns -1 when the name is in neither table. A name in both tables yields the men's
            // code, because that table is searched first.
            int rsc = -1;
            if (orisRSCodesMen.ContainsValue(eventCode))
                foreach (var item in orisRSCodesMen.Keys)
                {
                    if (eventCode == orisRSCodesMen[item])
                    {
                        rsc = item;
                        break;
                    }
                }
            if ( rsc == -1 && orisRSCodesWomen.ContainsValue(eventCode))
                foreach (var item in orisRSCodesWomen.Keys)
                {
                    if (eventCode == orisRSCodesWomen[item])
                    {
                        rsc = item;
                        break;
                    }
                }
            return rsc;
        }
    }
}
