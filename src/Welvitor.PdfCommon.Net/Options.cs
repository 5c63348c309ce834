// The engine's option names, each equal to its own name.
namespace Welvitor.PdfCommon.Net.Constants.Creator.Preprocessing
{
    /// <summary>
    /// Each value comes from nameof, so renaming a constant also changes the option string the
    /// engine receives.
    /// </summary>
    public static class CreatorOptions { public const string OutputFileName = nameof(OutputFileName); }

    public static class OfficeOptions { public const string IncludeDocProperties = nameof(IncludeDocProperties); }

    public static class ExcelOptions
    {
        public const string OptimizePages = nameof(OptimizePages);
        public const string PrintingView = nameof(PrintingView);
    }

    /// <summary>
    /// Option names used only for PowerPoint, alongside the Excel ones above.
    /// </summary>
    public static class PowerPointOptions
    {
        public const string DocumentLayout = nameof(DocumentLayout);
        public const string FrameSlides = nameof(FrameSlides);
    }
}
