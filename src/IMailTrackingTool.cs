/*
 * Describes a tracking tool by its name and its list of parameter names.
 */
using System.Collections.Generic;


namespace MessageComposition.Dialogs
{
  internal interface IMailTrackingTool
  {
    string Name { get; }
    List< MailTrackingParam > ParamNames { get; }
  }
}
