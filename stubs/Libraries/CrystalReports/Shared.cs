// Stand-in for Crystal Reports (CrystalDecisions.Shared): the two types the generated report
// classes name only as a parameter type and in a ToolboxBitmap attribute.
namespace CrystalDecisions.Shared
{
    public class RequestContext
    {
    }

    public class ExportOptions
    {
    }
}
