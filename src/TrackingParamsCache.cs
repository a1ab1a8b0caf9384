/*
 * Holds the saved parameter values of each tracking tool in one data-contract-serialized list,
 * keyed by tool name.
 */
namespace MessageComposition.Dialogs
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.Serialization;

	[DataContract(Namespace = "http://www.calnelia.com/EmailTracking")]
	internal class TrackingParamsCache
	{
		/// <summary>
		/// The list itself is the serialized member, so every TrackingToolParams in it is
		/// persisted.
		/// </summary>
		[DataMember]
		private List<TrackingToolParams> m_data;

		public TrackingParamsCache()
		{
			m_data = new List<TrackingToolParams>();
		}

		public TrackingToolParams GetTrackingToolCache(string strTrackingToolName)
		{
			// Names are matched ordinally and ignore case, so "Tool" and "tool" share one entry,
			// and the first match wins.
			TrackingToolParams trackingToolParam = m_data.FirstOrDefault(x => string.Compare(x.TrackingToolName, strTrackingToolName, StringComparison.OrdinalIgnoreCase) == 0);

			// On a miss, a new entry is added to the list, so later lookups and serialization both
			// see it, and callers can change the returned object in place.
			if (trackingToolParam == null)
			{
				trackingToolParam = new TrackingToolParams(strTrackingToolName);
				m_data.Add(trackingToolParam);
			}

			return trackingToolParam;
		}
	}
}
