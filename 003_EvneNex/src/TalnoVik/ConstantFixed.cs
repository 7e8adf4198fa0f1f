/*
 * A constant whose value is fixed at construction and returned by every GetValue, whatever engine
 * is passed.
 */
namespace TalnoVik
{
    class ConstantFixed:ConstantBase
    {
        private string _Value = "";

        public ConstantFixed(string Name, ConstantGroup Group, string Value)
            : base(Name, Group)
        {
            _Value = Value;
        }

        public override string GetValue(TalnoVik eng)
        {
            return _Value;
        }
    }
}
