/*
 * An abstract base that holds one engine session for an Office creator. The constructor gets an
 * Identification from CreatorAccessors, and every later engine call passes it along with the
 * current Handle. Callers must call CreateEngine first to get a handle, then
 * ProvideOptionsToEngine, then PDFCreatorCreateDocument. Subclasses supply engine creation, their
 * own options and the success event.
 */
using Welvitor.PdfCommon.Net.Api.Creator;
using Welvitor.PdfCommon.Net.Constants.Creator.Preprocessing;
using Welvitor.PdfCommon.Net.Enums;
using Welvitor.PdfCommon.Net.Enums.Creator.Preprocessing;

namespace Welvitor.PdfCommon.Net.Interfaces.Creator
{
    // Base of the Office creators: engine session and handle, common options, PDF creation.
    public abstract class OfficeCreatorBase
    {
        /// <summary>
        /// These option values are kept for subclasses. This class neither sets nor sends them.
        /// </summary>
        protected NativeVariantBoolean _optimizePages;
        protected NativeVariantBoolean _frameSlides;
        protected SheetsLayout _printingView;
        protected SlidesLayout _slidesLayout;

        protected OfficeCreatorBase(string logFilePath)
        {
            Identification = CreatorAccessors.Initialize(logFilePath);
        }

        protected int Identification { get; }

        /// <summary>
        /// CreatorHandle is a struct, so until CreateEngine(string) assigns it, this holds the
        /// default handle.
        /// </summary>
        public CreatorHandle Handle { get; protected set; }

        public string OutputFileName { get; set; }

        public NativeVariantBoolean IncludeDocProperties { get; set; }

        /// <summary>
        /// The method is virtual so subclasses can send more options. This base version sends only
        /// the output file name.
        /// </summary>
        public virtual void ProvideOptionsToEngine() =>
            ProvideOptionToEngine(CreatorOptions.OutputFileName, OutputFileName);

        /// <summary>
        /// If IncludeDocProperties was never set, its value is 0, which is KlFalse, and that is the
        /// value sent.
        /// </summary>
        public void ProvideCommonOfficeOptions() =>
            ProvideOptionToEngine(OfficeOptions.IncludeDocProperties, IncludeDocProperties);

        protected EngineState ProvideOptionToEngine(string option, object value) =>
            CreatorAccessors.SetOption(Identification, Handle, option, value);

        protected abstract EngineState CreateEngine(string fileName, ref CreatorHandle handle);

        public abstract EngineState CreateEngine(object document);

        protected abstract EngineState RaiseKissEventCreationSuccess();

        public EngineState CreateEngine(string fileName)
        {
            // A property can't be passed by ref, so the handle is copied to a local and written
            // back afterwards. It is written back even when creation fails, so Handle reflects
            // whatever the subclass left in it.
            CreatorHandle handle = Handle;
            EngineState state = CreateEngine(fileName, ref handle);
            Handle = handle;
            return state;
        }

        public EngineState PDFCreatorCreateDocument()
        {
            EngineState state = CreatorAccessors.PDFCreatorCreateDocument(Identification, Handle);
            // The success event is raised only after the engine reports success, and its own state
            // is ignored. The caller gets the creation state.
            if (state == EngineState.KlSuccess)
            {
                RaiseKissEventCreationSuccess();
            }
            return state;
        }
    }
}
