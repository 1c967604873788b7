// PatientManagerForm.cs imports this namespace; no setting of it is used yet.
namespace PatientDocumentManager.Functions.Configs
{
}
