using System;
using System.Collections;

namespace Bravorio.Legacy.Common.Parser
{
	/// <summary>
	/// Zusammenfassung für CsvParser.
	/// </summary>
	public class CsvParser : Parser
	{
		private string initialSeparator = @"""";
		private string itemSeparator = ";";
		private string lineSeparator = "\n";
		private ArrayList lines = new ArrayList();
		public CsvParser()
		{
		}
		public CsvParser(FileAdaption fileAdaption)
			: base(fileAdaption)
		{
			
		}
		public CsvParser(FileAdaption fileAdaption, char initalSeparator, string itemSeparator, string lineSeparator)
			: base(fileAdaption)
		{
			this.initialSeparator = ""+initalSeparator;
			this.itemSeparator = itemSeparator;
			this.lineSeparator = lineSeparator;
		}

		/// <summary>
		/// gibt die nächste Position für den gegebenen separator 
		/// innerhalb des gesamten Strings zurück.
		/// Berücksichtung finden auch die Einschließer innerhalb 
		/// des strings, wenn initialSeparatorigen seprarator auf "" 
		/// gesetzt ist überspringt der nextPositionator diese und gibt immer 
		/// die geünschte Position des separators zurück
		/// 
		/// Gibt es den gesuchten Seprator nicht wird die länge des uebergebenen Strings 
		/// zurückgegeben.
		/// 
		/// </summary>
		/// <param name="data">der zu durchsuchende string</param>
		/// <param name="startPosition">der startpunkt der sunche im string</param>
		/// <param name="separator">der gesucht separator im strinsg</param>
		/// <returns>die position an der der seprator gefutnden wuird im anderenf=fall die Länge des datanstring
		/// </returns>
		private int getNextPosition(string data, int startPosition, string separator)
		{
			int nextPosition = -1;
			if (initialSeparator.Length > 0)
			{
				/*
				 * die Zeilenseparatoren sollen nur beachtet werden wenn sie nicht 
				 * im string vorkommen (getrennt durch "". Ist die gesuchte position, die zwischen 
				 * den """ liegt, soll sie überspringen werden. 
				 * Enthält das "" in der Mitte, soll dieses selber überlesen werden.
				 * 
				 */
				// flag, wenn an aktueller Position in einem 
				// erkennungsstring (gekapselter text) befindet
				bool escaped = false;
				int nextPosInData = startPosition;
				// wiederhole solange sucehn bis zn kommt
				while( nextPosition < 0 )
				{
					//fliegt wird alle initalseparatoren innerhalbr der zeikle 
					int separatorPosition = data.IndexOf(initialSeparator, nextPosInData);
					// wird dieser nicht gefunden, ist das gleich wie ende der zeile 
					if (separatorPosition < 0)
						separatorPosition = data.Length;

					// alle gesucete seprataoren innerhalb des strings 
					int itemSeparatorPosition = data.IndexOf(separator, nextPosInData);
					// bei fehlen ders gesuchten separators gleich eine Zeilenende 
					if ( itemSeparatorPosition < 0 )
						itemSeparatorPosition = data.Length;
					
					// flag ob zeikle nach außen hin gekapselt ist,  sie kann durch einen escaped string
					// gekapselt sein oder auch durch eine """ + string + """


					// gibt es eine itemseparatorposition vor den nächsten """
					// sins und liegt diese innerhalb eines gekapselten strings, muss diese

					if (separatorPosition < itemSeparatorPosition )
					{
						// handelt es sich bei den gefundenen Zeichen um """ innerhalb des gekapselten
						// strings, begnügen wir uns nur um """ um sie selbst raus zu lassen 
						if (	separatorPosition < data.Length-1
							&&	data[separatorPosition+1] == initialSeparator[0])
						{
							// die seperatorposition muss weiter geschoben werden
							nextPosInData = separatorPosition+2;
						}
							// ansonsten den escaped flag verändern 
						else
						{
							// wir sind vor einem ende der kapselungsstreng 
							escaped = !escaped;
							// erkennungszeichen für die einkalupselten strings überspringen
							nextPosInData = separatorPosition+1;
						}
					}
					// sind wir im einschließungsstring enthalten links schieben
					else
					{
						if( escaped && itemSeparatorPosition < data.Length )
						{
							nextPosInData = itemSeparatorPosition+1;
						}
						else
						{
							nextPosition = itemSeparatorPosition;
						}
					}
				}
				// gesuchte string wurde gefunden 
			}
			else
			{
				//wird kein einkapselungsstring gesucht, kann der ursprüngliche seprrator einfach genommen werden
				nextPosition = data.IndexOf(separator, startPosition);
				if (nextPosition < 0)
					nextPosition = data.Length;
			}
			return nextPosition;
		}

		
		/// <summary>
		/// Ignoriert die Gesucheten Seperatoren innerhalb von separatorigenzeichenfolge,
		/// sowie trennt an den gesuchten seprator auf
		/// Daten werden an den Seprator und einem mögliplichem " eingrenzungszeichen ausgewertet 
		/// in diesem falle wird auch "" als "gelsen
		/// um das aussortieren des seprators zu vereinfachen, wird bei gefunden 
		/// einer begrenzungsposition gleich nach "" gesucht, diese werden genommen und 
		/// der Startpunkt für die Ursprüngliche suche verändert 
		/// So bleiben auch "" innerhalb des arrays enthalten
		/// Eine Ableitung für "" wird nicht vorgenommen 
		/// </summary>
		/// <param name="item">die gesuchte stelle im eingelesenn array </param>
		/// <returns>die stelle im array bereinigt von rund um ewrteln  wie </returns>
		string trimItem(string item)
		{
			// falls kein kapselzeichen existiert muss uebehaupt nichts bearbeitet werden 
			string tmpItem = item;
			if (initialSeparator.Length > 0)
			{
				if (tmpItem.Length == 2 && tmpItem[0] == initialSeparator[0] && tmpItem[1] == initialSeparator[0])
				{
					tmpItem = string.Empty;
				}
				int actualPosition = 0;
				// wir gehen solange vorwärts bis wir nicht mehr bei ist
				for (; tmpItem.Length > actualPosition && tmpItem[actualPosition] == initialSeparator[0]; actualPosition++);

				// gibt es zeiteichen ungerader anzahl davon müssen wir das erste eliminieren 
				if (actualPosition % 2 == 1)
					tmpItem = tmpItem.Substring(1);


				// auseinander Nehmen der eCarriage-return-wagenrücklaufzeichen
				if (tmpItem.Length > 0 && tmpItem[tmpItem.Length - 1] == '\r')
					tmpItem = tmpItem.Substring(0, tmpItem.Length - 1);

				// rückwärts tren des
				for (actualPosition = 0; tmpItem.Length > actualPosition && tmpItem[tmpItem.Length - actualPosition - 1] == initialSeparator[0]; actualPosition++);
				
				if (actualPosition % 2 == 1)
					tmpItem = tmpItem.Substring(0, tmpItem.Length - 1);

			}
			return tmpItem;

		}
		
		/// <summary>
		/// enriss das übergebene data an der stelle startPosition in arey auf 
		/// beachtet wird als zeilenseprartor lineSeparator genutzt 
		/// der NachsteZeilebegin soll an der stelle nextPosition beginnrn 
		/// als separator wird itemSeparator genutzt
		/// 
		/// 
		/// </summary>
		/// <param name="data">der string der auseinandergeissen werden soll</param>
		/// <param name="startPosition">der stasrtort für die aufenderbesung</param>
		/// <param name="nextPosition">an dieser stelle beginnt für den nächsten
		/// zeilensprinung der neue auffangbegriff 
		/// </param>
		/// <returns>die auseinander gerssene zeikle als arrayliste mit dummypush</returns>
		ArrayList split(string data, int startPosition, out int nextPosition)
		{
			ArrayList tmpLines = new ArrayList();
			nextPosition = data.Length;

			// die nächste stelle des Zeilenseparators suchen 
			int endOfLine = this.getNextPosition(data, startPosition,lineSeparator);

			// durchlaufen der itemSeparator innerhabld dieser Zeikle 
			int actualPosition = -1;
			int lastPosition = startPosition ; 
			// wir gehen solange voran, bis wir das ende der Zeile erreicht haben
			while( actualPosition < endOfLine )
			{
				// fetsellen des zutorderst befindlichen seperators 
				actualPosition = this.getNextPosition(data,lastPosition,itemSeparator);
				// falls an dieser stelle  keiner der seperatoren gefunden wurde 
				// wird die zeile neu überprüft!!!

				// gibt es noch einen seperator innerhalb der zeile da man ja die nächse
				// zeilenposition unter dem bereich endOfLine = data.Length  berechnetb  
				// wir hier der dater einmal durchsucht!
				
				if( actualPosition < endOfLine )
				{	
					
					tmpLines.Add(trimItem(data.Substring(lastPosition, actualPosition - lastPosition)));
					// an die letzte and rer stelle der bearbeitung wird die akteulle stellge des dschungens geschrieben 
					// plus die lenge des seperators weil der nicht mehr angezeigt werden soll 
					lastPosition = actualPosition + itemSeparator.Length;
				}
				else
				{	
					tmpLines.Add(trimItem(data.Substring( lastPosition, endOfLine - lastPosition)));
					nextPosition = endOfLine + lineSeparator.Length;
				}
				
			}
			return tmpLines;
		}

		int countItems(string line)
		{
			// Es gibt mindestens ein Item
			int count = 1;

			// alle gesucete itemSeparatoren innerhalb des strings 
			int itemSeparatorPosition = line.IndexOf(itemSeparator, 0);
				
			while( itemSeparatorPosition >= 0 )
			{
				count++;
				itemSeparatorPosition = line.IndexOf(itemSeparator, itemSeparatorPosition+1);
			}
			
			return count;
		}



		protected override void ParseData(string data)
		{
			// dieser Parser ist Zeilenoorientiert. Die Daten liegen als Liste von 
			// Arrays des Strings vor. Jede Zeile ist ein Array von Strings(das array hat so
			//lenge, wie Items in der Zeile zu finden sind
			int nextPosition = 0;
			while( nextPosition < data.Length)
			{
				lines.Add( split(data,nextPosition,out nextPosition));
			}
		}
		
		protected override void ResetParser()
		{
			lines = new System.Collections.ArrayList();
		}

		/// <summary>
		/// gibt den string der an der ebstimmten xy position steht  zurück
		/// </summary>
		/// <param name="x">der x wert im array</param>
		/// <param name="y">der y wert second order array</param>
		/// <returns>der string anderen stelle im second order array</returns>
		public string GetItem(int x, int y)
		{
			return string.Empty + ((ArrayList)lines[y])[x];
		}
		/// <summary>
		/// gibt alles eienm bestimmten spaltenweret im zweite order array zurück
		/// </summary>
		/// <param name="y">der y wert im array</param>
		/// <returns>der string anderen stelle im second order array</returns>
		public ArrayList GetRow(int y)
		{
			return (ArrayList)(((ArrayList)lines[y]).Clone());
		}

		/// <summary>
		/// gibt die anzahl der zeilen nzurück
		/// </summary>
		/// <returns></returns>
		public int GetNumberOfRows()
		{
			return lines.Count;
		}
		/// <summary>
		/// gibt die anz ahl der zeilen im array zurück, die erste zeile entspruicht immer der länge der letzten 
		/// </summary>
		/// <returns></returns>
		public int GetNumberOfColumns()
		{
			return ((ArrayList)lines[0]).Count;
		}
	}
}
