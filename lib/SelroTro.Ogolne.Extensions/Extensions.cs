using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SelroTro.Definicje;

namespace SelroTro.Ogolne.Extensions
{
    /// <summary>
    /// Pomocnicze rozszerzenia kontrolek i tabel.
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// Wiąże listę z danymi (np. słownikiem) przez BindingSource.
        /// </summary>
        public static void AssignBindingSource(this ComboBox comboBox, object dataSource, string displayMember, string valueMember)
        {
            comboBox.DataSource = new BindingSource(dataSource, null);
            comboBox.DisplayMember = displayMember;
            comboBox.ValueMember = valueMember;
        }

        /// <summary>
        /// Kwota w formacie programu, np. 1234.5 daje "1 234,50".
        /// </summary>
        public static string ToDefaultUiFormat(this decimal value)
        {
            return Formatowanie.DajWartosc(value);
        }

        /// <summary>
        /// Zapisuje nazwy kolumn i wiersze tabeli rozdzielone średnikami, w kodowaniu systemu.
        /// </summary>
        public static void WriteToCsvFile(this DataTable table, string fileName)
        {
            StringBuilder csv = new StringBuilder();
            csv.AppendLine(string.Join(";", table.Columns.Cast<DataColumn>().Select(k => k.ColumnName)));
            foreach (DataRow row in table.Rows)
                csv.AppendLine(string.Join(";", row.ItemArray));
            File.WriteAllText(fileName, csv.ToString(), Encoding.Default);
        }
    }
}
