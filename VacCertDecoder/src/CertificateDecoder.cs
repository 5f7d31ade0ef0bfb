/*
 * Turns a scanned HC1 string into a Certificate by peeling its layers in order: strip the prefix,
 * Base45-decode the rest to bytes, inflate them if they start with a zlib header, read them as a
 * COSE_Sign1 CBOR structure, and decode its payload as the CWT claim map. The issuer, expiry and
 * issued-at claims fill the envelope fields. The health certificate under claim -260/1 goes
 * through JSON, so the Newtonsoft attributes and converters on the model types map it. Every
 * failure on the way, including from null input, surfaces as one InvalidDataException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using VacCertDecoder.Models;
using Newtonsoft.Json;
using PeterO.Cbor;

namespace VacCertDecoder
{
    /// <summary>
    /// Decodes an HC1 string (prefix, Base45, zlib, COSE_Sign1, CWT) into a certificate.
    /// The signature is not checked.
    /// </summary>
    public static class CertificateDecoder
    {
        private const string Prefix = "HC1:";

        private const string Base45Alphabet = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ $%*+-./:";

        /// <summary>
        /// Decodes the string; anything that is not a health certificate ends in an InvalidDataException
        /// </summary>
        public static T Decode<T>(string certificateString) where T : Certificate, new()
        {
            try
            {
                // The comparison is ordinal and case-sensitive, so "hc1:" is rejected. A null
                // string throws NullReferenceException here, which the catch below also wraps.
                if (!certificateString.StartsWith(Prefix, StringComparison.Ordinal))
                {
                    throw new FormatException("The prefix " + Prefix + " is missing");
                }

                var cose = CBORObject.DecodeFromBytes(Inflate(DecodeBase45(certificateString.Substring(Prefix.Length))));
                // Tag 18 marks a COSE_Sign1 message; an untagged array is accepted as well.
                if (cose.HasMostOuterTag(18))
                {
                    cose = cose.UntagOne();
                }

                // Element 2 of the COSE_Sign1 array [protected, unprotected, payload, signature]
                // is the payload byte string; the headers and the signature are never read.
                var claims = CBORObject.DecodeFromBytes(cose[2].GetByteString());
                var health = claims[CBORObject.FromObject(-260)][CBORObject.FromObject(1)];
                return new T
                {
                    CertificateString = certificateString,
                    IssueCountry = claims[CBORObject.FromObject(1)].AsString(),
                    ValidityDate = DateTimeOffset.FromUnixTimeSeconds(claims[CBORObject.FromObject(4)].AsInt64Value()).UtcDateTime,
                    IssueDate = DateTimeOffset.FromUnixTimeSeconds(claims[CBORObject.FromObject(6)].AsInt64Value()).UtcDateTime,
                    HealthCertificate = JsonConvert.DeserializeObject<HealthCertificate>(health.ToJSONString())!,
                };
            }
            catch (Exception ex)
            {
                // The original exception stays as InnerException, and its message is appended, so
                // the failing stage remains visible.
                throw new InvalidDataException("The string is not a health certificate: " + ex.Message, ex);
            }
        }

        private static byte[] DecodeBase45(string text)
        {
            // Base45 packs two bytes into three characters and a last single byte into two, so a
            // leftover single character cannot occur: length 4 is rejected, while length 5 gives 3
            // bytes.
            if (text.Length % 3 == 1)
            {
                throw new FormatException("Invalid Base45 length");
            }

            var bytes = new List<byte>();
            for (var i = 0; i < text.Length; i += 3)
            {
                var value = 0;
                // The first character of a group is the least significant digit, so the group is
                // read backwards. For example, "BB8" gives 8, then 8*45+11=371, then
                // 371*45+11=16706, which is the bytes 65 and 66 ("AB").
                for (var j = Math.Min(i + 2, text.Length - 1); j >= i; j--)
                {
                    var digit = Base45Alphabet.IndexOf(text[j]);
                    if (digit < 0)
                    {
                        throw new FormatException("Invalid Base45 character '" + text[j] + "'");
                    }

                    value = value * 45 + digit;
                }

                if (i + 2 < text.Length)
                {
                    // Three digits can reach 44+44*45+44*2025=91124, but only values up to 65535
                    // fit in two bytes.
                    if (value > 0xFFFF)
                    {
                        throw new FormatException("Invalid Base45 triplet");
                    }

                    bytes.Add((byte)(value >> 8));
                }

                bytes.Add((byte)value);
            }

            return bytes.ToArray();
        }

        /// <summary>
        /// zlib data (0x78 header) is inflated; anything else is taken as it is
        /// </summary>
        private static byte[] Inflate(byte[] data)
        {
            // Only the first byte is checked. Input shorter than two bytes, or input that is not
            // zlib, goes straight to the CBOR decoder.
            if (data.Length < 2 || data[0] != 0x78)
            {
                return data;
            }

            // The two-byte zlib header is skipped because DeflateStream reads raw deflate data.
            using var input = new DeflateStream(new MemoryStream(data, 2, data.Length - 2), CompressionMode.Decompress);
            using var output = new MemoryStream();
            input.CopyTo(output);
            return output.ToArray();
        }
    }
}
