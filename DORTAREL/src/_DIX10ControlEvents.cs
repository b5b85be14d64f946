/*
 * Lets .NET code subscribe to the X10Command event of a COM object through its connection point.
 * Adding a handler wraps it in a new sink helper, advises the connection point with that sink and
 * keeps the returned cookie with the handler in a list. The COM source then calls X10Command on
 * the sink, which forwards the arguments to the stored delegate. Removing a handler finds the
 * first sink with an equal delegate and unadvises its cookie; if that sink was the last, it also
 * releases the connection point and list. Add, remove and Finalize all lock on the provider
 * instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;
namespace DORTAREL { 
	/// <summary>
	/// Shared by the COM event method and the handler the sink forwards to, with the arguments in
	/// the same order.
	/// </summary>
	public delegate void _DIX10ControlEvents_X10CommandEventHandler(string Source, EX10Command eCommand, int lHouseCode, EX10Key nKeyState, int lKeyCode, EX10Comm eCommType, object varExtData);
	[TypeLibType((short)0x1050)]
	[Guid("001000AF-3DEF-0002-10B6-DC5BA692C858")]
	public interface _DIX10ControlEvents {
	[DispId(0x001470d8)]
		void X10Command(string Source, EX10Command eCommand, int lHouseCode, EX10Key nKeyState, int lKeyCode, EX10Comm eCommType, object varExtData);
	}
	[TypeLibType((short)0x10d0)]
	[ComEventInterface(typeof(_DIX10ControlEvents), typeof(_DIX10ControlEvents_EventProvider))]
	[Guid("001000AF-3DEF-0002-10B6-DC5BA692C858")]
	public interface _DIX10ControlEvents_Event {
	[DispId(0x001470d8)]
		void add_X10Command(_DIX10ControlEvents_X10CommandEventHandler pDispEventHandler);
	[DispId(0x001470d8)]
		void remove_X10Command(_DIX10ControlEvents_X10CommandEventHandler pDispEventHandler);
	}
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _DIX10ControlEvents_SinkHelper :_DIX10ControlEvents {
		public            int m_dwCookie;
		public            _DIX10ControlEvents_X10CommandEventHandler m_X10CommandDelegate;
		public void X10Command(string Source, EX10Command eCommand, int lHouseCode, EX10Key nKeyState, int lKeyCode, EX10Comm eCommType, object varExtData) {
			// Events that arrive while no handler is set are dropped.
			if (m_X10CommandDelegate != null) 
				m_X10CommandDelegate(Source,eCommand,lHouseCode,nKeyState,lKeyCode,eCommType,varExtData);
		}
		internal _DIX10ControlEvents_SinkHelper () {
			m_dwCookie = 0;
			m_X10CommandDelegate = null;
		}
	}
	internal sealed partial class _DIX10ControlEvents_EventProvider: _DIX10ControlEvents_Event, IDisposable { 
		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null before the first add and after the last remove or Finalize; add checks it to decide
		/// whether to run Init.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
		private void Init () {
			IConnectionPoint pCP = null;
			// The connection point is looked up by the interface ID built from these sixteen
			// bytes.
			Guid tmp_guid = new Guid(new byte[] { 0xaf, 0x00, 0x10, 0x00, 0xef, 0x3d, 0x02, 0x00, 0x10, 0xb6, 0xdc, 0x5b, 0xa6, 0x92, 0xc8, 0x58 });
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid,out pCP);
			m_ConnectionPoint = pCP;
			m_aEventSinkHelpers = new ArrayList();
		}
		public void add_X10Command (_DIX10ControlEvents_X10CommandEventHandler pDispEventHandler) {
			global::System.Threading.Monitor.Enter(this);
			try {
				// Connects on the first subscription, and again on the first one after everything
				// was released.
				if (m_ConnectionPoint == null) Init();
				_DIX10ControlEvents_SinkHelper EventSinkHelper = new _DIX10ControlEvents_SinkHelper();
				int dwCookie = 0;
				// Each add advises its own sink, so adding one delegate twice makes two
				// connections and needs two removes.
				m_ConnectionPoint.Advise(EventSinkHelper,out dwCookie);
				EventSinkHelper.m_dwCookie = dwCookie;
				EventSinkHelper.m_X10CommandDelegate = pDispEventHandler;
				m_aEventSinkHelpers.Add(EventSinkHelper);
			} finally {
				global::System.Threading.Monitor.Exit(this);
			}
		}
		public void remove_X10Command (_DIX10ControlEvents_X10CommandEventHandler pDispEventHandler) {
			global::System.Threading.Monitor.Enter(this);
			try {
				if (m_aEventSinkHelpers != null) {
					int iCount = m_aEventSinkHelpers.Count;
					int index = 0;
					// Only the first match is removed; delegate Equals compares target and method,
					// so a new delegate for the same method also matches.
					if (iCount > 0)	do {
						_DIX10ControlEvents_SinkHelper EventSinkHelper = (_DIX10ControlEvents_SinkHelper)m_aEventSinkHelpers[index];
						if (EventSinkHelper.m_X10CommandDelegate != null && EventSinkHelper.m_X10CommandDelegate.Equals(pDispEventHandler)) {
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
							// iCount was read before RemoveAt: with 1 sink listed, removing it
							// releases the connection point; with 3, the other 2 stay connected.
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
		public _DIX10ControlEvents_EventProvider (Object pContainer) {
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
					foreach (_DIX10ControlEvents_SinkHelper EventSinkHelper in m_aEventSinkHelpers)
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
		/// A second call finds m_ConnectionPoint null and does nothing.
		/// </summary>
		public void Dispose() {
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
