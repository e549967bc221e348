/*
 * Reads a line, prints its encoding and compares it with a fixed string. On a match, it prints the
 * MD5 of the input inside a flag wrapper.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Nao64;

namespace Nao64
{
    internal class Program
    {
        private static void Main()
        {
            Console.Write(@"Input your flag > ");
            // ReadLine returns null at end of input, so each use below falls back to an empty
            // string.
            var input = Console.ReadLine();

            Console.WriteLine($@"Encoded : {System.Security.Cryptography.Nao64.Encode(input ?? "")}");

            if (System.Security.Cryptography.Nao64.Encode(input ?? "").Equals(@"友利奈緒は尊い！"))
            {
                Console.WriteLine(@"Congratulations!!");

                var md5 = new MD5CryptoServiceProvider();
                var hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input ?? ""));
                md5.Clear();

                // Two lowercase hex digits per byte give 32 characters.
                input = hash.Aggregate("", (current, b) => current + b.ToString(@"x2"));

                Console.WriteLine($"flag is QUADENIA{{{input}}}\n");
            }
            else
                Console.WriteLine("Wrong...\n");
        }
    }
}
