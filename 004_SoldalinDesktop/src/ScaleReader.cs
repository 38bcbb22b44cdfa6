using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Threading;
using Soldalin.App.Sales;

namespace Soldalin.Desktop;

/// <summary>
/// A scale on a serial port that sends its reading as lines of text. Each settled reading
/// (see <see cref="ScaleBarcode.ReadWeight"/>; a reading in motion is none) is handed to the
/// caller in kilograms, on the thread that opened the reader.
/// </summary>
public sealed class ScaleReader : IDisposable
{
    private readonly SerialPort port;
    private readonly Action<decimal> weighed;
    private readonly Dispatcher dispatcher = Dispatcher.CurrentDispatcher;
    private readonly StringBuilder received = new();

    /// <summary>Opens the port; a missing or busy port throws (IOException,
    /// UnauthorizedAccessException, ArgumentException).</summary>
    public ScaleReader(string portName, int baudRate, Action<decimal> weighed)
    {
        this.weighed = weighed;
        port = new SerialPort(portName, baudRate) { Encoding = Encoding.ASCII, ReadTimeout = 500 };
        port.DataReceived += OnData;
        port.Open();
    }

    /// <summary>The serial ports this computer has, once each, in name order.</summary>
    public static string[] Ports() =>
        SerialPort.GetPortNames().Distinct(StringComparer.OrdinalIgnoreCase).Order(StringComparer.OrdinalIgnoreCase).ToArray();

    private void OnData(object sender, SerialDataReceivedEventArgs e)
    {
        string text;
        try
        {
            text = port.ReadExisting();
        }
        catch (Exception ex) when (ex is IOException or InvalidOperationException or TimeoutException)
        {
            return;   // the port went away; the next reader the screen opens reports it
        }
        decimal? last = null;
        lock (received)
        {
            received.Append(text);
            var all = received.ToString();
            // Only whole lines are read; a line cut between two events waits for its end.
            var end = all.LastIndexOfAny(['\r', '\n']);
            if (end < 0)
            {
                // A scale that never ends its lines does not grow the buffer without bound.
                if (received.Length > 1024) received.Clear();
                return;
            }
            received.Remove(0, end + 1);
            foreach (var line in all[..end].Split(['\r', '\n'], StringSplitOptions.RemoveEmptyEntries))
                if (ScaleBarcode.ReadWeight(line) is { } kilograms)
                    last = kilograms;
        }
        // Only the latest settled reading of a burst is shown.
        if (last is { } weight)
            dispatcher.InvokeAsync(() => weighed(weight));
    }

    public void Dispose()
    {
        port.DataReceived -= OnData;
        port.Dispose();
    }
}
