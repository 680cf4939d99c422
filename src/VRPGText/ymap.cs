namespace VRPGText
{
    /// <summary>
    /// Root of a map file (Maps\&lt;designation&gt;.ymp): one map's data.
    /// </summary>
    public class ymap
    {
        public Editor_Object Editor_Object_Save;
    }
}
