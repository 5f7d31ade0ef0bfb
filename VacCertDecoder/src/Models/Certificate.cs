using System;

namespace VacCertDecoder.Models
{
    /// <summary>
    /// A decoded HC1 certificate: the health certificate with the claims of its envelope
    /// </summary>
    public record Certificate
    {
        /// <summary>
        /// Health certificate (CWT claim -260/1)
        /// </summary>
        public HealthCertificate HealthCertificate { get; set; } = new HealthCertificate();

        /// <summary>
        /// The HC1 string the certificate was decoded from
        /// </summary>
        public string CertificateString { get; set; } = string.Empty;

        /// <summary>
        /// Issued at (CWT claim 6)
        /// </summary>
        public DateTime IssueDate { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Issuing country (CWT claim 1)
        /// </summary>
        public string IssueCountry { get; set; } = string.Empty;

        /// <summary>
        /// Expiry (CWT claim 4)
        /// </summary>
        public DateTime ValidityDate { get; set; } = DateTime.MinValue;
    }
}
