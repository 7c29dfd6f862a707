using System;
using System.Runtime.InteropServices;
namespace torneTec.CmnDSErrorServicesInterfacesLib
{
    internal sealed partial class _IDsUserErrorMessageEvents_EventProvider
    {
        event _IDsUserErrorMessageEvents_OnMessageEventHandler _IDsUserErrorMessageEvents_Event.OnMessage
        {
            add { this.add_OnMessage(value); }
            remove { this.remove_OnMessage(value); }
        }

        event _IDsUserErrorMessageEvents_OnSetErrorInfoEventHandler _IDsUserErrorMessageEvents_Event.OnSetErrorInfo
        {
            add { this.add_OnSetErrorInfo(value); }
            remove { this.remove_OnSetErrorInfo(value); }
        }

        /// <summary>
        /// Called by Dispose: Unadvises every helper still connected and releases the connection
        /// point. It lets no exception escape. Being a plain method, it is not run by the garbage
        /// collector.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (this.m_ConnectionPoint != null)
                    {
                        foreach (_IDsUserErrorMessageEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                        {
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        }
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                        this.m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
