/*
 * Splits delimited text into rows of string fields in one pass over the characters. Fields end at
 * Separator and rows end only at a CR LF pair. A field between QuoteCharacter marks may hold
 * separators and line breaks, and a doubled quote mark inside it becomes one. Separator and
 * QuoteCharacter default to semicolon and double quote and can be changed before calling Parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Bravorio.Legacy.Common.Parser
{
    // Example code: http://stackoverflow.com/questions/3507498/reading-csv-files-using-c-sharp#12080808
    public class SimpleCsvParser
    {
        public char Separator { get; set; }
        public char QuoteCharacter { get; set; }

        public SimpleCsvParser()
        {
            Separator        = ';';
            QuoteCharacter   = '"';
        }

        public string[][] Parse(string text)
        {
            var rows = new List<string[]>();
            var currentRow = new List<string>();
            var currentField = new StringBuilder();
            bool insideQuotes = false;

            for (int i = 0; i < text.Length; i++)
            {
                char currentChar = text[i];
                if (insideQuotes)
                {
                    if (currentChar == QuoteCharacter)
                    {
                        // Looking past the end yields '\0', so a final quote always closes the
                        // field.
                        char nextChar = i == text.Length - 1 ? '\0' : text[i + 1];
                        if (nextChar == QuoteCharacter)
                        {
                            // double quote; append a quote and move forward an additional character
                            currentField.Append(currentChar);
                            // Example: "a""b" yields a"b, with the second quote skipped.
                            i ++;
                        }
                        else
                        {
                            // Single quote. End of field.
                            insideQuotes = false;
                            // The field ends at its closing quote even when more text follows
                            // before the next separator; that text starts a new field.
                            currentRow.Add(currentField.ToString());
                            currentField = new StringBuilder();
                            // Example: "x";y gives x and y, with no empty field between them.
                            if (nextChar == Separator)
                            {
                                // end of field followed by separator -> no additional empty field
                                i ++; // Important: also skip the separator immediately after
                            }
                        }
                    }
                    else
                    {
                        currentField.Append(currentChar);
                    }
                }
                else
                {
                    if (currentChar == Separator)
                    {
                        // Example: a;;b gives a, an empty field and b.
                        currentRow.Add(currentField.ToString());
                        currentField = new StringBuilder();
                        // Continue parsng after the separator
                    }
                    else if (currentChar == QuoteCharacter)
                    {
                        // A quote opens quoted mode even in mid-field, and the text read before it
                        // stays in the field.
                        insideQuotes = true;
                        // Continue parsng after the quotes
                    }
                    else
                    {
                        char nextChar = i == text.Length - 1 ? '\0' : text[i + 1];
                        // A lone CR or LF is kept as field text; only CR LF ends a row.
                        if (currentChar == '\r' && nextChar == '\n')
                        {
                            // The last field is added only when it has text or follows a
                            // separator. This keeps a quoted last field from being added twice,
                            // and a blank line yields a row with no fields. Example: a;CR LF gives
                            // a and an empty field.
                            if (currentField.Length > 0 || (i > 0 && text[i - 1] == Separator))
                            {
                                // Last field is directly followed by line end character,
                                // with no terminating / closing quotes.
                                currentRow.Add(currentField.ToString());
                            }
                            currentField = new StringBuilder();
                            rows.Add(currentRow.ToArray());
                            currentRow.Clear();
                            // Continue parsng after newline
                            i ++;
                        }
                        else
                        {
                            currentField.Append(currentChar);
                        }
                    }
                }
            }
            // The same rule applies to text with no final line break. Empty text returns no rows.
            if (currentField.Length > 0 || (text.Length > 0 && text[text.Length - 1] == Separator))
            {
                currentRow.Add(currentField.ToString());
            }
            // A trailing CR LF leaves an empty current row, which is not added.
            if (currentRow.Count > 0)
            {
                rows.Add(currentRow.ToArray());
            }
            return rows.ToArray();
        }

    }
}
