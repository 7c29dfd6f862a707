/*
 * Checks, through ErrorServicesStub, how handlers on the events interface are connected: raised
 * events reach every added handler, each event reaches only its own handlers, removing one handler
 * leaves the rest connected, and Dispose disconnects all. Handlers log their name and the message
 * text to m_Calls, and the assertions compare that log as a whole, order included.
 */
using System;
using System.Collections.Generic;
using torneTec.CmnDSErrorServicesInterfacesLib.Stubs;
using Xunit;
namespace torneTec.CmnDSErrorServicesInterfacesLib.Tests
{
    // No test removes the last handler: that path releases the connection point with
    // Marshal.ReleaseComObject, which takes only a true COM object.
    public class EventsTests
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so every test starts with its own server
        /// and an empty call list.
        /// </summary>
        private ErrorServicesStub m_Server = new ErrorServicesStub();
        private List<string> m_Calls = new List<string>();

        private static UserMessageInfoStub Message(string Text)
        {
            return new UserMessageInfoStub(Text, "Tests", 7, DsUserErrorTypeConstant.dsuetcWarning, DsUserInterfaceTypeConstant.dsuitcOKCancel);
        }

        /// <summary>
        /// Each call returns a new delegate, so a test that later removes a handler keeps the
        /// returned instance; a fresh one would not match it.
        /// </summary>
        private _IDsUserErrorMessageEvents_OnMessageEventHandler OnMessage(string Name)
        {
            return info => this.m_Calls.Add(Name + ":" + info.GetMessageString());
        }

        private _IDsUserErrorMessageEvents_OnSetErrorInfoEventHandler OnSetErrorInfo(string Name)
        {
            return info => this.m_Calls.Add(Name + ":" + info.GetMessageString());
        }

        [Fact]
        public void OnMessageReachesEveryHandlerUntilItIsRemoved()
        {
            _IDsUserErrorMessageEvents_Event events = this.m_Server.Events;
            _IDsUserErrorMessageEvents_OnMessageEventHandler first = this.OnMessage("first");
            events.OnMessage += first;
            events.OnMessage += this.OnMessage("second");
            this.m_Server.RaiseOnMessage(Message("a"));
            Assert.Equal(new[] { "first:a", "second:a" }, this.m_Calls);
            // Two handlers were added but FindConnectionPoint ran once, so the connection point is
            // looked up a single time and then reused.
            Assert.Equal(1, this.m_Server.FindConnectionPointCount);

            this.m_Calls.Clear();
            events.OnMessage -= first;
            this.m_Server.RaiseOnMessage(Message("b"));
            Assert.Equal(new[] { "second:b" }, this.m_Calls);
            // One sink is left after removing one of two handlers, which shows that each handler
            // has its own sink.
            Assert.Equal(1, this.m_Server.SinkCount);
        }

        [Fact]
        public void OnSetErrorInfoAndOnMessageKeepToTheirOwnHandlers()
        {
            _IDsUserErrorMessageEvents_Event events = this.m_Server.Events;
            _IDsUserErrorMessageEvents_OnSetErrorInfoEventHandler error = this.OnSetErrorInfo("error");
            events.OnMessage += this.OnMessage("message");
            events.OnSetErrorInfo += error;
            events.OnSetErrorInfo += this.OnSetErrorInfo("other error");
            this.m_Server.RaiseOnMessage(Message("a"));
            this.m_Server.RaiseOnSetErrorInfo(Message("b"));
            Assert.Equal(new[] { "message:a", "error:b", "other error:b" }, this.m_Calls);

            this.m_Calls.Clear();
            // Removing delegates that were never added throws nothing and leaves all three sinks
            // advised, one per handler across both events.
            events.OnSetErrorInfo -= this.OnSetErrorInfo("never added");
            events.OnMessage -= this.OnMessage("never added");
            Assert.Equal(3, this.m_Server.SinkCount);
            events.OnSetErrorInfo -= error;
            this.m_Server.RaiseOnMessage(Message("c"));
            this.m_Server.RaiseOnSetErrorInfo(Message("d"));
            Assert.Equal(new[] { "message:c", "other error:d" }, this.m_Calls);
        }

        [Fact]
        public void DisposeDisconnectsEveryHandler()
        {
            _IDsUserErrorMessageEvents_Event events = this.m_Server.Events;
            events.OnMessage += this.OnMessage("message");
            events.OnSetErrorInfo += this.OnSetErrorInfo("error");
            ((IDisposable)events).Dispose();
            // After Dispose, neither raise reaches a handler and the server holds no sinks.
            this.m_Server.RaiseOnMessage(Message("a"));
            this.m_Server.RaiseOnSetErrorInfo(Message("b"));
            Assert.Empty(this.m_Calls);
            Assert.Equal(0, this.m_Server.SinkCount);
        }
    }
}
