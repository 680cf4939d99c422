namespace VRPGText
{
    /// <summary>
    /// One cell of a map's ground grid, at its position.
    /// </summary>
    public class Editor_Grid
    {
        public vector position = new vector();

        public Editor_Grid()
        {
        }

        public Editor_Grid(vector position)
        {
            this.position = position;
        }
    }
}
