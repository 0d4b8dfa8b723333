namespace PowerStation.Tests
{
    using System;
    using System.Collections.Concurrent;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.Serialization.Json;
    using System.ServiceModel;
    using System.Text;
    using System.Threading;
    using PowerStation.Web.BrowserController;
    using PowerStation.Web.Duplex;
    using PowerStation.Web.Model;
    using PowerStationClient.BrowserReference;
    using PowerStationClient.DuplexReference;
    using PowerStationServer.Model;
    using Xunit;

    /// <summary>
    /// Hosts the two real services in-process, on loopback ports of the tests' own
    /// </summary>
    public sealed class ServicesFixture : IDisposable
    {
        /// <summary>
        /// These ports differ from the host program's 62115 and 4502, so the tests can run while
        /// that host is running.
        /// </summary>
        public const string DuplexAddress = "http://localhost:62117/Duplex/DuplexController.svc";
        public const string NotificationAddress = "net.tcp://localhost:4512/BrowserController/DBNotificationService.svc";

        /// <summary>
        /// Both hosts live for the whole test class, so BrowserHelper's static station list is
        /// shared by every test in it.
        /// </summary>
        readonly ServiceHost duplexHost = new ServiceHost(typeof(DuplexController));
        readonly ServiceHost notificationHost = new ServiceHost(typeof(DBNotificationService));

        public ServicesFixture()
        {
            duplexHost.AddServiceEndpoint(typeof(PowerStation.Web.Duplex.IDuplexController), new BasicHttpBinding(), DuplexAddress);
            notificationHost.AddServiceEndpoint(typeof(IDBNotificationService), new NetTcpBinding(SecurityMode.None), NotificationAddress);
            duplexHost.Open();
            notificationHost.Open();
        }

        public void Dispose()
        {
            notificationHost.Abort();
            duplexHost.Abort();
        }
    }

    /// <summary>
    /// A station page: subscribes on the BrowserReference contract and records what the callback brings
    /// </summary>
    sealed class StationPage : DBNotificationCallback, IDisposable
    {
        readonly DBNotification channel;
        readonly BlockingCollection<string> received = new BlockingCollection<string>();
        string name;

        public StationPage()
        {
            // InstanceContext(this) routes the service's callbacks to this page's
            // SendNotificationToClients.
            channel = new DuplexChannelFactory<DBNotification>(new InstanceContext(this), new NetTcpBinding(SecurityMode.None), new EndpointAddress(ServicesFixture.NotificationAddress)).CreateChannel();
        }

        public void SendNotificationToClients(string data)
        {
            // Callbacks arrive on service threads, and the BlockingCollection lets Next wait for
            // them with a time limit.
            received.Add(data);
        }

        public void Subscribe(string name)
        {
            this.name = name;
            channel.EndSubscribeToNotifications(channel.BeginSubscribeToNotifications(name, null, null));
        }

        public void Unsubscribe()
        {
            channel.EndUnsubscribeToNotifications(channel.BeginUnsubscribeToNotifications(null, null));
        }

        /// <summary>
        /// The next message that arrives, or null when none comes within the seconds given
        /// </summary>
        public string Next(int seconds = 10)
        {
            string data;
            return received.TryTake(out data, TimeSpan.FromSeconds(seconds)) ? data : null;
        }

        /// <summary>
        /// Leaves as the station page does when it exits: unsubscribes.
        /// The channel stays open: under Mono, dropping a net.tcp duplex channel can stall the next one that opens
        /// </summary>
        public void Dispose()
        {
            Unsubscribe();
            // Waits until the name is gone, so that a later subscription under the same name is
            // not refused as a duplicate.
            PowerStationTests.WaitUntilConnected(name, false);
        }
    }

    /// <summary>
    /// A station's callback channel as the service holds it: counts what it gets, and throws as a closed channel does
    /// </summary>
    sealed class StationChannel : IDBNotificationCallbackContract
    {
        /// <summary>
        /// This is a field and not a property, so that Interlocked.Increment can take it by ref
        /// while broadcasts run concurrently.
        /// </summary>
        public int Received;
        public bool Closed;

        public void SendNotificationToClients(string data)
        {
            if (Closed)
                throw new CommunicationObjectAbortedException();
            Interlocked.Increment(ref Received);
        }
    }

    public class PowerStationTests : IClassFixture<ServicesFixture>
    {
        #region Helpers

        /// <summary>
        /// xUnit builds a new test class instance per test, so each test gets its own client, and
        /// GetValueCompleted handlers never pile up.
        /// </summary>
        readonly DuplexControllerClient admin = new DuplexControllerClient(new BasicHttpBinding(), new EndpointAddress(ServicesFixture.DuplexAddress));

        /// <summary>
        /// The JSON that the admin's TabContents sends for a station
        /// </summary>
        static string Json(string browserKey, OperationType operation)
        {
            var info = new ClientBrowserInfo { BrowserKey = browserKey, GaugeValue = 42, NotificationMessage = "Hello " + browserKey, PopupType = PopupStatus.AlertPopup, CurrentStatus = CurrentStatus.Off, Operation = operation };
            var stream = new MemoryStream();
            new DataContractJsonSerializer(typeof(ClientBrowserInfo)).WriteObject(stream, info);
            // Pages compare this string exactly, so the service must pass the data through
            // unchanged.
            return Encoding.UTF8.GetString(stream.ToArray());
        }

        /// <summary>
        /// Waits, bounded, until BrowserHelper lists the station or not
        /// </summary>
        internal static void WaitUntilConnected(string name, bool connected)
        {
            var watch = Stopwatch.StartNew();
            while (BrowserHelper.IsClientConnected(name) != connected && watch.Elapsed < TimeSpan.FromSeconds(10))
                Thread.Sleep(20);
            // The check is repeated after the timeout, so a station that never changes state fails
            // with the real value.
            Assert.Equal(connected, BrowserHelper.IsClientConnected(name));
        }

        /// <summary>
        /// Sends a gauge to the station, and checks that it is the next message the page gets
        /// </summary>
        void AssertGaugeReaches(string station, StationPage page)
        {
            string gauge = Json(station, OperationType.Gauge);
            // The call is one-way and is not awaited, so delivery is only observed through
            // page.Next's 10-second wait.
            admin.SendTriggerAuditDataAsync(gauge, station);
            Assert.Equal(gauge, page.Next());
        }

        /// <summary>
        /// Broadcasts, and checks that the broadcast is the next message the page gets: nothing sent to it before
        /// </summary>
        void AssertNextIsBroadcast(StationPage page)
        {
            // An empty key means every station, as MessageWithEmptyKeyReachesEveryStation shows.
            string power = Json("", OperationType.PowerSupply);
            admin.SendTriggerAuditDataAsync(power, "");
            Assert.Equal(power, page.Next());
        }

        static StationPage Open(string name)
        {
            var page = new StationPage();
            page.Subscribe(name);
            // The service may list the station only after the subscribe call returns, and a send
            // before that would miss it.
            WaitUntilConnected(name, true);
            return page;
        }

        #endregion

        #region Sending

        [Fact]
        public void MessageForOneStationReachesThatStationOnly()
        {
            using (var north = Open("North"))
            using (var south = Open("South"))
            {
                AssertGaugeReaches("North", north);

                // South's first message is the broadcast that followed, not North's gauge
                AssertNextIsBroadcast(south);
            }
        }

        [Fact]
        public void MessageWithEmptyKeyReachesEveryStation()
        {
            using (var east = Open("East"))
            using (var west = Open("West"))
            {
                string notification = Json("East", OperationType.Notification);
                admin.SendTriggerAuditDataAsync(notification, "");
                Assert.Equal(notification, east.Next());
                Assert.Equal(notification, west.Next());
            }
        }

        [Fact]
        public void MessageForStationNeverSubscribedReachesNobodyAndLaterSendsGoOn()
        {
            using (var harbour = Open("Harbour"))
            {
                // A key with no station must neither throw nor block, and the gauge to Harbour
                // checks that sending still works.
                admin.SendTriggerAuditDataAsync(Json("Nowhere", OperationType.Gauge), "Nowhere");
                AssertGaugeReaches("Harbour", harbour);
            }
        }

        [Fact]
        public void BroadcastGoesOnPastAStationWhoseChannelHasClosed()
        {
            var hill = new StationChannel();
            var dale = new StationChannel();
            string power = Json("", OperationType.PowerSupply);
            BrowserHelper.AddCallbackChannel("Hill", hill);
            BrowserHelper.AddCallbackChannel("Dale", dale);

            // Each in turn is the closed one, so in one of the broadcasts the other comes after it
            hill.Closed = true;
            new DuplexController().SendTriggerAuditData(power, "");
            hill.Closed = false;
            dale.Closed = true;
            new DuplexController().SendTriggerAuditData(power, "");
            // The channels are removed before the asserts, so that a failed assert does not leave
            // them in the shared list.
            BrowserHelper.DeleteClient("Hill");
            BrowserHelper.DeleteClient("Dale");

            // Hill's one message comes from the second broadcast, so a channel that threw is
            // expected to stay listed.
            Assert.Equal(1, hill.Received);
            Assert.Equal(1, dale.Received);
        }

        [Fact]
        public void BroadcastWhileStationsComeAndGoReachesTheStationThatStays()
        {
            var steady = new StationChannel();
            string gauge = Json("", OperationType.Gauge);
            BrowserHelper.AddCallbackChannel("Steady", steady);
            var passing = new Thread(() =>
            {
                // Many add and delete cycles keep the list changing throughout the broadcasts
                // below.
                for (int i = 0; i < 20000; i++)
                {
                    BrowserHelper.AddCallbackChannel("Passing " + i, new StationChannel());
                    BrowserHelper.DeleteClient("Passing " + i);
                }
            });
            passing.Start();
            int broadcasts = 0;
            // Broadcasts for as long as stations come and go
            while (passing.IsAlive)
            {
                // Each broadcast walks the list while it changes, and must neither throw nor skip
                // Steady.
                new DuplexController().SendTriggerAuditData(gauge, "");
                broadcasts++;
            }
            BrowserHelper.DeleteClient("Steady");

            // Steady must get every broadcast exactly once.
            Assert.Equal(broadcasts, steady.Received);
        }

        #endregion

        #region Subscriptions

        [Fact]
        public void UnsubscribedStationIsGoneAndCanSubscribeAgain()
        {
            using (var first = Open("Valley"))
            {
                first.Unsubscribe();
                WaitUntilConnected("Valley", false);
                using (var second = Open("Valley"))
                {
                    AssertGaugeReaches("Valley", second);

                    AssertNextIsBroadcast(second);
                    // A short wait is used here because no message is expected.
                    Assert.Null(first.Next(1));
                }
            }
        }

        [Fact]
        public void DuplicateNameIsRefusedAndItsUnsubscribeLeavesTheFirst()
        {
            using (var first = Open("Ridge"))
            using (var duplicate = Open("Ridge"))
            {
                duplicate.Unsubscribe();
                // Subscribing under a new name and waiting for it shows that the duplicate's
                // unsubscribe was handled before Ridge is checked.
                duplicate.Subscribe("Ridge Marker");
                WaitUntilConnected("Ridge Marker", true);
                // The refused duplicate's unsubscribe must not remove the first Ridge.
                Assert.True(BrowserHelper.IsClientConnected("Ridge"));

                AssertGaugeReaches("Ridge", first);

                // The refused page's first message is the broadcast that followed, not Ridge's gauge
                AssertNextIsBroadcast(duplicate);
            }
        }

        [Fact]
        public void GetValueReturnsTheStationThatSubscribedLast()
        {
            // xUnit runs the tests of one class one after another, so no other test subscribes in
            // between.
            using (Open("Meadow"))
            {
                string value = null;
                var done = new ManualResetEventSlim();
                admin.GetValueCompleted += (sender, e) => { value = e.Result; done.Set(); };
                admin.GetValueAsync();
                Assert.True(done.Wait(TimeSpan.FromSeconds(10)));
                Assert.Equal("Meadow", value);
            }
        }

        #endregion
    }
}
