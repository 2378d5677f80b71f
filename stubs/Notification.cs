// Stand-in for Microsoft.WindowsCE.Forms.Notification, a Windows CE device API that does not
// exist here: it only holds the properties that frmGiris sets.
using System.Drawing;

namespace Microsoft.WindowsCE.Forms
{
    public class Notification
    {
        public string Caption { get; set; }
        public string Text { get; set; }
        public Icon Icon { get; set; }
    }
}
