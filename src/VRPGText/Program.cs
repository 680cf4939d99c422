/*
 * Main starts the YED editor only after checking the workspace. It reads a project path from
 * YED.ini and checks that a fixed set of subfolders exists under it. The first check that fails
 * shows one error box, launches YED_Config.exe and lets Main return without opening a window. The
 * Editor form runs only when every check passes. ObjectToSerialize wraps a list of Editor objects
 * for ISerializable serialization under one key. vector holds three decimal coordinates.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using AcknexWrapper;

namespace VRPGText
{
    /// <summary>
    /// The formatter writes through GetObjectData and reads through the (SerializationInfo,
    /// StreamingContext) constructor, so both must use the same key, SaveDatas.
    /// </summary>
    [Serializable]
    public class ObjectToSerialize : ISerializable
    {
        /// <summary>
        /// Null until assigned. After the parameterless constructor, GetObjectData stores null and
        /// reading it back gives null again.
        /// </summary>
        List<Editor> vars;

        /// <summary>
        /// Exposes the same list reference in both directions; no copy is made on get or set.
        /// </summary>
        public List<Editor> SaveDatas
        {
            get { return vars; }
            set { vars = value; }
        }

        public ObjectToSerialize()
        { }
        /// <summary>
        /// SerializationInfo.GetValue throws SerializationException if the key is absent. The cast
        /// throws if the stored value is not a List&lt;Editor&gt;.
        /// </summary>
        public ObjectToSerialize(SerializationInfo info, StreamingContext ctxt)
        {
            vars = (List<Editor>)info.GetValue("SaveDatas", typeof(List<Editor>));
        }

        /// <summary>
        /// Stores the list under the key the constructor above reads. Its elements must themselves
        /// be serializable for the graph to be written.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("SaveDatas", this.vars);
        }
    }

    public static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread for COM-based features
        /// such as dialogs and the clipboard.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // The relative path resolves against the current working directory, not the
            // executable's folder, so launching from elsewhere reads a different or missing file.
            IniFile INI = new IniFile(".\\YED.ini");

            // An empty project path means no workspace is configured. The user is sent to the
            // configuration tool, and Main then ends without starting the editor.
            if (INI.IniReadValue("Executable Path", "Single_Start_Project_Path").Equals(""))
            {
                MessageBox.Show("Please set up a Workspace and restart YED.", "Workspace not found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                try
                {
                    // Starts the tool as a separate process and does not wait for it; this process
                    // exits as soon as Main returns.
                    Process proc = new Process();
                    proc.StartInfo.FileName = ".\\YED_Config.exe";
                    proc.Start();
                }
                catch (Win32Exception Win32error)
                {
                    // Process.Start raises Win32Exception when the executable cannot be found.
                    // Only that type is caught, so other failures propagate out of Main.
                    MessageBox.Show("The tool 'YED_Config.exe' was not found.", "YED Error_001", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Same key as the emptiness check above; this value is the base of every folder
                // check below.
                string PathToProject = INI.IniReadValue("Executable Path", "Single_Start_Project_Path");
                // The else-if chain stops at the first missing folder, so the user sees exactly
                // one error per start. For example, if both Music and Sounds are missing, only
                // Error_009 appears.
                if (!Directory.Exists(PathToProject + "\\Textures\\"))
                {
                    MessageBox.Show("The choosen workspace structure is corrupted.\r\nYED cannot find the 'Texture' folder.", "YED Error_004", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    try
                    {
                        Process proc = new Process();
                        proc.StartInfo.FileName = ".\\YED_Config.exe";
                        proc.Start();
                    }
                    catch (Win32Exception Win32error)
                    {
                        MessageBox.Show("The tool 'YED_Config.exe' was not found.", "YED Error_001", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (!Directory.Exists(PathToProject + "\\Textures\\Skymap\\"))
                {
                    // Reached only when Textures exists, so a missing Textures folder is never
                    // reported as a missing Skymap.
                    MessageBox.Show("The choosen workspace structure is corrupted.\r\nYED cannot find the 'Skymap Texture' folder.", "YED Error_005", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    try
                    {
                        Process proc = new Process();
                        proc.StartInfo.FileName = ".\\YED_Config.exe";
                        proc.Start();
                    }
                    catch (Win32Exception Win32error)
                    {
                        MessageBox.Show("The tool 'YED_Config.exe' was not found.", "YED Error_001", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (!Directory.Exists(PathToProject + "\\Maps\\Templates\\"))
                {
                    // Templates and Tiles under Maps are checked separately, each with its own
                    // error code, so the message names the exact subfolder.
                    MessageBox.Show("The choosen workspace structure is corrupted.\r\nYED cannot find the 'Map Templates' folder.", "YED Error_006", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    try
                    {
                        Process proc = new Process();
                        proc.StartInfo.FileName = ".\\YED_Config.exe";
                        proc.Start();
                    }
                    catch (Win32Exception Win32error)
                    {
                        MessageBox.Show("The tool 'YED_Config.exe' was not found.", "YED Error_001", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (!Directory.Exists(PathToProject + "\\Maps\\Tiles\\"))
                {
                    MessageBox.Show("The choosen workspace structure is corrupted.\r\nYED cannot find the 'Map Tiles' folder.", "YED Error_007", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    try
                    {
                        Process proc = new Process();
                        proc.StartInfo.FileName = ".\\YED_Config.exe";
                        proc.Start();
                    }
                    catch (Win32Exception Win32error)
                    {
                        MessageBox.Show("The tool 'YED_Config.exe' was not found.", "YED Error_001", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (!Directory.Exists(PathToProject + "\\Models\\"))
                {
                    // Same pattern as above: report, try to launch the configuration tool, then
                    // fall out of Main.
                    MessageBox.Show("The choosen workspace structure is corrupted.\r\nYED cannot find the 'Models' folder.", "YED Error_008", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    try
                    {
                        Process proc = new Process();
                        proc.StartInfo.FileName = ".\\YED_Config.exe";
                        proc.Start();
                    }
                    catch (Win32Exception Win32error)
                    {
                        MessageBox.Show("The tool 'YED_Config.exe' was not found.", "YED Error_001", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (!Directory.Exists(PathToProject + "\\Music\\"))
                {
                    // Music is checked before Sounds, so Error_009 takes precedence when both
                    // folders are absent.
                    MessageBox.Show("The choosen workspace structure is corrupted.\r\nYED cannot find the 'Music' folder.", "YED Error_009", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    try
                    {
                        Process proc = new Process();
                        proc.StartInfo.FileName = ".\\YED_Config.exe";
                        proc.Start();
                    }
                    catch (Win32Exception Win32error)
                    {
                        MessageBox.Show("The tool 'YED_Config.exe' was not found.", "YED Error_001", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (!Directory.Exists(PathToProject + "\\Sounds\\"))
                {
                    MessageBox.Show("The choosen workspace structure is corrupted.\r\nYED cannot find the 'Sound' folder.", "YED Error_010", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    try
                    {
                        Process proc = new Process();
                        proc.StartInfo.FileName = ".\\YED_Config.exe";
                        proc.Start();
                    }
                    catch (Win32Exception Win32error)
                    {
                        MessageBox.Show("The tool 'YED_Config.exe' was not found.", "YED Error_001", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if (!Directory.Exists(PathToProject + "\\Scripts\\"))
                {
                    // Last folder check; passing it leads straight to the editor.
                    MessageBox.Show("The choosen workspace structure is corrupted.\r\nYED cannot find the 'Scripts' folder.", "YED Error_011", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    try
                    {
                        Process proc = new Process();
                        proc.StartInfo.FileName = ".\\YED_Config.exe";
                        proc.Start();
                    }
                    catch (Win32Exception Win32error)
                    {
                        MessageBox.Show("The tool 'YED_Config.exe' was not found.", "YED Error_001", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    // Both calls must come before any window is created.
                    // SetCompatibleTextRenderingDefault throws InvalidOperationException once a
                    // window exists.
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Editor Form1 = new Editor();
                    // Blocks until the form closes, and that close ends the program.
                    Application.Run(Form1);
                }
            }
        }
    }

    /// <summary>
    /// Reference type holding three decimal coordinates. Because it is a class, assigning it shares
    /// one instance rather than copying the values.
    /// </summary>
    public class vector
    {
        /// <summary>
        /// Decimal keeps base-10 values exact, for example 0.1 stays exactly 0.1, unlike float or
        /// double.
        /// </summary>
        public decimal x;
        public decimal y;
        public decimal z;

        /// <summary>
        /// Leaves x, y and z at decimal's default value of 0.
        /// </summary>
        public vector() { }

        public vector(decimal x, decimal y, decimal z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

}
