using System;
using System.Collections.Generic;
using System.Threading;
using Newtonsoft.Json;
using QuanoVio.CephNex.Common.Helper;
using QuanoVio.CephNex.EntityVO;
using QuanoVio.CephPro.UtilityTool.SignalR;
using Xunit;

namespace QuanoVio.Tests
{
    [Collection(ServerCollection.Name)]
    public class ServerTests
    {
        private const string SignalRUser = "signal-user";
        private readonly ServerFixture server;

        public ServerTests(ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void SyncedPatientIsListedForItsDoctor()
        {
            var token = server.Token();
            var patientId = Guid.NewGuid().ToString("N");
            var now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.ff");
            // The body DataSync.StructAutoSync sends: each table's new rows as one JSON text.
            var sync = new Dictionary<string, object>
            {
                { "userId", ServerFixture.UserId },
                { "cloudAddDatas", new Dictionary<string, string>
                {
                    { "patient", JsonConvert.SerializeObject(new[] { new { id = patientId, code = "P-7", patient_name = "Zhang San", createtime = now, updatetime = now, is_delete = 0 } }) },
                    { "doctor_patient", JsonConvert.SerializeObject(new[] { new { id = Guid.NewGuid().ToString("N"), user_id = ServerFixture.UserId, patient_id = patientId, createtime = now, updatetime = now, is_delete = 0 } }) }
                } },
                { "cloudEditDatas", new Dictionary<string, string>() },
                { "cloudSpaceUsage", 0 }
            };

            var sent = HttpWebHelper.Post<string>(server.BaseUrl + "syncApi/CephNEXClientSyncService/SyncClientToClud", JsonConvert.SerializeObject(sync), token, true);
            var listed = HttpWebHelper.HttpWebRequestGet<List<PatientVO>>(server.BaseUrl + "api/CephNEXService/QueryPatientList",
                new Dictionary<string, string> { { "code", "P-7" } }, token);

            Assert.True(sent.Success, sent.Error?.Message);
            var patient = Assert.Single(listed.ResultInfo);
            Assert.Equal(patientId, patient.Id);
            Assert.Equal("Zhang San", patient.PatientName);
        }

        [Fact]
        public void RequestWithoutATokenFailsInsteadOfThrowing()
        {
            var listed = HttpWebHelper.HttpWebRequestGet<List<PatientVO>>(server.BaseUrl + "api/CephNEXService/QueryPatientList");

            Assert.False(listed.Success);
            Assert.Null(listed.ResultInfo);
        }

        /// <summary>Connects the program's hub connection to the "socket" hub as SignalRUser and
        /// pushes a message until the monitor has it (the server joins the user's group just after
        /// the connection starts).</summary>
        private void PushUntil(ManualResetEventSlim received)
        {
            for (var i = 0; i < 50 && !received.IsSet; i++)
            {
                server.Push("socket", SignalRUser, "message", "{\"aiType\":\"classifyCephNEX\"}");
                received.Wait(200);
            }
        }

        [Fact]
        public void HubMessageReachesTheRegisteredMonitor()
        {
            var helper = SignalRHelper.GetInstrance();
            helper.ConnectAsync(server.BaseUrl + "socket?userId=" + SignalRUser).Wait();
            string got = null;
            var received = new ManualResetEventSlim();
            helper.RegisterMonitor<string>("message", m => { got = m; received.Set(); });

            PushUntil(received);

            Assert.Equal("{\"aiType\":\"classifyCephNEX\"}", got);
        }

        [Fact]
        public void SecondMonitorForAMethodReplacesTheFirst()
        {
            var helper = SignalRHelper.GetInstrance();
            helper.ConnectAsync(server.BaseUrl + "socket?userId=" + SignalRUser).Wait();
            var first = 0;
            var received = new ManualResetEventSlim();
            helper.RegisterMonitor<string>("message", m => Interlocked.Increment(ref first));
            helper.RegisterMonitor<string>("message", m => received.Set());

            PushUntil(received);

            Assert.True(received.IsSet);
            Assert.Equal(0, first);
        }
    }
}
