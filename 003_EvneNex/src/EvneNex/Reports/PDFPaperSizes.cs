/*
 * Lists the named paper sizes a caller passes to the PDF renderer.
 */
namespace EvneNex.Reports
{
	class PDFPaperSizes
	{
		public PDFPaperSizes()
		{
        }

		public enum PaperSizes
		{
			/// <summary>
			/// Values number from zero in declared order, so reordering changes them.
			/// </summary>
			A0,
			A1,
			A2,
			A3,
			A4	,
			A5,
			A6,
			A7,
			A8,
			A9,
			A10,
			ARCH_A	,
			ARCH_B,
			ARCH_C,
			ARCH_D,
			ARCH_E,
			B0,
			B1,
			B2,
			B3,
			B4,
			B5,
			B6,
			B7,
			B8,
			B9,
			B10,
			CROWN_OCTAVO,
			CROWN_QUARTO,
			DEMY_OCTAVO,
			DEMY_QUARTO,
			EXECUTIVE,
			FLSA,
			FLSE,
			HALFLETTER,
			ID_1,
			ID_2,
			ID_3,
			LARGE_CROWN_OCTAVO,
			LARGE_CROWN_QUARTO,
			LEDGER,
			LEGAL,
			LETTER,
			NOTE,
			PENGUIN_LARGE_PAPERBACK,
			PENGUIN_SMALL_PAPERBACK,
			POSTCARD,
			ROYAL_OCTAVO,
			ROYAL_QUARTO,
			SMALL_PAPERBACK,
			TABLOID,
            /// <summary>
            /// The underscore is needed because an identifier cannot start with a digit.
            /// </summary>
            _11X17
        }
    }
}
