/*
 * A constant holding a reference to a StringBuilder, so each GetValue returns its current
 * contents, including later appends.
 */
using System.Text;

namespace TalnoVik
{
    class ConstantString:ConstantBase
    {
        private StringBuilder _Value;

        public ConstantString(string Name, ConstantGroup Group, ref StringBuilder Value)
            : base(Name, Group)
        {
            _Value = Value;
        }

        public override string GetValue(TalnoVik eng)
        {
            return _Value.ToString();
        }
    }
}
