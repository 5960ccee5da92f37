/*
 * Drives GetSceneFilename with StandInFileDialog, feeding it scripted console input and capturing
 * what it prints.
 */
using System;
using System.IO;
using Microsoft.Office.Core;
using TorvaLix.Office.Common;
using Xunit;

namespace Tests
{
	public class UtilTests
	{
		[Fact]
		public void SceneFilenameIsTheFileChosenOrEmpty()
		{
			StandInFileDialog dialog = new StandInFileDialog { AllowMultiSelect = true };
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			Console.SetIn(new StringReader("/scenes/plant.sce\n\n"));
			Assert.Equal("/scenes/plant.sce", Util.GetSceneFilename(dialog));
			Assert.False(dialog.AllowMultiSelect);
			// Both filters are added at position 1, giving [all files, scene files], so
			// FilterIndex 2 puts the star on the scene filter.
			Assert.Contains("* Scene files (*.sce)", output.ToString());
			// The empty second input line cancels the dialog, so the result is empty.
			Assert.Equal(string.Empty, Util.GetSceneFilename(dialog));
		}
	}
}
