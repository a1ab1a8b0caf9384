/*
 * Pairs a character code with an entity name, giving the character as a string and the name with a
 * trailing semicolon.
 */
namespace MessageComposition.Dialogs
{
	public class CSpecialCharacter
	{
		public CSpecialCharacter()
			: this(0, string.Empty)
		{
		}

		public CSpecialCharacter(int nCode, string strName)
		{
			Code = nCode;
			Name = strName;
		}

		public int Code { get; set; }

		public string Name { get; set; }

		public string Character
		{
			// Code is cast to a single char, so 169 gives the one-character string for U+00A9.
			get { return ((char)Code).ToString(); }
		}

		public string EntityName
		{
			// Only the semicolon is appended: a Name of "nbsp" gives "nbsp;".
			get { return string.Format("{0};", Name); }
		}
	}
}
