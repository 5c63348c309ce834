/*
 * Status codes from engine calls, a mirror of the native boolean, and the layout choices for
 * sheets and slides.
 */
namespace Welvitor.PdfCommon.Net.Enums
{
    /// <summary>
    /// KlSuccess has the value 0, so an EngineState that was never assigned reads as success.
    /// </summary>
    public enum EngineState { KlSuccess, KlFileNotFound, KlInvalidHandle }

    // A native VARIANT_BOOL.
    public enum NativeVariantBoolean { KlFalse = 0, KlTrue = -1 }
}

namespace Welvitor.PdfCommon.Net.Enums.Creator.Preprocessing
{
    public enum SheetsLayout { KlSheetsLayoutOnePagePerSheet, KlSheetsLayoutBasedOnPrintingLayout }

    public enum SlidesLayout { KlSlidesLayoutSlides, KlSlidesLayoutHandouts, KlSlidesLayoutNotes }
}
