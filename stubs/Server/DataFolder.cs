// Stand-in support: the broker's servers answer from plain CSV files in one data folder,
// stubs/data (copied beside the program) unless the setting YES_DATA names another.
using System;
using System.Collections.Generic;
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

        /// <summary>Reads data/name.csv (first line: column names) into a table of strings; an absent file gives an empty table.</summary>
        public static DataTable Read(string name)
        {
            var table = new DataTable(name);
            var file = System.IO.Path.Combine(Path, name + ".csv");
            if (!File.Exists(file))
                return table;
            var lines = File.ReadAllLines(file, Encoding.UTF8);
            if (lines.Length == 0)
                return table;
            foreach (var column in Split(lines[0]))
                table.Columns.Add(column.Trim());
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length == 0)
                    continue;
                var row = table.NewRow();
                var cells = Split(lines[i]);
                for (int c = 0; c < cells.Count && c < table.Columns.Count; c++)
                    row[c] = cells[c];
                table.Rows.Add(row);
            }
            return table;
        }

        static List<string> Split(string line)
        {
            var cells = new List<string>();
            var cell = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char ch = line[i];
                if (ch == '"')
                {
                    if (quoted && i + 1 < line.Length && line[i + 1] == '"')
                        cell.Append(line[++i]);
                    else
                        quoted = !quoted;
                }
                else if (ch == ',' && !quoted)
                {
                    cells.Add(cell.ToString());
                    cell.Clear();
                }
                else
                    cell.Append(ch);
            }
            cells.Add(cell.ToString());
            return cells;
        }
    }
}
