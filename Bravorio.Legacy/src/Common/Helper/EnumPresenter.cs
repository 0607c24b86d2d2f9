/*
 * Turns an enum value into display text, using a Description attribute's text when the member has
 * one and otherwise splitting the name at its capital letters.
 */
using System;
using System.Text.RegularExpressions;

namespace Bravorio.Legacy.Common.Helper
{
    public class EnumPresenter
    {
        public class Description : Attribute
        {
            public readonly string Text;

            public Description(string text)
            {
                Text = text;
            }
        }

        public static string GetDescriptionOf(Enum enumType)
        {
            // \B[A-Z] matches capitals that don't start a word, so "HighPriority" becomes "High
            // Priority"; a value that isn't a single named member, such as combined flags, keeps
            // that spaced text.
            Regex re = new Regex(@"\B[A-Z]", RegexOptions.Compiled);
            string value = re.Replace(enumType.ToString(), " $&");
            System.Reflection.MemberInfo[] memInfo =
                enumType.GetType().GetMember(enumType.ToString());
            if (null != memInfo && 1 == memInfo.Length)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(Description), false);
                if (attrs.Length == 1)
                {
                    value = ((Description)attrs[0]).Text;
                }
            }
            return value;
        }
    }
}
