/*
 * Parses comma-separated log lines into task records grouped by task and device. DEVICE= items set
 * the current device and start a new pending list. RAWDATA= items are hex-decoded into records:
 * non-task records wait in the pending list until a task record moves them into that task's
 * dictionary.
 */
using System;
using System.Collections.Generic;
using DeviceSDK;

namespace DataCollection
{
    public class LogData
    {
        int _logcount = 0;
        public int LogCount {
            get { return _logcount; }
        }
        string _currentDevice = "UNKNOW";
        List<PTDevice.Record> _lstRecord = new List<PTDevice.Record>();
        Dictionary<string, Dictionary<string, PTDevice.Record>> _lstTask;
        


        /// <summary>
        /// Passing an existing dictionary lets several logs add to the same shared result; null
        /// starts an empty one.
        /// </summary>
        public LogData(Dictionary<string, Dictionary<string, PTDevice.Record>> lstTask)
        {
            if (lstTask == null)
            {
                _lstTask = new Dictionary<string, Dictionary<string, PTDevice.Record>>();
            }
            else
            {
                _lstTask = lstTask;
            }
        }
        public void ParseLine(string line)
        {
            if (line.Trim() == "") return;
            
            string[] lines = line.Split(',');
            foreach (string lineItem in lines)
            {
                string trimItem = lineItem.Trim();
                
                if (trimItem.StartsWith("DEVICE="))
                {
                    // Takes the 8 characters after the prefix, e.g. "DEVICE=12345678" gives
                    // "12345678".
                    _currentDevice = trimItem.Substring(7, 8);
                    _lstRecord = new List<PTDevice.Record>();
                }
                else if(trimItem.StartsWith("RAWDATA="))
                {
                    ParseV3Data(trimItem);
                }
            }
        }
        /// <summary>
        /// For example, task "7" on device "A" gives the key "TASK=7,DEVICE=A".
        /// </summary>
        string toTaskKey(string taskId,string deviceId)
        {
            return "TASK=" + taskId + ",DEVICE=" + deviceId;
        }
        void ParseV3Data(string line)
        {
            string[] rawdata = line.Split('=');

            
            byte[] buffer = DeviceSDK.Miscellaneous.Assistant.HexToBytes(rawdata[1].Trim());
            PTDevice.Record rd = PTDevice.Record.BuildRecord(buffer);
            // Every decoded record is counted, task records included.
            _logcount++;
            if(rd is PTDevice.TaskRecord)
            {
                string taskId = rd.GetId();
                string taskKey = toTaskKey(taskId, _currentDevice);
                Dictionary<string, PTDevice.Record> lstPT;
                if (_lstTask.ContainsKey(taskKey))
                {
                    lstPT = _lstTask[taskKey];
                }
                else
                {
                    lstPT = new Dictionary<string, PTDevice.Record>();
                    _lstTask.Add(taskKey, lstPT);
                }
                foreach (PTDevice.Record record in _lstRecord)
                {
                    // Records are keyed by their ToString text; when two match, the first one
                    // stored is kept.
                    if (!lstPT.ContainsKey(record.ToString()))
                    {
                        lstPT[record.ToString()] = record;
                    }
                }
                // Clearing the pending list keeps these records from being added to a later task.
                _lstRecord.Clear();
            }
            else
            {
                _lstRecord.Add(rd);
            }
        }

        public Dictionary<string, Dictionary<string, PTDevice.Record>> TaskList {
            get { return _lstTask; }
        }
    }

}
