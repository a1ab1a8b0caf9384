/*
 * Defines a mail tracking tool whose display name comes from resources and whose five campaign
 * parameters use the utm_ prefix. The list order is the order built here: campaign, source,
 * medium, content, term. The source parameter is the only one marked required.
 */
namespace MessageComposition.Dialogs
{
	using System.Collections.Generic;

	using Properties;

	internal class MailTrackingToolGoogle : IMailTrackingTool
	{
		public string Name { get; private set; }

		public List<MailTrackingParam> ParamNames { get; private set; }

		public MailTrackingToolGoogle()
		{
			Name = Resources.IDS_GOOGLE_ANALITICS_NAME;

			ParamNames = new List<MailTrackingParam>();

			ParamNames.Add(new MailTrackingParam(EnumMailTrackingParam.Name, "utm_campaign", Resources.IDS_TRACKING_TOOL_PARAM_CAMPAIGN, Resources.IDS_UTM_CAMPAIGN_INFO));
			// Passing true as the last argument marks source as the required parameter here.
			ParamNames.Add(new MailTrackingParam(EnumMailTrackingParam.Source, "utm_source", Resources.IDS_TRACKING_TOOL_PARAM_SOURCE, Resources.IDS_UTM_SOURCE_INFO, true));
			ParamNames.Add(new MailTrackingParam(EnumMailTrackingParam.Medium, "utm_medium", Resources.IDS_TRACKING_TOOL_PARAM_MEDIUM, Resources.IDS_UTM_MEDIUM_INFO));
			ParamNames.Add(new MailTrackingParam(EnumMailTrackingParam.Content, "utm_content", Resources.IDS_TRACKING_TOOL_PARAM_CONTENT, Resources.IDS_UTM_CONTENT_INFO));
			// Each entry pairs the query name with a resource label and a resource help text.
			ParamNames.Add(new MailTrackingParam(EnumMailTrackingParam.Term, "utm_term", Resources.IDS_TRACKING_TOOL_PARAM_TERM, Resources.IDS_UTM_TERM_INFO));
		}
	}
}
