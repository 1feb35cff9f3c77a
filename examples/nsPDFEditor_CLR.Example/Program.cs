/*
 * Exercises the wrapper library from managed code. It converts a ClrRect to a native Rect, wraps a
 * native Color by pointer, and sets and reads a ClrDateTime. It then calls two native entry
 * points, so that a warning and a notification come back into managed handlers.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using nsPDFEditor_CLR;
using QUARAVIK.nsPdfEditor.Interop;

// A caller of the library: it reads native values back through the public classes, and lets the
// stand-in engine (stubs/) report a message and deliver an event, as the real engine would.
internal static unsafe class Program
{
    [DllImport("nsPDFEditor", CharSet = CharSet.Unicode)]
    private static extern void ReportErrorMessage(int type, int code, string text);

    [DllImport("nsPDFEditor")]
    private static extern void DeliverNotification(QUARAVIK.Notification* n, uint id, uint info);

    /// <summary>
    /// Overrides Notify so that each delivered event is printed with its ID and its info.
    /// </summary>
    private class Printer : ClrNotification
    {
        protected override void Notify(ClrTNotifyID ID, object info)
        {
            Console.WriteLine("event: " + ID + " " + info);
        }
    }

    private static void Main()
    {
        QUARAVIK.Rect edges = new ClrRect(72, 100, 540, 720);
        Console.WriteLine("rect: left " + edges.left + ", bottom " + edges.bottom + ", right " + edges.right + ", top " + edges.top);

        QUARAVIK.Color native = new QUARAVIK.Color { R = 1, G = 0.5f, B = 0, Alpha = 1 };
        // Taking &native needs no fixed block because native is a local on the stack. The Color
        // property is read straight away, while that local is still in scope.
        Color colour = new ClrColor(&native).Color;
        Console.WriteLine("colour: " + colour.A + " " + colour.R + " " + colour.G + " " + colour.B);

        using (ClrDateTime date = new ClrDateTime())
        {
            date.Year = 2026;
            date.Month = 12;
            date.Day = 14;
            Console.WriteLine("date: " + date.Year + "-" + date.Month + "-" + date.Day);
        }

        // The handler is attached before ReportErrorMessage runs, so it is already in place when
        // the warning is raised.
        Utility.Warning += (code, message) => Console.WriteLine("warning " + code + ": " + message);
        ReportErrorMessage(0, 42, "font substituted");

        // The using block disposes printer only after DeliverNotification has returned.
        using (Printer printer = new Printer())
            DeliverNotification(printer.op_Implicit(), (uint)ClrNotification.ClrTNotifyID.CreatePage, 3);
    }
}
