namespace PatientDocumentManager.Functions.Forms {
    partial class AdditionExaminationForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

                protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            Calendar.DrawTool drawTool1 = new Calendar.DrawTool();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdditionExaminationForm));
            this.dv_Examination = new Calendar.DayView();
            this.bt_Save = new System.Windows.Forms.Button();
            this.bt_Cancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_PatientId = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txt_Note = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_PatientFullName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbb_Employee = new System.Windows.Forms.ComboBox();
            this.tb_Examination = new System.Windows.Forms.TrackBar();
            this.label6 = new System.Windows.Forms.Label();
            this.cbb_NumDay = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.bt_Save_Examine = new System.Windows.Forms.Button();
            this.lb_Perform = new System.Windows.Forms.Label();
            this.lb_NotPerform = new System.Windows.Forms.Label();
            this.lb_OverTime = new System.Windows.Forms.Label();
            this.headerPanel1 = new PanelControl.Controls.Windows.HeaderPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.p_Appoment = new System.Windows.Forms.Panel();
            this.dtp_DateTime = new ExControls.ExDateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dud_EndAMPM = new System.Windows.Forms.DomainUpDown();
            this.dud_StartAMPM = new System.Windows.Forms.DomainUpDown();
            this.nud_EndMinute = new System.Windows.Forms.NumericUpDown();
            this.nud_StartMinute = new System.Windows.Forms.NumericUpDown();
            this.nud_EndHour = new System.Windows.Forms.NumericUpDown();
            this.nud_StartHour = new System.Windows.Forms.NumericUpDown();
            this.cb_Appoment = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dtp_FromDate = new ExControls.ExDateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.tb_Examination)).BeginInit();
            this.headerPanel1.SuspendLayout();
            this.p_Appoment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_EndMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_StartMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_EndHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_StartHour)).BeginInit();
            this.SuspendLayout();
            // 
            // dv_Examination
            // 
            drawTool1.DayView = this.dv_Examination;
            this.dv_Examination.ActiveTool = drawTool1;
            this.dv_Examination.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dv_Examination.DaysToShow = 3;
            this.dv_Examination.EditAble = false;
            this.dv_Examination.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.dv_Examination.Location = new System.Drawing.Point(12, 12);
            this.dv_Examination.Name = "dv_Examination";
            this.dv_Examination.ReadOnly = true;
            this.dv_Examination.SelectionEnd = new System.DateTime(0L);
            this.dv_Examination.SelectionStart = new System.DateTime(0L);
            this.dv_Examination.Size = new System.Drawing.Size(658, 433);
            this.dv_Examination.StartDate = new System.DateTime(0L);
            this.dv_Examination.TabIndex = 0;
            this.dv_Examination.Text = "dayView1";
            this.dv_Examination.WorkingHourEnd = 17;
            this.dv_Examination.WorkingMinuteStart = 0;
            this.dv_Examination.SelectionChanged += new System.EventHandler(this.dv_Examination_SelectionChanged);
            this.dv_Examination.ResolveAppointments += new Calendar.ResolveAppointmentsEventHandler(this.dv_Examination_ResolveAppointments);
            // 
            // bt_Save
            // 
            this.bt_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Save.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Save.Image = global::PatientDocumentManager.Properties.Resources._3floppy_unmount_16x16;
            this.bt_Save.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Save.Location = new System.Drawing.Point(736, 497);
            this.bt_Save.Name = "bt_Save";
            this.bt_Save.Size = new System.Drawing.Size(68, 25);
            this.bt_Save.TabIndex = 8;
            this.bt_Save.Text = "Lưu";
            this.bt_Save.UseVisualStyleBackColor = true;
            this.bt_Save.Click += new System.EventHandler(this.bt_Save_Click);
            // 
            // bt_Cancel
            // 
            this.bt_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Cancel.Image = global::PatientDocumentManager.Properties.Resources.Close_16x16;
            this.bt_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Cancel.Location = new System.Drawing.Point(810, 497);
            this.bt_Cancel.Name = "bt_Cancel";
            this.bt_Cancel.Size = new System.Drawing.Size(68, 25);
            this.bt_Cancel.TabIndex = 9;
            this.bt_Cancel.Text = "Thoát";
            this.bt_Cancel.UseVisualStyleBackColor = true;
            this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 97);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Ngày";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Mã bệnh nhân";
            // 
            // txt_PatientId
            // 
            this.txt_PatientId.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_PatientId.Location = new System.Drawing.Point(88, 39);
            this.txt_PatientId.Name = "txt_PatientId";
            this.txt_PatientId.ReadOnly = true;
            this.txt_PatientId.Size = new System.Drawing.Size(121, 21);
            this.txt_PatientId.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(3, 100);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Bác sỹ khám";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(3, 63);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(27, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Đến";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(3, 121);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(88, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Ghi chú cuộc hẹn";
            // 
            // txt_Note
            // 
            this.txt_Note.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Note.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Note.Location = new System.Drawing.Point(6, 137);
            this.txt_Note.Multiline = true;
            this.txt_Note.Name = "txt_Note";
            this.txt_Note.Size = new System.Drawing.Size(203, 90);
            this.txt_Note.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(3, 71);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(79, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Tên bệnh nhân";
            // 
            // txt_PatientFullName
            // 
            this.txt_PatientFullName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_PatientFullName.Location = new System.Drawing.Point(88, 68);
            this.txt_PatientFullName.Name = "txt_PatientFullName";
            this.txt_PatientFullName.ReadOnly = true;
            this.txt_PatientFullName.Size = new System.Drawing.Size(121, 21);
            this.txt_PatientFullName.TabIndex = 1;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(3, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(117, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Thời gian hẹn khám";
            // 
            // cbb_Employee
            // 
            this.cbb_Employee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Employee.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbb_Employee.FormattingEnabled = true;
            this.cbb_Employee.Location = new System.Drawing.Point(74, 97);
            this.cbb_Employee.Name = "cbb_Employee";
            this.cbb_Employee.Size = new System.Drawing.Size(135, 21);
            this.cbb_Employee.TabIndex = 0;
            this.cbb_Employee.SelectedIndexChanged += new System.EventHandler(this.cbb_Employee_SelectedIndexChanged);
            // 
            // tb_Examination
            // 
            this.tb_Examination.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.tb_Examination.Location = new System.Drawing.Point(424, 446);
            this.tb_Examination.Maximum = 50;
            this.tb_Examination.Minimum = 10;
            this.tb_Examination.Name = "tb_Examination";
            this.tb_Examination.Size = new System.Drawing.Size(246, 45);
            this.tb_Examination.TabIndex = 5;
            this.tb_Examination.Value = 20;
            this.tb_Examination.Scroll += new System.EventHandler(this.tb_Examination_Scroll);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(352, 456);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Thu - Phóng";
            // 
            // cbb_NumDay
            // 
            this.cbb_NumDay.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.cbb_NumDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_NumDay.FormattingEnabled = true;
            this.cbb_NumDay.Location = new System.Drawing.Point(98, 453);
            this.cbb_NumDay.Name = "cbb_NumDay";
            this.cbb_NumDay.Size = new System.Drawing.Size(60, 21);
            this.cbb_NumDay.TabIndex = 2;
            this.cbb_NumDay.SelectedValueChanged += new System.EventHandler(this.cbb_NumDay_SelectedValueChanged);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 456);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "Số ngày hiển thị";
            // 
            // bt_Save_Examine
            // 
            this.bt_Save_Examine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_Save_Examine.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Save_Examine.Image = global::PatientDocumentManager.Properties.Resources.Add_16x16;
            this.bt_Save_Examine.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bt_Save_Examine.Location = new System.Drawing.Point(637, 497);
            this.bt_Save_Examine.Name = "bt_Save_Examine";
            this.bt_Save_Examine.Size = new System.Drawing.Size(93, 25);
            this.bt_Save_Examine.TabIndex = 7;
            this.bt_Save_Examine.Text = "Lưu và khám";
            this.bt_Save_Examine.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_Save_Examine.UseVisualStyleBackColor = true;
            this.bt_Save_Examine.Visible = false;
            this.bt_Save_Examine.Click += new System.EventHandler(this.bt_Save_Examine_Click);
            // 
            // lb_Perform
            // 
            this.lb_Perform.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_Perform.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_Perform.ForeColor = System.Drawing.Color.White;
            this.lb_Perform.Location = new System.Drawing.Point(9, 500);
            this.lb_Perform.Name = "lb_Perform";
            this.lb_Perform.Size = new System.Drawing.Size(100, 25);
            this.lb_Perform.TabIndex = 8;
            this.lb_Perform.Text = "Đã thực hiện";
            this.lb_Perform.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_NotPerform
            // 
            this.lb_NotPerform.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_NotPerform.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_NotPerform.Location = new System.Drawing.Point(115, 500);
            this.lb_NotPerform.Name = "lb_NotPerform";
            this.lb_NotPerform.Size = new System.Drawing.Size(100, 25);
            this.lb_NotPerform.TabIndex = 6;
            this.lb_NotPerform.Text = "Chưa thực hiện";
            this.lb_NotPerform.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lb_OverTime
            // 
            this.lb_OverTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_OverTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_OverTime.ForeColor = System.Drawing.Color.White;
            this.lb_OverTime.Location = new System.Drawing.Point(221, 500);
            this.lb_OverTime.Name = "lb_OverTime";
            this.lb_OverTime.Size = new System.Drawing.Size(100, 25);
            this.lb_OverTime.TabIndex = 8;
            this.lb_OverTime.Text = "Quá hẹn";
            this.lb_OverTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // headerPanel1
            // 
            this.headerPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.headerPanel1.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.headerPanel1.BorderStyle = PanelControl.Controls.BorderStyles.FixedSingle;
            this.headerPanel1.CaptionBeginColor = System.Drawing.SystemColors.InactiveCaption;
            this.headerPanel1.CaptionEndColor = System.Drawing.SystemColors.ActiveCaption;
            this.headerPanel1.CaptionGradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.headerPanel1.CaptionHeight = 19;
            this.headerPanel1.CaptionPosition = PanelControl.Controls.CaptionPositions.Left;
            this.headerPanel1.CaptionText = "Thông tin cuộc hẹn khám";
            this.headerPanel1.CaptionVisible = false;
            this.headerPanel1.Controls.Add(this.label8);
            this.headerPanel1.Controls.Add(this.p_Appoment);
            this.headerPanel1.Controls.Add(this.cb_Appoment);
            this.headerPanel1.Controls.Add(this.cbb_Employee);
            this.headerPanel1.Controls.Add(this.label5);
            this.headerPanel1.Controls.Add(this.txt_PatientId);
            this.headerPanel1.Controls.Add(this.label3);
            this.headerPanel1.Controls.Add(this.label11);
            this.headerPanel1.Controls.Add(this.txt_PatientFullName);
            this.headerPanel1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.headerPanel1.GradientDirection = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.headerPanel1.GradientEnd = System.Drawing.Color.WhiteSmoke;
            this.headerPanel1.GradientStart = System.Drawing.Color.WhiteSmoke;
            this.headerPanel1.Location = new System.Drawing.Point(676, 0);
            this.headerPanel1.Name = "headerPanel1";
            this.headerPanel1.PanelIcon = null;
            this.headerPanel1.PanelIconVisible = false;
            this.headerPanel1.Size = new System.Drawing.Size(214, 445);
            this.headerPanel1.TabIndex = 1;
            this.headerPanel1.TextAntialias = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(168, 16);
            this.label8.TabIndex = 6;
            this.label8.Text = "Thông tin cuộc hẹn khám";
            // 
            // p_Appoment
            // 
            this.p_Appoment.Controls.Add(this.dtp_DateTime);
            this.p_Appoment.Controls.Add(this.label12);
            this.p_Appoment.Controls.Add(this.label1);
            this.p_Appoment.Controls.Add(this.dud_EndAMPM);
            this.p_Appoment.Controls.Add(this.label2);
            this.p_Appoment.Controls.Add(this.dud_StartAMPM);
            this.p_Appoment.Controls.Add(this.nud_EndMinute);
            this.p_Appoment.Controls.Add(this.label9);
            this.p_Appoment.Controls.Add(this.nud_StartMinute);
            this.p_Appoment.Controls.Add(this.label10);
            this.p_Appoment.Controls.Add(this.nud_EndHour);
            this.p_Appoment.Controls.Add(this.txt_Note);
            this.p_Appoment.Controls.Add(this.nud_StartHour);
            this.p_Appoment.Location = new System.Drawing.Point(0, 158);
            this.p_Appoment.Name = "p_Appoment";
            this.p_Appoment.Size = new System.Drawing.Size(214, 244);
            this.p_Appoment.TabIndex = 5;
            // 
            // dtp_DateTime
            // 
            this.dtp_DateTime.Location = new System.Drawing.Point(76, 92);
            this.dtp_DateTime.Name = "dtp_DateTime";
            this.dtp_DateTime.Size = new System.Drawing.Size(135, 23);
            this.dtp_DateTime.TabIndex = 11;
            this.dtp_DateTime.Value = null;
            this.dtp_DateTime.InvalidDate += new ExControls.ExDateEditor.InvalidDateEventHandler(this.dtp_DateTime_InvalidDate);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Từ";
            // 
            // dud_EndAMPM
            // 
            this.dud_EndAMPM.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dud_EndAMPM.Location = new System.Drawing.Point(160, 61);
            this.dud_EndAMPM.Name = "dud_EndAMPM";
            this.dud_EndAMPM.ReadOnly = true;
            this.dud_EndAMPM.Size = new System.Drawing.Size(49, 21);
            this.dud_EndAMPM.TabIndex = 0;
            this.dud_EndAMPM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // dud_StartAMPM
            // 
            this.dud_StartAMPM.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dud_StartAMPM.Location = new System.Drawing.Point(160, 34);
            this.dud_StartAMPM.Name = "dud_StartAMPM";
            this.dud_StartAMPM.ReadOnly = true;
            this.dud_StartAMPM.Size = new System.Drawing.Size(49, 21);
            this.dud_StartAMPM.TabIndex = 0;
            this.dud_StartAMPM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nud_EndMinute
            // 
            this.nud_EndMinute.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nud_EndMinute.Increment = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nud_EndMinute.Location = new System.Drawing.Point(117, 61);
            this.nud_EndMinute.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nud_EndMinute.Name = "nud_EndMinute";
            this.nud_EndMinute.ReadOnly = true;
            this.nud_EndMinute.Size = new System.Drawing.Size(37, 21);
            this.nud_EndMinute.TabIndex = 0;
            this.nud_EndMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nud_StartMinute
            // 
            this.nud_StartMinute.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nud_StartMinute.Increment = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nud_StartMinute.Location = new System.Drawing.Point(117, 34);
            this.nud_StartMinute.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nud_StartMinute.Name = "nud_StartMinute";
            this.nud_StartMinute.ReadOnly = true;
            this.nud_StartMinute.Size = new System.Drawing.Size(37, 21);
            this.nud_StartMinute.TabIndex = 0;
            this.nud_StartMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nud_EndHour
            // 
            this.nud_EndHour.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nud_EndHour.Location = new System.Drawing.Point(74, 61);
            this.nud_EndHour.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nud_EndHour.Name = "nud_EndHour";
            this.nud_EndHour.ReadOnly = true;
            this.nud_EndHour.Size = new System.Drawing.Size(37, 21);
            this.nud_EndHour.TabIndex = 0;
            this.nud_EndHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // nud_StartHour
            // 
            this.nud_StartHour.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nud_StartHour.Location = new System.Drawing.Point(74, 34);
            this.nud_StartHour.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nud_StartHour.Name = "nud_StartHour";
            this.nud_StartHour.ReadOnly = true;
            this.nud_StartHour.Size = new System.Drawing.Size(37, 21);
            this.nud_StartHour.TabIndex = 0;
            this.nud_StartHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cb_Appoment
            // 
            this.cb_Appoment.AutoSize = true;
            this.cb_Appoment.Checked = true;
            this.cb_Appoment.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_Appoment.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Appoment.Location = new System.Drawing.Point(6, 132);
            this.cb_Appoment.Name = "cb_Appoment";
            this.cb_Appoment.Size = new System.Drawing.Size(104, 20);
            this.cb_Appoment.TabIndex = 4;
            this.cb_Appoment.Text = "Tạo cuộc hẹn";
            this.cb_Appoment.UseVisualStyleBackColor = true;
            this.cb_Appoment.CheckedChanged += new System.EventHandler(this.cb_Appoment_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(162, 457);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Từ ngày";
            // 
            // dtp_FromDate
            // 
            this.dtp_FromDate.Location = new System.Drawing.Point(214, 453);
            this.dtp_FromDate.Name = "dtp_FromDate";
            this.dtp_FromDate.Size = new System.Drawing.Size(116, 20);
            this.dtp_FromDate.TabIndex = 11;
            this.dtp_FromDate.Value = null;
            this.dtp_FromDate.InvalidDate += new ExControls.ExDateEditor.InvalidDateEventHandler(this.dtp_DateTime_InvalidDate);
            this.dtp_FromDate.TextChanged += new System.EventHandler(this.dtp_FromDate_TextChanged);
            // 
            // AdditionExaminationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(890, 534);
            this.Controls.Add(this.dtp_FromDate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.headerPanel1);
            this.Controls.Add(this.lb_OverTime);
            this.Controls.Add(this.bt_Save_Examine);
            this.Controls.Add(this.lb_NotPerform);
            this.Controls.Add(this.bt_Save);
            this.Controls.Add(this.lb_Perform);
            this.Controls.Add(this.bt_Cancel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbb_NumDay);
            this.Controls.Add(this.tb_Examination);
            this.Controls.Add(this.dv_Examination);
            this.Controls.Add(this.label6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "AdditionExaminationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thêm mới đợt khám";
            ((System.ComponentModel.ISupportInitialize)(this.tb_Examination)).EndInit();
            this.headerPanel1.ResumeLayout(false);
            this.headerPanel1.PerformLayout();
            this.p_Appoment.ResumeLayout(false);
            this.p_Appoment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_EndMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_StartMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_EndHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_StartHour)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button bt_Save;
        private System.Windows.Forms.Button bt_Cancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_PatientId;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txt_Note;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txt_PatientFullName;
        private Calendar.DayView dv_Examination;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbb_Employee;
        private System.Windows.Forms.TrackBar tb_Examination;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbb_NumDay;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button bt_Save_Examine;
        private System.Windows.Forms.Label lb_Perform;
        private System.Windows.Forms.Label lb_NotPerform;
        private System.Windows.Forms.Label lb_OverTime;
        private PanelControl.Controls.Windows.HeaderPanel headerPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nud_StartHour;
        private System.Windows.Forms.DomainUpDown dud_StartAMPM;
        private System.Windows.Forms.NumericUpDown nud_StartMinute;
        private System.Windows.Forms.DomainUpDown dud_EndAMPM;
        private System.Windows.Forms.NumericUpDown nud_EndMinute;
        private System.Windows.Forms.NumericUpDown nud_EndHour;
        private System.Windows.Forms.CheckBox cb_Appoment;
        private System.Windows.Forms.Panel p_Appoment;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private ExControls.ExDateTimePicker dtp_DateTime;
        private ExControls.ExDateTimePicker dtp_FromDate;


    }
}
