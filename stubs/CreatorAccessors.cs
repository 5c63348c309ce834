// Stand-in for the native PDF engine and its Kiss event tracking service: it checks files and
// handles and logs each call, but renders no PDF and sends no event.
using System.Collections.Generic;
using System.IO;
using Welvitor.PdfCommon.Net.Enums;

namespace Welvitor.PdfCommon.Net.Api.Creator
{
    public struct CreatorHandle
    {
        public int Value; // 0 is no engine
    }

    public static class CreatorAccessors
    {
        private static readonly List<string> LogFiles = new List<string>();
        private static int _engines;

        public static int Initialize(string logFilePath)
        {
            LogFiles.Add(logFilePath);
            return LogFiles.Count - 1;
        }

        public static EngineState CreateExcel(int identification, string fileName, ref CreatorHandle handle) =>
            Create(identification, "Excel " + fileName, File.Exists(fileName), ref handle);

        public static EngineState CreateExcelFromObject(int identification, object document, ref CreatorHandle handle) =>
            Create(identification, "Excel " + document, true, ref handle);

        public static EngineState CreatePowerPoint(int identification, string fileName, ref CreatorHandle handle) =>
            Create(identification, "PowerPoint " + fileName, File.Exists(fileName), ref handle);

        public static EngineState CreatePowerPointFromObject(int identification, object document, ref CreatorHandle handle) =>
            Create(identification, "PowerPoint " + document, true, ref handle);

        public static EngineState SetOption(int identification, CreatorHandle handle, string option, object value) =>
            Log(identification, option + " = " + value, Check(handle, true));

        public static EngineState PDFCreatorCreateDocument(int identification, CreatorHandle handle) =>
            Log(identification, "PDF", Check(handle, true));

        public static EngineState PDFCreatorCreatePreProcessExcelDocument(int identification, CreatorHandle handle, string xmlFileName) =>
            Log(identification, "PDF of " + xmlFileName, Check(handle, File.Exists(xmlFileName)));

        public static EngineState RaiseKissEventByName(int identification, string eventName) =>
            Log(identification, "Event " + eventName, EngineState.KlSuccess);

        private static EngineState Create(int identification, string what, bool found, ref CreatorHandle handle)
        {
            if (found)
            {
                handle.Value = ++_engines;
            }
            return Log(identification, "Create " + what, Check(handle, found));
        }

        private static EngineState Check(CreatorHandle handle, bool found) =>
            !found ? EngineState.KlFileNotFound : handle.Value == 0 ? EngineState.KlInvalidHandle : EngineState.KlSuccess;

        private static EngineState Log(int identification, string call, EngineState state)
        {
            File.AppendAllText(LogFiles[identification], call + ": " + state + "\n");
            return state;
        }
    }
}
