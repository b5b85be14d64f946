/*
 * Lets .NET code subscribe to the X10Command and X10HelpEvent events of a COM object through one
 * connection point shared by both. Each add, of either kind, advises a new sink helper and lists
 * it with its cookie. The sink carries only the delegate for the event it was added for and leaves
 * the other null. The source calls both methods on every advised sink, and a sink skips any call
 * whose delegate is null. Removal checks only the matching delegate field, but the last-sink check
 * counts the whole list, so the connection stays open while sinks of either kind remain. Add,
 * remove and Finalize all lock on the provider.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;
namespace DORTAREL { 
	/// <summary>
	/// Handler type for X10Command; the sink forwards its seven arguments to it in the same order.
	/// </summary>
	public delegate void _DIX10InterfaceEvents_X10CommandEventHandler(string Source, EX10Command eCommand, int lHouseCode, EX10Key nKeyState, int lKeyCode, EX10Comm eCommType, object varExtData);
	public delegate void _DIX10InterfaceEvents_X10HelpEventEventHandler(int nCode, int nSubCode);
	[TypeLibType((short)0x1050)]
	[Guid("001000AF-3DEF-0024-10B6-DC5BA692C858")]
	public interface _DIX10InterfaceEvents {
	/// <summary>
	/// Dispatch IDs 1 and 2 route the source's calls to X10Command and X10HelpEvent on the sink.
	/// </summary>
	[DispId(1)]
	void X10Command(string Source, EX10Command eCommand, int lHouseCode, EX10Key nKeyState, int lKeyCode, EX10Comm eCommType, object varExtData);
	[DispId(2)]
	void X10HelpEvent(int nCode, int nSubCode);
	}
	[TypeLibType((short)0x10d0)]
	[ComEventInterface(typeof(_DIX10InterfaceEvents), typeof(_DIX10InterfaceEvents_EventProvider))]
	[Guid("001000AF-3DEF-0024-10B6-DC5BA692C858")]
	public interface _DIX10InterfaceEvents_Event {
	[DispId(1)]
	void add_X10Command(_DIX10InterfaceEvents_X10CommandEventHandler pDispEventHandler);
	[DispId(1)]
	void remove_X10Command(_DIX10InterfaceEvents_X10CommandEventHandler pDispEventHandler);
	[DispId(2)]
	void add_X10HelpEvent(_DIX10InterfaceEvents_X10HelpEventEventHandler pDispEventHandler);
	[DispId(2)]
	void remove_X10HelpEvent(_DIX10InterfaceEvents_X10HelpEventEventHandler pDispEventHandler);
	}
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class _DIX10InterfaceEvents_SinkHelper :_DIX10InterfaceEvents {
		public            int m_dwCookie;
		/// <summary>
		/// At most one of the two delegates is set per sink, by whichever add created it.
		/// </summary>
		public            _DIX10InterfaceEvents_X10CommandEventHandler m_X10CommandDelegate;
		public void X10Command(string Source, EX10Command eCommand, int lHouseCode, EX10Key nKeyState, int lKeyCode, EX10Comm eCommType, object varExtData) {
			if (m_X10CommandDelegate != null) 
				m_X10CommandDelegate(Source,eCommand,lHouseCode,nKeyState,lKeyCode,eCommType,varExtData);
		}
		public            _DIX10InterfaceEvents_X10HelpEventEventHandler m_X10HelpEventDelegate;
		public void X10HelpEvent(int nCode, int nSubCode) {
			// A sink created for X10Command has this delegate null, so help events reaching it are
			// ignored.
			if (m_X10HelpEventDelegate != null) 
				m_X10HelpEventDelegate(nCode,nSubCode);
		}
		internal _DIX10InterfaceEvents_SinkHelper () {
			m_dwCookie = 0;
			m_X10CommandDelegate = null;
			m_X10HelpEventDelegate = null;
		}
	}
	internal sealed partial class _DIX10InterfaceEvents_EventProvider: _DIX10InterfaceEvents_Event, IDisposable { 
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds sinks of both kinds in add order; it is null whenever m_ConnectionPoint is null.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;
		private void Init () {
			IConnectionPoint pCP = null;
			// Interface ID, built from these sixteen bytes, whose connection point Init requests
			// from the container.
			Guid tmp_guid = new Guid(new byte[] { 0xaf, 0x00, 0x10, 0x00, 0xef, 0x3d, 0x24, 0x00, 0x10, 0xb6, 0xdc, 0x5b, 0xa6, 0x92, 0xc8, 0x58 });
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid,out pCP);
			m_ConnectionPoint = pCP;
			m_aEventSinkHelpers = new ArrayList();
		}
		public void add_X10Command (_DIX10InterfaceEvents_X10CommandEventHandler pDispEventHandler) {
			global::System.Threading.Monitor.Enter(this);
			try {
				// The first add of either kind connects; later adds reuse the same connection
				// point.
				if (m_ConnectionPoint == null) Init();
				_DIX10InterfaceEvents_SinkHelper EventSinkHelper = new _DIX10InterfaceEvents_SinkHelper();
				int dwCookie = 0;
				// A new sink per add: adding the same handler twice gives two cookies, and each
				// remove undoes one.
				m_ConnectionPoint.Advise(EventSinkHelper,out dwCookie);
				EventSinkHelper.m_dwCookie = dwCookie;
				EventSinkHelper.m_X10CommandDelegate = pDispEventHandler;
				m_aEventSinkHelpers.Add(EventSinkHelper);
			} finally {
				global::System.Threading.Monitor.Exit(this);
			}
		}
		public void remove_X10Command (_DIX10InterfaceEvents_X10CommandEventHandler pDispEventHandler) {
			global::System.Threading.Monitor.Enter(this);
			try {
				if (m_aEventSinkHelpers != null) {
					int iCount = m_aEventSinkHelpers.Count;
					int index = 0;
					if (iCount > 0)	do {
						_DIX10InterfaceEvents_SinkHelper EventSinkHelper = (_DIX10InterfaceEvents_SinkHelper)m_aEventSinkHelpers[index];
						// A sink added for help events has a null command delegate and is passed
						// over here.
						if (EventSinkHelper.m_X10CommandDelegate != null && EventSinkHelper.m_X10CommandDelegate.Equals(pDispEventHandler)) {
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
							// Counts all sinks, so removing the only command sink keeps the
							// connection while a help sink is still listed; with exactly 1 sink,
							// it is released.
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
		public void add_X10HelpEvent (_DIX10InterfaceEvents_X10HelpEventEventHandler pDispEventHandler) {
			global::System.Threading.Monitor.Enter(this);
			try {
				// Same lazy connect as for X10Command; the help sink shares the connection point
				// and list.
				if (m_ConnectionPoint == null) Init();
				_DIX10InterfaceEvents_SinkHelper EventSinkHelper = new _DIX10InterfaceEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(EventSinkHelper,out dwCookie);
				EventSinkHelper.m_dwCookie = dwCookie;
				EventSinkHelper.m_X10HelpEventDelegate = pDispEventHandler;
				m_aEventSinkHelpers.Add(EventSinkHelper);
			} finally {
				global::System.Threading.Monitor.Exit(this);
			}
		}
		public void remove_X10HelpEvent (_DIX10InterfaceEvents_X10HelpEventEventHandler pDispEventHandler) {
			global::System.Threading.Monitor.Enter(this);
			try {
				if (m_aEventSinkHelpers != null) {
					int iCount = m_aEventSinkHelpers.Count;
					int index = 0;
					if (iCount > 0)	do {
						_DIX10InterfaceEvents_SinkHelper EventSinkHelper = (_DIX10InterfaceEvents_SinkHelper)m_aEventSinkHelpers[index];
						// Equals matches on target and method, so only the first equal help
						// delegate is removed, even if it was added twice.
						if (EventSinkHelper.m_X10HelpEventDelegate != null && EventSinkHelper.m_X10HelpEventDelegate.Equals(pDispEventHandler)) {
							m_aEventSinkHelpers.RemoveAt(index);
							m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
							// As in the command remove, release happens only when the list held
							// just this one sink.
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
		public _DIX10InterfaceEvents_EventProvider (Object pContainer) {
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
					foreach (_DIX10InterfaceEvents_SinkHelper EventSinkHelper in m_aEventSinkHelpers)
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
		/// A second call finds m_ConnectionPoint null and skips the release.
		/// </summary>
		public void Dispose() {
			Finalize();
			GC.SuppressFinalize(this);
		}
	}
}
