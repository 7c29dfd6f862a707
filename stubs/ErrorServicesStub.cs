// Stand-in for the error-services COM server, which is not part of this project and is not
// rebuilt. It plays the server's part for the example and the tests: a connection point container
// with one connection point for _IDsUserErrorMessageEvents, methods that raise OnMessage and
// OnSetErrorInfo on every advised sink, the events interface that the runtime would build from the
// ComEventInterface attribute, and a plain message object.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace torneTec.CmnDSErrorServicesInterfacesLib.Stubs
{
    public sealed class ErrorServicesStub : IConnectionPointContainer, IConnectionPoint
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        private Dictionary<int, _IDsUserErrorMessageEvents> m_Sinks = new Dictionary<int, _IDsUserErrorMessageEvents>();
        private int m_LastCookie;
        private _IDsUserErrorMessageEvents_Event m_Events;

        public int FindConnectionPointCount { get; private set; }

        public int SinkCount
        {
            get { return this.m_Sinks.Count; }
        }

        /// <summary>
        /// What the runtime does when a COM object is cast to the events interface: it creates the
        /// EventProvider named by the interface's ComEventInterface attribute, with the object as
        /// argument, once per object.
        /// </summary>
        public _IDsUserErrorMessageEvents_Event Events
        {
            get
            {
                if (this.m_Events == null)
                {
                    ComEventInterfaceAttribute attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_IDsUserErrorMessageEvents_Event), typeof(ComEventInterfaceAttribute));
                    this.m_Events = (_IDsUserErrorMessageEvents_Event)Activator.CreateInstance(attribute.EventProvider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
                }
                return this.m_Events;
            }
        }

        public void RaiseOnMessage(IDsUserMessageInfo UserMessageInfo)
        {
            foreach (_IDsUserErrorMessageEvents sink in new List<_IDsUserErrorMessageEvents>(this.m_Sinks.Values))
            {
                sink.OnMessage(UserMessageInfo);
            }
        }

        public void RaiseOnSetErrorInfo(IDsUserMessageInfo UserMessageInfo)
        {
            foreach (_IDsUserErrorMessageEvents sink in new List<_IDsUserErrorMessageEvents>(this.m_Sinks.Values))
            {
                sink.OnSetErrorInfo(UserMessageInfo);
            }
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            this.FindConnectionPointCount++;
            if (riid != typeof(_IDsUserErrorMessageEvents).GUID)
            {
                throw new COMException("No connection point for this interface.", CONNECT_E_NOCONNECTION);
            }
            ppCP = this;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = ++this.m_LastCookie;
            this.m_Sinks.Add(pdwCookie, (_IDsUserErrorMessageEvents)pUnkSink);
        }

        public void Unadvise(int dwCookie)
        {
            if (!this.m_Sinks.Remove(dwCookie))
            {
                throw new COMException("No connection for this cookie.", CONNECT_E_NOCONNECTION);
            }
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = typeof(_IDsUserErrorMessageEvents).GUID;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = this;
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// Stand-in for the server's message object: it holds what it was made with, and the handler
    /// answers through Result.
    /// </summary>
    public sealed class UserMessageInfoStub : IDsUserMessageInfo
    {
        private string m_Text;

        public UserMessageInfoStub(string Text, string ModuleName, uint MessageID, DsUserErrorTypeConstant ErrorType, DsUserInterfaceTypeConstant UIType)
        {
            this.m_Text = Text;
            this.ModuleName = ModuleName;
            this.MessageID = MessageID;
            this.ErrorType = ErrorType;
            this.UIType = UIType;
        }

        public DsUserInterfaceTypeConstant UIType { get; set; }
        public DsUserInterfaceResultConstant Result { get; set; }
        public string ModuleName { get; private set; }
        public uint MessageID { get; private set; }
        public DsUserErrorTypeConstant ErrorType { get; private set; }
        public object Parameters { get { return null; } }
        public IDsUserErrorInfos SubErrors { get { return null; } }

        public string GetMessageString()
        {
            return this.m_Text;
        }

        public string GetMessageStringEx(string Language)
        {
            return this.m_Text;
        }
    }
}
