/*
 * Reads, writes and edits text files, and saves or loads one ObjectToSerialize with
 * BinaryFormatter. Each TextDatei method opens and closes its own reader or writer, so calls share
 * no state. WriteLine and ReplaceInFile read the whole file, change the text in memory, then
 * overwrite the file. ReadFile and both ReadLine overloads read with the system default encoding,
 * Append, WriteLine and ReplaceInFile use ISO-8859-1, and WriteFile uses StreamWriter's default.
 * Serializer writes without a binder, but reading goes through SaveDataBinder, which limits the
 * types the stream may name.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

public class TextDatei
{
    public String ReadFile(string sFilename)
    {
        // A missing file gives the same empty result as an empty file.
        String content = "";
        if (File.Exists(sFilename))
        {
            StreamReader reader = new StreamReader(sFilename, System.Text.Encoding.Default);
            content = reader.ReadToEnd();
            reader.Close();
        }
        return content;
    }

    public void WriteFile(string sFilename, string sLines)
    {

        StreamWriter write = new StreamWriter(sFilename);
        write.Write(sLines);
        write.Close();
    }

    public void Append(string sFilename, string sLines)
    {

        StreamWriter write = new StreamWriter(sFilename, true, System.Text.Encoding.GetEncoding("ISO-8859-1"));
        write.Write(sLines);
        write.Close();
    }

    public String ReadLine(string sFilename, int iLine)
    {
        try
        {
            String line = "";
            // iLine counts from 1: the loop stops after iLine lines, so iLine 3 returns the third
            // line. A shorter file, or an iLine of 0 or less, returns "".
            Single curline = 0;
            if (File.Exists(sFilename))
            {
                StreamReader sr = new StreamReader(sFilename, System.Text.Encoding.Default);
                while (!sr.EndOfStream && curline < iLine)
                {
                    curline++;
                    line = sr.ReadLine();
                }
                sr.Close();
                if (curline < iLine) line = "";
            }
            return line;
        }
        catch (IOException e)
        {
            e.ToString();
        }
        return "";
    }

    /// <summary>
    /// Unlike the other overload, iLine counts from 0 here. curline is compared before it is
    /// incremented, so iLine 0 tests the first line. The result is true only when that line equals
    /// searchContent exactly.
    /// </summary>
    public bool ReadLine(string sFilename, int iLine, string searchContent)
    {
        try
        {
            String line = "";
            Single curline = 0;
            if (File.Exists(sFilename))
            {
                StreamReader sr = new StreamReader(sFilename, System.Text.Encoding.Default);
                while (!sr.EndOfStream)
                {
                    line = sr.ReadLine();
                    if (curline == iLine && line.Equals(searchContent))
                    {
                        sr.Close();
                        return true;
                    }
                    curline++;
                }
                sr.Close();
                if (curline < iLine) line = "";
            }
        }
        catch (IOException e)
        {
            e.ToString();
        }
        return false;
    }




    public void findWord()
    {


    }




    public void WriteLine(string sFilename, int iLine, String sLines, Boolean bReplace)
    {

        String content = "";
        // Only "\r\n" splits lines, so a lone "\n" stays inside a line. A missing or empty file
        // gives one empty element.
        String[] splitter = new String[] { "\r\n" };
        if (File.Exists(sFilename))
        {
            StreamReader reader = new StreamReader(sFilename, System.Text.Encoding.GetEncoding("ISO-8859-1"));
            content = reader.ReadToEnd();
            reader.Close();
        }
        String[] lines = content.Split(splitter, StringSplitOptions.None);
        // iLine counts from 1. For the file "a\r\nb" with iLine 2 and bReplace false, lines[1]
        // becomes "x\r\nb" and the result is "a\r\nx\r\nb".
        if (lines.Length >= iLine)
        {
            if (!bReplace)
            {
                lines[iLine - 1] = sLines + "\r\n" + lines[iLine - 1];
            }
            else lines[iLine - 1] = sLines;
            content = "";
            // Joining puts no separator after the last element, so a trailing "\r\n" in the file
            // survives as an empty last element.
            for (int i = 0; i < lines.Length - 1; i++)
            {
                content += lines[i] + "\r\n";
            }
            content += lines[lines.Length - 1];
        }
        else
        {
            for (int i = 0; i < iLine - lines.Length; i++) content += "\r\n";
            content += sLines;
        }
        try
        {


            StreamWriter write = new StreamWriter(sFilename, false, System.Text.Encoding.GetEncoding("ISO-8859-1"));
            write.Write(content);
            write.Close();
        }
        catch (IOException)
        {


            // Only paths containing camera.txt show a message when the write fails. For any other
            // path, the write is dropped without notice.
            if (sFilename.Contains("camera.txt"))
                System.Windows.Forms.MessageBox.Show("YRPG tries to get access to the camera file. Another process has already opened the camera file. Writing process was aborted.", "test", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);



        }

    }


    public void ReplaceInFile(string filePath, string searchText, string replaceText)
    {
        StreamReader reader = new StreamReader(filePath, System.Text.Encoding.GetEncoding("ISO-8859-1"));
        string content = reader.ReadToEnd();
        reader.Close();


        // searchText is a regular-expression pattern and replaceText may use $ substitutions, so
        // literal text with metacharacters is not matched as written.
        content = System.Text.RegularExpressions.Regex.Replace(content, searchText, replaceText);


        StreamWriter writer = new StreamWriter(filePath, false, System.Text.Encoding.GetEncoding("ISO-8859-1"));
        writer.Write(content);
        writer.Close();
    }



}

public class Serializer
{
    public Serializer() { }
    public void SerializeObject(string filename, VRPGText.ObjectToSerialize objectToSerialize)
    {
        // FileMode.Create truncates an existing file before writing.
        Stream stream = File.Open(filename, FileMode.Create);
        BinaryFormatter bFormatter = new BinaryFormatter();
        bFormatter.Serialize(stream, objectToSerialize);
        stream.Close();
    }

    public VRPGText.ObjectToSerialize DeSerializeObject(string filename)
    {
        VRPGText.ObjectToSerialize objectToSerialize;
        Stream stream = File.Open(filename, FileMode.Open);
        BinaryFormatter bFormatter = new BinaryFormatter();
        // The binder is set only on reading, so each type named in the stream is checked before an
        // object is built.
        bFormatter.Binder = new SaveDataBinder();
        objectToSerialize = (VRPGText.ObjectToSerialize)bFormatter.Deserialize(stream);
        stream.Close();
        return objectToSerialize;
    }
}

/// <summary>
/// Lets a save file name only the types that ObjectToSerialize is made of; any other type in the
/// file stops the reading before an object of it is made.
/// </summary>
public class SaveDataBinder : SerializationBinder
{
    public override Type BindToType(string assemblyName, string typeName)
    {
        foreach (Type type in new[] { typeof(VRPGText.ObjectToSerialize), typeof(List<VRPGText.Editor>), typeof(VRPGText.Editor), typeof(VRPGText.Editor[]) })
        {
            // Only the full type name is compared, and assemblyName is not checked.
            if (type.FullName == typeName) return type;
        }
        throw new SerializationException("The file holds a type that is not part of the save data: " + typeName);
    }
}
