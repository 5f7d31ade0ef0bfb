// Strongly typed access to Resources.resx.
#nullable enable
using System.Resources;

namespace NORRANO.Properties;

internal static class Resources
{
    private static ResourceManager? resourceManager;

    internal static ResourceManager ResourceManager => resourceManager ??= new ResourceManager("NORRANO.Properties.Resources", typeof(Resources).Assembly);

    internal static string Abort => ResourceManager.GetString(nameof(Abort))!;
    internal static string Active => ResourceManager.GetString(nameof(Active))!;
    internal static string Autoprint => ResourceManager.GetString(nameof(Autoprint))!;
    internal static string Autoprint_ToolTip => ResourceManager.GetString(nameof(Autoprint_ToolTip))!;
    internal static string Birthday => ResourceManager.GetString(nameof(Birthday))!;
    internal static string Booster => ResourceManager.GetString(nameof(Booster))!;
    internal static string ButtonPrint => ResourceManager.GetString(nameof(ButtonPrint))!;
    internal static string CapturePhoto => ResourceManager.GetString(nameof(CapturePhoto))!;
    internal static string CertUid => ResourceManager.GetString(nameof(CertUid))!;
    internal static string Certificate => ResourceManager.GetString(nameof(Certificate))!;
    internal static string CheckForUpdate => ResourceManager.GetString(nameof(CheckForUpdate))!;
    internal static string ChildLayout => ResourceManager.GetString(nameof(ChildLayout))!;
    internal static string ChildLayoutMaxAge => ResourceManager.GetString(nameof(ChildLayoutMaxAge))!;
    internal static string Close => ResourceManager.GetString(nameof(Close))!;
    internal static string Dosis => ResourceManager.GetString(nameof(Dosis))!;
    internal static string Double_Print => ResourceManager.GetString(nameof(Double_Print))!;
    internal static string Error => ResourceManager.GetString(nameof(Error))!;
    internal static string FPreview_Title => ResourceManager.GetString(nameof(FPreview_Title))!;
    internal static string FirstName => ResourceManager.GetString(nameof(FirstName))!;
    internal static string FirstPositiveDate => ResourceManager.GetString(nameof(FirstPositiveDate))!;
    internal static string Help => ResourceManager.GetString(nameof(Help))!;
    internal static string ImageCaptureInProgress => ResourceManager.GetString(nameof(ImageCaptureInProgress))!;
    internal static string Issuer_Label => ResourceManager.GetString(nameof(Issuer_Label))!;
    internal static string LC_ActivationCodeNotSet => ResourceManager.GetString(nameof(LC_ActivationCodeNotSet))!;
    internal static string LC_ECDsaObjectIsNull => ResourceManager.GetString(nameof(LC_ECDsaObjectIsNull))!;
    internal static string LC_SeriesNumberNotSet => ResourceManager.GetString(nameof(LC_SeriesNumberNotSet))!;
    internal static string LastName => ResourceManager.GetString(nameof(LastName))!;
    internal static string Main_Title => ResourceManager.GetString(nameof(Main_Title))!;
    internal static string Menu => ResourceManager.GetString(nameof(Menu))!;
    internal static string Minimize_To_Tray => ResourceManager.GetString(nameof(Minimize_To_Tray))!;
    internal static string Next => ResourceManager.GetString(nameof(Next))!;
    internal static string No_Update_Message => ResourceManager.GetString(nameof(No_Update_Message))!;
    internal static string Picture => ResourceManager.GetString(nameof(Picture))!;
    internal static string Preview => ResourceManager.GetString(nameof(Preview))!;
    internal static string Print => ResourceManager.GetString(nameof(Print))!;
    internal static string Print_Sample => ResourceManager.GetString(nameof(Print_Sample))!;
    internal static string Printer_Label => ResourceManager.GetString(nameof(Printer_Label))!;
    internal static string Printjob_Queued => ResourceManager.GetString(nameof(Printjob_Queued))!;
    internal static string Reader => ResourceManager.GetString(nameof(Reader))!;
    internal static string ReaderConfigHint => ResourceManager.GetString(nameof(ReaderConfigHint))!;
    internal static string ReaderConnectionHint => ResourceManager.GetString(nameof(ReaderConnectionHint))!;
    internal static string Reader_Connection => ResourceManager.GetString(nameof(Reader_Connection))!;
    internal static string Reader_Label => ResourceManager.GetString(nameof(Reader_Label))!;
    internal static string Recovery => ResourceManager.GetString(nameof(Recovery))!;
    internal static string RecoveryCertificate => ResourceManager.GetString(nameof(RecoveryCertificate))!;
    internal static string RemoteHelp => ResourceManager.GetString(nameof(RemoteHelp))!;
    internal static string RemoveCert => ResourceManager.GetString(nameof(RemoveCert))!;
    internal static string Running_In_Background => ResourceManager.GetString(nameof(Running_In_Background))!;
    internal static string Save => ResourceManager.GetString(nameof(Save))!;
    internal static string ScanHint => ResourceManager.GetString(nameof(ScanHint))!;
    internal static string Scan_Hint => ResourceManager.GetString(nameof(Scan_Hint))!;
    internal static string Scan_Next_Certificate => ResourceManager.GetString(nameof(Scan_Next_Certificate))!;
    internal static string Settings => ResourceManager.GetString(nameof(Settings))!;
    internal static string Show_Preview => ResourceManager.GetString(nameof(Show_Preview))!;
    internal static string TestCenter => ResourceManager.GetString(nameof(TestCenter))!;
    internal static string TestCertificate => ResourceManager.GetString(nameof(TestCertificate))!;
    internal static string TestDate => ResourceManager.GetString(nameof(TestDate))!;
    internal static string TestName => ResourceManager.GetString(nameof(TestName))!;
    internal static string TestResult => ResourceManager.GetString(nameof(TestResult))!;
    internal static string Tooltip_Max_Child_Age => ResourceManager.GetString(nameof(Tooltip_Max_Child_Age))!;
    internal static string Update_Available => ResourceManager.GetString(nameof(Update_Available))!;
    internal static string Update_Message => ResourceManager.GetString(nameof(Update_Message))!;
    internal static string Use_Child_Layout => ResourceManager.GetString(nameof(Use_Child_Layout))!;
    internal static string Use_Latin_Names => ResourceManager.GetString(nameof(Use_Latin_Names))!;
    internal static string Vaccination => ResourceManager.GetString(nameof(Vaccination))!;
    internal static string VaccinationCertificate => ResourceManager.GetString(nameof(VaccinationCertificate))!;
    internal static string VaccinationDate => ResourceManager.GetString(nameof(VaccinationDate))!;
    internal static string VaccineManufacturer => ResourceManager.GetString(nameof(VaccineManufacturer))!;
    internal static string VaccineName => ResourceManager.GetString(nameof(VaccineName))!;
    internal static string ValidFrom => ResourceManager.GetString(nameof(ValidFrom))!;
    internal static string ValidUntil => ResourceManager.GetString(nameof(ValidUntil))!;

    internal static Bitmap Img_Help => (Bitmap)ResourceManager.GetObject(nameof(Img_Help))!;
    internal static Bitmap Img_Print => (Bitmap)ResourceManager.GetObject(nameof(Img_Print))!;
    internal static Bitmap Img_Refresh => (Bitmap)ResourceManager.GetObject(nameof(Img_Refresh))!;
    internal static Bitmap Img_Settings => (Bitmap)ResourceManager.GetObject(nameof(Img_Settings))!;
    internal static Bitmap Img_StatusNotStarted => (Bitmap)ResourceManager.GetObject(nameof(Img_StatusNotStarted))!;
    internal static Bitmap Img_StatusOK => (Bitmap)ResourceManager.GetObject(nameof(Img_StatusOK))!;
    internal static Bitmap Img_Vcard => (Bitmap)ResourceManager.GetObject(nameof(Img_Vcard))!;
    internal static Bitmap barcode_abort => (Bitmap)ResourceManager.GetObject(nameof(barcode_abort))!;
    internal static Bitmap barcode_next => (Bitmap)ResourceManager.GetObject(nameof(barcode_next))!;
    internal static Bitmap camera => (Bitmap)ResourceManager.GetObject(nameof(camera))!;
    internal static Bitmap cancel => (Bitmap)ResourceManager.GetObject(nameof(cancel))!;
    internal static Bitmap reader_config => (Bitmap)ResourceManager.GetObject(nameof(reader_config))!;

    internal static Icon Img_Icon => (Icon)ResourceManager.GetObject(nameof(Img_Icon))!;
}
