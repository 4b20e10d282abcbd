using System.Windows.Forms;

namespace ZalbeRio.BaseForm
{
    public class BaseListFrm : Form
    {
    }
}
