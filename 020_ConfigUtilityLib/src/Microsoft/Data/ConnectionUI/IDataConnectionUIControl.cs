/*
 * Contract for a control that takes connection properties and loads their values.
 */
using System.Windows.Forms;

namespace Microsoft.Data.ConnectionUI
{
    public interface IDataConnectionUIControl
    {
        void Initialize(IDataConnectionProperties connectionProperties);

        void LoadProperties();
    }
}
