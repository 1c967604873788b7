// ExamineManagerForm.Designer.cs imports this namespace; no frame of it is used yet.
namespace PatientDocumentManager.Components.Frames
{
}
