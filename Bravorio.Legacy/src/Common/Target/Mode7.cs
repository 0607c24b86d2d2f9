/*
 * Represents one mode taken from a Dictionary7 entry, together with a sorted list of Vcode7 items
 * that belong to it. Vcodes that share a string form are merged by pooling their ids rather than
 * kept twice. Lookups find a vcode by id, list the distinct target identifiers, or pick the vcodes
 * for one target. Modes sort by their display name.
 */
using System;
using System.Collections;
using Bravorio.Legacy.Common.Dictionary;

namespace Bravorio.Legacy.Common.Target
{
	/// <summary>
	/// Summary description for Mode7.
	/// </summary>
	public class Mode7 : IComparable
	{
		private Dictionary7 dictionary = null;
		private Dictionary7Entry modeEntry = null;
		private ArrayList vCodes = new ArrayList();
		private bool deprecated=false;

		public Mode7(Dictionary7 dictionary, int index)
		{
			this.dictionary = dictionary;

			modeEntry = new Dictionary7Entry(dictionary, index);
		}

		/// <summary>
		/// If a vcode with the same string form is already held, its ids are merged into that one
		/// and the new object is discarded; otherwise the new vcode is added and the list is
		/// re-sorted with the default comparer.
		/// </summary>
		public void AddVcode(Vcode7 vCode)
		{
			for (int i=0; i<vCodes.Count; i++)
			{
				if (vCodes[i].ToString() == vCode.ToString())
				{
					((Vcode7)vCodes[i]).AddIds(vCode.GetIds());
					return;
				}
			}

			vCodes.Add(vCode);
			vCodes.Sort();
		}

		public string Name
		{
			get { return modeEntry.ToString(); }
		}

		public string Identifier
		{
			get { return dictionary.GetItem(Dictionary7.Fields.Identifier, modeEntry.Index); }
		}

		public int DictionaryGroupIndex
		{
			// Position of this entry within the "MODES" group: if the group starts at index 10 and
			// the entry is at 12, this gives 2.
			get { return modeEntry.Index - dictionary.IndexOfGroup("MODES"); }
		}

		public int Count
		{
			get { return vCodes.Count; }
		}

		public Vcode7 this[int index]
		{
			get { return (Vcode7)vCodes[index]; }
			set { vCodes[index] = value; }
		}

		/// <summary>
		/// Linear scan that returns the first vcode holding the id, or null if none does.
		/// </summary>
		public Vcode7 GetVcodeById(int id)
		{
			for (int i=0; i<Count; i++)
			{
				if (this[i].ContainsId(id))
				{
					return this[i];
				}
			}

			return null;
		}

		/// <summary>
		/// Hands out the live list, so items added through it skip the merge and sort done by
		/// AddVcode.
		/// </summary>
		public ArrayList GetVcodes()
		{
			return vCodes;
		}

		public bool Deprecated
		{
			get { return deprecated; }
			set { deprecated=value; }
		}

		// Overrides the ToString procedure inherited by all classes
		// from the master Object class
		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Distinct target identifiers, in the order they first appear in the sorted vcode list.
		/// </summary>
		public string[] GetTargetNames()
		{
			System.Collections.Generic.List<string> returnValue = new System.Collections.Generic.List<string>();

			foreach (Vcode7 cVCode in vCodes)
			{
				string cTargetName = cVCode.Target.Identifier;

				if (returnValue.Contains(cTargetName) == false)
				{
					returnValue.Add(cTargetName);
				}
			}

			return returnValue.ToArray();
		}

		/// <summary>
		/// A null or empty target name yields an empty array rather than an error.
		/// </summary>
		public Vcode7[] GetVCodeNamesByTargetName(string targetName)
		{
			System.Collections.Generic.List<Vcode7> returnValue = new System.Collections.Generic.List<Vcode7>();

			if (string.IsNullOrEmpty(targetName) == false)
			{
				foreach (Vcode7 cVCode in vCodes)
				{
					if (targetName == cVCode.Target.Identifier)
					{
						returnValue.Add(cVCode);
					}
				}
			}

			return returnValue.ToArray();
		}

		/// <summary>
		/// Compares names with the other object's string form; null compares as the empty string.
		/// </summary>
		public int CompareTo(object obj)
		{
			return Name.CompareTo(obj==null?"":obj.ToString());
		}
	}
}
