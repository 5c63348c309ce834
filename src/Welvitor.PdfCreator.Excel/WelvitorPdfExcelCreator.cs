/*
 * Sets up and drives a PDF creation engine for Excel sources, building on a shared Office creator
 * base. The constructor defaults the sheet layout to the printing layout, and two properties hold
 * the Excel options that ProvideOptionsToEngine sends after the base and common Office options. An
 * engine is created either from a file name or from a document object, and a serialized XML
 * document can be converted through the current handle.
 */
using System;
using Welvitor.PdfCommon.Net.Api.Creator;
using Welvitor.PdfCommon.Net.Enums;
using Welvitor.PdfCommon.Net.Interfaces.Creator;
using Welvitor.PdfCommon.Net.Enums.Creator.Preprocessing;
using Welvitor.PdfCommon.Net.Constants.Creator.Preprocessing;

namespace Welvitor.PdfCreator.Excel
{
    public class WelvitorPdfExcelCreator : OfficeCreatorBase
    {
        public WelvitorPdfExcelCreator(string logFilePath) : base(logFilePath)
        {
            // Sheets follow the print layout unless PrintingView is changed before the options are
            // sent.
            _printingView = SheetsLayout.KlSheetsLayoutBasedOnPrintingLayout;
        }

        public NativeVariantBoolean OptimizePages
        {
            get { return _optimizePages; }
            set { _optimizePages = value; }
        }

        public SheetsLayout PrintingView
        {
            get { return _printingView; }
            set { _printingView = value; }
        }

        /// <summary>
        /// This method provides specific settings to engine related to a document of type Excel.
        /// </summary>
        public void ProvideExcelOptions()
        {
            // Both values are read from the fields when this runs, so set the properties before
            // calling it.
            ProvideOptionToEngine(ExcelOptions.OptimizePages, _optimizePages);
            ProvideOptionToEngine(ExcelOptions.PrintingView, _printingView);
        }

        public override void ProvideOptionsToEngine()
        {
            // Base options go first, then common Office options, then the Excel-specific ones.
            base.ProvideOptionsToEngine();
            ProvideCommonOfficeOptions();
            ProvideExcelOptions();
        }

        protected override EngineState CreateEngine(string fileName, ref CreatorHandle handle)
        {
            return CreatorAccessors.CreateExcel(Identification, fileName, ref handle);
        }

        public override EngineState CreateEngine(object excelDocument)
        {
            // A property cannot be passed by ref, so Handle is copied to a local and the updated
            // value is written back afterwards.
            CreatorHandle handle = Handle;
            EngineState state = CreatorAccessors.CreateExcelFromObject(Identification, excelDocument, ref handle);
            Handle = handle;
            return state;
        }

        protected override EngineState RaiseKissEventCreationSuccess()
        {
            return CreatorAccessors.RaiseKissEventByName(Identification, "ProExcelAddinPDFCreated");
        }

        #region PreProcessMethod

        /// <summary>
        /// This method triggers PDF file creation based on a previously serialized Excel document
        /// </summary>
        /// <param name="xmlFileName">XML Excel document file name</param>
        /// <returns>Engine state. It should be KlSuccess</returns>
        public EngineState PDFCreatorCreatePreProcessExcelDocument(String xmlFileName)
        {

            return CreatorAccessors.PDFCreatorCreatePreProcessExcelDocument(Identification, Handle, xmlFileName);
        }

        #endregion

    }
}
