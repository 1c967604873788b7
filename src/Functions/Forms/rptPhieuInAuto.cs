using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;

namespace PatientDocumentManager.Functions.Forms
{
    public class rptPhieuIn : ReportClass
    {
        public rptPhieuIn()
        {
        }

        public override string ResourceName
        {
            get
            {
                // The report is loaded by this embedded resource name, so renaming or moving the
                // .rpt file means updating both this value and FullResourceName.
                return "rptPhieuIn.rpt";
            }
            // The setter is ignored so the resource name stays fixed to the embedded file.
            set
            {
                // Do nothing
            }
        }

        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // Do nothing
            }
        }

        public override string FullResourceName
        {
            get
            {
                // Must match the manifest resource name of the embedded .rpt, which is built from
                // the default namespace plus the file name; a mismatch makes report loading fail
                // at run time.
                return "PatientDocumentManager.Functions.Forms.rptPhieuIn.rpt";
            }
            set
            {
                // Do nothing
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1
        {
            get
            {
                // Section accessors index ReportDefinition.Sections by position, so they follow
                // the section order in the .rpt layout; adding, removing or reordering sections in
                // the designer shifts which section each property returns.
                return ReportDefinition.Sections[0];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
            get
            {
                return ReportDefinition.Sections[1];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
            get
            {
                return ReportDefinition.Sections[2];
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
            get
            {
                return ReportDefinition.Sections[3];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection1
        {
            get
            {
                // Index 4 is the report footer even though Section5 comes after it, so names here
                // do not follow index order.
                return ReportDefinition.Sections[4];
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
            get
            {
                // Throws if the layout has fewer than six sections.
                return ReportDefinition.Sections[5];
            }
        }
    }

    /// <summary>
    /// A cached Crystal Report.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedrptPhieuIn : Component, CrystalDecisions.ReportSource.ICachedReport
    {
        public CachedrptPhieuIn()
        {
        }

        /// <summary>
        /// Indicates if the report should be cached.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                // Always cacheable; the setter discards assignments, so callers cannot turn
                // caching off through this property.
                return true;
            }
            set
            {
            }
        }

        /// <summary>
        /// Indicates whether the ReportClass should use the logon credential stored with Crystal Report if any.
        /// </summary>
        /// <remarks>Refer to Crystal documentation on how to set logon credential for a report programmatically.</remarks>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // Always false, so stored logon credentials are not shared and connection details
                // must be supplied to each report instance.
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Indicates the time span before the report expires in the cahce.  This takes effect under two conditions: 1. If the refresh
        /// property is set to false, the report will refresh using the saved data after the time span expires.
        /// 2. If the refresh property is set to true but the refresh failed for some reason, the report will use the cached (old) data
        /// if the current time less the last refresh time is less than the time span.  Otherwise an exception will be thrown.
        /// If this property is set to TimeSpan.min, the report will expire and refresh immediately.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                // Fixed to the library default timeout; assignments are discarded.
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }

        /// <summary>
        /// Create an instance of the ReportClass.
        /// </summary>
        /// <returns> The instance of a ReportClass. </returns>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            rptPhieuIn rpt = new rptPhieuIn();
            // Passing the component's Site lets the new report resolve design-time services from
            // the same container.
            rpt.Site = this.Site;
            return rpt;
        }

        /// <summary>
        /// Allow user to provide a custmoized cache key
        /// </summary>
        /// <returns> The cache key. </returns>
        public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
        {
            // Returning null means no custom key is supplied for the request.
            string key = null;
            return key;
        }
    }

    /// <summary>
    /// Fields are public and mutable; a default-constructed value leaves all three paths null.
    /// </summary>
    public struct MapString
    {
        public string ExamName;
        public string SourcePath;
        public string DestPath;
        /// <summary>
        /// Arguments are taken in order: examination name, source path, destination path.
        /// </summary>
        public MapString(string examName, string sourcePath, string destPath)
        {
            ExamName = examName;
            SourcePath = sourcePath;
            DestPath = destPath;
        }
    };

}
