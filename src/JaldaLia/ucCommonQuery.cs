/*
 * An empty user control that adds no members or behavior.
 */
using System.Windows.Forms;

namespace ZalbeRio.JaldaLia
{
    public class ucCommonQuery : UserControl
    {
    }
}
