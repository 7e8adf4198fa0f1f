/*
 * Declares ITStyle, an empty class with no members.
 */
using System.Windows.Forms;


using NorsaTec;
using NorsaTec.ITDialogs;
using EvneNex.Archiver;

namespace EvneNex.Styles
{
    public class ITStyle
    {
    }
}
