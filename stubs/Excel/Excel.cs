// Stand-in for the Excel interop library: Excel is a host program that cannot run here.
// It holds only the types and members quadavel calls; a workbook is an in-memory sheet of
// cells that keeps what is set, and Save / SaveCopyAs / Quit do nothing.
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Excel
{
	public enum XlPlatform { xlMacintosh = 1, xlWindows = 2, xlMSDOS = 3 }

	public class Application
	{
		private Workbooks workbooks = new Workbooks();

		public bool Visible { get; set; }

		public Workbooks Workbooks
		{
			get { return this.workbooks; }
		}

		public void Quit()
		{
		}
	}

	public class Workbooks
	{
		public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
			object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
			object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
		{
			if (!File.Exists(Filename))
			{
				throw new FileNotFoundException("Workbook not found", Filename);
			}
			return new Workbook();
		}
	}

	public class Workbook
	{
		private Worksheet sheet = new Worksheet();

		public object ActiveSheet
		{
			get { return this.sheet; }
		}

		public void Save()
		{
		}

		public void SaveCopyAs(object Filename)
		{
		}
	}

	public class Worksheet
	{
		private Range cells = new Range();

		public Range Cells
		{
			get { return this.cells; }
		}
	}

	public class Range
	{
		private Dictionary<string, Range> cells;

		public object Value2 { get; set; }

		public object this[object RowIndex, object ColumnIndex]
		{
			get
			{
				string key = RowIndex + "," + ColumnIndex;
				if (this.cells == null)
				{
					this.cells = new Dictionary<string, Range>();
				}
				if (!this.cells.ContainsKey(key))
				{
					this.cells[key] = new Range();
				}
				return this.cells[key];
			}
			set
			{
				((Range)this[RowIndex, ColumnIndex]).Value2 = value;
			}
		}
	}
}
