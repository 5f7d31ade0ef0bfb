/*
 * Derives a hash string from a person's transliterated first and last names.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using VacCertDecoder.Models;

namespace App.CertificatePrinting;

internal static class PersonNameExtensions
{
    public static string ComputeNameHash(this PersonName name)
    {
        byte[] firstName = Encoding.UTF8.GetBytes(name.FirstNameTransliterated);
        byte[] lastName = Encoding.UTF8.GetBytes(name.LastNameTransliterated);
        // The UTF-8 bytes of the first name, then the last name with no separator, go through MD5;
        // BitConverter writes the 16 bytes as 47 characters, hyphen-separated.
        return BitConverter.ToString(MD5.Create().ComputeHash(firstName.Concat(lastName).ToArray()));
    }
}
