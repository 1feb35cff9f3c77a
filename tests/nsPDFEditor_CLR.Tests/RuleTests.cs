/*
 * Each test gets raw bytes from Native.Alloc, wraps them in a Clr wrapper, drives the wrapper's
 * setters, and then checks the getters or the bytes at fixed offsets. Two tests run the other
 * direction: they feed values through Native.DeliverNotification and Native.ReportErrorMessage and
 * record what reaches managed handlers. The static Utility events are shared by every caller, so
 * the event test removes its handlers before it asserts.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using QUARAVIK.nsPdfEditor.Interop;
using Xunit;

namespace nsPDFEditor_CLR.Tests
{
    /// <summary>
    /// The rules and branches that those uses rest on.
    /// </summary>
    public unsafe class RuleTests
    {
        [Fact]
        public void Colour_ComponentsPastOneWrapInTheByte()
        {
            // Red is 1.2 × 255 = 306, which wraps past the byte to 50, and blue is 0.5 × 255 =
            // 127.5, which truncates to 127. Alpha is never set, yet it comes out as 255.
            ClrColor colour = new ClrColor { R = 1.2f, G = 1, B = 0.5f };
            Assert.Equal(Color.FromArgb(255, 50, 255, 127), colour.Color);
        }

        [Fact]
        public void Stroke_UnknownCapsAndJoinsFallBackToThePageDefaults()
        {
            // The 44-byte block must be freed with Module1.DestroyGenericAttributes at the end of
            // the test.
            QUARAVIK.GenericAttributes* native = (QUARAVIK.GenericAttributes*)Native.Alloc(44);
            ClrGenericAttributes stroke = new ClrGenericAttributes(native);
            stroke.LineCap = LineCap.Round;
            // Start, end and line caps share the single native lineCap. This unsupported end cap
            // therefore replaces the Round set just before with the page default, and that default
            // reads back as Flat.
            stroke.EndCap = LineCap.ArrowAnchor;
            Assert.Equal(QUARAVIK.Page.DefaultLineCapStyle, native->lineCap);
            Assert.Equal((LineCap.Flat, DashCap.Flat), (stroke.StartCap, stroke.DashCap));
            // Setting any one cap changes every cap view, as the LineCap read-back then shows.
            stroke.StartCap = LineCap.Square;
            Assert.Equal((LineCap.Square, DashCap.Flat), (stroke.LineCap, stroke.DashCap));

            stroke.LineJoin = LineJoin.Round;
            Assert.Equal(LineJoin.Round, stroke.LineJoin);
            // An unsupported join stores the page's default join, and that default reads back as
            // Miter.
            stroke.LineJoin = LineJoin.MiterClipped;
            Assert.Equal((QUARAVIK.Page.DefaultLineJoinStyle, LineJoin.Miter), (native->lineJoin, stroke.LineJoin));
            Module1.DestroyGenericAttributes(native, 1);
        }

        [Fact]
        public void Elements_NullWrappersAreEqualOnlyToNull()
        {
            ClrElement element = new ClrElement((QUARAVIK.Element*)Native.Alloc(16));
            ClrElement none = null;
            // Comparing against null does not dereference the wrapper, and two nulls count as the
            // same element.
            Assert.True(none == null);
            Assert.False(element == none);
            Assert.False(ClrElement.IsSameElement(none, element));
            Assert.True(ClrElement.IsSameElement(none, null));
        }

        [Fact]
        public void TextAttributes_ANonOwningWrapperLeavesTheNativeValue()
        {
            QUARAVIK.TextAttr* native = (QUARAVIK.TextAttr*)Native.Alloc(56);
            // Passing false makes the wrapper non-owning, so Dispose must leave the native
            // TextAttr and its font string in place.
            ClrTextAttr attr = new ClrTextAttr(native, false);
            Assert.Equal("", attr.FontName);
            attr.FontName = "Courier";
            attr.Dispose();
            Assert.True((QUARAVIK.TextAttr*)attr == native);
            // The font name is read straight from the native bytes to prove the string outlived
            // Dispose.
            Assert.Equal("Courier", new string(Module1.WideStringData((std.wstring*)native)));
        }

        [Fact]
        public void Popup_AssignedToItselfStaysAsItIs()
        {
            byte* a = Native.Alloc(904);
            ClrMarkupAnnotWithPopup markup = new ClrMarkupAnnotWithPopup((QUARAVIK.MarkupAnnotWithPopup*)a);
            ClrPopupAnnot popup = markup.Popup;
            popup.IsOpen = true;
            *(double*)(a + 472 + 64) = 0.75;
            markup.Popup = popup;
            Assert.True(markup.Popup.IsOpen);
            Assert.False(markup.Popup);
            Assert.Equal(0.75, *(double*)(a + 472 + 64));
        }

        /// <summary>
        /// The recorder keeps each info object in arrival order so the test can index them by
        /// delivery.
        /// </summary>
        private class Recorder : ClrNotification
        {
            public readonly List<object> Infos = new List<object>();
            protected internal override void Notify(ClrTNotifyID ID, object info) { Infos.Add(info); }
        }

        [Fact]
        public void Notifications_DataFollowsTheId()
        {
            Recorder recorder = new Recorder();
            byte* data = Native.Alloc(8);
            *(float*)data = 0.75f;
            // ID 12 reads the block as a float percent, giving 0.75.
            Native.DeliverNotification(recorder.op_Implicit(), 12, (uint)data);
            *(uint*)data = 4;
            *(int*)(data + 4) = 2;
            // ID 27 reads errorData from the first uint (4) and maps the int at offset 4 (2) to
            // errorUnknown.
            Native.DeliverNotification(recorder.op_Implicit(), 27, (uint)data);
            // ID 26 passes the data argument through unchanged as a boxed uint, with no decoding.
            Native.DeliverNotification(recorder.op_Implicit(), 26, (uint)data);

            Assert.Equal(0.75f, ((ClrWatermarksNotifyData)recorder.Infos[0]).Percent);
            ClrMergeDocumentError error = (ClrMergeDocumentError)recorder.Infos[1];
            Assert.Equal((4u, ClrMergeDocumentError.ClrErrorType.errorUnknown), (error.errorData, error.errorType));
            Assert.Equal((object)(uint)data, recorder.Infos[2]);
        }

        [Fact]
        public void EngineMessages_EachTypeReachesItsOwnEvent()
        {
            List<string> got = new List<string>();
            ErrorHandler warning = (code, msg) => got.Add("warning " + msg);
            ErrorHandler critical = (code, msg) => got.Add("critical " + msg);
            ErrorHandler fatal = (code, msg) => got.Add("fatal " + msg);
            Utility.Warning += warning;
            Utility.CriticalError += critical;
            Utility.FatalError += fatal;
            // Type 3 goes to FatalError, 0 to Warning and 2 to CriticalError, and each handler
            // runs in the order the reports are made.
            Native.ReportErrorMessage(3, 1, "c");
            Native.ReportErrorMessage(0, 1, "a");
            Native.ReportErrorMessage(2, 1, "b");
            Utility.Warning -= warning;
            Utility.CriticalError -= critical;
            Utility.FatalError -= fatal;
            Assert.Equal(new[] { "fatal c", "warning a", "critical b" }, got);
        }
    }
}
