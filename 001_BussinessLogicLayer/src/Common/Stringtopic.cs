using System;
using System.Text;
using System.Text.RegularExpressions;

namespace Common
{
    /// <summary>
    /// Text helpers: Vietnamese without accents, link symbols, meta text, checks and random codes.
    /// </summary>
    public class Stringtopic
    {
        private static readonly Random random = new Random();

        /// <summary>
        /// Vietnamese text without its accents: "Điện thoại" becomes "Dien thoai".
        /// </summary>
        public string ConvertToUnSign(string s)
        {
            if (s == null)
                return "";
            string temp = s.Normalize(NormalizationForm.FormD);
            temp = new Regex("\\p{IsCombiningDiacriticalMarks}+").Replace(temp, "");
            return temp.Replace('\u0111', 'd').Replace('\u0110', 'D').Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Text without accents as a link symbol: lower case, words joined by "-".
        /// </summary>
        public string ConvertAsciiToText(string s)
        {
            if (s == null)
                return "";
            string temp = Regex.Replace(s.ToLowerInvariant(), "[^a-z0-9]+", "-");
            return temp.Trim('-');
        }

        /// <summary>
        /// Plain text of at most maxLength characters, for meta tags: tags removed, spaces folded,
        /// cut at the last whole word.
        /// </summary>
        public string Cutstringmeta(string s, int maxLength)
        {
            if (s == null)
                return "";
            string temp = Regex.Replace(s, "<[^>]*>", " ");
            temp = Regex.Replace(temp, "\\s+", " ").Trim();
            if (temp.Length <= maxLength)
                return temp;
            temp = temp.Substring(0, maxLength);
            int space = temp.LastIndexOf(' ');
            return (space > 0 ? temp.Substring(0, space) : temp) + "...";
        }

        /// <summary>
        /// True when s is a whole number of digits only.
        /// </summary>
        public bool isNumberic(string s)
        {
            return !string.IsNullOrEmpty(s) && Regex.IsMatch(s, "^[0-9]+$");
        }

        /// <summary>
        /// A random string of the given length drawn from the alphabet.
        /// </summary>
        public string TaoChuoiNgauNhien(int length, string alphabet)
        {
            StringBuilder sb = new StringBuilder();
            lock (random)
            {
                for (int i = 0; i < length; i++)
                    sb.Append(alphabet[random.Next(alphabet.Length)]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// True when s can be a page name and link: letters, digits, "-" and "_" only.
        /// </summary>
        public bool Checkstring(string s)
        {
            return !string.IsNullOrEmpty(s) && Regex.IsMatch(s, "^[\\p{L}\\p{Nd}_-]+$");
        }
    }
}
