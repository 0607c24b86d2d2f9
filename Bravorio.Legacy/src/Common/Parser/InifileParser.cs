/*
 * Splits INI-style text into an ordered list of Section objects. ParseString in the Parser base
 * clears the list through ResetParser and then runs ParseData. ParseData reads line by line, opens
 * a section on each [name] line and records every name=value line as an Assignment in the current
 * section. It also keeps each section's raw lines in that section's Data. Lookups compare names
 * exactly and take the first match.
 */
using System;
using System.Collections;

namespace Bravorio.Legacy.Common.Parser
{
	/// <summary>
	/// Zusammenfassung für InifileParser.
	/// </summary>
	public class InifileParser : Parser
	{
		protected ArrayList Sections = new ArrayList();
		public InifileParser()
		{}
		protected override void ParseData(string data)
		{
			string curSectionData = string.Empty;
            
			Section curSection = null;
			int endOfLine = 0;
			int startOfNextLine = 0;

			while (startOfNextLine < data.Length)
			{
				endOfLine = data.IndexOf("\n", startOfNextLine);
				if (endOfLine < 0)
					endOfLine = data.Length;

				string tmpLine = data.Substring(startOfNextLine, endOfLine - startOfNextLine);
				string displayLine = tmpLine;
				startOfNextLine = endOfLine + 1;


				// A double backslash marks a comment, or failing that a semicolon, and the rest of
				// the line is cut off. Example: Port = 80 ; web becomes Port = 80.
				int positionOfCommentStart = tmpLine.IndexOf(@"\\");
				if (positionOfCommentStart < 0)
					positionOfCommentStart = tmpLine.IndexOf(";");

				// Never filled, so every Assignment gets an empty comment.
				string comment = string.Empty;
				if (positionOfCommentStart >= 0)
				{
					tmpLine = tmpLine.Substring(0, positionOfCommentStart).Trim();
				}

				int openBracketPosition = tmpLine.IndexOf("[");
				int closeBracketPosition = tmpLine.IndexOf("]");
				// A [ before a ] makes a header. For example, [Main] opens section Main and hands
				// the raw lines gathered so far to the previous section's Data.
				if (openBracketPosition >= 0 && closeBracketPosition > openBracketPosition)
				{
					string sectionName = tmpLine.Substring(openBracketPosition + 1, closeBracketPosition - openBracketPosition - 1);
					if (curSection != null)
					{
						curSection.Data = curSectionData;
						curSectionData = string.Empty;
					}
					curSection = new Section(sectionName);
					Sections.Add(curSection);
					// Cleared so the header line is not also read as an assignment.
					tmpLine = string.Empty;
				}
				else
				{
					// Non-header lines are kept unchanged, including comments and any carriage
					// return.
					curSectionData = curSectionData + displayLine + "\n";
				}

				// Lines before the first header go to a FILE_HEADER section. When the text starts
				// with a header, no such section is made.
				if (curSection == null)
				{
					curSection = new Section("FILE_HEADER");
					Sections.Add(curSection);
				}

				int separatorPosition = tmpLine.IndexOf("=");
				// A key must come before the =, so a line starting with = is skipped. Trim also
				// removes a trailing carriage return.
				if (separatorPosition > 0)
				{
					string tmpName, tmpValue;
					tmpName = tmpLine.Substring(0, separatorPosition).Trim();
					tmpValue = tmpLine.Substring(separatorPosition + 1, tmpLine.Length - separatorPosition - 1).Trim();
					curSection.Add(new Assignment(tmpName, tmpValue, comment, displayLine));
				}
			}
			// The last section gets its data here, because no later header triggers it.
			if (curSection != null)
				curSection.Data = curSectionData;
		}
		
		protected override void ResetParser()
		{
			Sections = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Searches only the first section with that name. A missing section or key yields null.
		/// </summary>
		public string this[string section, string assignment]
		{
			get
			{
				for (int i = 0; i < Sections.Count; i++)
				{
					Section tmpSection = (Section)Sections[i];

					if (tmpSection.Name == section)
						return tmpSection[assignment];
				}

				return null;
			}
		}

		/// <summary>
		/// Returns every section with that name, duplicates included, in file order.
		/// </summary>
		public ArrayList GetSections(string name)
		{
			ArrayList result = new ArrayList();

			for (int i = 0; i < Sections.Count; i++)
			{
				Section tmpSection = (Section)Sections[i];

				if (tmpSection.Name == name)
					result.Add(tmpSection);
			}

			return result;
		}
	}
	public class Section
	{
		private string name;
		private string data;
		private ArrayList assignments = new ArrayList();

		public Section(string name)
		{
			this.name = name;
		}

		public void Add(Assignment assignment)
		{
			assignments.Add(assignment);
		}

		/// <summary>
		/// Returns the first assignment whose name matches exactly, or null.
		/// </summary>
		public string this[string assignment]
		{
			get
			{
				for (int i = 0; i < assignments.Count; i++)
				{
					Assignment tmpAssignment = (Assignment)assignments[i];

					if (tmpAssignment.Name == assignment)
						return tmpAssignment.Value;
				}

				return null;
			}
		}

		public string Data
		{
			get { return data; }
			set { data = value; }
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		/// <summary>
		/// Returns the live list, so any changes to it show in the section.
		/// </summary>
		public ArrayList GetAssignments()
		{
			return assignments;
		}
	}
	public class Assignment
	{
		private string name;
		private string avalue;
		private string comment;
		private string data;
		public Assignment(string name, string avalue, string comment, string data)
		{
			this.name = name;
			this.avalue = avalue;
			this.comment = comment;
			this.data = data;
		}
		
		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		public string Value
		{
			get { return this.avalue; }
			set { this.avalue = value; }
		}

		public string Data
		{
			get { return data; }
			set { data = value; }
		}
	}
}
