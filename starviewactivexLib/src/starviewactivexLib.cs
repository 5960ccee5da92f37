/*
 * Wraps a COM object that exposes connection points: the provider finds one event connection point
 * by a fixed interface id and keeps a list for sink helpers, each carrying an int cookie.
 */
using System;               
using System.Runtime.InteropServices;           
using System.Runtime.InteropServices.ComTypes;

namespace starviewactivexLib
{		
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]	
	public sealed class _DstarviewactivexEvents_SinkHelper : _DstarviewactivexEvents			
	{
		public int m_dwCookie;		
		
		internal _DstarviewactivexEvents_SinkHelper()
		{
			m_dwCookie = 0;
		}
	}
	
	internal sealed partial class _DstarviewactivexEvents_EventProvider : _DstarviewactivexEvents_Event,IDisposable	
	{
		private IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
		
		void Init()			
		{
			Guid eventsInterfaceId = new Guid(new byte[] { 126, 74, 176, 113, 237, 82, 10, 78, 177, 118, 130, 125, 69, 253, 135, 236 });
			// Init needs the constructor to have stored the container first, since the lookup goes
			// through it.
			m_ConnectionPointContainer.FindConnectionPoint(ref eventsInterfaceId, out m_ConnectionPoint);
			m_aEventSinkHelpers = new System.Collections.ArrayList();			
		}
		
		public _DstarviewactivexEvents_EventProvider(Object pInterface)	
		{
			// The cast throws InvalidCastException if pInterface lacks IConnectionPointContainer.
			m_ConnectionPointContainer = (IConnectionPointContainer) pInterface;			
			Init();
		}
		
		public void Dispose()	
		{
			// Runs Finalize directly: it is a plain method, not a destructor, so the runtime never calls it.
			Finalize();
			GC.SuppressFinalize(this);
		}		
	}
}
