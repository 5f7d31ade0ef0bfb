namespace NORRANO;

/// <summary>
/// Reporting and update options; everything to do with sending reports is off by default.
/// </summary>
public class Common
{
    /// <summary>
    ///     E-mail адрес для их отправки
    /// </summary>
    public string EMailAddress { get; set; } = "logs@reports.example";

    /// <summary>
    ///     Дата последнего обновления
    /// </summary>
    public string LastUpdated { get; set; } = "";

    /// <summary>
    ///     Уведомлять по почте
    /// </summary>
    public bool NotifyByEmail { get; set; } = false;

    /// <summary>
    ///     Отправлять отчет
    /// </summary>
    public bool SendReport { get; set; } = false;

    /// <summary>
    ///     Отправлять скриншот
    /// </summary>
    public bool SendScreenshot { get; set; } = false;
    /// <summary>
    ///     Отправлять настройки
    /// </summary>
    public bool SendSettings { get; set; } = false;

    /// <summary>
    ///     Период обновления выраженный в числе загрузок программы. 0 - всегда скачивать, 1 - никогда не обновлять
    /// </summary>
    public int UpdatePeriod { get; set; } = 0;


}
