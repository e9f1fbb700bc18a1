/*
 * Small string helpers that return a length, read a file as text and split text into lines.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public class StringUtil
{
    public static int GetLength(string content)
    {
        return content.Length;
    }

    public static string ReadAllText(string path)
    {
        // FileShare.ReadWrite lets the file be read while another process still has it open for
        // writing.
        using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        {
            // Decodes as UTF-16 little-endian unless the file begins with a byte order mark that
            // names another encoding.
            using (StreamReader sr = new StreamReader(fs, Encoding.Unicode))
            {
                return sr.ReadToEnd();
            }
        }
    }

    public static List<string> StrToLines(string content)
    {
        List<string> lines = new List<string>();
        using (StringReader reader = new StringReader(content))
        {
            string line;
            // ReadLine accepts \n, \r and \r\n as line ends, and a trailing line break adds no
            // empty final entry.
            while ((line = reader.ReadLine()) != null)
            {
                lines.Add(line);
            }
        }
        return lines;
    }
}
