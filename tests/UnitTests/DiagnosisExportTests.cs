using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using CommonUnit;
using DAL;
using Model.Enum;
using Xunit;

namespace UnitTests
{
    public class DiagnosisExportTests
    {
        /// <summary>
        /// MainFrm's save action (popup action 3): PublicAPI.SendMessage(pubSyncMessageIDMain7)
        /// to DBApp answers 0 (message 102), and what was sent before is on disk.
        /// </summary>
        [Fact]
        public void SaveData_DBAppAnswersZeroWithTheRowsOnDisk()
        {
            string folder = FaultRecordTests.TestFolder("save");
            Assert.True(DBMethod.CreateDBAndTable(folder));
            Process dbApp = Process.Start(Path.Combine(Environment.CurrentDirectory, "DBApp.exe"));
            try
            {
                int answer = -1;
                for (int i = 0; i < 100 && answer != 0; i++)
                {
                    Thread.Sleep(100);
                    answer = PublicAPI.SendMessage(E_SendMessage.ConnectionStr, DBMethod.G_DBConnStr);
                }
                Assert.Equal(0, answer);
                Assert.Equal(0, PublicAPI.SendMessage(E_SendMessage.Execute,
                    "insert into ConfigTree_Table (ID, system_id) values (null, 0)|insert into ConfigTree_Table (ID, system_id) values (null, 1)"));

                Assert.Equal(0, PublicAPI.SendMessage(E_SendMessage.pubSyncMessageIDMain7, "保存数据库"));
                Assert.Equal(2, DBMethod.QueryRecInt("select count(*) from ConfigTree_Table"));
            }
            finally
            {
                dbApp.Kill();
                dbApp.WaitForExit();
            }
        }
    }
}
