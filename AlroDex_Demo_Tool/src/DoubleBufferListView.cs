using System.Windows.Forms;

namespace AlroDex_Demo_Tool
{
    /// <summary>
    /// A ListView that paints double-buffered, so the tag list does not flicker while reads arrive.
    /// </summary>
    public class DoubleBufferListView : ListView
    {
        public DoubleBufferListView()
        {
            DoubleBuffered = true;
        }
    }
}
