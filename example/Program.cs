/*
 * Runs the Ribbon outside Office and prints what Office would show. Main subscribes to
 * InsertScene, parses the custom UI for Word and calls onLoad. It then walks every element that
 * has an id, printing its texts and image size and invoking its onAction. Call finds each callback
 * by the method name in the attribute, so the XML and Ribbon's public method names must agree.
 * OnInsertScene asks for a scene file through the console dialog and reports the choice to the
 * console, the event log and a log file.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Xml.Linq;
using Microsoft.Office.Core;
using TorvaLix.Office.Common;

namespace Example
{
	/// <summary>
	/// Plays Office, which loads the ribbon and calls its callbacks by name, and an add-in, which inserts a scene.
	/// </summary>
	public class Program
	{
		private class Control : IRibbonControl
		{
			public string Id { get; set; }
		}

		private class RibbonUI : IRibbonUI
		{
		}

		public static void Main()
		{
			Ribbon ribbon = new Ribbon();
			// Subscribe before the loop: the onAction calls happen inside it, and RibbonTests
			// shows a click reaches only handlers attached at that moment.
			ribbon.InsertScene += OnInsertScene;

			XElement ui = XElement.Parse(ribbon.GetCustomUI("Microsoft.Word.Document"));
			// onLoad and loadImage are attributes of the root element, so they are read from ui; a
			// root without them makes GetMethod receive null and throw.
			Call(ribbon, ui, "onLoad", new RibbonUI());
			foreach (XElement element in ui.Descendants())
			{
				if (element.Attribute("id") == null)
					continue;

				Control control = new Control { Id = (string)element.Attribute("id") };
				Console.WriteLine(control.Id);
				foreach (string callback in new[] { "getLabel", "getScreentip", "getSupertip" })
				{
					if (element.Attribute(callback) != null)
						Console.WriteLine("  {0}: {1}", callback, Call(ribbon, element, callback, control));
				}
				if (element.Attribute("image") != null)
				{
					// LoadImage returns null for a name it does not know, so such an image name
					// throws on the next line.
					Bitmap image = (Bitmap)Call(ribbon, ui, "loadImage", (string)element.Attribute("image"));
					Console.WriteLine("  image: {0}x{1}", image.Width, image.Height);
				}
				if (element.Attribute("onAction") != null)
					Call(ribbon, element, "onAction", control);
			}
		}

		// Calls the public method that the element's attribute names, as Office does through the dispatch interface.
		private static object Call(Ribbon ribbon, XElement element, string attribute, object argument)
		{
			// GetMethod matches by name only: an absent name returns null and throws here, and an
			// overloaded one is ambiguous.
			return typeof(Ribbon).GetMethod((string)element.Attribute(attribute)).Invoke(ribbon, new[] { argument });
		}

		private static void OnInsertScene(object sender, EventArgs e)
		{
			string fileName = Util.GetSceneFilename(new StandInFileDialog());
			// GetSceneFilename returns an empty string when the dialog is cancelled.
			string message = fileName.Length > 0 ? "Scene file chosen: " + fileName : "No scene file chosen.";
			Console.WriteLine(message);
			Logger.Log(message, EventLogEntryType.Information);
			Logger.LogToFile(message, Logger.GetDateString());
		}
	}
}
