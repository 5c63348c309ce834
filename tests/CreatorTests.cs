/*
 * xUnit tests that run the Excel and PowerPoint creators against the stub engine and read back the
 * lines it appends to a log file. CreatePdf follows the same order as the example: create the
 * engine, send the options, create the document. It then returns the log. Each test matches
 * expected log lines or states, including the path where the engine never gets a handle.
 */
using System.IO;
using Welvitor.PdfCommon.Net.Enums;
using Welvitor.PdfCommon.Net.Interfaces.Creator;
using Welvitor.PdfCreator.Excel;
using Welvitor.PdfCreator.PowerPoint;
using Xunit;

public class CreatorTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own directory and a log
    /// that starts empty.
    /// </summary>
    private readonly string _dir = Directory.CreateTempSubdirectory().FullName;

    private string Log => Path.Combine(_dir, "creator.log");

    /// <summary>
    /// An empty file is enough to pass the stub's File.Exists check.
    /// </summary>
    private string MakeFile(string name)
    {
        string path = Path.Combine(_dir, name);
        File.WriteAllText(path, "");
        return path;
    }

    /// <summary>
    /// This takes the CreateEngine result as an argument, so engine creation runs before any
    /// options are sent. The test fails unless both creation and the PDF succeed.
    /// </summary>
    private string[] CreatePdf(OfficeCreatorBase creator, EngineState created)
    {
        Assert.Equal(EngineState.KlSuccess, created);
        creator.ProvideOptionsToEngine();
        Assert.Equal(EngineState.KlSuccess, creator.PDFCreatorCreateDocument());
        return File.ReadAllLines(Log);
    }

    [Fact]
    public void ExcelWorkbookFileToPdf()
    {
        // The slice [1..] drops the first log line. IncludeDocProperties is never set here, so it
        // is expected at its default, KlFalse.
        var creator = new WelvitorPdfExcelCreator(Log) { OutputFileName = "book.pdf", OptimizePages = NativeVariantBoolean.KlTrue };
        Assert.Equal(new[]
        {
            "OutputFileName = book.pdf: KlSuccess",
            "IncludeDocProperties = KlFalse: KlSuccess",
            "OptimizePages = KlTrue: KlSuccess",
            "PrintingView = KlSheetsLayoutBasedOnPrintingLayout: KlSuccess",
            "PDF: KlSuccess",
            "Event ProExcelAddinPDFCreated: KlSuccess",
        }, CreatePdf(creator, creator.CreateEngine(MakeFile("book.xlsx")))[1..]);
    }

    [Fact]
    public void ExcelDocumentObjectToPdf()
    {
        var creator = new WelvitorPdfExcelCreator(Log);
        // [^1] is the last log line, because the event is the final call after a successful PDF.
        Assert.Equal("Event ProExcelAddinPDFCreated: KlSuccess", CreatePdf(creator, creator.CreateEngine(new object()))[^1]);
    }

    [Fact]
    public void PreProcessedExcelDocumentToPdf()
    {
        var creator = new WelvitorPdfExcelCreator(Log);
        creator.CreateEngine(MakeFile("book.xlsx"));
        // The CreateEngine state isn't checked here. In the stub, the preprocess call succeeds
        // only if the handle is nonzero and the XML file exists.
        Assert.Equal(EngineState.KlSuccess, creator.PDFCreatorCreatePreProcessExcelDocument(MakeFile("book.xml")));
    }

    [Fact]
    public void PowerPointFileToPdf()
    {
        var creator = new WelvitorPdfPowerPointCreator(Log) { FrameSlides = NativeVariantBoolean.KlTrue };
        // The first three log lines are skipped. No layout is set here, and KlSlidesLayoutSlides
        // is the zero value of SlidesLayout.
        Assert.Equal(new[]
        {
            "DocumentLayout = KlSlidesLayoutSlides: KlSuccess",
            "FrameSlides = KlTrue: KlSuccess",
            "PDF: KlSuccess",
            "Event ProPowerPointAddinPDFCreated: KlSuccess",
        }, CreatePdf(creator, creator.CreateEngine(MakeFile("deck.pptx")))[3..]);
    }

    [Fact]
    public void PowerPointDocumentObjectToPdf()
    {
        var creator = new WelvitorPdfPowerPointCreator(Log);
        Assert.Equal("Event ProPowerPointAddinPDFCreated: KlSuccess", CreatePdf(creator, creator.CreateEngine(new object()))[^1]);
    }

    [Fact]
    public void NoEngineGivesInvalidHandleAndNoEvent()
    {
        var creator = new WelvitorPdfExcelCreator(Log);
        // No file is written, so the stub leaves the handle's Value at 0 and returns
        // KlFileNotFound. Later calls then get KlInvalidHandle, and because the PDF step never
        // succeeds, no event is logged.
        Assert.Equal(EngineState.KlFileNotFound, creator.CreateEngine(Path.Combine(_dir, "book.xlsx")));
        Assert.Equal(EngineState.KlInvalidHandle, creator.PDFCreatorCreateDocument());
        Assert.Equal(EngineState.KlInvalidHandle, creator.PDFCreatorCreatePreProcessExcelDocument(MakeFile("book.xml")));
        Assert.DoesNotContain("Event", File.ReadAllText(Log));
    }
}
