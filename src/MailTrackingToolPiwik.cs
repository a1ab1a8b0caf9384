/*
 * Defines a mail tracking tool with five pk_ parameters in the order campaign, keyword, source,
 * medium, content. Only the campaign parameter is required. The keyword parameter uses the Term
 * kind.
 */
namespace MessageComposition.Dialogs
{
	using System.Collections.Generic;

	using MessageComposition.Dialogs.Properties;

	internal class MailTrackingToolPiwik : IMailTrackingTool
	{
		public string Name { get; private set; }

		public List<MailTrackingParam> ParamNames { get; private set; }

		public MailTrackingToolPiwik()
		{
			Name = Resources.IDS_PIWIK_NAME;

			ParamNames = new List<MailTrackingParam>();
			// Campaign is required here, unlike the utm_ tool, where source is the required
			// parameter.
			ParamNames.Add(new MailTrackingParam(EnumMailTrackingParam.Name, "pk_campaign", Resources.IDS_TRACKING_TOOL_PARAM_CAMPAIGN, Resources.IDS_UTM_CAMPAIGN_INFO, true));
			// The label comes from the keyword resource, but the help text reuses the term text,
			// and the kind is Term.
			ParamNames.Add(new MailTrackingParam(EnumMailTrackingParam.Term, "pk_keyword", Resources.IDS_TRACKING_TOOL_PARAM_KEYWORD, Resources.IDS_UTM_TERM_INFO));
			ParamNames.Add(new MailTrackingParam(EnumMailTrackingParam.Source, "pk_source", Resources.IDS_TRACKING_TOOL_PARAM_SOURCE, Resources.IDS_UTM_SOURCE_INFO));
			ParamNames.Add(new MailTrackingParam(EnumMailTrackingParam.Medium, "pk_medium", Resources.IDS_TRACKING_TOOL_PARAM_MEDIUM, Resources.IDS_UTM_MEDIUM_INFO));
			ParamNames.Add(new MailTrackingParam(EnumMailTrackingParam.Content, "pk_content", Resources.IDS_TRACKING_TOOL_PARAM_CONTENT, Resources.IDS_UTM_CONTENT_INFO));
		}
	}
}
