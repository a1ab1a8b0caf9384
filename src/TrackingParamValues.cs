/*
 * Keeps up to five distinct values for one tracking parameter, oldest first, under a lower-cased
 * parameter name, as a data contract.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using C2Common;
using System.Runtime.Serialization;

namespace MessageComposition.Dialogs
{
    [DataContract(Namespace = "http://www.calnelia.com/EmailTracking")]
    class TrackingParamValues
    {
        private const int m_paramValuesMaxCount = 5;

        [DataMember]
        public List<string> Values { get; set; }

        [DataMember]
        public string ParamName { get; private set; }

        public TrackingParamValues() { }

        public TrackingParamValues(string strParamName)
        {
            Ensure.ParamNotNull(strParamName, "strParamName");
            ParamName = strParamName.ToLower();
            Values = new List<string>();
        }

        /// <summary>
        /// A repeated value stays at its current position and is not moved to the end. Otherwise
        /// the oldest entries are dropped until there is room, so adding a sixth value removes the
        /// first.
        /// </summary>
        public void Add(string strValue)
        {
            if (Values.Any(x => x == strValue))
                return;

            while (Values.Count >= m_paramValuesMaxCount)
            {
                Values.RemoveAt(0);
            }

            Values.Add(strValue);            
        }
    }
}
