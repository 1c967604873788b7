/*
 * Lets the user print an examination's acts either for one chosen day or for the whole
 * examination, then opens ExamineReportForm with the chosen list. Data arrives through the
 * constructor or RefreshWithParams, is kept in the properties, and is read only when the print
 * button is clicked. The day radio button switches the date picker on and off.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BaseImplementModule.Commons.Forms;
using Entities;

namespace PatientDocumentManager.Functions.Forms.ExamineReport
{
	public partial class StatePrintForm : BaseDialog
	{
		#region Field
		private ExaminationEntity _Examine = null;
		private IList<Examination_ActEntity> _listExamine_Act = null;
		private PatientEntity _patien = null;
		private string _doctor;
		private string _CommonAct;
		#endregion

		#region Contructor
		public StatePrintForm()
		{
			InitializeComponent();
		}

		public StatePrintForm(ExaminationEntity entity, IList<Examination_ActEntity> list, PatientEntity patient, string doctor, string commonAct)
		{
			InitializeComponent();
			this.Examine = entity;
			this.ListExamine_Act = list;
			this.Patient = patient;
			this.DocTor = doctor;
			this.CommonAct = commonAct;
		}
		#endregion

		#region Prperties
		public string CommonAct
		{
			get { return _CommonAct; }
			set { _CommonAct = value; }
		}
		public ExaminationEntity Examine
		{
			get { return _Examine; }
			set { _Examine = value; }
		}
		public IList<Examination_ActEntity> ListExamine_Act
		{
			get { return _listExamine_Act; }
			set { _listExamine_Act = value; }
		}
		public PatientEntity Patient
		{
			get { return _patien; }
			set { _patien = value; }
		}
		public string DocTor
		{
			get { return _doctor; }
			set { _doctor = value; }
		}
		#endregion

		#region Override From-Parent
		/// <summary>
		/// Expects args in this order: examination, act list, patient, doctor, common act. Wrong
		/// types in the first four become null, but args[4] is converted with ToString, so a null
		/// there throws.
		/// </summary>
		public override void RefreshWithParams(object[] args)
		{
			this.Examine = args[0] as ExaminationEntity;
			this.ListExamine_Act = args[1] as IList<Examination_ActEntity>;
			this.Patient = args[2] as PatientEntity;
			this.DocTor = args[3] as string;
			this.CommonAct = args[4].ToString();
		}
		#endregion

		/// <summary>
		/// Since rb_date starts checked, the picker starts enabled and is disabled only while
		/// whole-examination printing is chosen.
		/// </summary>
		private void rb_date_CheckedChanged(object sender, EventArgs e)
		{
			if (rb_date.Checked == true)
				this.dp_date.Enabled = true;
			else
				this.dp_date.Enabled = false;
		}

		#region
		/// <summary>
		/// Compares only calendar dates, so an act at 23:50 matches any picker time on that day.
		/// Users whose group state is 2 get only their own acts. The result is a new list and may
		/// be empty.
		/// </summary>
		private IList<Examination_ActEntity> GetListExamine_Act(DateTime date)
		{
			IList<Examination_ActEntity> list = new List<Examination_ActEntity>();

			for (int i = 0; i < ListExamine_Act.Count; i++)
			{
				Examination_ActEntity act = ListExamine_Act[i];
                if (act.StartTime.Date == date.Date)
                {
                    if (Module.Mainframe.getUser().Group.GroupState == 2)
                    {
                        if (act.Doctor.Id == Module.Mainframe.getUser().Employee.Id)
                            list.Add(act);
                    }
                    else
                    {
                        list.Add(act);
                    }
                }
			}

			return list;
		}
		#endregion

		/// <summary>
		/// Whole-examination printing passes mode 2 with the full list, date printing passes mode 1
		/// with the filtered list. With no examination nothing is shown, yet the dialog still
		/// closes.
		/// </summary>
		private void bt_in_Click(object sender, EventArgs e)
		{
			if (Examine != null)
			{
				IList<Examination_ActEntity> list;

				if (this.rb_AllPrint.Checked == true)
				{
					list = ListExamine_Act;
					Module.Show(typeof(ExamineReportForm), Examine, list, Patient, DocTor, CommonAct, 2);
				}
				else
				{
					list = GetListExamine_Act(this.dp_date.Value);
					Module.Show(typeof(ExamineReportForm), Examine, list, Patient, DocTor, CommonAct, 1);
				}
			}
			this.Close();
		}

		private void bt_Cancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
