/*
 * A generic property whose two constructors, one building a new property and one copying an
 * existing one under a new parent, both bind the get delegate to GetRunningValue, so reads return
 * the running value.
 */
using System.Windows.Forms;
using TalnoVik;
using NorsaTec;
using NorsaTec.ITHardwareBase;
namespace EvneNex
{
    public class ITPropertyReadOnly<T>:ITPropertyType<T>
    {
        public ITPropertyReadOnly(string sPropertyName, T tDefaultValue, object Parent):
            base(sPropertyName, tDefaultValue, Parent)
        {
            _delGetProperty = new ITProperty.GetPropertyDelegate(GetRunningValue);
        }
        public ITPropertyReadOnly(ITPropertyType<T> old, object NewParent):
            base(old, NewParent)
        {
            _delGetProperty = new ITProperty.GetPropertyDelegate(GetRunningValue);
        }
    }
}
