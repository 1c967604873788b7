using System;
using System.Globalization;
using System.Windows.Forms;
using AppcationExceptions;
using BaseImplementModule.Commons.Forms;
using Entities;
using ISevicesLib;
using ISevicesLib.Factories;
using SupportLibrary.Forms;
using Translator;

namespace PatientDocumentManager.Functions.Forms
{
    /// <summary>
    /// Thêm mới bệnh nhân. ModifyPatientForm and DetailPatientForm reuse this layout: they fill
    /// the fields from a patient with FillFields, and Modify saves through its own SavePatient.
    /// </summary>
    public partial class AdditionalPraticientForm : BaseDialog
    {
        // Positions in cbb_Sex: "Nam" is Sex 1 and "Nữ" is Sex 0.
        private const int SEX_MALE_INDEX = 0;
        private const int SEX_FEMALE_INDEX = 1;

        private bool fieldsReadOnly = false;

        #region constructors
        public AdditionalPraticientForm()
        {
            InitializeComponent();
            FunctionID = "MD_02_01";
            cbb_Sex.SelectedIndex = SEX_MALE_INDEX;
        }
        #endregion

        #region Override
        public override void LoadData()
        {
            if (IsReadOnly)
            {
                bt_Save.Enabled = false;
            }
            this.ActiveControl = fieldsReadOnly ? (Control)bt_Cancel : txt_FirstName;
        }
        #endregion

        #region protected method
        /// <summary>
        /// Shows the patient in the fields. Without a birthday the age box shows the age from Year
        /// when Year is known, else the stored Age, as the patient list does. A null patient
        /// leaves the fields as they are.
        /// </summary>
        protected void FillFields(PatientEntity entity)
        {
            if (entity == null) return;
            txt_FirstName.Text = entity.FirstName;
            txt_Name.Text = entity.Name;
            cbb_Sex.SelectedIndex = entity.Sex == 1 ? SEX_MALE_INDEX : SEX_FEMALE_INDEX;
            // DateTime.MinValue is an unset birthday, as the examination report reads it.
            if (entity.Birthday != DateTime.MinValue)
            {
                dtp_Birthday.Value = entity.Birthday.Date;
            }
            else
            {
                dtp_Birthday.Value = null;
                int year;
                if (entity.Year != "" && int.TryParse(entity.Year, out year))
                    txt_Age.Text = (DateTime.Now.Year - year).ToString();
                else if (entity.Age != 0)
                    txt_Age.Text = entity.Age.ToString();
                else txt_Age.Text = "";
            }
            txt_IdentityCard.Text = entity.IdentityCard;
            txt_Phone.Text = entity.Phone;
            txt_MobiPhone.Text = entity.MobiPhone;
            txt_Email.Text = entity.Email;
            txt_Address.Text = entity.Address;
            txt_NumberInsurance.Text = entity.Number_Insurance;
        }

        /// <summary>
        /// Writes the fields into the patient. A birthday also sets Day, Month and Year ("dd",
        /// "MM", "yyyy") and an Age counted from the year. Without one, Birthday is
        /// DateTime.MinValue, Day, Month and Year are "" and Age is the age box (0 when blank), so
        /// the patient list shows that age.
        /// </summary>
        protected void ReadFields(PatientEntity entity)
        {
            entity.FirstName = txt_FirstName.Text.Trim();
            entity.Name = txt_Name.Text.Trim();
            entity.Sex = cbb_Sex.SelectedIndex == SEX_FEMALE_INDEX ? 0 : 1;
            if (dtp_Birthday.Value.HasValue)
            {
                DateTime birthday = dtp_Birthday.Value.Value.Date;
                entity.Birthday = birthday;
                entity.Day = birthday.ToString("dd", CultureInfo.InvariantCulture);
                entity.Month = birthday.ToString("MM", CultureInfo.InvariantCulture);
                entity.Year = birthday.ToString("yyyy", CultureInfo.InvariantCulture);
                entity.Age = DateTime.Now.Year - birthday.Year;
            }
            else
            {
                entity.Birthday = DateTime.MinValue;
                entity.Day = "";
                entity.Month = "";
                entity.Year = "";
                int age;
                entity.Age = int.TryParse(txt_Age.Text, out age) ? age : 0;
            }
            entity.IdentityCard = txt_IdentityCard.Text.Trim();
            entity.Phone = txt_Phone.Text.Trim();
            entity.MobiPhone = txt_MobiPhone.Text.Trim();
            entity.Email = txt_Email.Text.Trim();
            entity.Address = txt_Address.Text.Trim();
            entity.Number_Insurance = txt_NumberInsurance.Text.Trim();
        }

        /// <summary>
        /// Makes every field read-only and hides Lưu, for a dialog that only shows a patient.
        /// </summary>
        protected void SetReadOnlyFields()
        {
            fieldsReadOnly = true;
            foreach (Control control in gb_Patient.Controls)
            {
                TextBox textBox = control as TextBox;
                if (textBox != null) textBox.ReadOnly = true;
            }
            cbb_Sex.ReadOnly = true;
            bt_Save.Visible = false;
        }

        /// <summary>
        /// Stores the patient read from the fields as a new patient. The service raises the
        /// monitor's insert event, which refreshes the patient list.
        /// </summary>
        protected virtual void SavePatient(IBusinessServices businessServices)
        {
            PatientEntity patient = new PatientEntity();
            ReadFields(patient);
            businessServices.InsertPatient(patient);
        }
        #endregion

        #region private method
        /// <summary>
        /// Returns true when the fields may be saved. Tên is required, a typed birthday must be a
        /// date and not after today.
        /// </summary>
        private bool CheckToSave()
        {
            if (txt_Name.Text.Trim() == "")
            {
                ExMessageBox.Show("Bạn phải nhập tên bệnh nhân.", "Đa Khoa Số",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txt_Name.Focus();
                return false;
            }
            if (!dtp_Birthday.Value.HasValue && dtp_Birthday.Text.Trim() != "")
            {
                ExMessageBox.Show("Không đúng định dạng ngày(dd/mm/yyyy).", "Đa Khoa Số",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dtp_Birthday.Focus();
                return false;
            }
            if (dtp_Birthday.Value.HasValue && dtp_Birthday.Value.Value.Date > DateTime.Now.Date)
            {
                ExMessageBox.Show("Ngày sinh không được sau ngày hôm nay.", "Đa Khoa Số",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dtp_Birthday.Focus();
                return false;
            }
            return true;
        }

        private void bt_Save_Click(object sender, EventArgs e)
        {
            if (!CheckToSave()) return;
            try
            {
                AbstractServiceFactory serviceFactory = AbstractServiceFactory.getServiceFactory();
                IBusinessServices businessServices = serviceFactory.CreateBusinessServices();
                SavePatient(businessServices);
                this.Close();
            }
            catch (CommonException ex)
            {
                ExMessageBox.Show(ExceptionTranslator.Translate(ex), "Đa Khoa Số",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ExMessageBox.Show(ExceptionTranslator.UnknowException(ex), "Đa Khoa Số",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// While a birthday is given the age is counted from its year and cannot be typed.
        /// </summary>
        private void dtp_Birthday_TextChanged(object sender, EventArgs e)
        {
            if (dtp_Birthday.Value.HasValue)
            {
                txt_Age.Text = (DateTime.Now.Year - dtp_Birthday.Value.Value.Year).ToString();
                txt_Age.ReadOnly = true;
            }
            else txt_Age.ReadOnly = fieldsReadOnly;
        }

        private void dtp_Birthday_InvalidDate(object sender, EventArgs e)
        {
            ExControls.ExDateTimePicker dtp = sender as ExControls.ExDateTimePicker;
            if (dtp == null) return;

            ExMessageBox.Show("Không đúng định dạng ngày(dd/mm/yyyy).", "Đa Khoa Số");
            dtp.Focus();
        }
        #endregion
    }
}
