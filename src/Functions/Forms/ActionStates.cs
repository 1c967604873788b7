/*
 * Names three form action modes, with NoAct as the zero default.
 */
namespace PatientDocumentManager.Functions.Forms
{
    public enum ActionStates
    {
        NoAct = 0,
        Insert = 1,
        Update = 2,
    }
}
