/*
 * Describes one query parameter of a mail tracking tool: its kind, its query name, the label and
 * help text shown for it, and whether it is required.
 */
namespace MessageComposition.Dialogs
{
	using C2Common;

	public class MailTrackingParam
	{
		public EnumMailTrackingParam ParamType { get; private set; }

		public string Name { get; private set; }

		public string DisplayName { get; private set; }

		public string Info { get; private set; }

		/// <summary>
		/// This is the only property with a public setter, so required status can change after
		/// construction.
		/// </summary>
		public bool IsRequired { get; set; }

		public MailTrackingParam(EnumMailTrackingParam paramType, string strName, string strDisplayName, string strInfo, bool bIsRequired = false)
		{
			// Name, display name and info are checked by Ensure.ParamNotNullOrEmpty before any
			// property is set.
			Ensure.ParamNotNullOrEmpty(strName, "strName");
			Ensure.ParamNotNullOrEmpty(strDisplayName, "strDisplayName");
			Ensure.ParamNotNullOrEmpty(strInfo, "strInfo");

			ParamType = paramType;
			Name = strName;
			DisplayName = strDisplayName;
			Info = strInfo;
			IsRequired = bIsRequired;
		}
	}
}
