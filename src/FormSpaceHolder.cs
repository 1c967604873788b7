/*
 * Hosts a module's forms inside a panel below a header that holds command-link buttons and a
 * "module - function" title label. The base class reaches the panel through FormContainer. Init
 * tags function MD_02_01 with bt_PatientManager and subscribes to the module's function activate
 * and deactivate events, which find a button through the function's Tag and highlight or clear it.
 * Load separately subscribes the title handlers, which cache the module and function names and
 * rebuild the label each time either changes.
 */
using System;
using BaseImplementModule.Commons.Forms;
using Communication.Module;
using Communication.Function;
using BaseImplementModule.Commons.Functions;
using CommonVariables;
using SupportLibrary;
using Translator;
using AppcationExceptions;
using BaseImplementModule.Events;

namespace PatientDocumentManager
{
    /// <summary>
    /// Class dung de chua cac Form trong module Patient Document Manager
    /// </summary>
    public class FormSpaceHolder : BaseFormSpaceHolder
    {
        /// <summary>
        /// Its Controls collection is what FormContainer returns, so forms the module shows are
        /// added here rather than to this control directly.
        /// </summary>
        private System.Windows.Forms.Panel panel_FromPlaceHolder;
        /// <summary>
        /// Rewritten by setModuleTitle whenever a module or function activation arrives; until then
        /// it shows the designer placeholder text.
        /// </summary>
        private System.Windows.Forms.Label lb_FunctionTitle;
        private GenericCommandLink.CommandLink bt_PatientManager;
        /// <summary>
        /// Chua ten function se duoc active
        /// </summary>
        private string functionName = "";
        /// <summary>
        /// Chua ten module se duoc active
        /// </summary>
        private string moduleName = "";
        private GenericCommandLink.CommandLink bt_ExamineManager;
        private GenericCommandLink.CommandLink bt_ExaminationManager;
        /// <summary>
        /// Never assigned in InitializeComponent, so Dispose finds it null and skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormSpaceHolder()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Container chua cac form cua module
        /// </summary>
        public override System.Windows.Forms.Control.ControlCollection FormContainer
        {
            get
            {
                return panel_FromPlaceHolder.Controls;
            }
        }

        #region Event handler
        /// <summary>
        /// Event handler bat su kien active Module
        /// </summary>
        /// <param name="sender">Module</param>
        /// <param name="e"></param>
        private void Module_OnActiveModule(object sender, EventArgs e)
        {
            // The sender is expected to be the module itself; its name is cached so a later
            // function activation can rebuild the title with both parts.
            IModule p = sender as IModule;
            moduleName = p.ModuleName;
            setModuleTitle();
        }

        /// <summary>
        /// Event handler bat su kien active function
        /// </summary>
        /// <param name="sender">Function</param>
        /// <param name="e"></param>
        private void Module_OnActiveFunction(object sender, EventArgs e)
        {
            IFunction p = sender as IFunction;
            // Only the function part changes here, and the cached module name is reused for the
            // other half of the title.
            functionName = p.FunctionName;
            setModuleTitle();
        }
        #endregion


        /// <summary>
        /// Set Title cho module
        /// </summary>
        public void setModuleTitle()
        {
            // With moduleName "A" and functionName still "", the label reads "A - ".
            lb_FunctionTitle.Text = moduleName + " - " + functionName;
        }

        private void FormSpaceHolder_Load(object sender, EventArgs e)
        {
            // These are attached only in Load, so activations raised before the control loads
            // leave the title at its designer text.
            Module.OnActiveFunction += new EventHandler(Module_OnActiveFunction);
            Module.OnActiveModule += new EventHandler(Module_OnActiveModule);
        }

        /// <summary>
        /// Activates form quan ly benh nhan
        /// </summary>
        /// <param name="sender">CommandLink</param>
        /// <param name="e"></param>
        private void bt_PatientManager_Click(object sender, EventArgs e)
        {
            // Active Form quan ly benh nhan
            Module.activeWithFunction("MD_02_01");
        }

        private void bt_ExamineManager_Click(object sender, EventArgs e)
        {
        }

        private void bt_PrescriptionManager_Click(object sender, EventArgs e)
        {

        }

        private void bt_ExaminationManager_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Gan CommandLink cho function va dang ky event handler khi function duoc active hoac unactive.
        /// </summary>
        public override void Init()
        {
            // The Tag is the only link from a function to its button; functions without a
            // CommandLink tag are ignored by the two handlers below.
            Module.getFunctionWithId("MD_02_01").Tag = bt_PatientManager;
            // This is a second subscriber to OnActiveFunction, alongside the title handler added
            // in Load; one updates the label and the other updates the button state.
            Module.OnActiveFunction += new EventHandler(Module_OnActiveFunction1);
            Module.OnUnActiveFunction += new EventHandler(Module_OnUnActiveFunction1);
        }

        /// <summary>
        /// Returns without effect when the sender is not an AbsFunction or its Tag is not a
        /// CommandLink; otherwise it clears that button's active state.
        /// </summary>
        private void Module_OnUnActiveFunction1(object sender, EventArgs e)
        {
            AbsFunction f = sender as AbsFunction;
            if (f == null)
                return;
            GenericCommandLink.CommandLink cL = f.Tag as GenericCommandLink.CommandLink;
            if (cL == null)
                return;
            cL.setActive(false);
        }

        /// <summary>
        /// Mirror of the deactivate handler; it sets the tagged button's active state to true.
        /// </summary>
        private void Module_OnActiveFunction1(object sender, EventArgs e)
        {
            AbsFunction f = sender as AbsFunction;
            if (f == null)
                return;
            GenericCommandLink.CommandLink cL = f.Tag as GenericCommandLink.CommandLink;
            if (cL == null)
                return;
            cL.setActive(true);
        }

        #region Auto generated code from designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// headerPanel_FunctionButton belongs to the base class. The header is brought to child
        /// index 0 last, so it stays in front of the form panel, which starts 40 pixels down and is
        /// anchored on all four sides.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_FromPlaceHolder = new System.Windows.Forms.Panel();
            this.lb_FunctionTitle = new System.Windows.Forms.Label();
            this.bt_PatientManager = new GenericCommandLink.CommandLink();
            this.bt_ExamineManager = new GenericCommandLink.CommandLink();
            this.bt_ExaminationManager = new GenericCommandLink.CommandLink();
            this.headerPanel_FunctionButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerPanel_FunctionButton
            // 
            this.headerPanel_FunctionButton.Controls.Add(this.bt_ExaminationManager);
            this.headerPanel_FunctionButton.Controls.Add(this.bt_ExamineManager);
            this.headerPanel_FunctionButton.Controls.Add(this.bt_PatientManager);
            this.headerPanel_FunctionButton.Controls.Add(this.lb_FunctionTitle);
            this.headerPanel_FunctionButton.Visible = true;
            // 
            // panel_FromPlaceHolder
            // 
            this.panel_FromPlaceHolder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_FromPlaceHolder.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel_FromPlaceHolder.Location = new System.Drawing.Point(0, 40);
            this.panel_FromPlaceHolder.Name = "panel_FromPlaceHolder";
            this.panel_FromPlaceHolder.Size = new System.Drawing.Size(858, 452);
            this.panel_FromPlaceHolder.TabIndex = 2;
            // 
            // lb_FunctionTitle
            // 
            this.lb_FunctionTitle.AutoSize = true;
            this.lb_FunctionTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lb_FunctionTitle.Location = new System.Drawing.Point(40, 7);
            this.lb_FunctionTitle.Name = "lb_FunctionTitle";
            this.lb_FunctionTitle.Size = new System.Drawing.Size(220, 16);
            this.lb_FunctionTitle.TabIndex = 1;
            this.lb_FunctionTitle.Text = "Module Name - Function Name";
            // 
            // bt_PatientManager
            // 
            this.bt_PatientManager.BackColor = System.Drawing.Color.Transparent;
            this.bt_PatientManager.DescriptionText = "";
            this.bt_PatientManager.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_PatientManager.HeaderText = "Sổ khám bệnh";
            this.bt_PatientManager.Image = global::PatientDocumentManager.Properties.Resources.md_02_04_logo_on;
            this.bt_PatientManager.ImageVerticalAlign = GenericCommandLink.CommandLink.VerticalAlign.Center;
            this.bt_PatientManager.Location = new System.Drawing.Point(17, 5);
            this.bt_PatientManager.Name = "bt_PatientManager";
            this.bt_PatientManager.Size = new System.Drawing.Size(142, 30);
            this.bt_PatientManager.TabIndex = 0;
            this.bt_PatientManager.Visible = false;
            this.bt_PatientManager.Click += new System.EventHandler(this.bt_PatientManager_Click);
            // 
            // bt_ExamineManager
            // 
            this.bt_ExamineManager.BackColor = System.Drawing.Color.Transparent;
            this.bt_ExamineManager.DescriptionText = "";
            this.bt_ExamineManager.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_ExamineManager.HeaderText = "Khám bệnh";
            this.bt_ExamineManager.Image = PatientDocumentManager.Properties.Resources.md_02_04_logo_on;
            this.bt_ExamineManager.ImageVerticalAlign = GenericCommandLink.CommandLink.VerticalAlign.Center;
            this.bt_ExamineManager.Location = new System.Drawing.Point(302, 5);
            this.bt_ExamineManager.Name = "bt_ExamineManager";
            this.bt_ExamineManager.Size = new System.Drawing.Size(115, 30);
            this.bt_ExamineManager.TabIndex = 0;
            this.bt_ExamineManager.Visible = false;
            this.bt_ExamineManager.Click += new System.EventHandler(this.bt_ExamineManager_Click);
            // 
            // bt_ExaminationManager
            // 
            this.bt_ExaminationManager.BackColor = System.Drawing.Color.Transparent;
            this.bt_ExaminationManager.DescriptionText = "";
            this.bt_ExaminationManager.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_ExaminationManager.HeaderText = "Sổ khám bệnh";
            this.bt_ExaminationManager.Image = PatientDocumentManager.Properties.Resources.md_02_02_logo_on;
            this.bt_ExaminationManager.ImageVerticalAlign = GenericCommandLink.CommandLink.VerticalAlign.Center;
            this.bt_ExaminationManager.Location = new System.Drawing.Point(165, 5);
            this.bt_ExaminationManager.Name = "bt_ExaminationManager";
            this.bt_ExaminationManager.Size = new System.Drawing.Size(131, 30);
            this.bt_ExaminationManager.TabIndex = 0;
            this.bt_ExaminationManager.Visible = false;
            this.bt_ExaminationManager.Click += new System.EventHandler(this.bt_ExaminationManager_Click);
            // 
            // FormSpaceHolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_FromPlaceHolder);
            this.Name = "FormSpaceHolder";
            this.Load += new System.EventHandler(this.FormSpaceHolder_Load);
            this.Controls.SetChildIndex(this.panel_FromPlaceHolder, 0);
            this.Controls.SetChildIndex(this.headerPanel_FunctionButton, 0);
            this.headerPanel_FunctionButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
