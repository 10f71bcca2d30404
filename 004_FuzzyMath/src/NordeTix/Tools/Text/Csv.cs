/*
 * Writes delimited text lines to a file and quotes only the fields that need it; a separate
 * exception type is declared for CSV reading.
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
