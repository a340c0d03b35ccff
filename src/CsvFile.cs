/*
 * Writes and reads comma-separated rows. A field that contains a comma, a quote or a line break is
 * wrapped in quotes, with any inner quotes doubled. The writer builds each row in a StringBuilder
 * and emits it with WriteLine. The reader takes one physical line at a time. While a quote is
 * still open, it pulls in further lines, so a quoted field can span line breaks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CompactPumpe
{
    /// <summary>
    /// Eine Zeile einer CSV-Datei.
    /// </summary>
    public class CsvRow : List<string>
    {
    }

    /// <summary>
    /// Schreibt Zeilen durch Komma getrennt; Felder mit Komma, Anführungszeichen oder Zeilenumbruch werden in
    /// Anführungszeichen gesetzt, enthaltene Anführungszeichen verdoppelt.
    /// </summary>
    public class CsvFileWriter : StreamWriter
    {
        public CsvFileWriter(string path) : base(path)
        {
        }

        public void WriteRow(CsvRow row)
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < row.Count; i++)
            {
                if (i > 0)
                    builder.Append(',');
                // A null field is written as empty, so it reads back as "".
                string value = row[i] ?? "";
                // Example: a"b is written as "a""b", while abc stays unquoted.
                if (value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
                    builder.Append('"').Append(value.Replace("\"", "\"\"")).Append('"');
                else
                    builder.Append(value);
            }
            WriteLine(builder.ToString());
        }
    }

    /// <summary>
    /// Liest die Zeilen, die CsvFileWriter schreibt.
    /// </summary>
    public class CsvFileReader : StreamReader
    {
        public CsvFileReader(string path) : base(path)
        {
        }

        public bool ReadRow(CsvRow row)
        {
            string line = ReadLine();
            // At end of stream the row is left untouched and false is returned.
            if (line == null)
                return false;

            row.Clear();
            StringBuilder value = new StringBuilder();
            bool quoted = false;
            for (int i = 0; ; i++)
            {
                if (i == line.Length)
                {
                    // Zeilenumbruch innerhalb eines Feldes in Anführungszeichen
                    string next = quoted ? ReadLine() : null;
                    // The row ends here when no quote is open, or when the stream ends inside a
                    // quote.
                    if (next == null)
                        break;
                    // The break is restored as Environment.NewLine, which may differ from the
                    // break stored in the file.
                    value.Append(Environment.NewLine);
                    line = next;
                    // Set to -1 so the loop increment resumes at index 0 of the new line.
                    i = -1;
                    continue;
                }
                char c = line[i];
                if (quoted)
                {
                    // Inside quotes, a doubled quote adds one quote and skips the second. A lone
                    // quote closes quoting, but later characters still go into the same field.
                    if (c != '"')
                        value.Append(c);
                    else if (i + 1 < line.Length && line[i + 1] == '"')
                        value.Append(line[++i]);
                    else
                        quoted = false;
                }
                else if (c == '"')
                    quoted = true;
                else if (c == ',')
                {
                    row.Add(value.ToString());
                    value.Length = 0;
                }
                else
                    value.Append(c);
            }
            // The last field is always added, so an empty line yields one empty field.
            row.Add(value.ToString());
            return true;
        }
    }
}
