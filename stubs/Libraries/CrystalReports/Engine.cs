// Stand-in for Crystal Reports (CrystalDecisions.CrystalReports.Engine): a report document only
// keeps the data set it is given; there are no .rpt layouts. ReportText turns that data into
// plain text for the viewer and for printing.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private ReportDefinition reportDefinition;

        public ReportDocument()
        {
        }

        /// <summary>The data set last given to SetDataSource, or null.</summary>
        public DataSet DataSource { get; private set; }

        public ReportDefinition ReportDefinition
        {
            get
            {
                if (reportDefinition == null)
                {
                    reportDefinition = new ReportDefinition();
                }
                return reportDefinition;
            }
        }

        public void SetDataSource(DataSet dataSet)
        {
            DataSource = dataSet;
        }
    }

    public class ReportClass : ReportDocument
    {
        public ReportClass()
        {
        }

        public virtual string ResourceName { get; set; }

        public virtual bool NewGenerator { get; set; }

        public virtual string FullResourceName { get; set; }
    }

    public class ReportDefinition
    {
        /// <summary>Generated report classes read sections 0 to 5 by position.</summary>
        public const int SectionCount = 6;

        internal ReportDefinition()
        {
            Sections = new Sections(SectionCount);
        }

        public Sections Sections { get; private set; }
    }

    public class Sections
    {
        private readonly List<Section> items = new List<Section>();

        internal Sections(int count)
        {
            for (int i = 0; i < count; i++)
            {
                items.Add(new Section("Section" + (i + 1)));
            }
        }

        public int Count
        {
            get { return items.Count; }
        }

        public Section this[int index]
        {
            get { return items[index]; }
        }
    }

    public class Section
    {
        internal Section(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
