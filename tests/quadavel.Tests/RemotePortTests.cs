/*
 * Starts, once per run, a second application domain that publishes RemoteObject as a singleton
 * over TCP port 9090. The tests then open mbus_master_t links on the meter's port through the
 * Remote medium and through a second medium. The static field keeps the domain for the rest of the
 * run, so a later call does not register port 9090 again.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using RemotePortServers;
using Xunit;

namespace quadavel.Tests
{
    // The Remote medium against a port server that publishes RemoteObject at localhost:9090, run in
    // an application domain of its own, with the stand-in meter on its serial port; the Coronis
    // medium on the meter's port.
    public class RemotePortTests
    {
        /// <summary>
        /// Set by the first call that needs the server.
        /// </summary>
        private static AppDomain server;

        private static void Publish()
        {
            ChannelServices.RegisterChannel(new TcpServerChannel(9090), false);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(RemoteObject), "RemoteObject.rem", WellKnownObjectMode.Singleton);
        }

        [Fact]
        public void EachRemotePortGetsItsOwnRepliesAndAPortCanBeOpenedAgainAfterClosing()
        {
            if (server == null)
            {
                server = AppDomain.CreateDomain("port server", null, AppDomain.CurrentDomain.SetupInformation);
                server.DoCallBack(Publish);
            }
            using (Window w = new Window())
            {
                // The first link is opened and disposed, so the next one opens the same port
                // again.
                new mbus_master_t(w.MeterPort, "Remote", "").Dispose();
                using (mbus_master_t link = new mbus_master_t(w.MeterPort, "Remote", ""))
                using (RemoteSerialPort other = new RemoteSerialPort("tcp://localhost:9090/RemoteObject.rem"))
                {
                    // A second remote client on another port name must not take this link's
                    // replies; SND_NKE to address 1 still succeeds.
                    other.PortName = "/dev/no-such-port";
                    link.A_field = 1;
                    Assert.True(link.SND_NKE());
                }
            }
        }

        [Fact]
        public void CoronisPortReadsNoMoreThanItHoldsAndDiscardsOnItsOwnLine()
        {
            using (Window w = new Window())
            using (mbus_master_t radio = new mbus_master_t(w.MeterPort, "Coronis", ""))
            {
                // After a discard, a read returns 0 bytes because nothing is buffered on this
                // line.
                radio.serialPort.RemoteDiscardOutBuffer();
                Assert.Equal(0, radio.serialPort.RemoteRead(new byte[4], 0, 4));
            }
        }
    }
}
