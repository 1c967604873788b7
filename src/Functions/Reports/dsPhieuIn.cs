/*
 * Gives the payment slip five tables built on ReportTable, in the same pattern as the prescription
 * data set: the constructor creates each table, keeps it in a typed property and adds it to
 * Tables. Each Addtb…Row method forwards its arguments to AddRow by position, so its parameter
 * order must follow the column list of its constructor. Every column holds text except Logo in
 * tbPhieuIn, which holds image bytes. Amounts and dates therefore arrive already formatted as
 * strings.
 */
using System.Data;

namespace PatientDocumentManager.Functions.Reports
{
    /// <summary>
    /// Data of the payment slip (rptPhieuIn), filled by frmPhieuIn: the header with clinic and
    /// patient, the diagnosis, the procedures with totals, the medicines and the next appointments.
    /// </summary>
    public class dsPhieuIn : DataSet
    {
        public dsPhieuIn()
        {
            DataSetName = "dsPhieuIn";
            tbPhieuIn = new tbPhieuInDataTable();
            tbDotKham = new tbDotKhamDataTable();
            tbThuThuat = new tbThuThuatDataTable();
            tbDonThuoc = new tbDonThuocDataTable();
            tbLichHenKhamLai = new tbLichHenKhamLaiDataTable();
            Tables.Add(tbPhieuIn);
            Tables.Add(tbDotKham);
            Tables.Add(tbThuThuat);
            Tables.Add(tbDonThuoc);
            Tables.Add(tbLichHenKhamLai);
        }

        /// <summary>
        /// Property names match the table names, and the setters are private, so each property
        /// stays the table registered in Tables.
        /// </summary>
        public tbPhieuInDataTable tbPhieuIn { get; private set; }

        public tbDotKhamDataTable tbDotKham { get; private set; }

        public tbThuThuatDataTable tbThuThuat { get; private set; }

        public tbDonThuocDataTable tbDonThuoc { get; private set; }

        public tbLichHenKhamLaiDataTable tbLichHenKhamLai { get; private set; }

        /// <summary>Clinic header (logo as image bytes), patient block and the slip's date.</summary>
        public class tbPhieuInDataTable : ReportTable
        {
            /// <summary>
            /// There are seventeen columns: Logo, six header fields, seven patient fields, then the
            /// payment day, month and year as separate strings.
            /// </summary>
            public tbPhieuInDataTable()
                : base("tbPhieuIn", "Logo", "TenPhongKham", "DiaChiPhongKham", "DienThoaiPhongKham", "Fax", "Email", "Website",
                    "TenBenhNhan", "DiaChiBenhNhan", "DienThoai", "DiDong", "Tuoi", "GioiTinh", "MaBenhNhan",
                    "NgayThanhToan", "ThangThanhToan", "NamThanhToan")
            {
                // The type is set before any row exists, since a column's type cannot change once
                // the table holds data; a null logo is stored as DBNull.
                Columns["Logo"].DataType = typeof(byte[]);
            }

            public DataRow AddtbPhieuInRow(byte[] logo, string tenPhongKham, string diaChiPhongKham, string dienThoaiPhongKham,
                string fax, string email, string website, string tenBenhNhan, string diaChiBenhNhan, string dienThoai,
                string diDong, string tuoi, string gioiTinh, string maBenhNhan, string ngayThanhToan, string thangThanhToan,
                string namThanhToan)
            {
                // The seventeen arguments are stored by position; Rows.Add throws if it is given
                // more values than there are columns, while two swapped string arguments land
                // silently in each other's columns.
                return AddRow(logo, tenPhongKham, diaChiPhongKham, dienThoaiPhongKham, fax, email, website, tenBenhNhan,
                    diaChiBenhNhan, dienThoai, diDong, tuoi, gioiTinh, maBenhNhan, ngayThanhToan, thangThanhToan, namThanhToan);
            }
        }

        /// <summary>The examination; only the diagnosis is filled.</summary>
        public class tbDotKhamDataTable : ReportTable
        {
            public tbDotKhamDataTable()
                : base("tbDotKham", "MaDotKham", "ChanDoan", "GhiChu")
            {
            }

            public DataRow AddtbDotKhamRow(string maDotKham, string chanDoan, string ghiChu)
            {
                return AddRow(maDotKham, chanDoan, ghiChu);
            }
        }

        /// <summary>One row per procedure; the three totals are repeated on every row.</summary>
        public class tbThuThuatDataTable : ReportTable
        {
            /// <summary>
            /// There are twelve text columns; SoTienPhaiThu and SoTienPhaiThu1 are separate
            /// columns, filled from the fourth and ninth arguments of AddtbThuThuatRow.
            /// </summary>
            public tbThuThuatDataTable()
                : base("tbThuThuat", "NgayThucHien", "TenThuThuat", "BacSi", "SoTienPhaiThu", "TongSoTienPhaiTra",
                    "TongSoTienDaTra", "TongSoTienConNo", "SoTienPhaiTra", "SoTienPhaiThu1", "KhuyenMai", "SoLanThucHien",
                    "SoChungTu")
            {
            }

            /// <summary>
            /// Amounts are strings, so no sum is computed here: the three Tong columns hold
            /// whatever the caller passes, repeated on each procedure row.
            /// </summary>
            public DataRow AddtbThuThuatRow(string ngayThucHien, string tenThuThuat, string bacSi, string soTienPhaiThu,
                string tongSoTienPhaiTra, string tongSoTienDaTra, string tongSoTienConNo, string soTienPhaiTra,
                string soTienPhaiThu1, string khuyenMai, string soLanThucHien, string soChungTu)
            {
                return AddRow(ngayThucHien, tenThuThuat, bacSi, soTienPhaiThu, tongSoTienPhaiTra, tongSoTienDaTra,
                    tongSoTienConNo, soTienPhaiTra, soTienPhaiThu1, khuyenMai, soLanThucHien, soChungTu);
            }
        }

        /// <summary>One row per medicine, with its prescription's description.</summary>
        public class tbDonThuocDataTable : ReportTable
        {
            /// <summary>
            /// STT is text, so the numbering prints exactly as the caller writes it.
            /// </summary>
            public tbDonThuocDataTable()
                : base("tbDonThuoc", "STT", "TenThuoc", "SoLuong", "DonViTinh", "CachDung", "GhiChu")
            {
            }

            public DataRow AddtbDonThuocRow(string stt, string tenThuoc, string soLuong, string donViTinh, string cachDung,
                string ghiChu)
            {
                return AddRow(stt, tenThuoc, soLuong, donViTinh, cachDung, ghiChu);
            }
        }

        /// <summary>One row per next appointment, with its captions and the doctor.</summary>
        public class tbLichHenKhamLaiDataTable : ReportTable
        {
            /// <summary>
            /// There are seven text columns; the captions and the doctor are stored on every
            /// appointment row rather than once in a header table.
            /// </summary>
            public tbLichHenKhamLaiDataTable()
                : base("tbLichHenKhamLai", "NgayHen", "NoiDung", "GioHen", "TieuDe", "NhanLuc", "BacSi", "DienThoai")
            {
            }

            public DataRow AddtbLichHenKhamLaiRow(string ngayHen, string noiDung, string gioHen, string tieuDe, string nhanLuc,
                string bacSi, string dienThoai)
            {
                return AddRow(ngayHen, noiDung, gioHen, tieuDe, nhanLuc, bacSi, dienThoai);
            }
        }
    }
}
