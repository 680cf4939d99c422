using System.Collections.Generic;

namespace VRPGText
{
    /// <summary>
    /// Root of the project file (Maps\&lt;project&gt;.yed): the project's maps and the editor
    /// options.
    /// </summary>
    public class yed
    {
        public List<string> YMAP_LIST = new List<string>();
        public Editor_Options Editor_Options_Save = new Editor_Options();
        public Editor_Speed_Values Editor_Speed_Values_Save = new Editor_Speed_Values();
    }
}
