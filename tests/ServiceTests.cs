/*
 * Tests the service end to end. HostFixture opens it through Program.Host and gives one WCF client
 * that every test in the class shares. Each test calls an operation through that client, then
 * checks the resulting rows directly with a fresh CFTDatabase context. Seed rows come from Stored,
 * and each test marks its data with GUIDs or a random number so its queries pick out only its own
 * rows among any that other tests or runs left behind. StartFirst makes the WSDL test run before
 * the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Transactions;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace CloudForensicServicce.Tests
{
    // Hosts the service as its start program does.
    public class HostFixture : IDisposable
    {
        /// <summary>
        /// This is port 8081, not Main's default of 8080, so the test host does not clash with a
        /// normally started service.
        /// </summary>
        public const string Address = "http://localhost:8081/Service1.svc";
        /// <summary>
        /// Field initializers run before the constructor body. The host is therefore already open,
        /// and its stray transaction already exists, by the time the constructor clears
        /// Transaction.Current.
        /// </summary>
        readonly ServiceHost host = Program.Host(Address);
        public readonly IServiceForensic Client = new ChannelFactory<IServiceForensic>(new BasicHttpBinding(), Address).CreateChannel();

        public HostFixture()
        {
            // Mono's ServiceHost.Open leaves an ambient transaction on this thread, which the tests' own saves would join.
            Transaction.Current = null;
        }

        /// <summary>
        /// As an xUnit class fixture, this runs once, after every test in ServiceTests has
        /// finished.
        /// </summary>
        public void Dispose()
        {
            host.Close();
        }
    }

    // The start test runs first: it fetches the WSDL before any database job has run, as an agent may.
    public class StartFirst : ITestCaseOrderer
    {
        public IEnumerable<T> OrderTestCases<T>(IEnumerable<T> testCases) where T : ITestCase
        {
            // OrderBy sorts false before true. The named test gets the key false and comes first,
            // and because OrderBy is stable the other tests keep their order.
            return testCases.OrderBy(t => t.TestMethod.Method.Name != nameof(ServiceTests.StartServesWsdlAndGetData));
        }
    }

    /// <summary>
    /// xUnit finds the orderer by these full type and assembly name strings, so they must match if
    /// the namespace or assembly is renamed.
    /// </summary>
    [TestCaseOrderer("CloudForensicServicce.Tests.StartFirst", "CloudForensicServicce.Tests")]
    public class ServiceTests : IClassFixture<HostFixture>
    {
        readonly IServiceForensic client;

        public ServiceTests(HostFixture fixture)
        {
            client = fixture.Client;
        }

        /// <summary>
        /// A fresh context adds and saves the row. SaveChanges writes store-generated keys such as
        /// MACHINEID back onto the returned object, and the tests then read those keys.
        /// </summary>
        static T Stored<T>(T row) where T : class
        {
            using (var db = new CFTDatabase())
            {
                db.Set<T>().Add(row);
                db.SaveChanges();
                return row;
            }
        }

        static MACHINE NewMachine()
        {
            // LAST_UPDATE is set to the year 2000 so that LastSyncUpdatesMachineAndLogs can tell
            // the service moved it to now.
            return Stored(new MACHINE { VMSerial = Guid.NewGuid().ToString(), REG_DATE = DateTime.Now, LAST_UPDATE = new DateTime(2000, 1, 1) });
        }

        static ACTIVITY_LOG Report(CFTDatabase db, int machineId)
        {
            // Single throws if the service wrote no Report log for the machine, or more than one,
            // so this helper also acts as an assertion.
            return db.ACTIVITY_LOG.Where(a => a.FK_VM == machineId && a.LOG_TYPE == "Report").ToList().Single();
        }

        [Fact]
        public void StartServesWsdlAndGetData()
        {
            // The WSDL is reachable because Program.Host enables HttpGetEnabled metadata.
            Assert.Contains("IServiceForensic", new WebClient().DownloadString(HostFixture.Address + "?wsdl"));
            Assert.Equal("You entered: 5", client.GetData(5));
            // There is no assertion here; the test passes as long as the call does not throw.
            client.GetForensicCommand("vm"); // a database job still runs once the WSDL has been served
        }

        [Fact]
        public void GetDataUsingDataContractAppendsSuffixAndFaultsOnNull()
        {
            // The default CompositeType is expected to get the suffix, while BoolValue false
            // leaves only "Hello ".
            Assert.Equal("Hello Suffix", client.GetDataUsingDataContract(new CompositeType()).StringValue);
            Assert.Equal("Hello ", client.GetDataUsingDataContract(new CompositeType { BoolValue = false }).StringValue);
            // An exception thrown on the server reaches the client as a FaultException.
            Assert.Throws<FaultException>(() => client.GetDataUsingDataContract(null));
        }

        [Fact]
        public void GetForensicCommandReturnsEveryCommand()
        {
            var command = Stored(new ForensicCommand { Command = "tasklist", Arguments = "/v", FriendlyName = Guid.NewGuid().ToString() });
            // Single with the new CommandID picks out the seeded command from all the commands the
            // service returns.
            var found = client.GetForensicCommand("vm").Single(c => c.CommandID == command.CommandID);
            // Comparing arrays compares them element by element, so one assertion checks all three
            // fields.
            Assert.Equal(new[] { "tasklist", "/v", command.FriendlyName }, new[] { found.Command, found.Arguments, found.FriendlyName });
        }

        [Fact]
        public void LastSyncUpdatesMachineAndLogs()
        {
            var machine = NewMachine();
            client.LastSync(machine.VMSerial);
            using (var db = new CFTDatabase())
            {
                // LAST_UPDATE was seeded as 2000-01-01, so a value within the last minute shows
                // that LastSync wrote it.
                Assert.True(db.MACHINES.First(m => m.MACHINEID == machine.MACHINEID).LAST_UPDATE > DateTime.Now.AddMinutes(-1));
                var info = "VM ID :" + machine.VMSerial + " has been Synced with CFT Portal";
                Assert.Equal("SYNC Alert", db.ACTIVITY_LOG.Where(a => a.FK_VM == machine.MACHINEID && a.LOG_INFO == info).ToList().Single().LOG_TYPE);
            }
            // An unknown serial is expected to fault, not to be ignored.
            Assert.Throws<FaultException>(() => client.LastSync(Guid.NewGuid().ToString()));
        }

        [Fact]
        public void SaveVmResultStoresResultsAndLogs()
        {
            var machine = NewMachine();
            // FK_MACHINE is left unset here, so the check below shows the service fills it in from
            // the serial.
            var results = new List<VM_RESULTS> { new VM_RESULTS { FK_COMMAND = 1, RESULT = "ok", RESULT_DATE = DateTime.Now } };
            Assert.True(client.SaveVmResult(results, machine.VMSerial, new List<USERS_MACHINES> { new USERS_MACHINES { Message = "event" } }));
            using (var db = new CFTDatabase())
            {
                var log = Report(db, machine.MACHINEID);
                // fk_log_id ties the stored result to the machine's Report log.
                Assert.Equal(machine.MACHINEID, db.VM_RESULTS.Where(r => r.fk_log_id == log.LOG_ID).ToList().Single().FK_MACHINE);
                Assert.Equal("event", db.USERS_MACHINES.Where(u => u.fk_log_id == log.LOG_ID).ToList().Single().Message);
            }
        }

        [Fact]
        public void SaveVmResultAnswersFalseForUnknownSerial()
        {
            var result = Guid.NewGuid().ToString();
            // The GUID stored as RESULT marks this row, so the check below finds only it if it was
            // saved.
            Assert.False(client.SaveVmResult(new List<VM_RESULTS> { new VM_RESULTS { RESULT = result } }, Guid.NewGuid().ToString(), new List<USERS_MACHINES>()));
            using (var db = new CFTDatabase())
            {
                Assert.Empty(db.VM_RESULTS.Where(r => r.RESULT == result).ToList());
            }
        }

        [Fact]
        public void LastHostSyncUpdatesHostAndStoresUsage()
        {
            var host = Stored(new HOST { Serial = Guid.NewGuid().ToString(), REG_DATE = DateTime.Now, LAST_UPDATE = DateTime.Now });
            // The expected stored values "2", "2", "1" match 2097152 / 1048576 for RAM, and
            // 2147483648 / 1073741824 and 1073741824 / 1073741824 for the two storage fields.
            client.LastHostSync(new HOST { Serial = host.Serial, CORE = "4", CPU = "Xeon", RAM = "2097152", STORAGE = "2147483648", STORAGE_USED = "1073741824" }, new HOST_USEAGE { CPU = 12.5, MEMEORY = 40 });
            using (var db = new CFTDatabase())
            {
                var stored = db.HOSTs.First(h => h.HOST_ID == host.HOST_ID);
                Assert.Equal(new[] { "4", "Xeon", "2", "2", "1" }, new[] { stored.CORE, stored.CPU, stored.RAM, stored.STORAGE, stored.STORAGE_USED });
                Assert.Equal(12.5, db.HOST_USEAGE.Where(u => u.FK_HOST == host.HOST_ID).ToList().Single().CPU);
                var info = "Host :" + host.HOST_ID + " has been Synced with CFT Portal";
                // The host's sync log is expected to carry no FK_VM.
                Assert.Null(db.ACTIVITY_LOG.Where(a => a.LOG_INFO == info).ToList().Single().FK_VM);
            }
        }

        [Fact]
        public void LastHostSyncStoresNothingForUnknownSerial()
        {
            // The random CPU value marks the usage row that must not be stored.
            var cpu = new Random().NextDouble();
            client.LastHostSync(new HOST { Serial = Guid.NewGuid().ToString() }, new HOST_USEAGE { CPU = cpu });
            using (var db = new CFTDatabase())
            {
                Assert.Empty(db.HOST_USEAGE.Where(u => u.CPU == cpu).ToList());
            }
        }

        [Fact]
        public void SaveSystemLogStoresTheEntry()
        {
            var message = Guid.NewGuid().ToString();
            client.SaveSystemLog(new USERS_MACHINES { Message = message, Source = "agent" });
            using (var db = new CFTDatabase())
            {
                Assert.Equal("agent", db.USERS_MACHINES.Where(u => u.Message == message).ToList().Single().Source);
            }
        }

        [Fact]
        public void SaveVmResultAllCommandStoresTheWholeReport()
        {
            var machine = NewMachine();
            // Unlike SaveVmResult, this call has no serial argument, so the machine is set on the
            // result itself; Report then finds the log through it.
            var results = new List<VM_RESULTS> { new VM_RESULTS { FK_MACHINE = machine.MACHINEID, FK_COMMAND = 1, RESULT = "ok", RESULT_DATE = DateTime.Now } };
            Assert.True(client.SaveVmResultAllCommand(results, new List<TASK_LIST> { new TASK_LIST { ImageName = "agent.exe" } },
                new List<SystemInformation> { new SystemInformation { SName = "agent" } }, new USERS_MACHINES { Message = "event" }));
            using (var db = new CFTDatabase())
            {
                var log = Report(db, machine.MACHINEID);
                var result = db.VM_RESULTS.Where(r => r.fk_log_id == log.LOG_ID).ToList().Single();
                // fk_restult_id links each task and each system information row to the stored
                // result.
                Assert.Equal("agent.exe", db.TASK_LIST.Where(t => t.fk_restult_id == result.RESULT_ID).ToList().Single().ImageName);
                Assert.Equal("agent", db.SystemInformations.Where(i => i.fk_restult_id == result.RESULT_ID).ToList().Single().SName);
                Assert.Equal("event", db.USERS_MACHINES.Where(u => u.fk_log_id == log.LOG_ID).ToList().Single().Message);
            }
        }

        [Fact]
        public void SaveVmResultAllCommandAnswersFalseForEmptyResults()
        {
            // An empty result list is expected to return false.
            Assert.False(client.SaveVmResultAllCommand(new List<VM_RESULTS>(), new List<TASK_LIST>(), new List<SystemInformation>(), new USERS_MACHINES()));
        }
    }
}
