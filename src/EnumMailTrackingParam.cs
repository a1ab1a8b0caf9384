/*
 * Names the five tracking parameters, each with a fixed number from 0 to 4.
 */
namespace MessageComposition.Dialogs
{
  public enum EnumMailTrackingParam
  {
    Name = 0,
    Source = 1,
    Medium = 2,
    Content = 3,
    Term = 4,
  }
}
