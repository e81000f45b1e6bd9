using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Reads the rows and cells of the clipboard for a paste into a grid (text copied from Excel or from a grid: one row
    /// per line, cells separated by tabs; a cell in quotes may hold tabs, line breaks and doubled quotes).
    /// </summary>
    public static class AB_DataGridClipboardHelper
    {
        public static List<string[]> am_ParseClipboardData()
        {
            return am_ParseClipboardText(Clipboard.GetText());
        }

        public static List<string[]> am_ParseClipboardText(string text)
        {
            List<string[]> rows = new List<string[]>();
            if (string.IsNullOrEmpty(text)) return rows;

            List<string> cells = new List<string>();
            StringBuilder cell = new StringBuilder();
            bool quoted = false;
            bool cellStart = true;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c == '"' && i + 1 < text.Length && text[i + 1] == '"') { cell.Append('"'); i++; }
                    else if (c == '"') quoted = false;
                    else cell.Append(c);
                    continue;
                }
                if (c == '"' && cellStart) { quoted = true; cellStart = false; continue; }
                if (c == '\t')
                {
                    cells.Add(cell.ToString());
                    cell.Clear();
                    cellStart = true;
                    continue;
                }
                if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                    cells.Add(cell.ToString());
                    cell.Clear();
                    rows.Add(cells.ToArray());
                    cells.Clear();
                    cellStart = true;
                    continue;
                }
                cell.Append(c);
                cellStart = false;
            }
            if (cell.Length > 0 || cells.Count > 0)
            {
                cells.Add(cell.ToString());
                rows.Add(cells.ToArray());
            }
            return rows;
        }
    }
}
