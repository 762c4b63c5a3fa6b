using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Ports;


namespace WindowsFormsApplication1
{
    public partial class GUI : Form
    {
    }
}
