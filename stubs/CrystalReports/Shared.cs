// Stand-in for the Crystal Reports renderer (CrystalDecisions.Shared), which no package registry
// serves: only the types and members that the program calls. See ReportDocument in Engine.cs.
using System;

namespace CrystalDecisions.Shared
{
    public interface IParameterField
    {
        string Name { get; }
        object Value { get; set; }
    }

    public enum ExportFormatType
    {
        PortableDocFormat
    }

    public enum PaperSize
    {
        DefaultPaperSize,
        PaperA4,
        PaperCSheet
    }

    public enum PaperOrientation
    {
        DefaultPaperOrientation,
        Portrait,
        Landscape
    }

    public class ExportOptions
    {
    }

    public class RequestContext
    {
    }
}
