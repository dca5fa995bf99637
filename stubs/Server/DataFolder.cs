// Stand-in support: the broker's servers answer from plain CSV files in one data folder,
// stubs/data (copied beside the program) unless the setting YES_DATA names another.
using System;
using System.Data;
using System.IO;
using System.Text;

namespace Stubs
{
    public static class DataFolder
    {
        public static string Path
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("YES_DATA");
                return string.IsNullOrEmpty(path) ? System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data") : path;
            }
        }

        /// <summary>Reads data/name.csv (first line: column names) into a table of trimmed strings; an absent file gives an empty table.</summary>
        public static DataTable Read(string name)
        {
            var table = new DataTable(name);
            var file = System.IO.Path.Combine(Path, name + ".csv");
            if (!File.Exists(file))
                return table;
            var lines = File.ReadAllLines(file, Encoding.UTF8);
            if (lines.Length == 0)
                return table;
            foreach (var column in lines[0].Split(','))
                table.Columns.Add(column.Trim());
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length == 0)
                    continue;
                var row = table.NewRow();
                var cells = lines[i].Split(',');
                for (int c = 0; c < cells.Length && c < table.Columns.Count; c++)
                    row[c] = cells[c].Trim();
                table.Rows.Add(row);
            }
            return table;
        }

        /// <summary>A row's cell, empty where the file has no such column or the line no such cell.</summary>
        public static string Text(DataRow row, string column) => row.Table.Columns.Contains(column) && !(row[column] is DBNull) ? (string)row[column] : "";
    }
}
