/*
 * Exposes the COM connection point for the events interface as the .NET event UpdateStatus. The
 * first add looks up the connection point and creates the helper list. Each add advises a new sink
 * helper and stores its cookie, and each remove unadvises the first helper holding an equal
 * delegate. When the last helper goes, the connection point is released and both fields reset to
 * null, so the next add starts again from the lookup.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace CymeTec.Common {
	internal sealed partial class _IapmUserUpdaterEvents_EventProvider : _IapmUserUpdaterEvents_Event, IDisposable {
		private IConnectionPointContainer m_ConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		public _IapmUserUpdaterEvents_EventProvider(object connectionPointContainer) {
			m_ConnectionPointContainer = (IConnectionPointContainer)connectionPointContainer;
		}

		private void Init() {
			IConnectionPoint connectionPoint = null;
			Guid eventsInterfaceId = new Guid("11471E9B-E02A-41A5-BC6E-8F385EEE50CE");
			m_ConnectionPointContainer.FindConnectionPoint(ref eventsInterfaceId, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		public event _IapmUserUpdaterEvents_UpdateStatusEventHandler UpdateStatus {
			add {
				lock (this) {
					if (m_ConnectionPoint == null) {
						Init();
					}
					_IapmUserUpdaterEvents_SinkHelper helper = new _IapmUserUpdaterEvents_SinkHelper();
					int cookie = 0;
					m_ConnectionPoint.Advise(helper, out cookie);
					helper.m_dwCookie = cookie;
					helper.m_UpdateStatusDelegate = value;
					m_aEventSinkHelpers.Add(helper);
				}
			}
			remove {
				lock (this) {
					if (m_aEventSinkHelpers == null) {
						return;
					}
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++) {
						_IapmUserUpdaterEvents_SinkHelper helper = (_IapmUserUpdaterEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (helper.m_UpdateStatusDelegate != null && helper.m_UpdateStatusDelegate.Equals(value)) {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// count was read before RemoveAt, so this holds only when the removed
							// helper was the sole one. With one handler, count is 1 and the point
							// is released; with two, count is 2 and the point is kept.
							if (count <= 1) {
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		public void Dispose() {
			GC.SuppressFinalize(this);
		}
	}
}
