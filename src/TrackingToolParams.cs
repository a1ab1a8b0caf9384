/*
 * Groups the remembered parameter values of one tracking tool into a data contract. AddParam finds
 * or creates a parameter's entry and adds a value to it. GetParams looks an entry up by name
 * without regard to case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace MessageComposition.Dialogs
{
    [DataContract(Namespace = "http://www.calnelia.com/EmailTracking")]
    class TrackingToolParams
    {
        [DataMember]
        public List<TrackingParamValues> Params { get; set; }

        [DataMember]
        public string TrackingToolName { get; private set; }

        public TrackingToolParams() { }

        public TrackingToolParams(string strTrackingTool)
        {
            // Lower-casing makes tool names that differ only in case produce the same
            // TrackingToolName.
            TrackingToolName = strTrackingTool.ToLower();
            Params = new List<TrackingParamValues>();
        }

        public void AddParam(string strParamName, string strValue)
        {
            // Names match without regard to case, here and in GetParams, because they are
            // lower-cased on creation.
            TrackingParamValues prams = Params.FirstOrDefault(x => String.Compare(x.ParamName, strParamName, StringComparison.OrdinalIgnoreCase) == 0);
            if (prams == null)
            {
                prams = new TrackingParamValues(strParamName);
                Params.Add(prams);
            }

            // The value goes through TrackingParamValues.Add, so duplicates are ignored and at
            // most five values are kept.
            prams.Add(strValue);
        }

        /// <summary>
        /// For an unknown name this returns a new empty entry that is not added to Params, so
        /// values added to it are not stored in this object.
        /// </summary>
        public TrackingParamValues GetParams(string strParamName)
        {
            TrackingParamValues prams = Params.FirstOrDefault(x => String.Compare(x.ParamName, strParamName, StringComparison.OrdinalIgnoreCase) == 0);
            if (prams == null)
                return new TrackingParamValues(strParamName);

            return prams;
        }
    }
}
