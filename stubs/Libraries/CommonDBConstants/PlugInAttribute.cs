// Stand-in for the host's PlugIns library, of which the module uses nothing (one file imports
// the namespace): only a marker that names a plug-in assembly.
using System;

namespace PlugIns
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class PlugInAttribute : Attribute
    {
        public PlugInAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
