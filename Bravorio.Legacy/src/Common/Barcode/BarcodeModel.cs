/*
 * Builds a tree of Barcode nodes from a system CSV file and an optional customer CSV file, and
 * writes the customer-owned nodes back. The constructor parses the system file, makes row 0 the
 * root and attaches each later row under the nearest earlier node whose Identifier equals the
 * row's ParentIdentifier, so rows must come in depth-first order. Customer rows are attached by a
 * dotted or backslash-separated path, and missing intermediate nodes are created on the way.
 * Saving walks the tree and writes only nodes whose IsSystem is false. Lookups by identifier path
 * or child-index path, a flattened pre-order list and a shortcut export complete the model.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Text;

using Bravorio.Legacy.Common.Target;
using Bravorio.Legacy.Common.Parser;
using Bravorio.Legacy.Common.Dictionary;

namespace Bravorio.Legacy.Common.Barcode
{
    public class BarcodeModel

    {
        private Dictionary7 dictionary;
        private Target7Container targetContainer;

        private CsvParser csvParserSystemFile;
        private CsvParser csvParserCustomerFile;

        /// <summary>
        /// Built from the first system-file row. Every lookup, insert and save starts here.
        /// </summary>
        private Barcode root;

        public BarcodeModel(Target7Container targetContainer, string systemFile, Dictionary7 dictionary) 
        {
            this.dictionary = dictionary;
            this.targetContainer = targetContainer;

            // Die Haupt-Datei einlesen
            csvParserSystemFile = new CsvParser(new FileAdaption(CutCrcLine));
            csvParserSystemFile.ParseFile(systemFile);

            BarcodeFactory barcodeFactory = BarcodeFactory.Instance;

            // Die Barcodes zusammenrichten:
            root = barcodeFactory.CreateBarcode(dictionary, targetContainer, csvParserSystemFile.GetRow(0));
            
            // Tracks the most recently attached node. The parent search starts here and only walks
            // upward, so each row's parent must be the previous row or one of its ancestors.
            Barcode lastBarcode = root;
            for (int row = 1; row < csvParserSystemFile.GetNumberOfRows(); row++)
            {
                Barcode thisBarcode = barcodeFactory.CreateBarcode(dictionary, targetContainer, csvParserSystemFile.GetRow(row));
                Barcode fatherBarcode = lastBarcode;
                // Walks up the ancestor chain until an identifier matches. Example: rows R (root),
                // X under R, Y under X, then Z under R. For Z the walk starts at Y, steps to X,
                // then to R, where it matches.
                while (thisBarcode.ParentIdentifier != fatherBarcode.Identifier)
                    fatherBarcode = fatherBarcode.Parent;
                fatherBarcode.Add(thisBarcode);
                lastBarcode = thisBarcode;
            }
        }

        public Barcode Root
        {
            get { return root; }
        }

        /// <summary>
        /// Matches one path element per level, descending only into children whose Identifier
        /// equals that element, and returns the first complete match or null. On the last element,
        /// a form like name;2 selects child index 2 of the current parent directly when that index
        /// exists, and the text before the semicolon is not compared. If the index is out of range,
        /// the whole element, semicolon included, is compared against identifiers instead.
        /// </summary>
        private Barcode GetBarcodeBecauseOfPathRec (Barcode parent, int level, string[] pathElements)
        {
            Barcode foundOne = null;

            if (level == pathElements.Length - 1)
            {
                string lastName = pathElements[pathElements.Length - 1];
                if (lastName.IndexOf(";")>0)
                {
                    int childNr = int.Parse(lastName.Substring(lastName.IndexOf(";")+1));
                    if ((childNr >= 0) && (parent.ChildCount() > childNr))
                    {
                        return (Barcode)parent[childNr];
                    }
                }
            }

            // Stops at the first child whose subtree yields a match. If a matching child's subtree
            // fails, later siblings with the same identifier are still tried.
            for (int index = 0; (foundOne==null) && (index < parent.Children.Count); index++)
            {
                Barcode child = (Barcode)parent.Children[index];
                if (child.Identifier==pathElements[level])
                {
                    if (level == pathElements.Length - 1)
                    {
                        // gefunden!!!
                        foundOne = child;
                    }
                    else
                    {
                        foundOne = GetBarcodeBecauseOfPathRec (child, level+1, pathElements);
                    }
                }
            }           

            return foundOne;
        }

        /// <summary>
        /// Strips a leading ROOT. prefix and splits on both '.' and '\\', so either separator
        /// works. Matching starts at the root's children, so the root itself is never returned.
        /// Example: ROOT.A.B finds child A of the root, then child B of A.
        /// </summary>
        public Barcode GetBarcodeBecauseOfPath(string Path)
        {
            if (Path.StartsWith("ROOT."))
                Path = Path.Substring(5);

            string[] pathElements = Path.Split(new char[] { '.', '\\' });

            return GetBarcodeBecauseOfPathRec (root, 0, pathElements);
        }



        /// <summary>
        /// Follows semicolon-separated child indexes from the root. Example: 0;3 gives the fourth
        /// child of the first child. Each part must parse as an integer.
        /// </summary>
        public Barcode GetBarcodeBecauseOfPathIndizes(string pathIndizes)
        {
            Barcode bc = this.Root;
            string[] indizes = pathIndizes.Split(new char[] { ';' });
            for (int i=0; i<indizes.Length; i++)
                bc = (Barcode)bc.ChildAt(int.Parse(indizes[i]));

            return bc;
        }

        /// <summary>
        /// Marks the barcode as customer-owned and hangs it under the node named by Path. Missing
        /// intermediate nodes, detected when the string indexer yields null, are created as
        /// customer nodes, so they are also written on save. An empty Path adds the barcode
        /// directly to the root. Unlike GetBarcodeBecauseOfPath, this method strips no ROOT.
        /// prefix.
        /// </summary>
        public void AddBarcodeCustomer(Barcode barcode, string Path)
        {
            barcode.IsSystem = false;
            string[] pathElements = Path.Split(new char[] { '.', '\\' });

            Barcode lastBarcode = root;
            for (int index = 0; (Path.Length > 0) && (index < pathElements.Length); index++)
            {
                Barcode foundOne = lastBarcode[pathElements[index]];
                if (foundOne == null)
                {
                    foundOne = new Barcode(this.dictionary, pathElements[index]);
                    foundOne.IsSystem = false;
                    lastBarcode.Add (foundOne);
                }

                lastBarcode = foundOne;
            }

            lastBarcode.Add(barcode);
        }
 
        /// <summary>
        /// Each customer row is placed by using its ParentIdentifier as a path, so rows may come in
        /// any order. Unlike the system-file parser, this parser is built without CutCrcLine.
        /// </summary>
        public void loadCustomerBarcodes(string customerFile)
        {
            // Die Customer-Datei einlesen
            csvParserCustomerFile = new CsvParser();
            csvParserCustomerFile.ParseFile(customerFile);

            BarcodeFactory barcodeFactory = BarcodeFactory.Instance;

            // Die Barcodes zusammenrichten:
            for (int row = 0; row < csvParserCustomerFile.GetNumberOfRows(); row++)
            {
                Barcode thisBarcode = barcodeFactory.CreateBarcode(dictionary, targetContainer, csvParserCustomerFile.GetRow(row));
                this.AddBarcodeCustomer (thisBarcode, thisBarcode.ParentIdentifier);
            }
        }

        /// <summary>
        /// Pre-order walk. A customer node's line is written before its children, and system nodes
        /// are skipped but still descended into, so customer nodes under system branches are kept.
        /// </summary>
        private void saveCustomerBarcodesRec(StringBuilder s, Barcode parent)
        {
            if (!parent.IsSystem)
                s.Append(parent.toTextData() + Environment.NewLine);

            for (int childNr = 0; childNr < parent.Children.Count; childNr++)
            {
                this.saveCustomerBarcodesRec(s, parent[childNr]);
            }
        }

        /// <summary>
        /// Writes only when the regenerated text differs from the current file content. The file
        /// must already exist, because it is first opened with FileMode.Open. When askIfChanged is
        /// true, a Yes/No box with dictionary texts asks first. After the overwrite, the same text
        /// is written to a timestamped copy.
        /// </summary>
        public void saveCustomerBarcodes(string customerFile, bool askIfChanged)
        {
            // Lies die alte Datei!
            string fileContentOld = string.Empty;
            using (FileStream fileStream = new FileStream(customerFile, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                using (StreamReader reader = new StreamReader(fileStream, Encoding.Default))
                {
                    fileContentOld = reader.ReadToEnd();
                    reader.Close();
                }
                fileStream.Close();
            }

            // Baue die neue Datei zusammen und überprüfe sie auf Unterschiede!
            StringBuilder sb = new StringBuilder();
            saveCustomerBarcodesRec(sb, root);
            string fileContentNew = sb.ToString();
            if (fileContentOld != fileContentNew)
            {
                string message = dictionary["SAVE_CHANGES"] + "?";
                if ((!askIfChanged) || (DialogResult.Yes == MessageBox.Show(message, dictionary["SAVE"], MessageBoxButtons.YesNo, MessageBoxIcon.Question)))
                {
                    // Erst mal speichern ...
                    using (FileStream fileStream = new FileStream(customerFile, FileMode.Truncate, FileAccess.Write, FileShare.Write))
                    {
                        using (StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.Default))
                        {
                            streamWriter.Write(sb.ToString());
                            streamWriter.Flush();
                            streamWriter.Close();
                        }
                        fileStream.Close();
                    }

                    // Dann noch mal als Backup sichern
                    string customerFilePrefix = customerFile.Substring(0, customerFile.LastIndexOf("."));
                    string customerFileExtension= Path.GetExtension(customerFile);
                    // The backup name is the path without its extension, then year, month, day, an
                    // underscore, hour and minute, then the extension. Month, day, hour and minute
                    // are zero-padded to two digits.
                    string customerFileBeginning = customerFilePrefix + DateTime.Now.Year.ToString();
                    customerFileBeginning += (DateTime.Now.Month<10) ? "0" + DateTime.Now.Month : "" + DateTime.Now.Month;
                    customerFileBeginning += (DateTime.Now.Day<10) ? "0" + DateTime.Now.Day + "_" : "" + DateTime.Now.Day + "_";
                    customerFileBeginning += (DateTime.Now.Hour<10) ? "0" + DateTime.Now.Hour : "" + DateTime.Now.Hour;
                    customerFileBeginning += (DateTime.Now.Minute<10) ? "0" + DateTime.Now.Minute : "" + DateTime.Now.Minute;
                    customerFileBeginning += customerFileExtension;

                    // FileMode.Create overwrites a backup already made in the same minute.
                    using (FileStream fileStream = new FileStream(customerFileBeginning, FileMode.Create, FileAccess.Write, FileShare.Write))
                    {
                        using (StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.Default))
                        {
                            streamWriter.Write(sb.ToString());
                            streamWriter.Flush();
                            streamWriter.Close();
                        }
                        fileStream.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Convenience overload that always asks before writing.
        /// </summary>
        public void saveCustomerBarcodes(string customerFile)
        {
            saveCustomerBarcodes(customerFile, true);
        }

        /// <summary>
        /// Drops everything from the last newline onward, which removes the final line. Text
        /// without a newline makes Substring receive -1 and throw.
        /// </summary>
        private string CutCrcLine(string data)
        {
            return data.Substring(0, data.LastIndexOf("\n"));
        }

        /// <summary>
        /// Pre-order walk, so each child is added before its own descendants. The root itself is
        /// not included.
        /// </summary>
        private void DeepFirstListRec(Barcode parent, ArrayList result)
        {
            for (int childNr = 0; childNr < parent.ChildCount(); childNr++)
            {
                result.Add (parent.ChildAt(childNr));
                DeepFirstListRec((Barcode)parent.ChildAt(childNr), result);
            }
        }

        public ArrayList DeepFirstList
        {
            get
            {
                ArrayList result = new ArrayList();
                DeepFirstListRec(this.Root, result);
                return result;
            }
        }

        /// <summary>
        /// Writes one shortcut line per qualifying direct child of the given barcode to a file in
        /// the application startup directory, replacing any old file. When no child qualifies,
        /// nothing is written and an existing file is left in place. Returns the number of lines.
        /// </summary>
        public int SaveScPrograms(string scProgramsFile, Barcode barcode)
        {
            StringBuilder sb = new StringBuilder();
            int count = saveShortcutPrograms(sb, barcode);
            if (count != 0)
            {
                string fileName = Path.Combine(Application.StartupPath, scProgramsFile);
                if (File.Exists(fileName))
                    File.Delete(fileName);
                File.WriteAllText(fileName, sb.ToString());
            }
            return count;
        }

        /// <summary>
        /// Only direct children are examined, not deeper descendants. A child qualifies when it has
        /// at least one barcode and a digit string of at most 34 characters.
        /// </summary>
        private int saveShortcutPrograms(StringBuilder s, Barcode parent)
        {
            int count = 0;

            foreach (Barcode child in parent.Children)
            {
                if ((child.NumberOfBarcodes >= 1) && (child.DigitString.Length <= 34))
                {
                    count++;
                    string shortName = child.ShortName;
                    // A missing short name falls back to the first four characters of the display
                    // text. Example: Pallet becomes Pall.
                    if (string.IsNullOrEmpty(shortName))
                    {
                        // Kurzname erzeugen bzw. Name auf 4 Stellen kürzen ...
                        string name = child.ToString();
                        shortName = name.Substring(0, Math.Min(4, name.Length));
                    }

                    // Parentheses are removed after the length check, so the 34-character limit
                    // counts them.
                    string digits = child.DigitString.Replace("(", "");
                    digits = digits.Replace(")", "");

                    // Each line holds three quoted fields, short name, display text and digits,
                    // and ends with CRLF.
                    string br = string.Format("\"{0}\",\"{1}\",\"{2}\"\r\n", shortName, child.ToString(), digits);
                    s.Append(br);

                    // Stops after the 40th qualifying child.
                    if (count == 40)
                        break;
                }
            }

            return count;
        }
    }
}
