using System;
using System.Net.Mail;

namespace Draderel.Common.Utils
{
    public static class TextUtils
    {
        public static bool HasContent(string text) => !string.IsNullOrWhiteSpace(text);

        /// <summary>Whether the text (spaces around it aside) is one plain mail address.</summary>
        public static bool IsMailAddress(string text)
        {
            try
            {
                return HasContent(text) && new MailAddress(text.Trim()).Address == text.Trim();
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
