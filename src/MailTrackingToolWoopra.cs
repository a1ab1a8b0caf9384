/*
 * Defines a mail tracking tool with five woo_ parameters in the order campaign, source, medium,
 * content, term. Two of them, campaign and source, are marked required.
 */
namespace MessageComposition.Dialogs
{
	using System.Collections.Generic;

	using MessageComposition.Dialogs.Properties;

	internal class MailTrackingToolWoopra : IMailTrackingTool
	{
		public string Name { get; private set; }

		public List<MailTrackingParam> ParamNames { get; private set; }

		public MailTrackingToolWoopra()
		{
			Name = Resources.IDS_WOOPRA_NAME;

			ParamNames = new List<MailTrackingParam>();
			// Both campaign and source pass true here, so two parameters are required, not one as
			// in the other tools.
			ParamNames.Add(new MailTrackingParam(EnumMailTrackingParam.Name, "woo_campaign", Resources.IDS_TRACKING_TOOL_PARAM_CAMPAIGN, Resources.IDS_UTM_CAMPAIGN_INFO, true));
			ParamNames.Add(new MailTrackingParam(EnumMailTrackingParam.Source, "woo_source", Resources.IDS_TRACKING_TOOL_PARAM_SOURCE, Resources.IDS_UTM_SOURCE_INFO, true));
			ParamNames.Add(new MailTrackingParam(EnumMailTrackingParam.Medium, "woo_medium", Resources.IDS_TRACKING_TOOL_PARAM_MEDIUM, Resources.IDS_UTM_MEDIUM_INFO));
			ParamNames.Add(new MailTrackingParam(EnumMailTrackingParam.Content, "woo_content", Resources.IDS_TRACKING_TOOL_PARAM_CONTENT, Resources.IDS_UTM_CONTENT_INFO));
			ParamNames.Add(new MailTrackingParam(EnumMailTrackingParam.Term, "woo_term", Resources.IDS_TRACKING_TOOL_PARAM_TERM, Resources.IDS_UTM_TERM_INFO));
		}
	}
}
