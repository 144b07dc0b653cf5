/*
 * Pairs a name with a string value; both fields start null.
 */
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class param
    {
        public string name;
        public string value;
    }
}
