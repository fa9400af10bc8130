/*
 * Reads and writes whole text as UTF-8; WriteText overwrites rather than appends, and ReadText
 * fetches any path containing :// through WWW instead of the file system.
 */
using System.IO;
using System.Text;
using System;

using UnityEngine;
public static class FileStreamingTD
{

    public static void WriteText(string path, string value)
    {
        using (StreamWriter sw = new StreamWriter(path,false,Encoding.UTF8))
        {
            sw.Write(value);
        }
    }

    public static void ReadText(string path, out string value)
    {

        if(path.Contains("://"))
        {
            WWW request = new WWW(path);
            using (request)
            {
                // Spins until the request completes, blocking the calling thread.
                while (!request.isDone) { }
                value = request.text;
            }

        }
        else
        {
            using (StreamReader sr = new StreamReader(path, Encoding.UTF8))
            {
                value = sr.ReadToEnd();
            }
        }

    }
}
