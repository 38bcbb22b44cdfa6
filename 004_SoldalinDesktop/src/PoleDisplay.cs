using System.IO;
using System.IO.Ports;
using Soldalin.App.Sales;

namespace Soldalin.Desktop;

/// <summary>
/// The customer pole display on a serial port: each amount shown goes out in the bytes of its
/// kind (<see cref="PoleDisplayProtocol"/>).
/// </summary>
public sealed class PoleDisplay : IDisposable
{
    private readonly SerialPort port;
    private readonly PoleDisplayKind kind;
    private long? shown;

    /// <summary>Opens the port; a missing or busy port throws (IOException,
    /// UnauthorizedAccessException, ArgumentException).</summary>
    public PoleDisplay(string portName, int baudRate, PoleDisplayKind kind)
    {
        this.kind = kind;
        port = new SerialPort(portName, baudRate) { WriteTimeout = 500 };
        port.Open();
    }

    /// <summary>Shows the amount (in the display unit). The screen calls this on every change of
    /// the invoice, so only a new amount is sent.</summary>
    public void Show(long amount)
    {
        if (shown == amount) return;
        var bytes = PoleDisplayProtocol.For(kind, amount);
        try
        {
            port.Write(bytes, 0, bytes.Length);
            shown = amount;
        }
        catch (Exception ex) when (ex is IOException or InvalidOperationException or TimeoutException)
        {
            // A display unplugged mid-sale must not stop the sale; the next amount tries again.
        }
    }

    public void Dispose() => port.Dispose();
}
