using System;
using System.Collections;
using Bravorio.Legacy.Common.Dictionary;
using Bravorio.Legacy.Common.Parser;

namespace Bravorio.Legacy.Common.Target
{
    /// <summary>
    /// Holds the targets of Target.ini and the modes of the dictionary group MODES with their
    /// scorings. A [TARGET] section describes one target (Ident = its target code, IDENTIFIER =
    /// its name, then its drawing objects); each VCODE = mode identifier, id, scoring identifier
    /// line in it adds a scoring on this target to that mode.
    /// </summary>
    public class Target7Container
    {
        private static Target7Container instance = null;

        private Dictionary7 dictionary;
        private ArrayList targets = new ArrayList();
        private ArrayList modes = new ArrayList();

        public Target7Container(Dictionary7 dictionary)
        {
            this.dictionary = dictionary;
            int rows = 0;
            foreach (object row in dictionary)
                rows++;
            int first = dictionary.IndexOfGroup("MODES");
            for (int i = first; first >= 0 && i < rows && dictionary.GetItem(Dictionary7.Fields.Group, i) == "MODES"; i++)
            {
                modes.Add(new Mode7(dictionary, i));
            }
            instance = this;
        }

        /// <summary>
        /// The container built last.
        /// </summary>
        public static Target7Container Instance
        {
            get { return instance; }
        }

        public void ReadTargetIniFile(string file)
        {
            InifileParser parser = new InifileParser();
            parser.ParseFile(file);
            foreach (Section section in parser.GetSections("TARGET"))
            {
                Target7 target = new Target7(this, section);
                targets.Add(target);
                foreach (Assignment assignment in section.GetAssignments())
                {
                    if (assignment.Name != "VCODE")
                        continue;
                    string[] values = assignment.Value.Split(',');
                    Mode7 mode = GetMode(values[0].Trim());
                    if (mode != null)
                        mode.AddVcode(new Vcode7(dictionary, values[2].Trim(), target, int.Parse(values[1])));
                }
            }
        }

        /// <summary>
        /// The modes in dictionary order; the first one is the default.
        /// </summary>
        public ArrayList GetModes()
        {
            return modes;
        }

        /// <summary>
        /// The mode with the given number (its index in the dictionary group MODES).
        /// </summary>
        public Mode7 GetMode(int id)
        {
            foreach (Mode7 mode in modes)
            {
                if (mode.DictionaryGroupIndex == id)
                    return mode;
            }
            return null;
        }

        public Mode7 GetMode(string identifier)
        {
            foreach (Mode7 mode in modes)
            {
                if (mode.Identifier == identifier)
                    return mode;
            }
            return null;
        }

        public Target7 GetTarget(int targetCode)
        {
            foreach (Target7 target in targets)
            {
                if (target.TargetCode == targetCode)
                    return target;
            }
            return null;
        }
    }
}
