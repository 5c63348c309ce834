/*
 * Sets up and starts a PowerPoint creation engine on top of a shared Office creator base. Slide
 * layout and slide framing are kept in fields and sent to the engine after the base options and
 * the common Office options, in that order. The engine can be started from a file name or from a
 * document object. A named event is raised when creation succeeds.
 */
using Welvitor.PdfCommon.Net.Api.Creator;
using Welvitor.PdfCommon.Net.Constants.Creator.Preprocessing;
using Welvitor.PdfCommon.Net.Enums;
using Welvitor.PdfCommon.Net.Enums.Creator;
using Welvitor.PdfCommon.Net.Enums.Creator.Preprocessing;
using Welvitor.PdfCommon.Net.Interfaces.Creator;

namespace Welvitor.PdfCreator.PowerPoint
{
    public class WelvitorPdfPowerPointCreator : OfficeCreatorBase
    {
        public WelvitorPdfPowerPointCreator(string logFilePath)
            : base(logFilePath)
        {
        }

        public NativeVariantBoolean FrameSlides
        {
            get { return _frameSlides; }
            set { _frameSlides = value; }
        }

        public SlidesLayout SlidesLayout
        {
            get { return _slidesLayout; }
            set { _slidesLayout = value; }
        }

        public override void ProvideOptionsToEngine()
        {
            base.ProvideOptionsToEngine();
            ProvideCommonOfficeOptions();
            ProvidePowerPointOptions();
        }

        public void ProvidePowerPointOptions()
        {
            // Values are read at call time, so only settings made before this call are sent.
            ProvideOptionToEngine(PowerPointOptions.DocumentLayout, _slidesLayout);
            ProvideOptionToEngine(PowerPointOptions.FrameSlides, _frameSlides);
        }

        protected override EngineState CreateEngine(string fileName, ref CreatorHandle handle)
        {
            return CreatorAccessors.CreatePowerPoint(Identification, fileName, ref handle);
        }

        public override EngineState CreateEngine(object powerPointDocument)
        {
            // A property cannot be passed by ref, so Handle is copied to a local and the value the
            // call writes back is stored again.
            CreatorHandle handle = Handle;
            EngineState state = CreatorAccessors.CreatePowerPointFromObject(Identification, powerPointDocument, ref handle);
            Handle = handle;
            return state;
        }

        protected override EngineState RaiseKissEventCreationSuccess()
        {
            return CreatorAccessors.RaiseKissEventByName(Identification, "ProPowerPointAddinPDFCreated");
        }
    }
}
