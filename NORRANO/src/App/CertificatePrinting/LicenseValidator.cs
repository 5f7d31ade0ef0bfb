/*
 * Checks a stored license: the activation code must be a valid ECDSA signature, under the embedded
 * public key, over a SHA-256 hash of the serial number joined to a fingerprint of this machine.
 * The constructor builds the fingerprint once from the processor id and baseboard serial read
 * through WMI, then calls Validate, which sets IsValid and tries a second fingerprint form if the
 * first fails.
 */
using System.Management;
using System.Security.Cryptography;
using System.Text;
using NORRANO;
using NORRANO.Properties;
using StringResources;

namespace App.CertificatePrinting;

#pragma warning disable CA1416 // Валидация совместимости платформы

internal sealed partial class LicenseValidator
{
  private const string PublicKey = "MIGbMBAGByqGSM49AgEGBSuBBAAjA4GGAAQARMCFWSvD0fr62WUFbYj4HDHtafYZrcZvmGBkBzVjq5NP0/WjMNQT7r19MXCsHU3u+NWcuc3ayJbKxeaoCViIiwkAjhBFrl/wEa7DGx15WN354K6K+vAekB5grCYDio42A0762NQn8w+CDcnXbMbi7PmaqrO77Ir6Q/FVQZOqJA3I1do=";

  /// <summary>
  /// Конструктор
  /// </summary>
  /// <param name="options">Конфигурация</param>
  public LicenseValidator(IWritableOptions<LicenseInfo> options)
  {
    _options = options;
    // The WMI queries run once here, so later Validate calls reuse the cached fingerprint.
    _deviceFingerprint = HardwareIdentity.FromLocalHost();
    // Running Validate here means IsValid is already set when the constructor returns.
    Validate();
  }

  public string GetDeviceId => _deviceFingerprint;

  /// <summary>
  /// Проверяет валидность лицензии
  /// </summary>
  public void Validate()
  {
    // These early returns leave IsValid unchanged, so it stays false on the first call.
    if (String.IsNullOrWhiteSpace(_options.Value.SerialNumber))
    {
      Logger.Error(Resources.LC_SeriesNumberNotSet);
      return;
    }

    if (String.IsNullOrWhiteSpace(_options.Value.ActivationCode))
    {
      Logger.Error(Resources.LC_ActivationCodeNotSet);
      return;
    }

    // The serial and fingerprint are joined with no separator before hashing.
    var hashBytes = GetHash(_options.Value.SerialNumber, GetDeviceId);

    try
    {
      IsValid = VerifySign(PublicKey, hashBytes, _options.Value.ActivationCode);

      // A code that fails against the current fingerprint is checked again against the one from
      // GetDeviceIdOldVersion, and either match makes the license valid.
      if (!IsValid)
      {
        hashBytes = GetHash(_options.Value.SerialNumber, GetDeviceIdOldVersion());
        IsValid = VerifySign(PublicKey, hashBytes, _options.Value.ActivationCode);
      }
    }
    catch (Exception)
    {
      // Malformed Base64 in the activation code, or any other exception raised during
      // verification, counts as an invalid license and does not escape.
      IsValid = false;
    }
  }

  /// <summary>
  /// Рассчитывает хэш-сумму из серийного номера и строки идентификации устройства
  /// </summary>
  /// <param name="serialNumber">Серийный номер</param>
  /// <param name="deviceFingerprint">Строка идентификации устройства</param>
  /// <returns>Хэш-сумма</returns>
  private static byte[] GetHash(string serialNumber, string deviceFingerprint)
  {
    var row = serialNumber + deviceFingerprint;
    var buffer = Encoding.UTF8.GetBytes(row);
    var hasher = new SHA256Managed();
    return hasher.ComputeHash(buffer);
  }

  /// <summary>
  /// Выполняет верификацию подписи
  /// </summary>
  /// <param name="publicKey">Публичный ключ в кодировке Base64</param>
  /// <param name="hashBytes">Хэш-сумма</param>
  /// <param name="signatureBase64">Подпись в кодировке Base64</param>
  /// <returns>Результат верификации</returns>
  private static bool VerifySign(string publicKey, byte[] hashBytes, string signatureBase64)
  {
    // Validate catches this exception, so a null result only makes the license invalid.
    var ecdsa = ECDsa.Create();
    if (ecdsa == null)
    {
      throw new CryptographicException(Resources.LC_ECDsaObjectIsNull);
    }

    // Декодируем подпись из кодировки Base64
    var signatureBytes = Convert.FromBase64String(signatureBase64);
    // Декодируем публичный ключ из кодировки Base64
    var publicKeyBytes = Convert.FromBase64String(publicKey);
    ecdsa.ImportSubjectPublicKeyInfo(publicKeyBytes, out var bytesRead);

    // VerifyData hashes the 32 input bytes with SHA-256 again, so the signer must sign the hash
    // bytes themselves for this to succeed.
    return ecdsa.VerifyData(hashBytes, signatureBytes, HashAlgorithmName.SHA256);
  }

  private readonly IWritableOptions<LicenseInfo> _options;
  private readonly string _deviceFingerprint;

  public bool IsValid { get; private set; }

  private static class HardwareIdentity
  {
    private const string CpuIdQueryStr = "SELECT ProcessorId FROM Win32_Processor";
    private const string CpuIdKey = "ProcessorId";
    private const string BaseBoardSerialNumberQueryStr = "SELECT SerialNumber FROM Win32_BaseBoard";
    private const string BaseBoardSerialNumberKey = "SerialNumber";

    public static string FromLocalHost()
    {
      // The MD5 digest is taken over the ASCII bytes of the CPU id joined to the board serial, and
      // its first eight bytes are read as a UInt64 in machine byte order.
      var hash = MD5.Create().ComputeHash(Encoding.ASCII.GetBytes(ReadUnhashed()));
      return BitConverter.ToUInt64(hash, 0).ToString(StringTable.GetString415());
    }

    /// <summary>
    /// The processor id followed by the board serial, before hashing.
    /// </summary>
    public static string ReadUnhashed()
    {
      string cpuId, motherboardSerial;
      using (var searcher = new ManagementObjectSearcher())
      {
        cpuId = ExecQueryAndGetKeyVal(searcher, CpuIdQueryStr, CpuIdKey);
        motherboardSerial = ExecQueryAndGetKeyVal(searcher, BaseBoardSerialNumberQueryStr, BaseBoardSerialNumberKey);
      }

      return cpuId + motherboardSerial;
    }

    private static string ExecQueryAndGetKeyVal(ManagementObjectSearcher searcher, string queryStr, string keyStr)
    {
      searcher.Query.QueryString = queryStr;
      var queryCollection = searcher.Get().OfType<ManagementObject>();
      // First throws when a query returns no rows, and the constructor does not catch this.
      var firstRowOfResult = queryCollection.First();
      return (string)firstRowOfResult[keyStr];
    }
  }
}
