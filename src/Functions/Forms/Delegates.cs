using System.Windows.Forms;
using Entities;

namespace PatientDocumentManager.Functions.Forms
{
    /// <summary>Loads the materials list; run through Worker.CommandExecute by ExamineManagerForm.</summary>
    public delegate void Materials();

    /// <summary>Loads one procedure; run through Worker.CommandExecute by AdditionalParamAct.</summary>
    public delegate void Examination_Act(Examination_ActEntity entity);

    /// <summary>Sets a check box from another thread through Control.Invoke.</summary>
    public delegate void NonParam(bool value, CheckBox cb);

    /// <summary>A prescription template as a combo box item: its caption and its Id (0 = none).</summary>
    public class ParamPrescription
    {
        public ParamPrescription()
        {
        }

        public ParamPrescription(string name, int value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public int Value { get; set; }
    }
}
