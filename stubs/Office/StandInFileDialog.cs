/*
 * A plain stand-in of the file dialog that Office hands an add-in: it prints the filters and a prompt to the
 * console and reads the chosen path from standard input (an empty line or the end of the input cancels).
 */
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
	public class StandInFileDialog : FileDialog, FileDialogFilters, FileDialogSelectedItems
	{
		private class Filter : FileDialogFilter
		{
			public string Description { get; set; }
			public string Extensions { get; set; }
		}

		private readonly List<Filter> filters = new List<Filter>();
		private string selectedItem;

		public bool AllowMultiSelect { get; set; }
		public FileDialogFilters Filters { get { return this; } }
		public int FilterIndex { get; set; }
		public FileDialogSelectedItems SelectedItems { get { return this; } }

		public void Clear()
		{
			filters.Clear();
		}

		// Office inserts a filter at its 1-based position.
		public FileDialogFilter Add(string Description, string Extensions, object Position)
		{
			Filter filter = new Filter { Description = Description, Extensions = Extensions };
			filters.Insert(Convert.ToInt32(Position) - 1, filter);
			return filter;
		}

		public string Item(int Index)
		{
			return Index == 1 ? selectedItem : null;
		}

		// -1 when a file was chosen, 0 when cancelled, as Office's dialog answers.
		public int Show()
		{
			for (int i = 0; i < filters.Count; i++)
				Console.WriteLine("{0} {1} ({2})", i + 1 == FilterIndex ? "*" : " ", filters[i].Description, filters[i].Extensions);
			Console.Write("File name: ");
			selectedItem = Console.ReadLine();
			return string.IsNullOrEmpty(selectedItem) ? 0 : -1;
		}
	}
}
