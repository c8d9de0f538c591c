using System;
using System.Windows.Forms;
using MessageBoxStyle;

namespace Example
{
	/// <summary>
	/// Opens a message box from the command line: type summary detail [title].
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			MessageBoxStyle_Ok box = args.Length > 3
				? new MessageBoxStyle_Ok(args[0], args[1], args[2], args[3])
				: new MessageBoxStyle_Ok(args[0], args[1], args[2]);
			Console.WriteLine(box.ShowDialog());
		}
	}
}
