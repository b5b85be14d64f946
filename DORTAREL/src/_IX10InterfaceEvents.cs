/*
 * Lets .NET code handle the X10Command and X10HelpEvent calls that a COM object makes through its
 * connection point. The provider connects lazily on the first add. It advises one new sink helper
 * per handler and keeps each sink and its cookie in a list shared by both events. Incoming calls
 * reach every advised sink, and each sink forwards only the event whose delegate it holds. A
 * remove unadvises the first sink with an equal delegate and, if that sink was the only one
 * listed, releases the connection point so the next add starts over. Every add, remove and
 * Finalize runs under a lock on the provider.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;
namespace DORTAREL { 
	/// <summary>
	/// Handler for X10Command; the sink calls it with the event's seven arguments unchanged and in
	/// order.
	/// </summary>
	public delegate void _IX10InterfaceEvents_X10CommandEventHandler(string Source, EX10Command eCommand, int lHouseCode, EX10Key nKeyState, int lKeyCode, EX10Comm eCommType, object varExtData);
	public delegate void _IX10InterfaceEvents_X10HelpEventEventHandler(int nCode, int nSubCode);
	[TypeLibType((short)0x1050)]
	[Guid("001000AF-3DEF-0004-10B6-DC5BA692C858")]
	public interface _IX10InterfaceEvents {
	/// <summary>
	/// Dispatch ID 1 is X10Command and 2 is X10HelpEvent; the add and remove entries below carry
	/// the matching IDs.
	/// </summary>
	[DispId(1)]
	void X10Command(string Source, EX10Command eCommand, int lHouseCode, EX10Key nKeyState, int lKeyCode, EX10Comm eCommType, object varExtData);
	[DispId(2)]
	void X10HelpEvent(int nCode, int nSubCode);
	}
	[TypeLibType((short)0x10d0)]
	[ComEventInterface(typeof(_IX10InterfaceEvents), typeof(_IX10InterfaceEvents_EventProvider))]
	[Guid("001000AF-3DEF-0004-10B6-DC5BA692C858")]
	public interface _IX10InterfaceEvents_Event {
	[DispId(1)]
	void add_X10Command(_IX10InterfaceEvents_X10CommandEventHandler pDispEventHandler);
	[DispId(1)]
	void remove_X10Command(_IX10InterfaceEvents_X10CommandEventHandler pDispEventHandler);
	[DispId(2)]
	void add_X10HelpEvent(_IX10InterfaceEvents_X10HelpEventEventHandler pDispEventHandler);
	[DispId(2)]
	void remove_X10HelpEvent(_IX10InterfaceEvents_X10HelpEventEventHandler pDispEventHandler);
	}
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _IX10InterfaceEvents_SinkHelper :_IX10InterfaceEvents {
		/// <summary>
		/// Cookie that Unadvise takes to detach exactly this sink.
		/// </summary>
		public            int m_dwCookie;
		public            _IX10InterfaceEvents_X10CommandEventHandler m_X10CommandDelegate;
		public void X10Command(string Source, EX10Command eCommand, int lHouseCode, EX10Key nKeyState, int lKeyCode, EX10Comm eCommType, object varExtData) {
			// Null for sinks added as help handlers, so command calls to them do nothing.
			if (m_X10CommandDelegate != null) 
				m_X10CommandDelegate(Source,eCommand,lHouseCode,nKeyState,lKeyCode,eCommType,varExtData);
		}
		public            _IX10InterfaceEvents_X10HelpEventEventHandler m_X10HelpEventDelegate;
		public void X10HelpEvent(int nCode, int nSubCode) {
			if (m_X10HelpEventDelegate != null) 
				m_X10HelpEventDelegate(nCode,nSubCode);
		}
		internal _IX10InterfaceEvents_SinkHelper () {
			m_dwCookie = 0;
			m_X10CommandDelegate = null;
			m_X10HelpEventDelegate = null;
		}
	}
	internal sealed partial class _IX10InterfaceEvents_EventProvider: _IX10InterfaceEvents_Event, IDisposable { 
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Every listed sink is advised on m_ConnectionPoint; both fields are null together before
		/// the first add and after full release.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
		private void Init () {
			IConnectionPoint pCP = null;
			// Init asks the container for the connection point of the interface ID built from
			// these bytes.
			Guid tmp_guid = new Guid(new byte[] { 0xaf, 0x00, 0x10, 0x00, 0xef, 0x3d, 0x04, 0x00, 0x10, 0xb6, 0xdc, 0x5b, 0xa6, 0x92, 0xc8, 0x58 });
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid,out pCP);
			m_ConnectionPoint = pCP;
			m_aEventSinkHelpers = new ArrayList();
		}
		public void add_X10Command (_IX10InterfaceEvents_X10CommandEventHandler pDispEventHandler) {
			global::System.Threading.Monitor.Enter(this);
			try {
				// Runs Init only when not connected, so both event kinds share one connection
				// point.
				if (m_ConnectionPoint == null) Init();
				_IX10InterfaceEvents_SinkHelper EventSinkHelper = new _IX10InterfaceEvents_SinkHelper();
				int dwCookie = 0;
				// One advise per add: the same handler added twice is called twice per event and
				// needs two removes.
				m_ConnectionPoint.Advise(EventSinkHelper,out dwCookie);
				EventSinkHelper.m_dwCookie = dwCookie;
				EventSinkHelper.m_X10CommandDelegate = pDispEventHandler;
				m_aEventSinkHelpers.Add(EventSinkHelper);
			} finally {
				global::System.Threading.Monitor.Exit(this);
			}
		}
		public void remove_X10Command (_IX10InterfaceEvents_X10CommandEventHandler pDispEventHandler) {
			global::System.Threading.Monitor.Enter(this);
			try {
				if (m_aEventSinkHelpers != null) {
					int iCount = m_aEventSinkHelpers.Count;
					int index = 0;
					// The do-while runs only after iCount > 0 was checked; it stops at the first
					// sink whose command delegate equals the argument.
					if (iCount > 0)	do {
						_IX10InterfaceEvents_SinkHelper EventSinkHelper = (_IX10InterfaceEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (EventSinkHelper.m_X10CommandDelegate != null && EventSinkHelper.m_X10CommandDelegate.Equals(pDispEventHandler)) {
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
							// Example: with a list of 2, one command sink and one help sink,
							// removing the command sink leaves the connection open; with a list of
							// 1, it is released and reset.
							if (iCount <= 1) {
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						index += 1;
					} while (index < iCount);
				}
			} finally {
				global::System.Threading.Monitor.Exit(this);
			}
		}
		public void add_X10HelpEvent (_IX10InterfaceEvents_X10HelpEventEventHandler pDispEventHandler) {
			global::System.Threading.Monitor.Enter(this);
			try {
				// A help subscription connects too when it is the first add of either kind.
				if (m_ConnectionPoint == null) Init();
				_IX10InterfaceEvents_SinkHelper EventSinkHelper = new _IX10InterfaceEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(EventSinkHelper,out dwCookie);
				EventSinkHelper.m_dwCookie = dwCookie;
				EventSinkHelper.m_X10HelpEventDelegate = pDispEventHandler;
				m_aEventSinkHelpers.Add(EventSinkHelper);
			} finally {
				global::System.Threading.Monitor.Exit(this);
			}
		}
		public void remove_X10HelpEvent (_IX10InterfaceEvents_X10HelpEventEventHandler pDispEventHandler) {
			global::System.Threading.Monitor.Enter(this);
			try {
				if (m_aEventSinkHelpers != null) {
					int iCount = m_aEventSinkHelpers.Count;
					int index = 0;
					if (iCount > 0)	do {
						_IX10InterfaceEvents_SinkHelper EventSinkHelper = (_IX10InterfaceEvents_SinkHelper)m_aEventSinkHelpers[index];
						// Help removal skips command sinks, whose help delegate is null.
						if (EventSinkHelper.m_X10HelpEventDelegate != null && EventSinkHelper.m_X10HelpEventDelegate.Equals(pDispEventHandler)) {
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
							// iCount counts sinks of both kinds and was read before RemoveAt.
							if (iCount <= 1) {
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
						index += 1;
					} while (index < iCount);
				}
			} finally {
				global::System.Threading.Monitor.Exit(this);
			}
		}
		public _IX10InterfaceEvents_EventProvider (Object pContainer) {
			// A COM object lacking IConnectionPointContainer makes this cast throw
			// InvalidCastException.
			m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
		}
		/// <summary>
		/// Unadvises every sink still listed and releases the connection point, under the same
		/// lock as add and remove. The next add runs Init again.
		/// </summary>
		public void Finalize () {
			global::System.Threading.Monitor.Enter(this);
			try {
				if (m_ConnectionPoint != null) {
					foreach (_IX10InterfaceEvents_SinkHelper EventSinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			} finally {
				global::System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Delegates to Finalize; a repeated call finds no connection point and does nothing more.
		/// </summary>
		public void Dispose() {
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
