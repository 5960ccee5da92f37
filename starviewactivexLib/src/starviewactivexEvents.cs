/*
 * The control's events interface, the interface that its event provider implements, and the part of the
 * provider that lets go of the connection point.
 */
using System.Runtime.InteropServices;

namespace starviewactivexLib
{
	// The id is the one that the provider's Init builds from its byte array.
	[Guid("71B04A7E-52ED-4E0A-B176-827D45FD87EC"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _DstarviewactivexEvents
	{
	}

	[ComEventInterface(typeof(_DstarviewactivexEvents), typeof(_DstarviewactivexEvents_EventProvider))]
	public interface _DstarviewactivexEvents_Event
	{
	}

	internal sealed partial class _DstarviewactivexEvents_EventProvider
	{
		public void Finalize()
		{
			if (m_ConnectionPoint != null)
			{
				foreach (_DstarviewactivexEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
			}
			m_aEventSinkHelpers.Clear();
		}
	}
}
