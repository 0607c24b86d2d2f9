/*
 * Reads a node from a CSV row: column 0 is parsed as an integer level, and column 3 goes into both
 * Identifier and Name. Rows need at least four columns and a numeric first column.
 */
using System;

namespace Bravorio.Legacy.Common.SystemBarcodes
{
    public class BarcodeTreeNode : IBarcodeTreeNode
    {
        public int Level { get; set; }
        public string Identifier { get; set; }
        public string Name { get; set; }

        public void ParseDataRow(string[] dataRow)
        {
            Level = Int32.Parse(dataRow[0]);
            Identifier = dataRow[3];
            Name = dataRow[3];
        }
    }
}
