using System.IO.Ports;

namespace NORRANO;

/// <summary>
/// A barcode reader on a serial port.
/// </summary>
public class BarcodeReader
{
    public BarcodeReader(string port)
    {
        Port = port;
    }

    public string Name => Port;

    public string Port { get; }
}

/// <summary>
/// Lists the barcode readers.
/// </summary>
internal static class BarcodeReaders
{
    /// <summary>
    /// One reader per serial port of this machine.
    /// </summary>
    public static IEnumerable<BarcodeReader> GetAll() => SerialPort.GetPortNames().Select(port => new BarcodeReader(port));
}
