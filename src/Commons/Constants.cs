namespace PatientDocumentManager.Commons
{
    /// <summary>
    /// Module and function identifiers; frmPhieuIn takes PATIENT_MANAGER_FUNCTION_ID as its
    /// FunctionID.
    /// </summary>
    public class Constants
    {
        // Thông tin ID Module
        public const string MODULE_ID = "MD_02";

        //Thông tin FunctionID
        public const string PATIENT_MANAGER_FUNCTION_ID = "MD_02_01";

        // Tiêu đề hộp thông báo
        public const string MESSAGE_CAPTION = "Đa Khoa Số";
    }
}
