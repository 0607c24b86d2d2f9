using System;
using System.Text;
using System.IO;

namespace Bravorio.Legacy.Common.Parser
{
	/// <summary>
	/// Zusammenfassung für Parser.
	/// </summary>
	public abstract class Parser
	{
		protected string filename;
		protected string data;
		protected FileAdaption fileAdaption;

		/// <summary>
		/// Parsed die Daten. 
		/// </summary>
		/// <param name="data"></param>
		protected abstract void ParseData(string data);
		protected abstract void ResetParser();
        

		private string DefaultFileAdapter(string data)
		{
			return data;
		}
		public Parser()
		{
			this.fileAdaption = new FileAdaption(DefaultFileAdapter);
		}

		public Parser(FileAdaption fileAdaption)
			: this()
		{
            if (fileAdaption != null)
			    this.fileAdaption = fileAdaption;
		}


		public void ParseString(string data)
		{
			filename = null;
			data = this.fileAdaption(data);
			ResetParser();

			this.data = data;
			ParseData(data);

		}

		/// <summary>
		/// Parsed eine Datei. Die Datei wird mit der ANSI-Codepage des Systems eingelesen,
		/// sofern keine Byte-Order-Mark eine andere Kodierung angibt.
		/// </summary>
		/// <param name="filename"></param>
		public void ParseFile(string filename)
		{
			FileStream srcFile = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
			StreamReader oReader = new StreamReader(srcFile, Encoding.Default, true);
			ParseString(oReader.ReadToEnd().Trim());
			srcFile.Close();

			this.filename = filename;
		}



		// files
		public string Filename
		{
			get
			{
				return filename;
			}
			set
			{
				if (value != null)
					ParseFile(value);
			}
		}

		public string Data
		{
			get { return data; }
			set
			{
				if (value != null)
					ParseString(value);
			}
		}
	}
}
