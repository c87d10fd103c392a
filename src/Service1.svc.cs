/*
 * Implements the forensic WCF contract over CFTDatabase, opening a fresh context per call, so
 * calls share no state. Sync operations stamp LAST_UPDATE on a MACHINE or HOST and append an
 * ACTIVITY_LOG entry; result operations insert one ACTIVITY_LOG first, then link results and event
 * logs to its LOG_ID and task and system rows to a RESULT_ID. Result operations run in a
 * transaction and report failure as false, while the other operations let exceptions reach the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CloudForensicServicce
{
    public class Service1 : IServiceForensic
    {
        public string GetData(int value)
        {
            // For example, 5 yields "You entered: 5".
            return string.Format("You entered: {0}", value);
        }

        public void LastSync(string VM)
        {
            using (var db = new CFTDatabase())
            {
                // First throws when no machine has this serial, and nothing is written in that
                // case.
                var machine = db.MACHINES.First(s=>s.VMSerial==VM);
                machine.LAST_UPDATE=System.DateTime.Now;
                // The two saves are separate, so the new LAST_UPDATE stays stored even if adding
                // the log entry fails.
                db.SaveChanges();
                db.ACTIVITY_LOG.Add( new ACTIVITY_LOG{ FK_VM=machine.MACHINEID,LOG_INFO="VM ID :"+  VM+ " has been Synced with CFT Portal",LOG_START=System.DateTime.Now,LOG_TYPE="SYNC Alert"});
                db.SaveChanges();
            }
        }

        public void SaveSystemLog(USERS_MACHINES machines)
        {
            using (var db = new CFTDatabase())
            {
                // The entry is inserted as sent, so its own fk_log_id decides whether it links to
                // an activity log.
                db.USERS_MACHINES.Add(machines);
                db.SaveChanges();
            }
        }

        public void LastHostSync(HOST host,HOST_USEAGE hostusage)
        {
            try
            {
                using (var db = new CFTDatabase())
                {
                    hostusage.USEAGE_DATE = System.DateTime.Now;
                    var hostdb = db.HOSTs.FirstOrDefault(s => s.Serial == host.Serial);
                    // A serial with no stored host leaves the database untouched and returns
                    // normally.
                    if (hostdb != null)
                    {
                        // Copies the stored id onto the incoming host so the log text below names
                        // it.
                        host.HOST_ID = hostdb.HOST_ID;
                        hostdb.LAST_UPDATE = System.DateTime.Now;
                        hostdb.CORE = host.CORE;
                        hostdb.CPU = host.CPU;
                        // Incoming sizes are numeric strings divided and rounded to two decimals,
                        // e.g. RAM "16777216" becomes "16" and STORAGE "536870912000" becomes
                        // "500"; double.Parse throws on other text.
                        hostdb.RAM = System.Math.Round(double.Parse(host.RAM) / 1048576, 2).ToString();
                        hostdb.STORAGE = System.Math.Round(double.Parse(host.STORAGE) / 1073741824, 2).ToString();
                        hostdb.STORAGE_USED = System.Math.Round(double.Parse(hostdb.STORAGE) - double.Parse(host.STORAGE_USED) / 1073741824, 2).ToString();
                        db.SaveChanges();
                        db.ACTIVITY_LOG.Add(new ACTIVITY_LOG { LOG_INFO = "Host :" + host.HOST_ID.ToString() + " has been Synced with CFT Portal", LOG_START = System.DateTime.Now, LOG_TYPE = "SYNC Alert" });
                        // FK_HOST is taken from the stored row, so any client value is replaced.
                        hostusage.FK_HOST = hostdb.HOST_ID;
                        db.HOST_USEAGE.Add(hostusage);
                        db.SaveChanges();
                    }
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public CompositeType GetDataUsingDataContract(CompositeType composite)
        {
            if (composite == null)
            {
                throw new ArgumentNullException("composite");
            }
            if (composite.BoolValue)
            {
                // With the default StringValue "Hello " this gives "Hello Suffix".
                composite.StringValue += "Suffix";
            }
            return composite;
        }



        public List<Commands> GetForensicCommand(string VM)
        {
            using (var db = new CFTDatabase())
            {
                // ToList loads every command row before each is copied into a Commands contract,
                // so no entity objects leave the context.
                return db.ForensicCommands.ToList().Select(s => new Commands { Arguments = s.Arguments, Command = s.Command, FriendlyName = s.FriendlyName, CommandID = s.CommandID }).ToList();
            }
        }

        public bool SaveVmResult(List<VM_RESULTS> results, string VMSerial, List<USERS_MACHINES> Logs)
        {

            try
            {
                // Disposing the transaction without Commit, as on the early return or an
                // exception, rolls back every save made inside it.
                using (var db = new CFTDatabase())
                using (var transaction = db.Database.BeginTransaction())
                {
                    var vm = db.MACHINES.FirstOrDefault(s => s.VMSerial == VMSerial);
                    if (vm == null)
                    {
                        return false;
                    }
                    // The log text uses the client's FK_MACHINE from the first result, read before
                    // the loop below replaces it; an empty results list throws here and the call
                    // returns false.
                    var activityLog = new ACTIVITY_LOG { FK_VM=vm.MACHINEID, LOG_INFO = "VM ID :" + results.First().FK_MACHINE.ToString() + " Forensic Analysis report available on CFT Portal", LOG_START = System.DateTime.Now, LOG_TYPE = "Report" };
                    db.ACTIVITY_LOG.Add(activityLog);
                    // Saved first so activityLog.LOG_ID holds its stored value before results and
                    // logs reference it.
                    db.SaveChanges();
                    foreach (var r in results)
                    {
                        // Each result's machine is set to the one found by serial.
                        r.FK_MACHINE = vm.MACHINEID;
                        r.fk_log_id = activityLog.LOG_ID;
                    }
                   
                    db.VM_RESULTS.AddRange(results);
                    db.SaveChanges();
                    foreach (var log in Logs)
                    {
                        log.fk_log_id = activityLog.LOG_ID;
                    }
                    db.USERS_MACHINES.AddRange(Logs);
                    db.SaveChanges();
                    transaction.Commit();
                    return true;
                }
            } catch (System.Exception)
            {
                return false;
            }
        }

        public bool SaveVmResultAllCommand(List<VM_RESULTS> results, List<TASK_LIST> tasKList, List<SystemInformation> systemInformation,USERS_MACHINES Log)
        {
            try
            {
                using (var db = new CFTDatabase())
                using (var transaction = db.Database.BeginTransaction())
                {
                    // Unlike SaveVmResult, the machine comes from the first result's FK_MACHINE
                    // with no lookup, used as sent.
                    var activityLog = new ACTIVITY_LOG { FK_VM = results.First().FK_MACHINE, LOG_INFO = "VM ID :" + results.First().FK_MACHINE.ToString() + " Forensic Analysis report available on CFT Portal", LOG_START = System.DateTime.Now, LOG_TYPE = "Report" };
                    db.ACTIVITY_LOG.Add(activityLog);
                    db.SaveChanges();
                    foreach (var r in results)
                    {
                        r.fk_log_id = activityLog.LOG_ID;
                    }
                    db.VM_RESULTS.AddRange(results);
                    // This save fills RESULT_ID on the results, which the task and system rows
                    // below need.
                    db.SaveChanges();
                    foreach (var t in tasKList)
                    {
                        // Every task row, and below every system row, is tied to the first result
                        // only, whatever the number of results.
                        t.fk_restult_id = results.First().RESULT_ID;
                    }
                    db.TASK_LIST.AddRange(tasKList);
                    foreach (var s in systemInformation)
                    {
                        s.fk_restult_id = results.First().RESULT_ID;
                    }
                    db.SystemInformations.AddRange(systemInformation);
                    Log.fk_log_id = activityLog.LOG_ID;
                    db.USERS_MACHINES.Add(Log);
                    // One save writes tasks, system information and the log entry together.
                    db.SaveChanges();
                    transaction.Commit();
                    return true;
                }
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }
}
