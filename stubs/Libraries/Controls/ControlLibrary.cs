// Stand-in for the host's ControlLibrary library. The module imports the namespace but uses
// nothing from it; this type only makes the namespace exist in the built assembly.
namespace ControlLibrary
{
    public static class ControlLibraryInfo
    {
        public const string Name = "ControlLibrary";
    }
}
