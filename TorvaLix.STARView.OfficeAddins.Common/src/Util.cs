using Microsoft.Office.Core;
using Properties = TorvaLix.STARView.OfficeAddins.Common.Properties;

namespace TorvaLix.Office.Common
{
	/// <summary>
	/// Shared helpers for the add-ins.
	/// </summary>
	public class Util
	{
        public const string STARVIEW_PROGID = "STARVIEWACTIVEX.STARViewPlusCtrl.1";		

		public static string GetSceneFilename(FileDialog fileDialog)
		{
			string fileName = string.Empty;
			fileDialog.AllowMultiSelect = false;

			fileDialog.Filters.Clear();
			fileDialog.Filters.Add(Properties.Resources.FileOpenSceneFilesFilter,@"*.sce",1);
			fileDialog.Filters.Add(Properties.Resources.FileOpenAllFilesFilter,@"*.*",1);
			fileDialog.FilterIndex = 2;

			//Display the file dialog.
			if (fileDialog.Show() != 0)
			{
				// Get Collection of Selected file objects.		
				//Only 1 file in the collection.
				fileName = fileDialog.SelectedItems.Item(1); 
			}	
			
			return fileName;			
		}
	}	
}
