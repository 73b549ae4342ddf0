/*
 * Writes a list of log lines to the Unity console as one joined message and appends them to
 * log.txt in the persistent data folder, each output switched by a serialized flag.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;

public class LogManager : MonoBehaviour
{
    [SerializeField] private bool outConsole = true;
    [SerializeField] private bool outFile = true;

    public void SaveLog (List<string> logList)
    {
        // A null or empty list is reported as an error and nothing is written.
        if (null == logList || logList.Count < 1) {
            Debug.LogError("Log empty");
            return;
        }

        if (outConsole)
        {
            string logConsole = string.Empty;
            foreach (string logStr in logList)
            {
                logConsole += logStr + '\n';
            }
            Debug.Log(logConsole); 
        }

        if (outFile)
        {
            SaveLogFile(logList);
        }
    }

    void SaveLogFile(List<string> logList)
    {
        // AppendAllLines creates the file if it is missing and writes each entry as its own line.
        File.AppendAllLines(Path.Combine(Application.persistentDataPath, "log.txt"), logList);
    }
}
