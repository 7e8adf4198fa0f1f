/*
 * Pairs a string key with a string value, both empty by default; the copy constructor takes both
 * fields from another pair.
 */
namespace EvneNex.ValidationFiles
{
    public class ITValidationMatchParam
    {
        public string Key = "";
        public string Value = "";

        public ITValidationMatchParam()
        { }

        public ITValidationMatchParam(string strKey, string strValue)
        {
            Key = strKey;
            Value = strValue;
        }

        public ITValidationMatchParam(ITValidationMatchParam old)
        {
            Key = old.Key;
            Value = old.Value;
        }

    }
}
