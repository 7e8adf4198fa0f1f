using FenreDor;
using Xunit;
using Types = FenreDor.clsRegistrationType.RegistrationTypes;

namespace Tests.LicenseTools
{
    // The serial number format and the registration checksums (clsRegistrationType, clsRegistration).
    [Collection("LicenseTools")]
    public class RegistrationRulesTests
    {
        [Theory]
        [InlineData("12345678-1234-HACX", (int)Types.PriroVo4TerminalPack)]
        [InlineData("12345678-1234-KACX", (int)Types.PriroVoDesigner)]
        [InlineData("abcdefgh-1234-qacx", (int)Types.PriroVo4CentralizedTerminalPack)]
        [InlineData("12345678-1234-XACX", (int)Types.Unknown)]      // no such product code
        [InlineData("12345678_1234-HACX", (int)Types.Unknown)]      // dash at 8
        [InlineData("12345678-1234HHACX", (int)Types.Unknown)]      // dash at 13
        [InlineData("12345678-1234-HAC", (int)Types.Unknown)]       // 17 characters
        [InlineData("12345678-1234-H#CX", (int)Types.Unknown)]      // not a letter or digit
        public void SerialTypeComesFromItsFormatAndProductCode(string serial, int type)
        {
            Assert.Equal((Types)type, clsRegistrationType.GetTypeFromSerial(serial));
        }

        [Theory]
        [InlineData("12345678-1234-HACX", 2)]
        [InlineData("12345678-1234-HBAX", 26)]
        [InlineData("12345678-1234-HZ0X", -999)]   // site licence
        [InlineData("12345678-1234-KZZX", 1)]      // the designer is one seat
        public void QuantityIsBase26InTheSerial(string serial, int quantity)
        {
            Assert.Equal(quantity, clsRegistrationType.GetQtyCodeFromSerial(clsRegistrationType.GetTypeFromSerial(serial), serial));
        }

        [Fact]
        public void StoredCodeThatDoesNotMatchThisComputersNumberIsNotARegistration()
        {
            const string serial = "87654321-4321-HACX";
            var reg = new clsRegistration();
            reg.CreateLicenseUUID(Types.PriroVo4TerminalPack, serial);   // false when this computer already has one
            string regNumber = reg.CreateRegNumber(serial);
            Assert.NotEqual("", regNumber);
            try
            {
                Assert.True(reg.RegisterSerialNumber(serial, regNumber, "BDFH074"));   // a code made for another number
                Assert.False(reg.IsSerialRegistered(Types.PriroVo4TerminalPack, serial));
            }
            finally { reg.UnregisterSerialNumber(serial); }
        }
    }
}
