namespace App.CertificatePrinting
{
    /// <summary>
    /// Holds the string keys shared by the settings store and the print templates. A template
    /// placeholder and a field value meet only through an exact, case-sensitive match on these
    /// constants, so renaming any value breaks existing templates and saved settings that still use
    /// the old text. Every value here must stay unique; two constants with the same text would make
    /// their fields indistinguishable.
    /// </summary>
    internal static class CertificateFields
    {

        /// <summary>
        /// Tento certifikát se nepovažuje za cestovní doklad
        /// </summary>
        public const string CertificatePayload = "HC1:6BFNX1:HM*I0PS3TLU.NGMU5AG8JKM:SF9VN1RFBIKJ:3AXL1RR+ 8::N$OAG+RC4NKT1:P4.33GH40HD*98UIHJIDB 4N*2R7C*MCV+1AY3:YP*YVNUHC.G-NFPIR6UBRRQL9K5%L4.Q*4986NBHP95R*QFLNUDTQH-GYRN2FMGO73ZG6ZTJZC:$0$MTZUF2A81R9NEBTU2Y437XCI9DU 4S3N%JRP:HPE3$ 435QJ+UJVGYLJIMPI%2+YSUXHB42VE5M44%IJLX0SYI7BU+EGCSHG:AQ+58CEN RAXI:D53H8EA0+WAI9M8JC0D0S%8PO00DJAPE3 GZZB:X85Y8345MOLUZ3+HT0TRS76MW2O.0CGL EQ5AI.XM5 01LCWBA.RE.-SUYH+S7SBE0%B-KT+YSMFCLTQQQ6LEHG.P46UNL6DA2C$AF-SQ00A58HYO5:M8 7S$ULGC-IP49MZCSU8ST3HDRJNPV3UJADJ9BVV:7K13B4WQ+DCTEG4V8OT09797FZMQ3/A7DU0.3D148IDZ%UDR9CYF";


        #region Settings

        /// <summary>
        /// Settings key under which the template list is stored.
        /// </summary>
        public const string Templates = "Templates";

        /// <summary>
        /// Prefix string for settings names. Changing it means stored settings written under the
        /// old prefix no longer match these names.
        /// </summary>
        public const string NorranoPrefix = "NORRANO.";

        /// <summary>
        /// Settings key for the flag choosing between FirstNameLatin/LastNameLatin and
        /// FirstName/LastName when a name is filled in.
        /// </summary>
        public const string UseLatinNames = "UseLatinNames";

        /// <summary>
        /// Settings key under which certificate data is stored; it is a settings name, not a field
        /// key used in templates.
        /// </summary>
        public const string CertificateData = "CertificateData";

        #endregion

        #region keys

        /// <summary>
        /// Jméno – ISO 8859-1 transcription (Vaccinations, Test Result, Recovery Statements)
        /// </summary>
        public const string FirstName = "FirstName";

        /// <summary>
        /// Příjmení – ISO 8859-1 transcription  (Vaccinations, Test Result, Recovery Statements)
        /// </summary>
        public const string LastName = "LastName";

        /// <summary>
        /// Jméno ve formátu ICAO9303 (Vaccinations, Test Result, Recovery Statements)
        /// </summary>
        public const string FirstNameLatin = "FirstNameLatin";

        /// <summary>
        /// Příjmení ve formátu ICAO9303 (Vaccinations, Test Result, Recovery Statements)
        /// </summary>
        public const string LastNameLatin = "LastNameLatin";

        /// <summary>
        /// Datum narození (Vaccinations, Test Result, Recovery Statements
        /// </summary>
        public const string DateOfBirth = "DateOfBirth";

        /// <summary>
        /// Jednoznačný identifikátor certifikátu  (Vaccinations, Test Result, Recovery Statements)
        /// </summary>
        public const string CertId = "CertId";

        /// <summary>
        /// Datum vydání certifikátu. (Vaccinations, Test Result, Recovery Statements)
        /// </summary>
        public const string IssueDate = "IssueDate";

        /// <summary>
        /// Stát, který certifikát vydal. (Vaccinations, Test Result, Recovery Statements)
        /// </summary>
        public const string IssueCountry = "IssueCountry";

        /// <summary>
        /// Key for the certificate's validity; unlike its neighbours it is not tagged with the
        /// certificate kinds it applies to.
        /// </summary>
        public const string CertValidity = "CertValidity";

        /// <summary>
        /// Jméno organizace, která certifikát vydala. (Vaccinations, Test Result, Recovery Statements)
        /// </summary>
        public const string IssuerName = "IssuerName";

        /// <summary>
        /// Obchodní jméno vakcíny (Vaccinations)
        /// </summary>
        public const string VacName = "VacName";

        /// <summary>
        /// Typ vakcíny (Vaccinations)
        /// </summary>
        public const string VacType = "VacType";

        /// <summary>
        /// Výrobce vakcíny (Vaccinations)
        /// </summary>
        public const string VacSeller = "VacSeller";

        /// <summary>
        /// Datum vakcinace (Vaccinations)
        /// </summary>
        public const string VacDate = "VacDate";

        /// <summary>
        /// Číslo dávky  (Vaccinations)
        /// </summary>
        public const string NumberOfDose = "NumberOfDose";

        /// <summary>
        /// Celkový počet očekávaných dávek (Vaccinations)
        /// </summary>
        public const string TotalDoses = "TotalDoses";

        /// <summary>
        /// Příznak, že se v případě aktuální dávky vakcíny jedná o posilovací dávku (Vaccinations)
        /// </summary>
        public const string IsBooster = "IsBooster";

        /// <summary>
        /// Certifikát v příloze obsahuje výpis dat recoverystatements (Recovery)
        /// </summary>
        public const string HasRecovery = "HasRecovery";

        /// <summary>
        /// Obchodní jméno testu. (Test Reselt)
        /// </summary>
        public const string TstName = "TstName";

        /// <summary>
        /// Technologie, které je test založen. (Test Reselt)
        /// </summary>
        public const string TstType = "TstType";

        /// <summary>
        /// Identifikátor test device (Test Reselt)
        /// </summary>
        public const string TstDevice = "TstDevice";

        /// <summary>
        /// Datum testu (Test Reselt)
        /// </summary>
        public const string TstDate = "TstDate";

        /// <summary>
        /// Výsledek testování (Test Result)
        /// </summary>
        public const string TstResult = "TstResult";

        /// <summary>
        /// Testovací centrum (Test Result)
        /// </summary>
        public const string TstCentre = "TstCentre";

        /// <summary>
        /// Datum prvního pozitivního testu (Recovery)
        /// </summary>
        public const string RecPositiveDate = "RecPositiveDate";

        /// <summary>
        /// Datum, od kterého je certifikát platný (Recovery)
        /// </summary>
        public const string RecValidFrom = "RecValidFrom";

        /// <summary>
        /// Datum, do kterého je certifikát platný (Recovery)
        /// </summary>
        public const string RecValidUntil = "RecValidUntil";

        /// <summary>
        /// Hodnota pro další neznámý element v kolekci
        /// </summary>
        public const string NextMarker = "*NEXT*";

        /// <summary>
        /// Marker value kept apart from NextMarker and from every field key, so a template value
        /// can never be mistaken for a field name; its handling is not defined in this class.
        /// </summary>
        public const string AbortMarker = "*ABRT*";

        #endregion keys

    }


}
