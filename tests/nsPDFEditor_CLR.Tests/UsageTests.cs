/*
 * Each test builds a block of memory laid out the way the engine hands it over, wraps it in one of
 * the public classes, and checks two things: that getters read and setters write the expected
 * fields, and that converting back yields the same pointer. The tests share no state. Native
 * supplies raw blocks, strings, dash arrays and engine callbacks, and Module1 supplies the
 * wide-string and attribute helpers. Several tests also check that the wrapper's pointer reads as
 * null after Dispose.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using QUARAVIK.nsPdfEditor.Interop;
using Xunit;

namespace nsPDFEditor_CLR.Tests
{
    /// <summary>
    /// One test for each use of the public classes, over native memory laid out as the engine hands
    /// it over.
    /// </summary>
    public unsafe class UsageTests
    {
        [Fact]
        public void Geometry_PointRectAndRegionConvertToNative()
        {
            // Wrapping one ClrRect in another and then converting to the native Rect checks that
            // all four edges survive both steps, given in left, bottom, right, top order.
            QUARAVIK.Rect rect = new ClrRect(new ClrRect(10, 20, 110, 70));
            Assert.Equal((10f, 20f, 110f, 70f), (rect.left, rect.bottom, rect.right, rect.top));
            QUARAVIK.Point point = new ClrPoint(3, 4);
            Assert.Equal((3f, 4f), (point.X, point.Y));

            // The eight corner coordinates are filled in by hand so the clone can be checked
            // against known values.
            QUARAVIK.Regn native = new QUARAVIK.Regn { x1 = 1, y1 = 2, x2 = 3, y2 = 4, x3 = 5, y3 = 6, x4 = 7, y4 = 8 };
            ClrRegn regn = new ClrRegn(&native);
            ClrRegn copy = (ClrRegn)regn.Clone();
            // The fourth corner (x4, y4) = (7, 8) lands at index 3, so corners keep their native
            // order after cloning.
            Assert.Equal((7f, 8f), (copy.RegnPoints[3].X, copy.RegnPoints[3].Y));
            // Clone copies the RegnPoints array but not its elements: the arrays differ while the
            // first point is the same object, so a point changed through one region is seen
            // through the other.
            Assert.NotSame(regn.RegnPoints, copy.RegnPoints);
            Assert.Same(regn.RegnPoints[0], copy.RegnPoints[0]);
        }

        [Fact]
        public void Colour_FromNativeToGdiAndBack()
        {
            // Channels between 0 and 1 are scaled by 255 and truncated, so G = 0.5 gives 127, not
            // 128, and Alpha 1 gives 255.
            QUARAVIK.Color native = new QUARAVIK.Color { Type = QUARAVIK.Color.ColorType.Shading, R = 1, G = 0.5f, B = 0, Alpha = 1 };
            ClrColor colour = new ClrColor(&native);
            Assert.Equal(ClrColor.ClrPatternType.Shading, colour.Type);
            Assert.Equal(Color.FromArgb(255, 255, 127, 0), colour.Color);

            // Setting a GDI colour resets the type to PatternNone and divides each byte by 255:
            // alpha 51 becomes 0.2 and blue 102 becomes 0.4.
            colour.Color = Color.FromArgb(51, 0, 255, 102);
            QUARAVIK.Color back = colour;
            Assert.Equal(QUARAVIK.Color.ColorType.PatternNone, back.Type);
            Assert.Equal((0f, 1f, 0.4f, 0.2f), (back.R, back.G, back.B, back.Alpha));
        }

        [Fact]
        public void Elements_ShareIdentityAndEdgesUntilDisposed()
        {
            // One 16-byte block is cast to three element types, and its first four floats are the
            // edges. The RectangleF is x 10, y 20, width 30 - 10 = 20, height 60 - 20 = 40.
            float* edges = (float*)Native.Alloc(16);
            edges[0] = 10; edges[1] = 20; edges[2] = 30; edges[3] = 60;
            ClrTextElement text = new ClrTextElement((QUARAVIK.TextElement*)edges);
            ClrImageElement image = new ClrImageElement((QUARAVIK.ImageElement*)edges);
            ClrShadingElement shading = new ClrShadingElement((QUARAVIK.ShadingElement*)edges);

            Assert.Equal(new RectangleF(10, 20, 20, 40), text.RectangleF);
            // image.Rect reports Top 20 and Bottom 60, which are the second and fourth floats.
            Assert.Equal((20f, 60f), (image.Rect.Top, image.Rect.Bottom));
            // Equality between wrappers of different element types compares the native address, so
            // all three wrappers over edges count as the same element.
            Assert.True(text == image);
            Assert.True(ClrElement.IsSameElement(image, shading));
            Assert.True((QUARAVIK.TextElement*)text == (QUARAVIK.TextElement*)edges);

            // Disposing one wrapper nulls only its own pointer: it then differs from shading and
            // converts to null, while shading still reads the block.
            image.Dispose();
            Assert.True(image != shading);
            Assert.True((QUARAVIK.Element*)image == null);
            Assert.Equal(60f, shading.Rect.Bottom);
        }

        [Fact]
        public void Stroke_SettingsReachTheNativeAttributes()
        {
            // The setters write straight into this 44-byte block, which the next assertion reads
            // back through native.
            QUARAVIK.GenericAttributes* native = (QUARAVIK.GenericAttributes*)Native.Alloc(44);
            ClrGenericAttributes stroke = new ClrGenericAttributes(native);
            stroke.Width = 2.5f;
            // Setting StartCap alone is enough: LineCap, EndCap and DashCap all read back Round,
            // so a single native cap serves the whole stroke.
            stroke.StartCap = LineCap.Round;
            stroke.LineJoin = LineJoin.Bevel;
            stroke.MiterLimit = 4;
            stroke.DashOffset = 3;
            Assert.Equal((2.5f, QUARAVIK.GenericAttributes.LineCapStyle.lcRoundCap, QUARAVIK.GenericAttributes.LineJoinStyle.ljBevelJoin, 4f),
                (native->lineWidth, native->lineCap, native->lineJoin, native->miterLimit));
            Assert.Equal((LineCap.Round, LineCap.Round, DashCap.Round), (stroke.LineCap, stroke.EndCap, stroke.DashCap));
            // With no dash entries the style reads Solid. Once Native.Dashes adds 5 and 2 it reads
            // Custom, and the pattern carries the DashOffset of 3 set earlier.
            Assert.Equal(DashStyle.Solid, stroke.DashStyle);

            Native.Dashes(&native->lineDashPattern, 5, 2);
            Assert.Equal(DashStyle.Custom, stroke.DashStyle);
            ClrGenericAttributes.ClrLineDashPattern pattern = stroke.LineDashPattern;
            Assert.Equal(3f, pattern.DashOffset);
            Assert.Equal(new[] { 5f, 2f }, pattern.DashPattern);
            Assert.Equal((LineCap.Flat, LineJoin.Miter), (ClrGenericAttributes.DefaultLineCap, ClrGenericAttributes.DefaultLineJoin));
            // After Dispose the wrapper still converts to the same pointer, so the test destroys
            // the native record itself.
            stroke.Dispose();
            Assert.True((QUARAVIK.GenericAttributes*)stroke == native);
            Module1.DestroyGenericAttributes(native, 1);
        }

        [Fact]
        public void TextAttributes_FontNameIsTheNativeWideString()
        {
            QUARAVIK.TextAttr* native = (QUARAVIK.TextAttr*)Native.Alloc(56);
            // The wide string must be constructed before the wrapper exists, because FontName
            // reads and writes the wide string at the start of TextAttr.
            Module1.ConstructWideString((std.wstring*)native);
            ClrTextAttr attr = new ClrTextAttr(native, true);
            attr.FontName = "Arial";
            Assert.Equal("Arial", attr.FontName);
            // A longer name checks that the native string is replaced in full; it is read back
            // from the wide string's data, not through the wrapper.
            attr.FontName = "Times New Roman Bold Italic";
            Assert.Equal("Times New Roman Bold Italic", new string(Module1.WideStringData((std.wstring*)native)));
            attr.Style = ClrFontStyle.Bold;
            attr.FontSize = 12;
            // Color is read from native memory on each access, so a change made directly in memory
            // shows up in attr.Color.
            native->color.R = 1;
            Assert.Equal((QUARAVIK.Element.FontStyle.Bold, 12f, 1f), (native->fontStyle, attr.FontSize, attr.Color.R));

            // Unlike ClrGenericAttributes, this wrapper's pointer converts to null after Dispose.
            attr.Dispose();
            Assert.True((QUARAVIK.TextAttr*)attr == null);
        }

        [Fact]
        public void Date_FieldsLiveInTheNativeValueItOwns()
        {
            // The default constructor gives the wrapper its own native date, whose fields start at
            // zero.
            ClrDateTime date = new ClrDateTime();
            Assert.Equal(0, date.Year);
            date.Year = 2026; date.Month = 12; date.Day = 14; date.Hour = 19; date.Minute = 6; date.Second = 33;
            // The six ints read back run second, minute, hour, day, month, year, the reverse of
            // the order they were set.
            int* raw = (int*)date.op_Implicit();
            Assert.Equal(new[] { 33, 6, 19, 14, 12, 2026 }, new[] { raw[0], raw[1], raw[2], raw[3], raw[4], raw[5] });
            date.Dispose();
            // After Dispose the conversion yields null.
            Assert.True(date.op_Implicit() == null);
        }

        [Fact]
        public void Progress_PermillCancelAndPageCount()
        {
            // The block holds permill as an int at offset 0 and the cancel flag byte at offset 4.
            // At offsets 20 and 24 it holds begin and end pointers into an int array, so Count is
            // their distance: pages + 3 minus pages = 3.
            byte* data = Native.Alloc(32);
            *(int*)data = 500;
            int* pages = (int*)Native.Alloc(12);
            *(int*)(data + 20) = (int)pages;
            *(int*)(data + 24) = (int)(pages + 3);
            ClrPagesProgressData progress = new ClrPagesProgressData((QUARAVIK.PagesProgressData*)data);
            Assert.Equal((500, false, 3), (progress.Permill, progress.Cancel, progress.Count));
            // Cancel is written to byte 4 of the native block and read back from it.
            progress.Cancel = true;
            Assert.Equal(1, data[4]);
            Assert.True(progress.Cancel);
        }

        [Fact]
        public void Annotations_MarkupFieldsAndPopup()
        {
            // Native.Text writes the strings at the offsets that Author, Subj and RichTextPopup
            // read from; the empty one checks that an empty string reads back as empty.
            byte* a = Native.Alloc(920);
            Native.Text(a + 272, "Ann");
            Native.Text(a + 312, "A subject longer than inline");
            Native.Text(a + 428, "");
            ClrTextAnnot note = new ClrTextAnnot((QUARAVIK.TextAnnot*)a);
            // The page wraps a new document with a null native page, and the popup later reuses
            // this same ClrPage object.
            note.ParentPage = new ClrPage(new ClrDocument(), null);
            note.CreateDate = 0x1122334455667788;
            note.Opacity = 0.5f;
            note.ReplyType = ClrRTRelationshipEnum.Reply;
            note.TextName = ClrTextNameEnum.Key;
            note.IsOpen = true;
            Assert.Equal(("Ann", "A subject longer than inline", ""), (note.Author, note.Subj, note.RichTextPopup));
            // Each setter's effect is checked at its raw position in the block: the 64-bit date,
            // the opacity float, the reply and icon ints, and the open flag byte.
            Assert.Equal((0x1122334455667788L, 0.5f, 1, 3, 1), (*(long*)(a + 304), *(float*)(a + 340), *(int*)(a + 424), *(int*)(a + 904), (int)a[916]));

            // Popup wraps the popup embedded at a + 472 and hands it the note's own ParentPage
            // object.
            ClrPopupAnnot popup = note.Popup;
            Assert.Same(note.ParentPage, popup.ParentPage);
            popup.IsOpen = true;
            popup.Valid();
            Assert.True(popup);

            byte* other = Native.Alloc(280);
            *(double*)(other + 64) = 0.25;
            *(int*)(other + 264) = 12;
            other[273] = 1;
            // Assigning a popup copies its fields into the one embedded at a + 472, so the 0.25
            // and 12 written in other appear at the same offsets there.
            note.Popup = new ClrPopupAnnot((QUARAVIK.PopupAnnot*)other);
            Assert.False(note.Popup.IsOpen);
            Assert.True(note.Popup);
            Assert.Equal((0.25, 12), (*(double*)(a + 472 + 64), *(int*)(a + 472 + 264)));
        }

        [Fact]
        public void Annotations_LinkTargetAndActionUri()
        {
            byte* a = Native.Alloc(352);
            // The link's own URI string starts as short text at offset 316, which the later
            // assignment replaces.
            Native.Text(a + 316, "short");
            byte* source = Native.Alloc(32);
            Native.Text(source, "https://example.org/a/long/path");
            source[28] = 1;
            ClrLinkAnnot link = new ClrLinkAnnot((QUARAVIK.LinkAnnot*)a);
            link.LinkType = ClrLinkTypeEnum.URI;
            link.HighlightMode = ClrLinkHighlightingModeEnum.Push;
            *(uint*)(a + 304) = 7;
            *(float*)(a + 312) = 2.5f;

            // Target reads the page number and position straight from the raw fields written just
            // above, so 7 and 2.5 come back.
            ClrLinkAnnot.ClrTarget target = link.Target;
            Assert.Equal((7u, 2.5f), (target.mPage, target.position.Y));
            // Assigning an ActionURI copies the source's wide string and its flag byte into the
            // link's storage at offset 316, as the string and a[316 + 28] show.
            link.ActionURI = new ClrActionURI((QUARAVIK.ActionURI*)source);
            Assert.Equal("https://example.org/a/long/path", new string(Module1.WideStringData((std.wstring*)link.ActionURI.op_Implicit())));
            // LinkType and HighlightMode are stored as the ints at offsets 272 and 276.
            Assert.Equal((1, 2, 1), (*(int*)(a + 272), *(int*)(a + 276), (int)a[316 + 28]));
        }

        [Fact]
        public void Annotations_LineShapePolyAndFreeText()
        {
            // One 968-byte block is reused for the line, shape and poly wrappers, each writing its
            // own fields.
            byte* a = Native.Alloc(968);
            ClrLineAnnot line = new ClrLineAnnot((QUARAVIK.LineAnnot*)a);
            line.EndingStyle = new[] { ClrLineEndingStylesEnum.OpenArrow, ClrLineEndingStylesEnum.Square };
            // The third argument comes back as LeaderOffset and the second as LeaderExtension; the
            // first, -5, is stored unchanged at a + 948.
            line.LineLeaderAttr = new ClrLineLeader(-5, 2, 3);
            line.Intent = ClrLineIntentEnum.LineDimension;
            Assert.Equal((4, 8, -5, 3u, 1), (*(int*)(a + 940), *(int*)(a + 944), *(int*)(a + 948), line.LineLeaderAttr.LeaderOffset, *(int*)(a + 936)));

            ClrSquareCircleAnnot shape = new ClrSquareCircleAnnot((QUARAVIK.SquareCircleAnnot*)a);
            // Only four values are kept, so the fifth is dropped.
            shape.Rectanglesdiff = new[] { 1f, 2f, 3f, 4f, 5f };
            Assert.Equal(new[] { 1f, 2f, 3f, 4f }, shape.Rectanglesdiff);

            ClrPolyAnnot poly = new ClrPolyAnnot((QUARAVIK.PolyAnnot*)a);
            // The two ending styles and the intent are stored as the ints at offsets 904, 908 and
            // 912.
            poly.LineEndingStyle = new[] { ClrLineEndingStylesEnum.Slash, ClrLineEndingStylesEnum.None };
            poly.PolyIntent = ClrPolyIntentEnum.PolyLineDimension;
            Assert.Equal((2, 7, 9), (*(int*)(a + 904), *(int*)(a + 908), *(int*)(a + 912)));

            byte* f = Native.Alloc(584);
            // The appearance and style strings are prefilled at offsets 472 and 508, which the
            // string getters read from.
            Native.Text(f + 472, "/Helv 12 Tf");
            Native.Text(f + 508, "font: 12pt Helvetica");
            *(int*)(f + 576) = 2;
            ClrFreeTextAnnot free = new ClrFreeTextAnnot((QUARAVIK.FreeTextAnnot*)f);
            free.Quarding = ClrFreeTextQuaddingEnum.RightJustified;
            free.FreeTextIntent = ClrFreeTextIntentEnum.FreeTextCallout;
            free.LineEndings = ClrLineEndingStylesEnum.Butt;
            Assert.Equal(("/Helv 12 Tf", "font: 12pt Helvetica", ClrLineEndingStylesEnum.CloseArrow), (free.DefaultAppearanceStr, free.DefaultStyleStr, free.LineEndings));
            // Quadding and intent are stored as the ints at offsets 500 and 504.
            Assert.Equal((2, 1), (*(int*)(f + 500), *(int*)(f + 504)));
        }

        /// <summary>
        /// Records each notification with its payload and counts Release calls, so the test can see
        /// exactly what the native side delivered.
        /// </summary>
        private class Recorder : ClrNotification
        {
            public readonly List<(ClrTNotifyID id, object info)> Events = new List<(ClrTNotifyID, object)>();
            public int Released;
            protected internal override void Notify(ClrTNotifyID ID, object info) { Events.Add((ID, info)); }
            public override void Release() { Released++; }
        }

        [Fact]
        public void Notifications_ReachTheSubclassWithTheirData()
        {
            Recorder recorder = new Recorder();
            // The native notification object lets engine callbacks reach this subclass's Notify
            // and Release.
            QUARAVIK.Notification* native = recorder.op_Implicit();
            double* percent = (double*)Native.Alloc(8);
            *percent = 42.5;
            // ID 14 arrives as Save and its data pointer becomes a ClrSaveNotifyData holding the
            // double; ID 5 arrives as AnnotationAdded with info left as the raw uint 123.
            Native.DeliverNotification(native, 14, (uint)percent);
            Native.DeliverNotification(native, 5, 123);
            Native.ReleaseNotification(native);

            Assert.Equal(ClrNotification.ClrTNotifyID.Save, recorder.Events[0].id);
            Assert.Equal(42.5, ((ClrSaveNotifyData)recorder.Events[0].info).Percent);
            Assert.Equal((ClrNotification.ClrTNotifyID.AnnotationAdded, (object)123u), recorder.Events[1]);
            Assert.Equal(1, recorder.Released);
            recorder.Dispose();
        }

        [Fact]
        public void EngineMessages_ReachErrorHandlersUntilRemoved()
        {
            List<string> got = new List<string>();
            // Handlers receive the code and the message. Removing the handler stops delivery, so
            // only the first report is recorded.
            ErrorHandler handler = (code, msg) => got.Add(code + ":" + msg);
            Utility.Error += handler;
            Native.ReportErrorMessage(1, 7, "bad page");
            Utility.Error -= handler;
            Native.ReportErrorMessage(1, 8, "after removal");
            Assert.Equal(new[] { "7:bad page" }, got);
        }

        [Fact]
        public void ModuleVersion_FromNativeComparesAndGoesBack()
        {
            // The four ints are read as major, minor, build and revision.
            int* raw = stackalloc int[] { 1, 2, 3, 4 };
            ModuleVersion version = new ModuleVersion((QUARAVIK.ModuleVersion*)raw);
            // Assignment copies the value, so changing newer's revision leaves version at 4.
            ModuleVersion newer = version;
            newer.RevisionNumber = 5;
            Assert.Equal((1u, 2u, 3u, 4u), (version.MajorNumber, version.MinorNumber, version.BuildNumber, version.RevisionNumber));
            Assert.True(version != newer);

            // Converting back writes the revision as the fourth int, and wrapping that result
            // again compares equal to newer.
            QUARAVIK.ModuleVersion back = newer;
            Assert.Equal(5, ((int*)&back)[3]);
            Assert.True(new ModuleVersion(&back) == newer);
        }

        [Fact]
        public void OpaqueWrappers_ConvertBackAndForgetOnDispose()
        {
            // Every opaque type wraps the same 16-byte block. Each converts back to that address,
            // and after Dispose each converts to null; the page also drops its document.
            byte* p = Native.Alloc(16);
            ClrDocument document = new ClrDocument();
            ClrPage page = new ClrPage(document, (QUARAVIK.Page*)p);
            ClrOperationStack stack = new ClrOperationStack((QUARAVIK.OperationStack*)p);
            ClrOperationStack.ClrOperation operation = new ClrOperationStack.ClrOperation((QUARAVIK.OperationStack.Operation*)p);
            ClrOperationStack.ClrDataObject data = new ClrOperationStack.ClrDataObject((QUARAVIK.OperationStack.DataObject*)p);
            ClrLogObject log = new ClrLogObject((QUARAVIK.LogObject*)p);
            ClrFreeTextLayout layout = new ClrFreeTextLayout((QUARAVIK.FreeTextLayout*)p);
            Assert.Same(document, page.Document);
            Assert.True((byte*)(QUARAVIK.Page*)page == p && (byte*)(QUARAVIK.OperationStack*)stack == p);
            Assert.True((byte*)(QUARAVIK.OperationStack.Operation*)operation == p && (byte*)(QUARAVIK.OperationStack.DataObject*)data == p);
            Assert.True((byte*)(QUARAVIK.LogObject*)log == p && (byte*)(QUARAVIK.TextLayout*)layout == p && (byte*)layout.op_Implicit() == p);

            page.Dispose(); stack.Dispose(); operation.Dispose(); data.Dispose(); log.Dispose(); layout.Dispose();
            Assert.Null(page.Document);
            Assert.True((QUARAVIK.Page*)page == null && (QUARAVIK.OperationStack*)stack == null && (QUARAVIK.LogObject*)log == null);
            Assert.True((QUARAVIK.OperationStack.Operation*)operation == null && (QUARAVIK.OperationStack.DataObject*)data == null);
            Assert.True((QUARAVIK.TextLayout*)layout == null);

            ClrWatermarks watermarks = new ClrWatermarks((QUARAVIK.Watermarks*)p);
            // CreateWatermark returns a new object on each call.
            Assert.NotSame(watermarks.CreateWatermark(), watermarks.CreateWatermark());
        }

        [Fact]
        public void PlainData_HoldWhatTheyAreGiven()
        {
            // A default dash pattern has no array and reads Solid; assigning DashPattern switches
            // it to Custom.
            ClrGenericAttributes.ClrLineDashPattern pattern = new ClrGenericAttributes.ClrLineDashPattern();
            Assert.Equal(DashStyle.Solid, pattern.DashStyle);
            Assert.Null(pattern.DashArray);
            pattern.DashPattern = new[] { 3f, 1f };
            Assert.Equal(DashStyle.Custom, pattern.DashStyle);

            ClrMergeDocumentError error = new ClrMergeDocumentError(9, ClrMergeDocumentError.ClrErrorType.errorTargetFile);
            Assert.Equal((9u, ClrMergeDocumentError.ClrErrorType.errorTargetFile), (error.errorData, error.errorType));
            Assert.Equal((ClrImageType.BitmapRGB, 0u), (new ClrImageAttr().ImageType, new ClrImageAttr().Width));
            Assert.True(new ClrFontData("Arial", true, false, true, false).CanBold);
            // The notify data constructors keep the given percent, and the middle argument of
            // ClrLineLeader comes back as LeaderExtension.
            Assert.Equal((0.5, 0.25f, 2u), (new ClrSaveNotifyData(0.5).Percent, new ClrWatermarksNotifyData(0.25f).Percent, new ClrLineLeader(1, 2, 3).LeaderExtension));
        }
    }
}
