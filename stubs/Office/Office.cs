/*
 * Stands in for Office's interop types (office.dll, Microsoft.Office.Core), which no registry here serves:
 * only the types and members that the add-in code calls, with the names and signatures Office gives them.
 */
namespace Microsoft.Office.Core
{
	public interface IRibbonExtensibility
	{
		string GetCustomUI(string RibbonID);
	}

	public interface IRibbonUI
	{
	}

	public interface IRibbonControl
	{
		string Id { get; }
	}

	public interface FileDialog
	{
		bool AllowMultiSelect { get; set; }
		FileDialogFilters Filters { get; }
		int FilterIndex { get; set; }
		FileDialogSelectedItems SelectedItems { get; }
		int Show();
	}

	public interface FileDialogFilters
	{
		void Clear();
		FileDialogFilter Add(string Description, string Extensions, object Position);
	}

	public interface FileDialogFilter
	{
		string Description { get; }
		string Extensions { get; }
	}

	public interface FileDialogSelectedItems
	{
		string Item(int Index);
	}
}
