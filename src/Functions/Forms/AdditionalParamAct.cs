/*
 * Runs the dialog that adds an act to an examination from a catalogue template, or edits an
 * existing act: teeth positions, count, unit price, discount, doctor, start time and used
 * materials. Exame_ActId picks the mode: 0 edits the act passed in, and any other value becomes
 * the Id of the new act. The caller's list_Materials holds per-material adjustments that are added
 * to stock when availability is shown or checked, and material edits change it in place. Copies of
 * the act's materials and of those adjustments are taken on open and after each successful save,
 * and Cancel puts them back. Saves go through Monitor: create in add mode, update otherwise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using Entities;
using EntitiesConstant;
using BaseImplementModule;
using PatientDocumentManager.Commons;
using BaseImplementModule.Commons.Forms;
using ISevicesLib;
using ISevicesLib.Factories;
using Entities.CommonObjects;
using SUP = SupportLibrary;
using Communication.Supports;
using Communication.Commons.Defines;
using Worker.Delegates;
using Worker.Events;
using AppcationExceptions;
using ListViewSorter;
using Communication.Commons;
using System.Collections;
using Worker;
using WindowsControlLibrary1;

namespace PatientDocumentManager.Functions.Forms
{
    public partial class AdditionalParamAct : BaseImplementModule.Commons.Forms.BaseDialog
    {       
        /// <summary>
        /// Backing field of ListAct_Materials. It holds copies of the act's materials as they stood
        /// when the dialog opened or at the last successful save. UndoChanges puts this set back
        /// into the act.
        /// </summary>
        private IList<Act_MaterialsEntity> _ListAct_Materials = null;
        /// <summary>
        /// The caller's per-material quantity adjustments, matched by Id. The search list and the
        /// stock checks use CurentQuantity plus this adjustment. SetQuantityMaterials changes the
        /// entries in place, so the caller sees every edit made here.
        /// </summary>
        private IList<MaterialsEntity> list_Materials = null;
        private IList<MaterialsEntity> list_Materials_Saved = null;

        //Biến flag cho form Read Only
        private bool editable = true;
        /// <summary>
        /// Unit price for one performance. LoadParamActEntity sets it to the stored total Price
        /// divided by NumberAct.
        /// </summary>
        private decimal tempGiaThuThuat = 0;
        // One quantity editor for the used-materials list, added to the form on first use.
        private ControlNumberEdit quantityEditor = new ControlNumberEdit();
        
        /// <summary>
        /// Leaves the examination, the act, both material lists and the saved copies unset.
        /// RefreshWithParams can supply the first four, but it does not build the restore copies.
        /// </summary>
        public AdditionalParamAct()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// In edit mode (_Exame_ActId 0), examination_ActEntity must be non-null, because LoadData
        /// reads its ParamAct, group and Doctor. examinationEntity must be non-null in every mode,
        /// since the patient lookup below reads its PatientID.
        /// </summary>
        public AdditionalParamAct(ExaminationEntity examinationEntity, Examination_ActEntity examination_ActEntity, int _Exame_ActId, IList<MaterialsEntity> _list_Materials, bool _editable)
        {
            InitializeComponent();
            this.Examination = examinationEntity;
            this.Examination_Act = examination_ActEntity;
            // Starts empty, so an act with no materials, or no act at all, gives an empty restore
            // set.
            ListAct_Materials = new List<Act_MaterialsEntity>();
            editable = _editable;

            if (this.Examination_Act != null)
            {
                if (this.Examination_Act.FKtbActMaterialstbExaminationAct != null)
                {
                    for (int i = 0; i < this.Examination_Act.FKtbActMaterialstbExaminationAct.Count; i++)
                    {
                        // Copies of the act's materials. UndoChanges puts this set back into the
                        // act, so material edits made in the dialog, quantities too, are undone
                        // on cancel.
                        ListAct_Materials.Add(CopyAct_Materials(this.Examination_Act.FKtbActMaterialstbExaminationAct[i]));
                    }                                        
                }
                // A passed-in act switches the title from the designer's add text to the edit
                // text.
                this.Text = "Sửa thủ thuật";
            }
            Exame_ActId = _Exame_ActId;
            list_Materials = _list_Materials;
            // Separate copies, not references. SetQuantityMaterials changes Quantity on the shared
            // entities, and UndoChanges needs the values as they were when the dialog opened or the act
            // was last saved.
            list_Materials_Saved = new List<MaterialsEntity>();
            // A null list leaves the saved copy empty. UndoChanges then turns list_Materials into
            // a new empty list.
            if (_list_Materials != null)
            {
                MaterialsEntity entity = null;
                for (int i = 0; i < _list_Materials.Count; i++)
                {
                    entity = new MaterialsEntity();
                    entity.Id = _list_Materials[i].Id;
                    entity.MaterialsName = _list_Materials[i].MaterialsName;
                    entity.Price = _list_Materials[i].Price;
                    entity.Quantity = _list_Materials[i].Quantity;
                    entity.UnitType = _list_Materials[i].UnitType;
                    entity.CurentQuantity = _list_Materials[i].CurentQuantity;
                    entity.DateLastReceive = _list_Materials[i].DateLastReceive;
                    entity.Description = _list_Materials[i].Description;
                    list_Materials_Saved.Add(entity);
                }
            }
            try
            {
                // The teeth chart needs the patient's birthday. A failed lookup only shows a
                // message, and the dialog still opens with the chart's existing birthday.
                setOfTeeth.BirthDay = this.BusiService().SelectPatientById(this.Examination.PatientID, true).Birthday;
            }
            catch (CommonException ex)
            {
                SupportLibrary.Forms.ExMessageBox.Show(Translator.ExceptionTranslator.Translate(ex),
                    global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                SupportLibrary.Forms.ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex),
                    global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each call goes through the factory again; the form keeps no service reference between
        /// calls.
        /// </summary>
        public IParamServices ParamService()
        {
            AbstractServiceFactory abstractServiceFactory = AbstractServiceFactory.getServiceFactory();
            IParamServices iParamService = abstractServiceFactory.CreateParamServices();

            return iParamService;
        }

        /// <summary>
        /// Same pattern as ParamService, for the business services used for the patient lookup.
        /// </summary>
        public IBusinessServices BusiService()
        {
            AbstractServiceFactory abstractServiceFactory = AbstractServiceFactory.getServiceFactory();
            IBusinessServices iBusinessService = abstractServiceFactory.CreateBusinessServices();

            return iBusinessService;
        }

        /// <summary>
        /// Copies field by field. Quantity, Description and Kt belong to the copy, so later
        /// quantity edits on the original do not reach it. Material and Examination_Act still point
        /// to the same objects as in the original.
        /// </summary>
        private Act_MaterialsEntity CopyAct_Materials(Act_MaterialsEntity entity)
        {
            Act_MaterialsEntity copy = new Act_MaterialsEntity();
            copy.Id = entity.Id;
            copy.Examination_Act = entity.Examination_Act;
            copy.Material = entity.Material;
            copy.Quantity = entity.Quantity;
            copy.Description = entity.Description;
            copy.Kt = entity.Kt;
            return copy;
        }

        /// <summary>
        /// Re-targets the dialog from positional args: 0 is the examination, 1 the act, 2 the act
        /// id, 3 the material adjustment list and 4 the editable flag. Unlike the constructor, it
        /// leaves ListAct_Materials and list_Materials_Saved as they were, so Cancel restores
        /// whatever those held before.
        /// </summary>
        public override void RefreshWithParams(object[] args)
        {
            this.Examination_Act = args[1] as Examination_ActEntity;
            this.Examination = args[0] as ExaminationEntity;
            this.Exame_ActId = Convert.ToInt32(args[2]);
            this.list_Materials = args[3] as IList<MaterialsEntity>;
            this.editable = Convert.ToBoolean(args[4]);
        }

        #region set giao diện
        /// <summary>
        /// Fills the act-group combo with the groups sorted by name, ignoring case, and puts a
        /// blank entry first.
        /// </summary>
        private void Loadcbb_HoThuThuat()
        {
            try
            {
                AbstractServiceFactory abstractServiceFactory = AbstractServiceFactory.getServiceFactory();
                IParamServices iParamService = abstractServiceFactory.CreateParamServices();
                IList<RelativeParamActeEntity> list = iParamService.SelectAllRelativeParamActeEntity();

                RelativeParamActeEntity entity = null;
                // Exchange sort, done in place on the service's list. Each outer pass moves the
                // smallest upper-cased name to position i. Example: Crown, bridge, Amalgam becomes
                // Amalgam, bridge, Crown.
                for (int i = 0; i < list.Count - 1; i++)
                {
                    for (int j = i + 1; j < list.Count; j++)
                    {
                        if (list[i].Name.ToUpper().CompareTo(list[j].Name.ToUpper()) > 0)
                        {
                            entity = list[i];
                            list[i] = list[j];
                            list[j] = entity;
                        }
                    }
                }

                // The blank group with Id 0 lets the user clear the filter.
                // cbb_Hothuthat_SelectedIndexChanged treats Id 0 as all acts.
                RelativeParamActeEntity blankGroup = new RelativeParamActeEntity();
                blankGroup.Id = 0;
                blankGroup.Name = "";
                list.Insert(0, blankGroup);

                // The handlers read SelectedValue back as the entity itself through the Entity
                // member, then cast it to RelativeParamActeEntity.
                this.cbb_Hothuthat.DisplayMember = "Name";
                this.cbb_Hothuthat.ValueMember = "Entity";
                this.cbb_Hothuthat.DataSource = list;
            }
            catch (CommonException ex)
            {
                SupportLibrary.Forms.ExMessageBox.Show(Translator.ExceptionTranslator.Translate(ex),
                    global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                SupportLibrary.Forms.ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex),
                    global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the employees of group state 2 into the doctor combo, sorted by FullName with the
        /// same exchange sort. Unlike the group combo it adds no blank entry, so an empty result
        /// leaves the combo with nothing to choose.
        /// </summary>
        private void Loadcbb_Doctor()
        {
            try
            {
                AbstractServiceFactory abstractServiceFactory = AbstractServiceFactory.getServiceFactory();
                IBusinessServices iBusiService = abstractServiceFactory.CreateBusinessServices();
                IList<EmployeeEntity> list = iBusiService.SelectEmployeeByGroupState(2);


                EmployeeEntity entity = null;
                for (int i = 0; i < list.Count - 1; i++)
                {
                    for (int j = i + 1; j < list.Count; j++)
                    {
                        if (list[i].FullName.ToUpper().CompareTo(list[j].FullName.ToUpper()) > 0)
                        {
                            entity = list[i];
                            list[i] = list[j];
                            list[j] = entity;
                        }
                    }
                }

                // LoadData and the permission check in save match doctors by FullName through the
                // combo's Text, so the display member has to stay FullName.
                this.cbb_Doctor.DisplayMember = "FullName";
                this.cbb_Doctor.ValueMember = "Entity";
                this.cbb_Doctor.DataSource = list;
            }
            catch (CommonException ex)
            {
                SupportLibrary.Forms.ExMessageBox.Show(Translator.ExceptionTranslator.Translate(ex),
                    global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                SupportLibrary.Forms.ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex),
                    global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Applies the editable flag to the input boxes, lists and buttons. The group, act and
        /// doctor combos are not touched here. In edit mode LoadParamActEntity locks the group and
        /// act combos.
        /// </summary>
        private void FormState(bool editable)
        {
            this.setOfTeeth.ReadOnly = !editable;
            this.txt_Description.Enabled = editable;
            this.txt_MaterialsName.Enabled = editable;
            this.txt_PriceAct.Enabled = editable;
            this.txt_Promotion.Enabled = editable;
            this.bt_Act.Enabled = editable;
            this.bt_ChooseMaterials.Enabled = editable;
            this.bt_DeleteMaterials.Enabled = editable;
            this.bt_SaveExamination_Act.Enabled = editable;
            this.bt_SearchMaterials.Enabled = editable;
            this.dtp_StartTime.Enabled = editable;  
            this.lv_Materials.Enabled = editable;
            this.lv_SearchMaterials.Enabled = editable;
        }
        #endregion

        #region Load data
        /// <summary>
        /// Edit mode (Exame_ActId 0) loads the passed act into the controls and unlocks saving. Add
        /// mode stamps the start time and, for a group state 2 user, fixes the doctor to that user.
        /// Both combos are reloaded first, so the Text assignments below can find matching entries.
        /// </summary>
        public override void LoadData()
        {
            this.Loadcbb_HoThuThuat();
            this.Loadcbb_Doctor();
            if (Exame_ActId == 0)//Sửa lại
            {
                LoadParamActEntity(this.Examination_Act);
                // Setting Text selects the entry with that display name. This needs the act's
                // group name and act name to be present in the lists just loaded.
                this.cbb_Hothuthat.Text = this.Examination_Act.ParamAct.RelativeParamAct.Name;
                this.cbb_ParamACt.Text = this.Examination_Act.ParamAct.ParamActName;
                this.bt_SaveExamination_Act.Enabled = true;
                this.bt_Act.Enabled = true;
                this.bt_ChooseMaterials.Enabled = true;
                // A group state 2 user cannot change the doctor on an existing act.
                if (this.Module.Mainframe.getUser().Group.GroupState == 2)
                {
                    this.cbb_Doctor.ReadOnly = true;
                }
                this.cbb_Doctor.Text = this.Examination_Act.Doctor.FullName; 
            }            

            if (Exame_ActId != 0)
            {
                // Add mode: the start time defaults to now, and the act itself is built later
                // through ChooseParamAct.
                this.dtp_StartTime.Value = DateTime.Now;
                if (this.Module.Mainframe.getUser().Group.GroupState == 2)
                {
                    cbb_Doctor.Text = this.Module.Mainframe.getUser().Employee.FullName;
                    cbb_Doctor.ReadOnly = true;
                }
            }

            // Kiểm tra có phải là chỉnh sửa phiếu không ?
            if (Exame_ActId == 0) FormState(editable);
            // Recomputes the total from price and count. If either box is empty, it shows a
            // warning instead.
            this.CalculatePrice();
        }

        /// <summary>
        /// Sets the header style of column 2, the unit column of the used-materials list.
        /// </summary>
        public override void connectHandler()
        {
            this.lv_Materials.setColumnStyle(2, ListViewSorter.HeaderStyles.Normal);
        }

        #region LoadExamination_ActById
        private void LoadExamination_ActById(Examination_ActEntity entity)
        {
            if (entity.Id != 0)
            {
            }
        }

        /// <summary>
        /// Callback of the load started in LoadParamActEntity. It shows the act's materials, then
        /// refreshes the search list with all materials and their adjusted stock.
        /// </summary>
        private void EndLoadExamination_ActById(CallbackEvent e)
        {
            try
            {
                LoadListViewMaterials(this.Examination_Act.FKtbActMaterialstbExaminationAct);
                IList<MaterialsEntity> list = ParamService().SelectAllMaterials();
                LoadListViewSearchMaterials(list);
            }
            catch (CommonException ex)
            {
                SupportLibrary.Forms.ExMessageBox.Show(Translator.ExceptionTranslator.Translate(ex),
                    global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                SupportLibrary.Forms.ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex),
                    global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Load thông tin của thủ thuật trong Exam
        /// <summary>
        /// Moves an act's stored values into the controls. LoadData passes the edited act.
        /// ChooseParamAct passes the new act built from a template, which is by then also
        /// this.Examination_Act, so the reads of this.Examination_Act below see the same object.
        /// </summary>
        private void LoadParamActEntity(Examination_ActEntity entity)
        {
            string formatPrice = null;
            if (entity != null)
            {
                // An act without a catalogue entry leaves the controls as they are, and no
                // materials are loaded for it.
                if (entity.ParamAct == null) return;
                
                this.txt_Description.Text = entity.Description;

                // Only performed acts (State not 0) show a start time. The stored time of an act
                // with no start is DateTime.MinValue, and that value is shown as now.
                if (entity.State != 0)
                {
                    if(entity.StartTime.Date != DateTime.MinValue)
                        this.dtp_StartTime.Value = entity.StartTime;
                    else
                        this.dtp_StartTime.Value = DateTime.Now;
                }
                // In edit mode the act type cannot change, so both selection combos are locked.
                if (Exame_ActId == 0)
                {
                    this.cbb_Hothuthat.Enabled = false;
                    this.cbb_ParamACt.Enabled = false;
                }

                #region Set vị trí Tooth
                if (this.Examination_Act.PositionProperty != null)
                {
                    this.setOfTeeth.PositionTooth = this.Examination_Act.PositionProperty;
                }
                #endregion

                #region Thêm số lần thực hiện thủ thuật

                // A stored count of 0 is shown as 1. This also keeps the division below from
                // dividing by zero.
                if (this.Examination_Act.NumberAct == 0)
                {
                    this.txtNumberAct.Text = "1";
                }
                else
                {
                    this.txtNumberAct.Text = this.Examination_Act.NumberAct.ToString();
                }
                // Price is stored as the total for all performances, so the unit price is the
                // total divided by the count. Example: Price 300000 with NumberAct 3 puts 100000
                // in the price box.
                this.tempGiaThuThuat = this.Examination_Act.Price / Convert.ToInt32(this.txtNumberAct.Text.ToString());
                // ModifyNumber returns the text for the price box through its out parameter.
                FunctionCommon.ModifyNumber(tempGiaThuThuat.ToString(), out formatPrice);
                this.txt_PriceAct.Text = formatPrice;
                
                // formatPrice is reused. ModifyNumber overwrites it through out before the
                // promotion box reads it.
                FunctionCommon.ModifyNumber(this.Examination_Act.Promotion.ToString(), out formatPrice);

                this.txt_Promotion.Text = formatPrice;

                CalculatePrice();
                #endregion

                object[] args = { this.Examination_Act };
                // Runs LoadExamination_ActById through CommandExecute, with
                // EndLoadExamination_ActById as the callback. The material lists are filled in
                // that callback.
                CommandExecute.Execute(new Examination_Act(LoadExamination_ActById), new CallbackDelagate(EndLoadExamination_ActById), args);
                
                
            }
        }
        #endregion

        #region SetFormState
        /// <summary>
        /// Ticks checkbox cbi, for i from 1 to 32, when SearchString.CheckString reports the text
        /// "i;" (for example "5;" for box cb5) against positionTooth, and unticks it otherwise. An
        /// empty string unticks all 32 boxes.
        /// </summary>
        private void LoadPositionTooth(string positionTooth)
        {
            if (positionTooth != "")
            {
                CheckBox cb = null;
                for (int i = 1; i <= 32; i++)
                {
                    // Controls.Find searches the child controls recursively by name. The [0] index
                    // needs a control named cb1 to cb32 to exist.
                    cb = this.Controls.Find(("cb" + i), true)[0] as CheckBox;
                    if ((new SearchString().CheckString((i + ";"), positionTooth)))
                    {
                        cb.Checked = true;
                    }
                    else cb.Checked = false;
                }
            }
            else
            {
                CheckBox cb = null;
                for (int i = 1; i <= 32; i++)
                {
                    cb = this.Controls.Find(("cb" + i), true)[0] as CheckBox;
                    cb.Checked = false;
                }
            }
        }
        /// <summary>
        /// Builds a bracketed list from the Text of each ticked box. Example: boxes whose Text is 3
        /// and 14 are ticked, which gives "[ 3; 14; ]". With none ticked it gives "[ ]".
        /// </summary>
        private string GetPositionTooth()
        {
            string positionTooth = "[ ";
            CheckBox cb = null;
            for (int i = 1; i <= 32; i++)
            {
                cb = this.Controls.Find(("cb" + i), true)[0] as CheckBox;
                if (cb.Checked) positionTooth += (cb.Text + "; ");
            }
            positionTooth += "]";
            return positionTooth;
        }
        #endregion     

        #region LoadCbbParamAct
        private void LoadListViewParamAct(IList<ParamActEntity> list)
        {
        }
        #endregion

        #region LoadCbbParamAct
        /// <summary>
        /// Sorts the acts by name, ignoring case, with the same exchange sort as the group combo,
        /// then binds them. A null list leaves the combo as it was.
        /// </summary>
        private void LoadCbbParamAct(IList<ParamActEntity> list)
        {
            if (list == null) return;
            ParamActEntity entity = null;
            for (int i = 0; i < list.Count - 1; i++)
            {
                for (int j = i + 1; j < list.Count; j++)
                {
                    if (list[i].ParamActName.ToUpper().CompareTo(list[j].ParamActName.ToUpper()) > 0)
                    {
                        entity = list[i];
                        list[i] = list[j];
                        list[j] = entity;
                    }
                }
            }
            this.cbb_ParamACt.DisplayMember = "ParamActName";
            this.cbb_ParamACt.ValueMember = "Entity";
            this.cbb_ParamACt.DataSource = list;
        }

        /// <summary>
        /// Returns the act chosen in the act combo, or null for the blank entry with Id 0. An item
        /// must be selected, because its Id is read without a null check.
        /// </summary>
        private ParamActEntity GetSelectedParamActEntity()
        {
            ParamActEntity selectedvalue = this.cbb_ParamACt.SelectedValue as ParamActEntity;
            if (selectedvalue.Id != 0) return selectedvalue;
            else return null;
        }
        #endregion

        #region LoadListViewSearchMaterials
        /// <summary>
        /// Shows materials with their available quantity, which is CurentQuantity plus this form's
        /// adjustment from list_Materials. Example: CurentQuantity 10 with adjustment -2 shows 8. A
        /// material with no entry in list_Materials shows 0. list_Materials must not be null here.
        /// </summary>
        private void LoadListViewSearchMaterials(IList<MaterialsEntity> list)
        {
            this.lv_SearchMaterials.Items.Clear();
            ListViewItem lvwItem = null;
            for (int i = 0; i < list.Count; i++)
            {
                lvwItem = new ListViewItem(list[i].MaterialsName);
                int curentQuantity = 0;
                for (int j = 0; j < list_Materials.Count; j++)
                {
                    if (list_Materials[j].Id == list[i].Id)
                    {
                        curentQuantity = list[i].CurentQuantity + list_Materials[j].Quantity;
                        break;
                    }
                }
                lvwItem.SubItems.Add(curentQuantity.ToString());
                lvwItem.SubItems.Add(list[i].Description);
                lvwItem.Tag = list[i];
                // The first item of the given list is preselected, so choosing a material works
                // without a click.
                if (i == 0) lvwItem.Selected = true;
                this.lv_SearchMaterials.Items.Add(lvwItem);
            }
            this.lv_SearchMaterials.ReSort();
        }

        /// <summary>
        /// Tag holds the MaterialsEntity from the last load. Add_Act_Materials reads it again by Id
        /// to get current stock.
        /// </summary>
        private MaterialsEntity GetSelectedSearchMeterialsEntity()
        {
            if (this.lv_SearchMaterials.SelectedItems.Count > 0)
            {
                return this.lv_SearchMaterials.SelectedItems[0].Tag as MaterialsEntity;
            }
            else return null;
        }
        #endregion

        #region Load List Materials
        /// <summary>
        /// Rebuilds the used-materials list from the given act materials. Tag keeps each
        /// Act_MaterialsEntity, so quantity edits and removal reach the act's entries. Nothing
        /// happens while list_Materials is null.
        /// </summary>
        private void LoadListViewMaterials(IList<Act_MaterialsEntity> listAct_Materials)
        {
            if (list_Materials == null) return;
            this.lv_Materials.Items.Clear();
            ListViewItem lvwItem = null;
            for (int i = 0; i < listAct_Materials.Count; i++)
            {
                lvwItem = new ListViewItem(listAct_Materials[i].Material.MaterialsName);
                lvwItem.SubItems.Add(listAct_Materials[i].Quantity.ToString());
                lvwItem.SubItems.Add(listAct_Materials[i].Material.UnitType);
                lvwItem.Tag = listAct_Materials[i];
                if (i == 0)
                {
                    lvwItem.Selected = true;
                }
                this.lv_Materials.Items.Add(lvwItem);
            }
            this.lv_Materials.ReSort();
        }

        /// <summary>
        /// Returns the act material of the selected row, or null when nothing is selected.
        /// </summary>
        private Act_MaterialsEntity GetSelectedAct_Materials()
        {
            if (this.lv_Materials.SelectedItems.Count > 0)
            {
                return this.lv_Materials.SelectedItems[0].Tag as Act_MaterialsEntity;
            }
            else return null;
        }

        /// <summary>
        /// Adds one row for a newly chosen material, makes it the only selected row, and opens the
        /// shared quantity editor on column 1, so the user types a quantity at once. The editor is
        /// added to the form's controls on every use before editing starts.
        /// </summary>
        private void AddItemMaterials(Act_MaterialsEntity entity)
        {

            ListViewItem item = new ListViewItem(entity.Material.MaterialsName);
            item.SubItems.Add(entity.Quantity.ToString());
            item.SubItems.Add(entity.Material.UnitType);
            item.Tag = entity;
            // Clearing first leaves the new row as the only selected one in this single-select
            // list.
            if (this.lv_Materials.SelectedItems.Count > 0) this.lv_Materials.SelectedItems.Clear();
            item.Selected = true;
            this.lv_Materials.Items.Add(item);
            this.Controls.Add(quantityEditor);
            this.lv_Materials.StartEditing(quantityEditor, item, 1);
        }
        #endregion
        #endregion
        #region get màn hình

        /// <summary>
        /// Turns a catalogue act's template materials into act materials for this act. Kt is true
        /// on each one. That makes save check its quantity against stock, and makes the first
        /// quantity edit count none of it as already held.
        /// </summary>
        private IList<Act_MaterialsEntity> SetListAct_Materials(IList<ParamAct_MaterialsEntity> list)
        {
            IList<Act_MaterialsEntity> listAct_Materials = new List<Act_MaterialsEntity>();
            Act_MaterialsEntity entity = null;
            for (int i = 0; i < list.Count; i++)
            {
                entity = new Act_MaterialsEntity();
                entity.Examination_Act = this.Examination_Act;
                entity.Material = list[i].Materials;                
                entity.Quantity = list[i].Quantity;
                entity.Description = list[i].Description;
                entity.Kt = true;
                listAct_Materials.Add(entity);
            }
            return listAct_Materials;
        }
        #endregion

        #region Thao tác
        #region chuyển từ thủ thuật sang tb_exam_Act
        // chuyển paramAct sang tb_exam_act
        private Examination_ActEntity ParamAct_To_Examination_Act(ParamActEntity entity)
        {
            // Replaces this.Examination_Act with a fresh act built from the template, so any
            // materials or edits on the previous object are dropped. Its Id is Exame_ActId, the id
            // kept for the new act.
            this.Examination_Act = new Examination_ActEntity();
            this.Examination_Act.PositionProperty = "";
            this.Examination_Act.State = 0;
            this.Examination_Act.IsCommonAct = 0;
            this.Examination_Act.Id = Exame_ActId;
            this.Examination_Act.ExaminationID = this.Examination.Id;            
            // "1/1/0001" parses to DateTime.MinValue whether the culture reads day or month first.
            // LoadParamActEntity and save treat this value as no time set.
            this.Examination_Act.StartTime = Convert.ToDateTime("1/1/0001");
            this.Examination_Act.EndTime = Convert.ToDateTime("1/1/0001");

            this.Examination_Act.Price = entity.Price;
            // A new act starts with no discount and unperformed (State 0).
            this.Examination_Act.Promotion = 0;
            this.Examination_Act.Description = entity.Description;
            if (entity != null)
            {
                this.Examination_Act.ParamAct = entity;
                this.Examination_Act.FKtbActMaterialstbExaminationAct = SetListAct_Materials(entity.FKtbParamActMaterialstbParamAct);
            }
            // Makes sure the materials list is never null, because Add_Act_Materials,
            // RemoveItemMaterials and UndoChanges use it without checks.
            if (this.Examination_Act.FKtbActMaterialstbExaminationAct == null) this.Examination_Act.FKtbActMaterialstbExaminationAct = new List<Act_MaterialsEntity>();
            return this.Examination_Act;
        }
        #endregion

        #region Save Exam_Act
        /// <summary>
        /// stateAct true marks the act performed (State 1). False keeps the current state. Returns
        /// false for failed discount or material checks, when the permission message is shown and
        /// when the service call throws. On success a later cancel goes back to the saved state.
        /// </summary>
        private bool SaveExaminination_Act(bool stateAct)
        {
            // entity and this.Examination_Act are the same object. The assignments below therefore
            // change the dialog's act directly, even when the service call later fails.
            Examination_ActEntity entity = this.Examination_Act;
            #region Thêm số lần thực hiện thủ thuật
            // Empty money boxes are treated as 0 so the conversions below can run.
            if (this.txt_PriceAct.Text == "")
            {
                this.txt_PriceAct.Text = "0";
            }

            if (this.txt_Promotion.Text == "")
            {
                this.txt_Promotion.Text = "0";
            }
            // The discount is compared with the total that CalculatePrice last put in txtSumMoney,
            // not with a fresh product. Example: a total of 300000 and a discount of 350000 clears
            // the discount box and stops the save.
            if (Convert.ToDecimal(this.txt_Promotion.Text) > Convert.ToDecimal(this.txtSumMoney.Text))
            {
                SupportLibrary.Forms.ExMessageBox.Show("Tiền giảm giá không được lớn hơn giá của thủ thuật.", global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION);
                this.txt_Promotion.Text = "";
                this.txt_Promotion.TabIndex = 0;
                this.txt_Promotion.Focus();

                return false;
            }            
            // Unlike the discount check, these count checks do not stop the save. An empty, zero
            // or unparsable count is reset to 1, and saving goes on with it.
            if (this.txtNumberAct.Text.ToString() == "")
            {
                SupportLibrary.Forms.ExMessageBox.Show("Số lần thực hiện thủ thuật không được phép trống !", global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION);
                this.txtNumberAct.Text = "1";
                this.txtNumberAct.TabIndex = 0;
                this.txtNumberAct.Focus();
            }
            else
            {
                try
                {
                    if (Convert.ToInt32(this.txtNumberAct.Text.ToString()) == 0)
                    {
                        SupportLibrary.Forms.ExMessageBox.Show("Số lần thực hiện thủ thuật phải khác 0 !", global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION);
                        this.txtNumberAct.Text = "1";
                        this.txtNumberAct.TabIndex = 0;
                        this.txtNumberAct.Focus();
                    }
                }
                catch
                {
                    SupportLibrary.Forms.ExMessageBox.Show("Số lần thực hiện thủ thuật phải lớn hơn 0 !", global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION);
                    this.txtNumberAct.Text = "1";
                    this.txtNumberAct.TabIndex = 0;
                    this.txtNumberAct.Focus();
                }
            }
            #endregion
            // Each used material needs a quantity above 0. New ones start at 0, so the user has to
            // enter one first. Template materials (Kt true) are also checked against stock plus
            // this form's adjustment. Example: stock 4, adjustment 0 and template quantity 5 stop
            // the save.
            if (entity.FKtbActMaterialstbExaminationAct != null)
            {
                for (int i = 0; i < entity.FKtbActMaterialstbExaminationAct.Count; i++)
                {
                    if (entity.FKtbActMaterialstbExaminationAct[i].Quantity == 0)
                    {
                        MessageBox.Show("Số lượng " + entity.FKtbActMaterialstbExaminationAct[i].Material.MaterialsName + " phải lớn hơn 0", global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    // Stock is read again from the service for each material, so changes made
                    // since the dialog opened are taken into account.
                    MaterialsEntity materials = ParamService().SelectMaterialsById(entity.FKtbActMaterialstbExaminationAct[i].Material.Id);
                    if (entity.FKtbActMaterialstbExaminationAct[i].Quantity > (materials.CurentQuantity + GetQuantityMaterials(materials.Id)) && entity.FKtbActMaterialstbExaminationAct[i].Kt == true)
                    {
                        MessageBox.Show("Số lượng '" + materials.MaterialsName + "' còn trong kho " + (materials.CurentQuantity + GetQuantityMaterials(materials.Id)) + ", không đủ để thực hiện thủ thuật.", global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
            }
            entity.ExaminationID = this.Examination.Id;
            // Teeth positions come from the chart control, not from the cb1 to cb32 checkboxes.
            entity.PositionProperty = this.setOfTeeth.GetSetOfTeethPosition();
            entity.Description = this.txt_Description.Text;
            // stateAct only ever raises State to 1. With false, an act that is already performed
            // stays performed.
            if (stateAct) entity.State = 1;
            // A performed act records the picker's time, or now when the picker is empty, and ends
            // now. An unperformed act keeps MinValue in both times.
            if (entity.State != 0)
            {
                if (this.dtp_StartTime.Value.HasValue) entity.StartTime = this.dtp_StartTime.Value.Value;
                else entity.StartTime = System.DateTime.Now;
                entity.EndTime = System.DateTime.Now;
            }
            else
            {
                entity.StartTime = Convert.ToDateTime("1/1/0001");
                entity.EndTime = Convert.ToDateTime("1/1/0001");
            }
            entity.IsCommonAct = 0;
            // Stores the total, which is unit price times count. Example: 100000 times 3 gives
            // 300000, and LoadParamActEntity later divides it back.
            entity.Price = Convert.ToDecimal(this.txt_PriceAct.Text) * Convert.ToInt32(this.txtNumberAct.Text.ToString());
            if (this.txtNumberAct.Text.ToString().Trim() != "")
            {
                entity.NumberAct = Convert.ToInt32(this.txtNumberAct.Text.ToString());
            }
            else
            {
                entity.NumberAct = 1;
            }
            // A discount is kept only on performed acts. Saving an unperformed act sets it to
            // zero.
            if (entity.State != 0)
            {
                entity.Promotion = Convert.ToDecimal(this.txt_Promotion.Text);
            }
            else
            {
                entity.Promotion = 0;
            }

            try
            {
                // Add mode with an act chosen creates the act through Monitor's save call, using
                // the chosen act and doctor. Every other case goes to the update branch: edit
                // mode, and add mode while the act combo shows the blank entry.
                if (Exame_ActId != 0 && GetSelectedParamActEntity() != null)
                {
                    entity.ParamAct = GetSelectedParamActEntity();
                    entity.Doctor = this.cbb_Doctor.SelectedValue as EmployeeEntity;
                    this.Monitor.CreateGoToExammeFromExammeAct_Save(entity);
                }
                else
                {
                    // With no act in the combo, the act keeps its template, and Price is reset to
                    // the template price, which replaces the total computed above.
                    if (GetSelectedParamActEntity() == null)
                    {
                        entity.ParamAct = this.Examination_Act.ParamAct;
                        entity.Price = this.Examination_Act.ParamAct.Price;
                    }
                    // Only group state 1 users may change the doctor. For other users, the combo
                    // must still show the act's doctor's FullName, or saving is refused with the
                    // permission message. entity.Doctor must be non-null here.
                    if (this.Module.Mainframe.getUser().Group.GroupState == 1)
                    {
                        entity.Doctor = this.cbb_Doctor.SelectedValue as EmployeeEntity;
                    }
                    if (this.cbb_Doctor.Text != entity.Doctor.FullName && this.Module.Mainframe.getUser().Group.GroupState != 1)
                    {
                        SupportLibrary.Forms.ExMessageBox.Show("Bạn không có quyền sửa thủ thuật này vì thủ thủ thuật này được tạo bởi bác sĩ " + cbb_Doctor.Text, global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION);
                        return false;
                    }
                    else
                    {
                        this.Monitor.CreateGoToExammeFromExammeAct_Update(entity);
                    }
                }
            }
            catch (CommonException ex)
            {
                SupportLibrary.Forms.ExMessageBox.Show(Translator.ExceptionTranslator.Translate(ex),
                    global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                // A failed call returns false before the restore copies are refreshed, so Cancel
                // still goes back to the state before this attempt.
                return false;
            }
            catch (Exception ex)
            {
                SupportLibrary.Forms.ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex),
                    global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
            // The saved act is what a later cancel puts back, with the adjustments as they are now.
            ListAct_Materials.Clear();
            if (entity.FKtbActMaterialstbExaminationAct != null)
            {
                for (int i = 0; i < entity.FKtbActMaterialstbExaminationAct.Count; i++)
                    ListAct_Materials.Add(CopyAct_Materials(entity.FKtbActMaterialstbExaminationAct[i]));
            }
            // Copies by index. This relies on list_Materials_Saved and list_Materials keeping the
            // same order and length in which the constructor built them.
            for (int i = 0; i < list_Materials_Saved.Count; i++)
                list_Materials_Saved[i].Quantity = list_Materials[i].Quantity;
            return true;
        }
        #endregion

        #region Event
        #region btn_Act_Click
        /// <summary>
        /// Performs and saves. On Yes the form reloads in its current add or edit mode. In add
        /// mode it takes the episode's next free act id, so the next act is a new one.
        /// </summary>
        private void bt_Act_Click(object sender, EventArgs e)
        {
            // true marks the act performed before it is saved.
            if (SaveExaminination_Act(true))
            {
                DialogResult result = SupportLibrary.Forms.ExMessageBox.Show("Bạn đã thực hiện thành công thủ thuật, bạn có muốn tiếp tục tạo mới một thủ thuật khác không ? ", global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION, 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No) this.Close();
                else
                {
                    if (Exame_ActId != 0) Exame_ActId = ExamineManagerForm.NextExame_ActId(this.Examination, Exame_ActId);
                    // LoadData runs again with the same act object and material lists, so in edit
                    // mode it shows the act just saved.
                    this.LoadData();
                }
            }
        }
        #endregion

        #region btn_SaveExamination_Act_Click
        /// <summary>
        /// Saves without changing the performed state. The rest follows bt_Act_Click, including the
        /// next-id step in add mode.
        /// </summary>
        private void bt_SaveExamination_Act_Click(object sender, EventArgs e)
        {
            if (SaveExaminination_Act(false))
            {
                DialogResult result = SupportLibrary.Forms.ExMessageBox.Show("Bạn đã lưu thành công thủ thuật, bạn có muốn tiếp tục tạo mới một thủ thuật khác không ? ", 
                    global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No) this.Close();
                else
                {
                    if (Exame_ActId != 0) Exame_ActId = ExamineManagerForm.NextExame_ActId(this.Examination, Exame_ActId);
                    this.LoadData();
                }
            }
        }
        #endregion

        #region button_DeleteMaterials_Click
        #region RemoveItemMaterials
        /// <summary>
        /// Removes the selected used material from the act and from the list, and gives its
        /// quantity back to the adjustment. Example: quantity 2 on an adjustment of -2 brings the
        /// adjustment to 0 and raises the shown stock by 2. With nothing selected, it shows a
        /// message and returns false.
        /// </summary>
        private bool RemoveItemMaterials()
        {
            try
            {
                if (this.lv_Materials.SelectedItems.Count > 0)
                {
                    Act_MaterialsEntity entityAct_Materials = GetSelectedAct_Materials();
                    // Matches by Material.Id. Add_Act_Materials keeps one entry per material, so
                    // the loop stops at the first match.
                    for (int i = 0; i < this.Examination_Act.FKtbActMaterialstbExaminationAct.Count; i++)
                    {
                        if (this.Examination_Act.FKtbActMaterialstbExaminationAct[i].Material.Id == entityAct_Materials.Material.Id)
                        {
                            SetQuantityMaterials(entityAct_Materials.Material.Id, this.Examination_Act.FKtbActMaterialstbExaminationAct[i].Quantity);
                            // The loop stops right after the removal, so the shifted indexes are
                            // never read.
                            this.Examination_Act.FKtbActMaterialstbExaminationAct.Remove(this.Examination_Act.FKtbActMaterialstbExaminationAct[i]);
                            break;
                        }
                    }
                    // The list row is removed whether or not a matching act entry was found.
                    this.lv_Materials.SelectedItems[0].Remove();
                    return true;
                }
                else
                {
                    SupportLibrary.Forms.ExMessageBox.Show("Bạn phải chọn vật liệu cần xóa", 
                        global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            catch (CommonException ex)
            {
                SupportLibrary.Forms.ExMessageBox.Show(Translator.ExceptionTranslator.Translate(ex),
                    global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
            catch (Exception ex)
            {
                SupportLibrary.Forms.ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex),
                    global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
        }
        #endregion
        #region DeleteMaterials
        /// <summary>
        /// After a removal, reloads the search list with all materials so the shown stock includes
        /// the returned quantity. Any name filter from the search box is dropped.
        /// </summary>
        private void DeleteMaterials()
        {
            try
            {
                if (this.RemoveItemMaterials())
                {
                    IList<MaterialsEntity> list = ParamService().SelectAllMaterials();
                    LoadListViewSearchMaterials(list);
                }
            }
            catch (CommonException ex)
            {
                SupportLibrary.Forms.ExMessageBox.Show(Translator.ExceptionTranslator.Translate(ex),
                    global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                SupportLibrary.Forms.ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex),
                    global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
        #endregion

        private void bt_DeleteMaterials_Click(object sender, EventArgs e)
        {
            DeleteMaterials();
        }

        /// <summary>
        /// Double-clicking a used material removes it, the same as the &lt;&lt; button.
        /// </summary>
        private void lv_Materials_DoubleClick(object sender, EventArgs e)
        {
            DeleteMaterials();
        }

        /// <summary>
        /// Returns this form's adjustment for a material, or 0 when list_Materials has no entry
        /// with that Id.
        /// </summary>
        private int GetQuantityMaterials(int id)
        {
            for (int i = 0; i < list_Materials.Count; i++)
            {
                if (list_Materials[i].Id == id)
                {
                    return list_Materials[i].Quantity;
                }
            }
            return 0;
        }

        /// <summary>
        /// Adds quantity to the material's adjustment: a positive value gives stock back, a
        /// negative one takes it. A material with no entry in list_Materials is ignored, so no
        /// change is recorded for it.
        /// </summary>
        private void SetQuantityMaterials(int id, int quantity)
        {
            for (int i = 0; i < list_Materials.Count; i++)
            {
                if (list_Materials[i].Id == id)
                {
                    list_Materials[i].Quantity = list_Materials[i].Quantity + quantity;
                    return;
                }
            }
        }
        #endregion

        #region bt_ChooseMaterials_Click
        #region Add_Act_Materials
        /// <summary>
        /// Adds the material selected in the search list to the act with quantity 0 and opens its
        /// quantity editor. The material is read again by Id for current data. A material already
        /// in the used list is ignored without a message.
        /// </summary>
        private void Add_Act_Materials()
        {
            MaterialsEntity material = GetSelectedSearchMeterialsEntity();
            if (material != null)
            {
                material = ParamService().SelectMaterialsById(material.Id);
                for (int i = 0; i < this.lv_Materials.Items.Count; i++)
                {
                    Act_MaterialsEntity act_material = this.lv_Materials.Items[i].Tag as Act_MaterialsEntity;
                    if (act_material.Material.Id == material.Id) return;
                }
                Act_MaterialsEntity entity = new Act_MaterialsEntity();
                entity.Examination_Act = this.Examination_Act;
                entity.Material = material;
                entity.Quantity = 0;
                entity.Description = material.Description;
                AddItemMaterials(entity);
                this.Examination_Act.FKtbActMaterialstbExaminationAct.Add(entity);
                // Reloads all materials so the search list shows current stock. The name filter is
                // dropped here too.
                IList<MaterialsEntity> list = ParamService().SelectAllMaterials();
                LoadListViewSearchMaterials(list);
            }
        }
        #endregion
        #region ChooseMaterials
        /// <summary>
        /// Needs an act first. In add mode, that is the act ChooseParamAct built.
        /// </summary>
        private void ChooseMaterials()
        {
            try
            {
                if (this.Examination_Act != null)
                {
                    Add_Act_Materials();
                }
                else MessageBox.Show("Bạn phải chọn thủ thuật", global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (CommonException ex)
            {
                SupportLibrary.Forms.ExMessageBox.Show(Translator.ExceptionTranslator.Translate(ex),
                    global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                SupportLibrary.Forms.ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex),
                    global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }
        #endregion

        private void bt_ChooseMaterials_Click(object sender, EventArgs e)
        {
            ChooseMaterials();
        }
        #endregion

        #region bt_ChooseParamAct_Click
        #region ChooseParamAct
        /// <summary>
        /// Builds a new act from the template chosen in the act combo, loads it into the controls,
        /// and enables saving and adding materials. The blank entry, or no selection, shows a
        /// message instead.
        /// </summary>
        private void ChooseParamAct()
        {
            ParamActEntity entity = this.cbb_ParamACt.SelectedValue as ParamActEntity;
            if (entity == null || entity.Id == 0)
            {
                SupportLibrary.Forms.ExMessageBox.Show("Bạn phải chọn thủ thuật cần thự hiện", global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION);
                return;
            }
            LoadParamActEntity(ParamAct_To_Examination_Act(entity));
            this.bt_SaveExamination_Act.Enabled = true;
            this.bt_Act.Enabled = true;
            this.bt_ChooseMaterials.Enabled = true;
        }

        private void bt_ChooseParamAct_Click(object sender, EventArgs e)
        {
            ChooseParamAct();
        }
        #endregion
        #region SetMaterialsQuantity_Double_Click
        /// <summary>
        /// Only the quantity column (index 1) opens the number editor. Clicks on the name or unit
        /// columns do nothing.
        /// </summary>
        private void lv_Materials_SubItemClicked(object sender, ListViewSorter.SubItemEventArgs e)
        {
            if (e.SubItem == 1)
            {
                this.Controls.Add(quantityEditor);
                this.lv_Materials.StartEditing(quantityEditor, e.Item, e.SubItem);
            }
        }
        #endregion
        #endregion

        #region bt_Cancel_Click
        /// <summary>
        /// Undo for cancel. It restores the act's materials and the quantity adjustments as they
        /// were when the dialog opened or the act was last saved, so the caller's shared lists do
        /// not keep unsaved edits.
        /// </summary>
        private void UndoChanges()
        {
            // The act's list object is emptied and refilled rather than replaced, so anything
            // holding that list sees the restored set.
            if (this.Examination_Act != null)
            {
                this.Examination_Act.FKtbActMaterialstbExaminationAct.Clear();
                for (int i = 0; i < ListAct_Materials.Count; i++)
                {
                    this.Examination_Act.FKtbActMaterialstbExaminationAct.Add(ListAct_Materials[i]);
                }
            }
            if (list_Materials_Saved != null)
            {
                // list_Materials is emptied and refilled in place for the same reason. Afterwards
                // it holds the saved copy objects themselves.
                if (list_Materials == null) list_Materials = new List<MaterialsEntity>();
                list_Materials.Clear();
                for (int i = 0; i < list_Materials_Saved.Count; i++)
                {
                    list_Materials.Add(list_Materials_Saved[i]);
                }
            }
        }

        /// <summary>
        /// Only this button undoes. The FormClosing handler does nothing, so closing the window
        /// another way leaves the edits in place.
        /// </summary>
        private void bt_Cancel_Click(object sender, EventArgs e)
        {
            UndoChanges();
            this.Close();
        }
        #endregion

        #region SearchMaterials
        
        /// <summary>
        /// Reads all materials and, when the name box has text, filters them on MaterialsName with
        /// DataSearch before showing them. An empty box shows every material.
        /// </summary>
        private void bt_SearchMaterials_Click(object sender, EventArgs e)
        {
            try
            {
                IList<MaterialsEntity> listMaterials = ParamService().SelectAllMaterials();
                DataSearch<MaterialsEntity> dataSearch = new DataSearch<MaterialsEntity>();
                if (this.txt_MaterialsName.Text != "") listMaterials = dataSearch.Search(listMaterials, "MaterialsName", this.txt_MaterialsName.Text);
                LoadListViewSearchMaterials(listMaterials);
            }
            catch (CommonException ex)
            {
                SupportLibrary.Forms.ExMessageBox.Show(Translator.ExceptionTranslator.Translate(ex),
                    global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                SupportLibrary.Forms.ExMessageBox.Show(Translator.ExceptionTranslator.UnknowException(ex),
                    global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void bt_CancelMaterials_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region CheckAll        
        /// <summary>
        /// Ticks or unticks boxes cb1 to cb32 one by one, pausing 50 ms before each, so a full pass
        /// blocks the calling thread for about 1.6 s. Invoke runs setChecked on the thread that
        /// owns each box.
        /// </summary>
        private void CheckAll(bool _checked)
        {
            CheckBox crtCheck = null;
            if (_checked == true)
            {
                for (int i = 1; i <= 32; i++)
                {
                    crtCheck = this.Controls.Find(("cb" + i), true)[0] as CheckBox;
                    Thread.Sleep(50);
                    crtCheck.Invoke(new NonParam(setChecked), new object[] { true, crtCheck });
                }
            }
            else
            {
                for (int i = 1; i <= 32; i++)
                {
                    crtCheck = this.Controls.Find(("cb" + i), true)[0] as CheckBox;
                    Thread.Sleep(50);
                    crtCheck.Invoke(new NonParam(setChecked), new object[] { false, crtCheck });
                }
            }
        }
        /// <summary>
        /// Target of the NonParam delegate that CheckAll calls through Invoke.
        /// </summary>
        public void setChecked(bool value, CheckBox cb)
        {
            cb.Checked = value;
        }
        #endregion

        #region EndCall
        public void EndCall(CallbackEvent e)
        {
        }
        #endregion        

        private void lv_SearchParamAct_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ChooseParamAct();
        }

        /// <summary>
        /// Double-clicking a search result adds it, the same as the &gt;&gt; button.
        /// </summary>
        private void lv_SearchMaterials_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ChooseMaterials();
        }

        private void lv_Materials_SubItemEndEditing(object sender, SubItemEndEditingEventArgs e)
        {
            // Tag gives the act material behind the edited row. e.Item.SubItems[1] still holds the
            // old quantity, which the checks use to put the text back when a value is refused.
            Act_MaterialsEntity entity = e.Item.Tag as Act_MaterialsEntity;
            if (this.Examination_Act == null) return;
            if (this.Examination_Act.FKtbActMaterialstbExaminationAct == null) return;
            if (e.SubItem == 1)
            {
                MaterialsEntity material = ParamService().SelectMaterialsById(entity.Material.Id);
                // A template material (Kt true) has taken nothing from the adjustment yet, so its
                // old quantity is not counted as held by this act.
                int heldQuantity = entity.Kt ? 0 : Convert.ToInt32(e.Item.SubItems[1].Text);
                // An empty value or 0 is refused and the old text is put back. The act's quantity
                // and the adjustment stay as they were.
                if (e.DisplayText == "" || e.DisplayText == "0")
                {
                    MessageBox.Show("Số lượng '" + material.MaterialsName + "' không được trống hoặc phải lớn hơn 0.", global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.DisplayText = e.Item.SubItems[1].Text;
                }
                else if (Convert.ToInt32(e.DisplayText) > (material.CurentQuantity + GetQuantityMaterials(material.Id) + heldQuantity))
                {
                    MessageBox.Show("Số lượng '" + material.MaterialsName + "' còn trong kho " + (material.CurentQuantity + GetQuantityMaterials(material.Id)) + ", không đủ để thực hiện thủ thuật.", global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    e.DisplayText = e.Item.SubItems[1].Text;
                }
                else
                {
                    // The entry in the act's list is found by act Id and material Id, and the
                    // quantity is updated there.
                    for (int i = 0; i < this.Examination_Act.FKtbActMaterialstbExaminationAct.Count; i++)
                    {
                        if (entity.Examination_Act.Id == this.Examination_Act.FKtbActMaterialstbExaminationAct[i].Examination_Act.Id &&
                            entity.Material.Id == this.Examination_Act.FKtbActMaterialstbExaminationAct[i].Material.Id)
                        {
                            this.Examination_Act.FKtbActMaterialstbExaminationAct[i].Quantity = Convert.ToInt32(e.DisplayText);
                            // The change in quantity, held minus new, goes into the adjustment.
                            // Example: 3 to 5 gives -2, taking two more from the shown stock.
                            int quantityChange = heldQuantity - Convert.ToInt32(e.DisplayText);
                            SetQuantityMaterials(material.Id, quantityChange);
                            // Its whole quantity is now in the adjustment and checked above, so
                            // save does not check it against stock again.
                            this.Examination_Act.FKtbActMaterialstbExaminationAct[i].Kt = false;
                            break;
                        }
                    }
                }
            }
            // Reloads the search list after every edit, refused or not, so the shown stock follows
            // the adjustment.
            IList<MaterialsEntity> list = ParamService().SelectAllMaterials();
            LoadListViewSearchMaterials(list);
        }

        private void lv_Materials_SubItemBeginEditing(object sender, ListViewSorter.SubItemEventArgs e)
        {
        }

        private void lv_SearchMaterials_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lv_SearchMaterials.SelectedItems.Count > 0)
            {
                MaterialsEntity material = this.lv_SearchMaterials.SelectedItems[0].Tag as MaterialsEntity;
            }
        }

        private void AdditionalParamAct_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Fills the act combo for the chosen group. A real group lists its acts, or a single blank
        /// entry when it has none, so the combo is never left bound to an empty list. The blank
        /// group lists every act.
        /// </summary>
        private void cbb_Hothuthat_SelectedIndexChanged(object sender, EventArgs e)
        {
            RelativeParamActeEntity entity = this.cbb_Hothuthat.SelectedValue as RelativeParamActeEntity;
            IList<ParamActEntity> listParamAct = new List<ParamActEntity>();
            if (entity != null && entity.Id != 0)
            {
                listParamAct = ParamService().SelectParamActByRelativeParamAct(entity, false);
                if (listParamAct.Count > 0) LoadCbbParamAct(listParamAct);
                else
                {
                    ParamActEntity blankParamAct = new ParamActEntity();
                    blankParamAct.ParamActName = "";
                    blankParamAct.Id = 0;
                    listParamAct.Add(blankParamAct);
                    LoadCbbParamAct(listParamAct);
                }
            }
            else
            {
                listParamAct = ParamService().SelectAllParamAct(false);
                LoadCbbParamAct(listParamAct);
            }
        }

        /// <summary>
        /// Ignored in edit mode, where the act is fixed. In add mode, a real act enables saving and
        /// at once rebuilds the dialog's act through ChooseParamAct, so changing the act drops
        /// materials added for the previous one. The blank entry disables both save buttons.
        /// </summary>
        private void cbb_ParamACt_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.Exame_ActId == 0) return;
            ParamActEntity entity = this.cbb_ParamACt.SelectedValue as ParamActEntity;
            if (entity != null && entity.Id != 0)
            {
                this.bt_SaveExamination_Act.Enabled = true;
                this.bt_Act.Enabled = true;
             
                ChooseParamAct();
            }
            else
            {
                this.bt_SaveExamination_Act.Enabled = false;
                this.bt_Act.Enabled = false;
            }
        }

        /// <summary>
        /// Warns about the date format and moves focus back to the picker.
        /// </summary>
        private void dtp_StartTime_InvalidDate(object sender, EventArgs e)
        {
            ExControls.ExDateTimePicker dateTimePicker = sender as ExControls.ExDateTimePicker;
            if (dateTimePicker == null) return;
            SupportLibrary.Forms.ExMessageBox.Show("Không đúng định dạng ngày(dd/mm/yyyy).", global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION);
            dateTimePicker.Focus();
        }

        private void txtNumberAct_KeyDown(object sender, KeyEventArgs e)
        {
        }

        #region CalculatePrice()
        /// <summary>
        /// Tính tổng tiền cho số lần nhập
        /// </summary>
        private void CalculatePrice()
        {
            // The total is unit price times count. Example: 150000 and 2 give 300000. With either
            // box empty, the total is left unchanged and a warning is shown.
            if (this.txtNumberAct.Text != "" && this.txt_PriceAct.Text != "")
            {
                decimal price = Convert.ToDecimal(this.txt_PriceAct.Text.ToString()) * Convert.ToInt32(this.txtNumberAct.Text.ToString());
                this.txtSumMoney.Text = price.ToString();
            }
            else
            {
                MessageBox.Show("Bạn cần phải nhập đơn giá hoặc số lần nhập !", global::PatientDocumentManager.Commons.Constants.MESSAGE_CAPTION, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        private void txtNumberAct_TextChanged(object sender, EventArgs e)
        {

        }

        #region txtNumberAct_KeyDown
        /// <summary>
        /// Nhập Enter cho phép tính tổng tiền cho số lần nhập
        /// </summary>
        private void txtNumberAct_KeyDown_1(object sender, KeyEventArgs e)
        {
            // Only Enter recomputes. A new count leaves the total unchanged until Enter or the
            // next load, and the discount check in save reads that total.
            if (e.KeyCode == Keys.Return)
            {
                CalculatePrice();
            }
            
        }
        #endregion

        #region txt_PriceAct_KeyDown
        /// <summary>
        /// Nhập Enter cho phép tính tổng tiền cho số lần nhập
        /// </summary>
        private void txt_PriceAct_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the price box recomputes the total, the same as in the count box.
            if (e.KeyCode == Keys.Return)
            {
                CalculatePrice();
            }
        }
        #endregion
        #endregion
        #endregion

    }
}
