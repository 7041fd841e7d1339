using System;
using System.Security.Cryptography;
using System.Text;

namespace BussinessLogicLayer
{
    /// <summary>
    /// One-way encoding of passwords: MD5 of the UTF-8 bytes as lower-case hex.
    /// </summary>
    public class mahoa
    {
        public string mahoaMD5(string plain)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(plain ?? ""));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}
