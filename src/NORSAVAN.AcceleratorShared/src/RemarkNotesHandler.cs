/*
 * Splits note text into pieces of at most 75 characters. Each piece records its source line number
 * and its order within that line. ParseNotesIntoOneString reverses this, but only when the pieces
 * arrive in the order that ParseNotes produces.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace NORSAVAN.AcceleratorShared
{
    public class RemarkNotesHandler
    {
        public IEnumerable<RemarkLine> ParseNotes(string text)
        {
            // Splits only on Environment.NewLine, so other line endings stay inside a line. Empty
            // text yields one empty record.
            var defaultLines = text.Split(new[] { System.Environment.NewLine }, System.StringSplitOptions.None);

            var lines = new List<RemarkLine>();

            for (int i = 0; i < defaultLines.Length; i++)
            {
                var line = defaultLines[i];

                int n = line.Length / 75;

                if (line.Length <= 75)
                {
                    lines.Add(new RemarkLine
                    {
                        LineNumber = i + 1,
                        LineSequenceNumber = 1,
                        LineString = line
                    });
                }
                else
                {
                    var lineParts = Enumerable.Range(0, n).Select(j => line.Substring(j * 75, 75)).ToList();
                    var r = line.Length;
                    // For example, with length 160, n is 2, giving pieces 0–74 and 75–149; the
                    // remainder of 10 then adds 150–159.
                    if (r % 75 != 0)
                    {
                        lineParts.Add(line.Substring(r - (r % 75), r % 75));
                    }

                    for (int l = 0; l < lineParts.Count; l++)
                    {
                        var part = lineParts[l];
                        lines.Add(new RemarkLine
                        {
                            LineNumber = i + 1,
                            LineSequenceNumber = l + 1,
                            LineString = part
                        });
                    }
                }
            }

            return lines;
        }

        public string ParseNotesIntoOneString(IEnumerable<RemarkLine> lines)
        {
            var content = new StringBuilder();

            foreach (var line in lines)
            {
                if (line.LineSequenceNumber == 1 && line.LineNumber != 1) content.AppendLine();
                content.Append(line.LineString);
            }

            return content.ToString();
        }
    }

    public class RemarkLine
    {
        public int LineNumber { get; set; }
        public int LineSequenceNumber { get; set; }
        public string LineString { get; set; }
    }
}
