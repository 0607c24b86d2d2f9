/*
 * Converts between lists of integers and range text such as '12-15;2;8-10', with semicolons
 * between items and a dash joining the ends of a run. Parsing through Text caps values at
 * mUpperLimit, drops repeats, and drops 0 unless EnableZero is set. The list keeps the order in
 * which values were produced, and the Text getter rebuilds range text from that order.
 * AndCombination and Subtract change the list in place. Equals, GetHashCode and AreEqual compare
 * by rebuilt Text, with a null list standing for an unset value.
 */
using System;
using System.Collections.Generic;

namespace Bravorio.Legacy.Common.Controls
{
    /// <summary>
    /// Umwandlung von Integerangaben in Strings und umgekehrt
    /// Form: 12-15;2;8-10 für 12,13,14,15,2,8,9,10
    /// zeichen '-',';'
    /// bool mEnableZero: wenn disabled, wird der Wert 0 entfernt.
    /// Werte werden auf mUpperLimit begrenzt.
    /// </summary>
    public class IntegerRanges
    {
        private const char cSemicolon = ';';
        private const char cDash = '-';

        /// <summary>
        /// Null means unset (Text returns null), unlike an empty list, whose Text is an empty
        /// string.
        /// </summary>
        private List<int> mValues; 
        private bool mEnableZero;
        /// <summary>
        /// Applied only while parsing text; the int[] constructor keeps larger values.
        /// </summary>
        private int mUpperLimit = 999;

        /// <summary>
        /// EnableZero is still false when Text is assigned here, so this constructor always drops a
        /// 0 found in the text.
        /// </summary>
        public IntegerRanges(string text)
        {
            Text = text;
        }

        /// <summary>
        /// Keeps the given order and removes repeats, e.g. {3,1,3} becomes [3,1]; 0 and values
        /// above mUpperLimit are kept.
        /// </summary>
        public IntegerRanges(int[] values)
        {
            mValues = new List<int>();
            foreach(int i in values)
            {
                if (!mValues.Contains(i))
                {
                    mValues.Add(i);
                }
            }
        }

        public string Text
        {
            get
            {
                if (mValues == null)
                {
                    return null;
                }

                string result = string.Empty;

                int start = 0;
                // A single pass that closes a run at the end of the list, or where the next value
                // is neither one more nor one less than the previous; start indexes the first
                // value of the open run. E.g. [12,13,14,15,2,8,9,10] gives '12-15;2;8-10', and
                // [5,4,3] gives '5-3'.
                for (int i = 1; i <= mValues.Count; i++)
                {
                    if (i == mValues.Count )//last value
                    {
                        //end of mValues 
                        if (start == i - 1)//single value
                        {
                            result = result + mValues[start] + cSemicolon;
                        }
                        else
                        {
                            result = result + mValues[start] + cDash + mValues[i - 1] + cSemicolon;
                        }
                        start = i;
                    }
                    else if (mValues[i - 1] != mValues[i] - 1 && mValues[i - 1] != mValues[i] + 1)
                    {
                        if (start == i - 1)//single value
                        {
                            result = result + mValues[start] + cSemicolon;
                        }
                        else
                        {
                            result = result + mValues[start] + cDash + mValues[i - 1] + cSemicolon;
                        }
                        start = i;
                    }
                }

                // An empty list skips the loop, so the getter returns an empty string, not null.
                if (result.Length > 0)
                {
                    result = result.Substring(0, result.Length - 1);//remove last semicolon
                }

                return result;
            }
            set
            {
                if (value == null)
                {
                    mValues = null;
                    return;
                }
                List<int> res = new List<int>();

                // Empty items, as in '1;;2', are skipped; each item is split again at dashes, and
                // only its first two parts are read.
                string[] ranges = value.Split(new char[] { cSemicolon }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string t in ranges)
                {
                    string[] interval = t.Split(new char[] { cDash }, StringSplitOptions.RemoveEmptyEntries);
                    // int.Parse throws FormatException for a non-numeric part; the left end is
                    // then capped, so '1200' becomes 999.
                    int left = int.Parse(interval[0]);

                    // check left limit
                    left = Math.Min(left, mUpperLimit);
            
                    if (interval.Length == 1)
                    {
                        if (!res.Contains(left))
                        {
                            res.Add(left);
                        }
                    }
                    else//2+
                    {
                        int right = int.Parse(interval[1]);
                        // A reversed range counts down from the capped left end, so '8-5' adds 8,
                        // 7, 6, 5 in that order; an ascending range stops at mUpperLimit, so
                        // '995-1005' adds 995 to 999.
                        if (right < left)
                        {
                            //down range
                            for (int j = left; j >= right; j--)
                            {
                                if (!res.Contains(j))
                                {
                                    res.Add(j);
                                }
                            }
                        }
                        else
                        {
                            //up range
                            for (int j = left; j <= right && j <= mUpperLimit; j++)
                            {
                                if (!res.Contains(j))
                                {
                                    res.Add(j);
                                }
                            }
                        }
                    }
                }

                // check zero value 
                if (!EnableZero && res.Contains(0))
                {
                    // Zero is removed only after all items are parsed, so '0-3' yields 1, 2, 3
                    // unless EnableZero was true when Text was set.
                    res.Remove(0);
                }

                mValues = res;
            }
        }

        public int NumberOfValues
        {
            get
            {
                if (mValues != null)
                {
                    return mValues.Count; 
                }
                return 0; 
            }
        }

        public int[] Values
        {
            get
            {
                if (mValues != null)
                {
                    return mValues.ToArray();
                }
                return new int[0];
            }
        }

        public bool EnableZero
        {
            get { return mEnableZero; }
            set { mEnableZero = value; }
        }

        public void AndCombination(IntegerRanges r)
        {
            // A null on either side makes the result unset, not empty; otherwise the values also
            // held by r are kept in this instance's order.
            if (mValues == null || r == null || r.mValues == null)
            {
                mValues = null;
                return;
            }
            List<int> res = new List<int>();

            foreach(int i in mValues)
            {
                if (r.mValues.Contains(i))
                {
                    res.Add(i);
                }
            }
            mValues = res;
        }

        public void Subtract(IntegerRanges r)
        {
            // Unlike AndCombination, a null argument or an unset list leaves this instance
            // unchanged.
            if (r != null && r.mValues != null && mValues != null)
            {
                foreach(int ri in r.mValues )
                {
                    if (mValues.Contains(ri))
                    {
                        mValues.Remove(ri); 
                    }
                }
            }
        }

        public override bool Equals(object obj)
        {
            // A string argument is parsed and compared by rebuilt Text; any other
            // non-IntegerRanges object becomes null, which matches only an unset instance.
            if (obj is string)
            {
                return AreEqual(Text, obj as string); 
            }
            else
            {
                return AreEqual(this, obj as IntegerRanges);
            }
        }

        public override int GetHashCode()
        {
            // Concatenating with string.Empty turns a null Text into an empty string, so an unset
            // instance hashes like an empty one instead of throwing.
            return (string.Empty + Text).GetHashCode(); 
        }

        /// <summary>
        /// Order matters because Text follows stored order: [1,2,3] gives '1-3' and [3,2,1] gives
        /// '3-1', so they differ. A null reference equals an instance whose Text is null.
        /// </summary>
        public static bool AreEqual(IntegerRanges a, IntegerRanges b)
        {
            if (a == null && b == null)
            {
                return true; 
            }
            if (a != null && b == null)
            {
                return a.Text == null; 
            }
            if (b != null && a == null)
            {
                return b.Text == null; 
            }
            if (a.Text == null)
            {
                return b.Text == null; 
            }
            return (a.Text.Equals(b.Text)); 
        }

        public static bool AreEqual(string a, string b)
        {
            // Both strings go through text parsing, so zero removal and the cap apply: '0;1'
            // equals '1', and '1500' equals '999'.
            return AreEqual(new IntegerRanges(a), new IntegerRanges(b));
        }

        public static bool IsNull(IntegerRanges a)
        {
            if (a == null)
            {
                return true; 
            }
            return a.Text == null; 
        }

        public int[] GetSortedValues()
        {
            // Sorting a copy leaves the stored order, and with it Text, unchanged.
            List<int> list = new List<int>(Values);
            list.Sort(); 
            return list.ToArray(); 
        }
    }
}
