/*
 * Builds a fixed table of barcode options for each symbology and returns the option list for one
 * symbology on request. The constructor fills a private ordered dictionary whose key is the
 * symbology enum's name. Each value is a BarOpt_List whose eight-slot array holds BarOpt_Element
 * entries. Each entry has a localized caption plus either a checkbox flag or a numeric range and
 * default. GetBarOptListForSymbology reads the dictionary back through the same ToString key.
 */
namespace ValsaRio.ucPromptLayout
{
	class BarcodeOptionsList
	{
		/// <summary>
		/// One option row: a caption looked up from a resource name, whether the option is on/off,
		/// and for numeric options the allowed bounds and starting value. The resource name itself
		/// is not kept, so a built element can be told apart only by its caption or by its slot in
		/// the list.
		/// </summary>
		public class BarOpt_Element
		{
			/// <summary>
			/// Starts as an empty string so the caption stays empty rather than null when the
			/// resource lookup throws.
			/// </summary>
			public string strText = "";
			/// <summary>
			/// Every checkbox entry in this file is built with 0, 0, 0, so iMax, iMin and iDefault
			/// carry meaning only when this is false.
			/// </summary>
			public bool bCheckbox;
			public int iMax;
			public int iMin;
			public int iDefault;
			/// <summary>
			/// Arguments run Max, Min, Default, so ("MaxLength", false, 80, 1, 48) means a range of
			/// 1 to 80 starting at 48. Swapping Max and Min compiles without error but inverts the
			/// range.
			/// </summary>
			public BarOpt_Element(string sResourceName, bool Checkbox, int Max, int Min, int Default)
			{
				// Any exception from the resource lookup or from SafeString is swallowed, and the
				// numeric fields below are still assigned, so a caption failure never leaves an
				// element half built.
				try
				{
					this.strText = NorsaTec.GlobalHelpers.SafeString(ValsaRio.Properties.BarcodeOptionsStrings.ResourceManager.GetString(sResourceName));
				}
				catch
				{
				}
				this.bCheckbox = Checkbox;
				this.iMax = Max;
				this.iMin = Min;
				this.iDefault = Default;
			}
		}
		public class BarOpt_List
		{
			/// <summary>
			/// Fixed at eight slots, and slots that are not assigned stay null, so readers must
			/// skip null entries. Aztec and UPCE fill all eight, and a ninth option for any
			/// symbology would throw IndexOutOfRangeException.
			/// </summary>
			public BarcodeOptionsList.BarOpt_Element[] Element = new BarcodeOptionsList.BarOpt_Element[8];
		}
		/// <summary>
		/// Keyed by the symbology enum's ToString name. The getter casts the stored value back to
		/// BarOpt_List with as.
		/// </summary>
		private EvneNex.Elements.ZOrderedDictionary _BarOpt = new EvneNex.Elements.ZOrderedDictionary();
		public BarcodeOptionsList()
		{
			// A new BarOpt_List is created before every Add. Each list is a reference, so filling
			// one that had already been added would also change the entry for the earlier
			// symbology.
			BarcodeOptionsList.BarOpt_List barOpt_List = new BarcodeOptionsList.BarOpt_List();
			// Code39 shows the common layout: checkbox options first, then the MaxLength and
			// MinLength pair.
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("EnableCheckdigit", true, 0, 0, 0);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("SendCheckdigit", true, 0, 0, 0);
			barOpt_List.Element[2] = new BarcodeOptionsList.BarOpt_Element("SendStartStop", true, 0, 0, 0);
			barOpt_List.Element[3] = new BarcodeOptionsList.BarOpt_Element("UseFullASCIISet", true, 0, 0, 0);
			barOpt_List.Element[4] = new BarcodeOptionsList.BarOpt_Element("AppendSymbols", true, 0, 0, 0);
			// In every numeric pair in this table, MaxLength and MinLength share the same bounds.
			// Each default lies inside those bounds, and MaxLength's default is never below
			// MinLength's. For Code39 the bounds are 1 to 80, and the defaults are 48 and 2.
			barOpt_List.Element[5] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 80, 1, 48);
			barOpt_List.Element[6] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 80, 1, 2);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.Code39.ToString(), barOpt_List);
			// The variable is reused, but it gets a fresh instance so that the Code39 list already
			// stored is left untouched.
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("EnableCheckdigit", true, 0, 0, 0);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("SendCheckdigit", true, 0, 0, 0);
			barOpt_List.Element[2] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 80, 1, 48);
			barOpt_List.Element[3] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 80, 1, 2);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.I25.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			// Code128 has no checkbox options, so its length pair takes slots 0 and 1 instead of 5
			// and 6 as for Code39.
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 80, 1, 48);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 80, 1, 2);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.Code128.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("SendCheckdigit", true, 0, 0, 0);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("SendNumberSystem", true, 0, 0, 0);
			barOpt_List.Element[2] = new BarcodeOptionsList.BarOpt_Element("Addenda2Digit", true, 0, 0, 0);
			barOpt_List.Element[3] = new BarcodeOptionsList.BarOpt_Element("Addenda5Digit", true, 0, 0, 0);
			barOpt_List.Element[4] = new BarcodeOptionsList.BarOpt_Element("AddendaRequired", true, 0, 0, 0);
			barOpt_List.Element[5] = new BarcodeOptionsList.BarOpt_Element("AddendaSeparator", true, 0, 0, 0);
			barOpt_List.Element[6] = new BarcodeOptionsList.BarOpt_Element("SendChkNumSystem", true, 0, 0, 0);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.UPCA.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("Send2Checkdigits", true, 0, 0, 0);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 80, 1, 48);
			barOpt_List.Element[2] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 80, 1, 2);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.Code11.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 80, 1, 48);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 80, 1, 2);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.Code93.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 80, 1, 48);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 80, 1, 2);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.IATA25.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("EnableCheckdigit", true, 0, 0, 0);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("SendCheckdigit", true, 0, 0, 0);
			barOpt_List.Element[2] = new BarcodeOptionsList.BarOpt_Element("SendStartStop", true, 0, 0, 0);
			barOpt_List.Element[3] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 80, 1, 48);
			barOpt_List.Element[4] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 80, 1, 2);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.Codabar.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("EnableCheckdigit", true, 0, 0, 0);
			// MSIPlessey has a single checkbox, so slots 1 through 7 stay null.
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.MSIPlessey.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			// Codablock widens both bounds to 1 to 2048 and starts MaxLength at 80 instead of 48.
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 2048, 1, 80);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 2048, 1, 2);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.Codablock.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 80, 1, 48);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 80, 1, 2);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.Code49.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 300, 1, 48);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 300, 1, 2);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.ECCUCC.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("SendCheckdigit", true, 0, 0, 0);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("Addenda2Digit", true, 0, 0, 0);
			barOpt_List.Element[2] = new BarcodeOptionsList.BarOpt_Element("Addenda5Digit", true, 0, 0, 0);
			barOpt_List.Element[3] = new BarcodeOptionsList.BarOpt_Element("AddendaRequired", true, 0, 0, 0);
			barOpt_List.Element[4] = new BarcodeOptionsList.BarOpt_Element("AddendaSeparator", true, 0, 0, 0);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.EAN13.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			// ISBT is added with all eight slots null. A lookup for it still returns a list, but
			// one with no options.
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.ISBT.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("SendCheckdigit", true, 0, 0, 0);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 80, 1, 48);
			barOpt_List.Element[2] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 80, 1, 2);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.MSI.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("SendCheckdigit", true, 0, 0, 0);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.Planet.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 80, 1, 48);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 80, 1, 2);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.Plessey.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			// QR allows lengths up to 3500, with MaxLength starting at 100.
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 3500, 1, 100);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 3500, 1, 2);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.QR.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 80, 1, 80);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 80, 1, 2);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.RSS.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			// Aztec fills all eight slots: six checkboxes followed by a length pair bounded at
			// 3750.
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("UPCAMesa", true, 0, 0, 0);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("EAN13Mesa", true, 0, 0, 0);
			barOpt_List.Element[2] = new BarcodeOptionsList.BarOpt_Element("Code39Mesa", true, 0, 0, 0);
			barOpt_List.Element[3] = new BarcodeOptionsList.BarOpt_Element("Code128Mesa", true, 0, 0, 0);
			barOpt_List.Element[4] = new BarcodeOptionsList.BarOpt_Element("I2of5Mesa", true, 0, 0, 0);
			barOpt_List.Element[5] = new BarcodeOptionsList.BarOpt_Element("Code93Mesa", true, 0, 0, 0);
			barOpt_List.Element[6] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 3750, 1, 100);
			barOpt_List.Element[7] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 3750, 1, 2);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.Aztec.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 1500, 1, 100);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 1500, 1, 2);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.DataMatrix.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("CarrierMessageOnly", true, 0, 0, 0);
			// Maxicode starts MaxLength at its upper bound of 150, so the starting range spans 2
			// to 150.
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 150, 1, 150);
			barOpt_List.Element[2] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 150, 1, 2);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.Maxicode.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 2750, 1, 100);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 2750, 1, 2);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.MicroPDF417.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 2750, 1, 100);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 2750, 1, 2);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.PDF417.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("OCRA", true, 0, 0, 0);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("OCRB", true, 0, 0, 0);
			// OCR raises the lower bound to 4 and starts both MaxLength and MinLength at 8, so the
			// starting length is exactly 8 characters within a 4 to 20 range.
			barOpt_List.Element[2] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 20, 4, 8);
			barOpt_List.Element[3] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 20, 4, 8);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.OCR.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("SendCheckdigit", true, 0, 0, 0);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.Postnet.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			// The postal symbologies from here through Trioptic are added with empty lists.
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.JapanesePostal.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.DutchPostal.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.CanadianPostal.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.BritishPostal.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.AustralianPostal.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.Trioptic.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			// ChinaPostal starts both limits at 4, which fixes the starting length at four within
			// 1 to 80.
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 80, 1, 4);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 80, 1, 4);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.ChinaPostal.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 160, 1, 50);
			// Code16K starts MinLength at 1, its lower bound, unlike the default of 2 used by most
			// symbologies.
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 160, 1, 1);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.Code16K.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.Code32.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.CouponCode.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 48, 1, 40);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 48, 1, 4);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.KoreaPostal.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 80, 1, 40);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 80, 1, 4);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.Matrix25.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			// Posicode and Telepen place the length pair before their checkboxes, so the slot that
			// holds MaxLength differs between symbologies and no slot index means the same option
			// everywhere.
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 80, 1, 40);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 80, 1, 4);
			barOpt_List.Element[2] = new BarcodeOptionsList.BarOpt_Element("LimitedA", true, 0, 0, 0);
			barOpt_List.Element[3] = new BarcodeOptionsList.BarOpt_Element("LimitedB", true, 0, 0, 0);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.Posicode.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 48, 1, 40);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 48, 1, 4);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.Strt25.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.TLCode39.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 48, 1, 40);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 48, 1, 4);
			// Telepen's single checkbox follows the length pair in slot 2.
			barOpt_List.Element[2] = new BarcodeOptionsList.BarOpt_Element("Original", true, 0, 0, 0);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.Telepen.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("MaxLength", false, 300, 1, 48);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("MinLength", false, 300, 1, 2);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.UCCEAN128.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("SendCheckdigit", true, 0, 0, 0);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("SendNumberSystem", true, 0, 0, 0);
			barOpt_List.Element[2] = new BarcodeOptionsList.BarOpt_Element("Addenda2Digit", true, 0, 0, 0);
			barOpt_List.Element[3] = new BarcodeOptionsList.BarOpt_Element("Addenda5Digit", true, 0, 0, 0);
			barOpt_List.Element[4] = new BarcodeOptionsList.BarOpt_Element("AddendaRequired", true, 0, 0, 0);
			barOpt_List.Element[5] = new BarcodeOptionsList.BarOpt_Element("AddendaSeparator", true, 0, 0, 0);
			// UPCE's eight entries fill the array exactly, like Aztec, leaving no free slot.
			barOpt_List.Element[6] = new BarcodeOptionsList.BarOpt_Element("ExpandToUPCA", true, 0, 0, 0);
			barOpt_List.Element[7] = new BarcodeOptionsList.BarOpt_Element("SendChkNumSystem", true, 0, 0, 0);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.UPCE.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			barOpt_List.Element[0] = new BarcodeOptionsList.BarOpt_Element("SendCheckdigit", true, 0, 0, 0);
			barOpt_List.Element[1] = new BarcodeOptionsList.BarOpt_Element("Addenda2Digit", true, 0, 0, 0);
			barOpt_List.Element[2] = new BarcodeOptionsList.BarOpt_Element("Addenda5Digit", true, 0, 0, 0);
			barOpt_List.Element[3] = new BarcodeOptionsList.BarOpt_Element("AddendaRequired", true, 0, 0, 0);
			barOpt_List.Element[4] = new BarcodeOptionsList.BarOpt_Element("AddendaSeparator", true, 0, 0, 0);
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.EAN8.ToString(), barOpt_List);
			barOpt_List = new BarcodeOptionsList.BarOpt_List();
			// USPS4CB is the last entry and is added with all slots null.
			this._BarOpt.Add(MfgBase.SymbologyHelpersBase.Symbologies.USPS4CB.ToString(), barOpt_List);
		}
		/// <summary>
		/// Looks up the list by eSymbology.ToString(), which must match the key the constructor
		/// used with Add. For example, Symbologies.QR yields the key "QR" and the list with bounds
		/// of 3500. The as cast returns null when the stored value is not a BarOpt_List.
		/// </summary>
		public BarcodeOptionsList.BarOpt_List GetBarOptListForSymbology(MfgBase.SymbologyHelpersBase.Symbologies eSymbology)
		{
			return this._BarOpt[eSymbology.ToString()] as BarcodeOptionsList.BarOpt_List;
		}
	}
}
