/*
 * Checks that building the provider asks the control for the connection point whose id is the GUID
 * of _DstarviewactivexEvents. The fake control returns no connection point, and Dispose is still
 * expected not to throw.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using starviewactivexLib;
using Xunit;

namespace Tests
{
	public class EventProviderTests
	{
		private class Control : IConnectionPointContainer
		{
			public Guid Asked;

			public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
			{
				Asked = riid;
				ppCP = null;
			}

			public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
			{
				ppEnum = null;
			}
		}

		[Fact]
		public void ProviderFindsTheEventsConnectionPointThroughTheControl()
		{
			Control control = new Control();
			_DstarviewactivexEvents_EventProvider provider = new _DstarviewactivexEvents_EventProvider(control);
			Assert.Equal(typeof(_DstarviewactivexEvents).GUID, control.Asked);
			provider.Dispose();
		}
	}
}
