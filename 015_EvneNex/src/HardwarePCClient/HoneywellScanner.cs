using NorsaTec;
using System.Windows.Forms;

namespace HardwarePCClient
{
    class HoneywellScanner
    {
        /// <summary>
        /// Returns the array position of an exact, case-sensitive match. For a repeated code such
        /// as "y" or "J", the first position wins, and an unmatched code returns 0.
        /// </summary>
        public static int ConvertSymbologyIDToSymbology(string SymbologyID)
        {
            int iSymbology = 0;
            string[] SymbologyArray = { "\0",  // 0: Not used
                                        "b",   // 1: Code 39
                                        "e",   // 2: Code 128
                                        "j",   // 3: I 2 5
                                        "c",   // 4: Code 93
                                        "h",   // 5: ECI 128
                                        "i",   // 6: IATA
                                        "f",   // 7: Code 128
                                        "a",   // 8: UPC-A
                                        "\0",  // 9: Not used
                                        "q",   // 10: UPC-E0
                                        "l",   // 11: US Postnet
                                        "y",   // 12: KIX
                                        "d",   // 13: UPC-E1
                                        "J",   // 14: I2 of 5
                                        "g",   // 15: Codabar
                                        "L",   // 16: MSI-Plessey
                                        "N",   // 17: UK Postal w/ Check Digit
                                        "s",   // 18: EAN 8
                                        "y",   // 19: Codablock
                                        "z",   // 20: US Planet
                                        "w",   // 21: UK Postal w/o Check Digit
                                        "x",   // 22: EAN 13
                                        "R",   // 23: EAN 128
                                        "r",   // 24: GS1 Databar
                                        "o",   // 25: RSS14
                                        "P",   // 26: Trioptic
                                        "J",   // 27: Chinese 2 of 5
                                        "K",   // 28: Korean 2 of 5
                                        "C",   // 29: Matrix 2 of 5
                                        "B",   // 30: Composite
                                        "A",   // 31: All Symbologies
                                        "="    // 32
                                    };
            for (int i = 0; i < SymbologyArray.Length; i++)
            {
                if (SymbologyID == SymbologyArray[i])
                {
                    iSymbology = i;
                    break;
                }
            }

            return iSymbology;
        }
    }
}
