// Stand-in for the ERP print library's automatic layout generator (Selneza.Asp.Windows.AutoPrint); not the
// real product. It writes a plain text layout of the grid's columns and hands the grid's rows to the helper.
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using Selneza.Asp.Windows.OneControls.FlexGrids;
using Selneza.Asp.Windows.Print;

namespace Selneza.Asp.Windows.AutoPrint
{
    /// <summary>The title and the search conditions printed above the automatic layout's list.</summary>
    public class RDFGeneratorParam
    {
        internal readonly List<KeyValuePair<string, string>> Conditions = new List<KeyValuePair<string, string>>();

        public string Title { get; set; }

        /// <summary>Adds a condition line: name (printed as @@name) and its text.</summary>
        public void AddCondition(string name, string text)
        {
            Conditions.Add(new KeyValuePair<string, string>(name, text));
        }
    }

    public class RDFGenerator
    {
        /// <summary>
        /// Writes the layout (title, conditions, one cell per shown grid column) to Print\&lt;lang&gt;\Out\AUTO_&lt;grid&gt;.rdf,
        /// gives the helper the title, conditions, column captions and the grid's rows as shown, and returns the layout's path.
        /// </summary>
        public string Start(I_PrintHelper helper, PrintArgs args, RDFGeneratorParam param, FlexGrid grid)
        {
            string dir = Path.Combine(I_PrintHelper.PrintDir(), "Out");
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "AUTO_" + (grid.Name.Length > 0 ? grid.Name : "GRID") + ".rdf");

            StringBuilder layout = new StringBuilder();
            layout.AppendLine(string.Format("AUTOLAYOUT(\"{0}\")", param.Title));
            layout.AppendLine("TEXT(\"@@TITLE\")");
            helper.SetStringData("@@TITLE", param.Title);
            foreach (KeyValuePair<string, string> condition in param.Conditions)
            {
                layout.AppendLine(string.Format("TEXT(\"@@{0}\")", condition.Key));
                helper.SetStringData("@@" + condition.Key, condition.Value);
            }

            DataTable table = new DataTable("GRID");
            List<int> cols = new List<int>();
            for (int c = grid.Cols.Fixed; c < grid.Cols.Count; c++)
            {
                var col = grid.Cols[c];
                if (col.Name.Length == 0 || col.Width <= 0 || col.IsCheckBox || table.Columns.Contains(col.Name)) continue;

                List<string> parts = new List<string>();
                for (int r = 0; r < grid.Rows.Fixed; r++)
                {
                    string text = grid[r, c].ToString();
                    if (text.Length > 0 && !parts.Contains(text)) parts.Add(text);
                }
                string caption = parts.Count > 0 ? string.Join(" ", parts) : col.Name;

                cols.Add(c);
                table.Columns.Add(col.Name, typeof(string));
                helper.SetColumnInfo(col.Name, caption);
                layout.AppendLine(string.Format("CELL(\"@{0}\",\"{1}\",{2})", col.Name, caption, col.Width));
            }

            for (int r = grid.Rows.Fixed; r < grid.Rows.Count; r++)
            {
                DataRow row = table.NewRow();
                for (int i = 0; i < cols.Count; i++) row[i] = grid.GetCellText(r, cols[i]);
                table.Rows.Add(row);
            }
            helper.SetDataTable(table, 1);

            File.WriteAllText(path, layout.ToString(), Encoding.UTF8);
            return path;
        }
    }
}
