/*
 * Checks the Ribbon as Office would use it. The custom UI must name only public callbacks and
 * declare the tab, the group and the button in that order. Each callback is then exercised on its
 * own: texts by control id, the icon by name, and the button click raising InsertScene.
 */
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Office.Core;
using TorvaLix.Office.Common;
using Xunit;

namespace Tests
{
	public class RibbonTests
	{
		private class Control : IRibbonControl
		{
			public string Id { get; set; }
		}

		private class RibbonUI : IRibbonUI
		{
		}

		/// <summary>
		/// Only these attribute names are callbacks that Office turns into method calls; any other
		/// attribute is left out of the count.
		/// </summary>
		private static readonly string[] callbacks = { "onLoad", "loadImage", "getLabel", "getScreentip", "getSupertip", "onAction" };

		[Fact]
		public void CustomUINamesPublicCallbacksForTheThreeControls()
		{
			XElement ui = XElement.Parse(new Ribbon().GetCustomUI("Microsoft.Word.Document"));
			// DescendantsAndSelf includes the root, so onLoad and loadImage on the customUI
			// element are counted along with the controls' callbacks.
			string[] named = ui.DescendantsAndSelf().Attributes().Where(a => callbacks.Contains(a.Name.LocalName)).Select(a => a.Value).ToArray();
			Assert.Equal(8, named.Length);
			Assert.All(named, name => Assert.NotNull(typeof(Ribbon).GetMethod(name)));
			// Descendants skips the root, which has no id, and returns the ids in document order.
			Assert.Equal(new[] { "tabTorvaLix", "grpStarView", "btnInsertScene" }, ui.Descendants().Attributes("id").Select(a => a.Value));
		}

		[Theory]
		[InlineData("tabTorvaLix", "TorvaLix", "TorvaLix", "TorvaLix")]
		[InlineData("grpStarView", "STARView", "STARView", "STARView")]
		[InlineData("btnInsertScene", "Insert Scene", "Insert a STARView scene", "Choose a scene file and insert its STARView scene into the document.")]
		[InlineData("other", "", "", "")]
		public void TextsFollowTheControlId(string id, string label, string screenTip, string superTip)
		{
			Ribbon ribbon = new Ribbon();
			Control control = new Control { Id = id };
			Assert.Equal(label, ribbon.GetLabel(control));
			Assert.Equal(screenTip, ribbon.GetScreenTip(control));
			Assert.Equal(superTip, ribbon.GetSuperTip(control));
		}

		[Fact]
		public void LoadImageGivesTheIconByName()
		{
			Ribbon ribbon = new Ribbon();
			Assert.Equal(new Size(32, 32), ribbon.LoadImage("StarViewIcon").Size);
			// An unknown image name gives null rather than throwing.
			Assert.Null(ribbon.LoadImage("Other"));
		}

		[Fact]
		public void InsertSceneClickRaisesTheEvent()
		{
			Ribbon ribbon = new Ribbon();
			Control button = new Control { Id = "btnInsertScene" };
			ribbon.Ribbon_Load(new RibbonUI());
			// This first click comes before any subscriber and must not throw. Because it happens
			// before the handler is attached, raised counts only the second click, so the expected
			// value is 1.
			ribbon.Insert_Scene(button);
			int raised = 0;
			ribbon.InsertScene += (sender, e) => raised++;
			ribbon.Insert_Scene(button);
			Assert.Equal(1, raised);
		}
	}
}
