/*
 * Defines a Crystal Reports report whose layout is loaded from an embedded .rpt resource rather
 * than built in code; CachedrptDonThuoc.CreateReport constructs it for caching. The resource-name
 * properties tell the engine where to find the layout, and the Section properties expose its
 * sections by position.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace PatientDocumentManager.Functions.Forms
{
	public class rptDonThuoc : ReportClass
	{
		public rptDonThuoc() {}
		public override string ResourceName
		{
			get
			{
				return "rptDonThuoc.rpt";
			}
			set
			{
				// do nothing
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
				// do nothing
			}
		}
		
		/// <summary>
		/// Must match the namespace and file name under which rptDonThuoc.rpt is embedded; the
		/// setter ignores assignments, so the name stays fixed.
		/// </summary>
		public override  string FullResourceName
		{
			get
			{
				return "PatientDocumentManager.Functions.Forms.rptDonThuoc.rpt";
			}
			set
			{
				// do nothing
			}
		}
		
		/// <summary>
		/// Section1 to Section5 map to ReportDefinition.Sections[0] to [4], so SectionN can be read
		/// only once the loaded layout has at least N sections.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				return ReportDefinition.Sections[0];
			}
		}
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return ReportDefinition.Sections[1];
			}
		}
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return ReportDefinition.Sections[2];
			}
		}
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return ReportDefinition.Sections[3];
			}
		}
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return ReportDefinition.Sections[4];
			}
		}
	}
}
