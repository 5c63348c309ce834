#:project ../WelvitorPdfCreator.csproj
using Welvitor.PdfCommon.Net.Enums;
using Welvitor.PdfCommon.Net.Interfaces.Creator;
using Welvitor.PdfCreator.Excel;
using Welvitor.PdfCreator.PowerPoint;

// The PDF of each file given: PowerPoint for a .pptx file, Excel for any other.
foreach (string file in args)
{
    OfficeCreatorBase creator = Path.GetExtension(file) == ".pptx"
        ? new WelvitorPdfPowerPointCreator("creator.log")
        : new WelvitorPdfExcelCreator("creator.log");
    creator.OutputFileName = Path.ChangeExtension(file, ".pdf");
    EngineState state = creator.CreateEngine(file);
    if (state == EngineState.KlSuccess)
    {
        creator.ProvideOptionsToEngine();
        state = creator.PDFCreatorCreateDocument();
    }
    Console.WriteLine(file + ": " + state);
}
