/*
 * Writes delimited text lines to a file and quotes only the fields that need it; reads them
 * back with CSVReader, which throws its own exception type.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace NordeTix.Tools.Text
{
	/// <summary>
	/// Thrown when a problem with data is encountered during CSV reading.
	/// </summary>
	public class CSVReaderException : ApplicationException
	{
		public CSVReaderException(string message) : base(message)
		{
		}
	}

	/// <summary>
	/// Reads delimited text lines from a file; quoted fields may hold the separator, doubled quotes
	/// and line breaks, as CsvWriter writes them.
	/// </summary>
	public class CSVReader : IDisposable
	{
		/// <summary>
		/// Character separating the fields of a line.
		/// </summary>
		public char Separator = ';';

		private StreamReader stream;

		/// <summary>
		/// Opens the file; the encoding is taken from its byte order mark, else the system default.
		/// </summary>
		public CSVReader(string fileName)
		{
			stream = new StreamReader(fileName, Encoding.Default, true);
		}

		/// <summary>
		/// Returns the fields of the next line, an empty array for a blank line and null at the end
		/// of the file.
		/// </summary>
		public string[] GetCSVLine()
		{
			string line = stream.ReadLine();
			if (line == null) return null;
			if (line.Length == 0) return new string[0];

			System.Collections.Generic.List<string> fields = new System.Collections.Generic.List<string>();
			StringBuilder field = new StringBuilder();
			bool quoted = false;
			int i = 0;
			while (true)
			{
				if (i == line.Length)
				{
					if (!quoted) break;
					// A quoted field goes on over the line break.
					line = stream.ReadLine();
					if (line == null) throw new CSVReaderException("Unexpected end of file in a quoted field.");
					field.Append("\r\n");
					i = 0;
					continue;
				}
				char c = line[i++];
				if (quoted)
				{
					if (c != '"') field.Append(c);
					else if (i < line.Length && line[i] == '"') { field.Append('"'); i++; }
					else quoted = false;
				}
				else if (c == '"') quoted = true;
				else if (c == Separator) { fields.Add(field.ToString()); field.Length = 0; }
				else field.Append(c);
			}
			fields.Add(field.ToString());
			return fields.ToArray();
		}

		/// <summary>
		/// Closes the file.
		/// </summary>
		public void Dispose()
		{
			stream.Close();
		}
	}
	
}

namespace BradaTra.util {
	/// <summary>
	/// Class for writing Csv files
	/// </summary>
	public class CsvWriter {
		public char Separator = ';';
		public string LineSeparator = "\r\n";

		public System.Text.Encoding DefaultEncoding = System.Text.Encoding.Default;

		private System.IO.StreamWriter stream;
		/// <summary>
		/// Overwrites any existing file; it must be called before WriteLine and Close.
		/// </summary>
		public void Open(string FileName) {
			stream = new System.IO.StreamWriter(FileName,false,DefaultEncoding);
		}
		/// <summary>
		/// Close the and save the content of the file
		/// </summary>
		public void Close() {
			stream.Flush();
			stream.Close();
		}
		public void WriteLine(string[] line) {
			// An empty array writes nothing, not even a line break, and a null item leaves an
			// empty field.
			for(int i=0;i<line.Length;i++) {
				this.WriteItem(stream,line[i],false);
				if(i<line.Length-1) {
                    stream.Write(this.Separator);
				} else {
                    stream.Write(this.LineSeparator);
				}
			}
		}
		private void WriteItem(System.IO.TextWriter stream, object item, bool quoteall) {
			if(item==null) return;
			
			string val = item.ToString();
			// Fields containing the separator, a quote, CR or LF are quoted with inner quotes
			// doubled, e.g. a;"b is written as "a;""b".
			if(quoteall || val.IndexOfAny((Separator+"\"\n\r").ToCharArray())>-1) {
				stream.Write("\"" + val.Replace("\"", "\"\"") + "\"");
			} else {
				stream.Write(val);
			}
		}

	}
}
