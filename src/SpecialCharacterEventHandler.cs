/*
 * Defines the callback type for handlers that take one CSpecialCharacter and return nothing.
 */
namespace MessageComposition.Dialogs
{
  public delegate void SpecialCharacterEventHandler( CSpecialCharacter character );
}
