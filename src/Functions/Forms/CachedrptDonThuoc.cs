using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace PatientDocumentManager.Functions.Forms
{
	/// <summary>
	/// This is a Cached Report
	/// </summary>
	[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions),"report.bmp")] 
	public class CachedrptDonThuoc : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport
	{
		/// <summary>
		/// Cached wrapper that the Crystal Reports cache calls to build and reuse rptDonThuoc
		/// instances.
		/// </summary>
		public					CachedrptDonThuoc()
			{
			}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool			IsCacheable
			{
				// Always cacheable; the setter ignores assignments.
				get { return true; }
				set {	}
			}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool			ShareDBLogonInfo
			{
				// Each cached report keeps its own database logon.
				get { return false; }
				set {	}
			}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan		CacheTimeOut
			{
				// Uses the library's default cache lifetime; setting it has no effect.
				get { return CachedReportConstants.DEFAULT_TIMEOUT; }
				set { }
			}

		/// <summary>
		/// Method called to create the report to be cached.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			// create an instance of the report
			rptDonThuoc rptObj = new rptDonThuoc ();

			// Passes on the designer site so the new report sits in the same container as this
			// component.
			rptObj.Site = this.Site;
			return rptObj;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// The default implementation is to 
			// return null to indicate that the default
			// cache key generator be use to generate the 
			// key

			string key = null;
			// Null makes the cache build its default key from the request.
			return key;
		}
	}
}
