/*
 * Wraps an enum value as a combo box item whose displayed text comes from the value's
 * ToDescription extension.
 */
using System;
using C2Common.EnumExtensions;

namespace MessageComposition.Dialogs.Controls
{
    public class CComboItemEnum<T> where T : struct
    {
        private object m_value;

        public T Value
        {
            get { return (T)m_value; }
            set { m_value = value; }
        }

        public CComboItemEnum(T value)
        {
            // Checked at run time because the struct constraint alone also admits types that are
            // not enums.
            if (!typeof(T).IsEnum)
                throw new ArgumentException(string.Format("{0} is not an enum", typeof(T).FullName));

            Value = value;
        }

        public override string ToString()
        {
            return ((Enum)m_value).ToDescription();
        }
    }
}
