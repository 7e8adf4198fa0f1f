using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using NorsaTec;
using EvneNex;
using EvneNex.Archiver;
using EvneNex.Elements;


namespace EvneNex.Reports
{
	//////////////////////////////
	// A Report
	//////////////////////////////
	//////////////////////////////
	class ITReport
	{
		/// <summary> External report file </summary>
		internal static string	sReportNode = "Report";
		/// <summary> Special key that identifies this graphic as an external file </summary>
		internal static string	sExternalFileKey = "REPORTEXTERNALFILE";

		//////////////////////////////
		// Enumerations
		//////////////////////////////
		/// <summary> Report Units Enumeration </summary>
		public enum ReportUnitsEnum
		{
			/// <summary> Report units are pixels </summary>
			[Description("Pixels")]
			Pixels,
			/// <summary> Report units are inches </summary>
			[Description("Inches")]
			Inches,
			/// <summary> Report units are centimeters </summary>
			[Description("Centimeters")]
			Centimeters
		};

		/// <summary> Font Options enumeration </summary>
		public enum FontOptions
		{
			/// <summary> Helvetica </summary>
			[Description("Helvetica")]
			Helvetica,
			/// <summary> Times Roman </summary>
			[Description("Times Roman")]
			TimesRoman,
			/// <summary> Courier </summary>
			[Description("Courier")]
			Courier
		};

		// Reporting
		/// <summary> The name of the report </summary>
		public ITPropertyType<string>			ReportName				= new ITPropertyType<string>( "ReportName", "" );
		/// <summary> User defined report units </summary>
		public ITPropertyType<ReportUnitsEnum>	ReportUnits				= new ITPropertyType<ReportUnitsEnum>( "ReportUnits", ReportUnitsEnum.Inches );
		/// <summary> Width of report </summary>
		public ITPropertyType<double>			ReportWidth				= new ITPropertyType<double>( "ReportWidth", (8.5) );
		/// <summary> Height of report </summary>
		public ITPropertyType<double>			ReportHeight			= new ITPropertyType<double>( "ReportHeight", 11d );
		/// <summary> Background color of report </summary>
		public ITPropertyType<Color>			BackgroundColor			= new ITPropertyType<Color>( "BackgroundColor", Color.White );

		public ITReportObjectList				listReportObjects		= new ITReportObjectList();

		/// <summary> List of save/loadable properties (only used for object properties, not singleton) </summary>
		protected ITPropertySaveLoadList		listSaveLoadProperties	= new ITPropertySaveLoadList();


		//////////////////////////////
		// Methods
		//////////////////////////////
		//////////////////////////////

		//////////////////////////////
		public ITReport() 
       ///////////////////////////////////////
		{
			// Must run after the property fields exist, because the save list holds references to
			// those exact instances.
			AddPropertiesToSaveList();
		}
		public ITReport( string strPrintFileName ) 
      //////////////////////////////
		{
		  // The name is set on the existing property instance, so the save list built next still
		  // points at it.
		  ReportName.DesignValue = strPrintFileName;
			AddPropertiesToSaveList();
		}

		//////////////////////////////
		public ITReport( ITReport old )
		//////////////////////////////
		{
			// Each property is copied into a new instance before AddPropertiesToSaveList, so the
			// copy's save list refers to its own properties and not to the old report's.
			ReportName				= new ITPropertyType<string>( old.ReportName );
			ReportUnits				= new ITPropertyType<ReportUnitsEnum>( old.ReportUnits );
			ReportWidth				= new ITPropertyType<double>( old.ReportWidth );
			ReportHeight			= new ITPropertyType<double>( old.ReportHeight );
			BackgroundColor			= new ITPropertyType<Color>( old.BackgroundColor );

			AddPropertiesToSaveList();

			// Objects are cloned by ClassFactory and keep their names, so names stay unique within
			// the copied list.
			listReportObjects.CopyFrom( old.listReportObjects );
		}

		//////////////////////////////
		protected virtual void AddPropertiesToSaveList()
		//////////////////////////////
		{
			listSaveLoadProperties.Clear();
			listSaveLoadProperties.Add( ReportName );
			listSaveLoadProperties.Add( ReportUnits );
			listSaveLoadProperties.Add( ReportWidth );
			listSaveLoadProperties.Add( ReportHeight );
			listSaveLoadProperties.Add( BackgroundColor );
		}

		/////////////////////////////////
		internal bool	Load( ArchiverLoad load )
		/////////////////////////////////
		{
			bool	bRet = false;

			string	strElement = "";

			try
			{
				// Reads child elements until GetNextElement returns an empty name. Only known
				// properties and the report object list are read; other elements are not read
				// here.
				do
				{
					// Get next element type
					strElement = load.GetNextElement( true );
					if (strElement.Length > 0)
					{
						// Properties are matched by the name they were created with, e.g.
						// "ReportWidth".
						ITProperty	prop = listSaveLoadProperties.GetPropertyByName( strElement );
						if (prop != null)
						{
							prop.LoadProperty( load );
						}
						else if (strElement == ITReportObjectList.sReportObjectListNode)
						{
							// Get the archiver for this element
							ArchiverLoad arcLoad = load.CreateFromElement();

							listReportObjects.Load( arcLoad );

							// Dont forget to close the stream after we are done
							arcLoad.CloseArchive();
						}
					}

				} while (strElement != "");

				bRet = true;
			}
			catch (Exception e)
			{
				ErrorLogging.LogException( e );
			}

			return bRet;
		}

		/////////////////////////////////
		internal void Save( ArchiverSave save )
		/////////////////////////////////
		{
			// Written in the form Load reads: the properties, then the object list.
			save.StartObject( sReportNode );
			foreach (ITProperty prop in listSaveLoadProperties)
				prop.SaveProperty( save );
			listReportObjects.Save( save );
			save.EndObject();
		}

		/////////////////////////////////
		public void EvaluateProperties( ITProgramCore Program, bool bEvaluate )
		/////////////////////////////////
		{
			// bEvaluate false is design mode: the running values are the design values.
			if (bEvaluate)
			{
				ReportWidth.EvaluateProperty( Program, null );
				ReportHeight.EvaluateProperty( Program, null );
				BackgroundColor.EvaluateProperty( Program, null );
			}
			else
			{
				ReportWidth.RunningValue = ReportWidth.DesignValue;
				ReportHeight.RunningValue = ReportHeight.DesignValue;
				BackgroundColor.RunningValue = BackgroundColor.DesignValue;
			}
		}

		/////////////////////////////////
		public void SearchReportForText( List<ITProgramCore.FindProperty> listMatches, string strSearchTextUppercase )
		/////////////////////////////////
		{
			for (int iObj = 0; iObj < listReportObjects.Count; iObj++)
				listReportObjects.GetObjectAt( iObj ).SearchScriptsForText( ReportName.DesignValue, listMatches, strSearchTextUppercase );
		}

		////////////////////////////////////
		// Class virtuals
		////////////////////////////////////
		////////////////////////////////////
		public override string ToString()
		////////////////////////////////////
		{
			return ReportName.DesignValue;
		}

	}


	//////////////////////////////
	// List of reports
	//////////////////////////////
	//////////////////////////////
	class ITReportList : List<ITReport>
	{
		/// <summary> string list node for new reports </summary>
		internal const string	sReportListNode = "ReportList";

		//////////////////////////////
		// Methods
		//////////////////////////////
		//////////////////////////////
		public ITReportList() {}

		//////////////////////////////
		public ITReportList( ITReportList old ) : this()
		//////////////////////////////
		{
			foreach (ITReport report in old)
			{
				// Deep copy: each report and its objects are cloned, so edits to the copy leave
				// the old list unchanged.
				ITReport clone = new ITReport( report );
				Add( clone );
			}
		}

		//////////////////////////////
		internal bool Load( ArchiverLoad load )
		//////////////////////////////
		{
			bool bRet = false;

			string	strElement = "";

			try
			{
				do
				{
					// Get next element type
					strElement = load.GetNextElement( true );
					if (strElement.Length > 0)
					{
						// Get the archiver for this element
						ArchiverLoad arcLoad = load.CreateFromElement();

						// A report that fails to load is still added, holding whatever was read
						// before the failure.
						ITReport report = new ITReport();
						report.Load( arcLoad );
						Add( report );

						// Dont forget to close the stream after we are done
						arcLoad.CloseArchive();
					}

				} while (strElement != "");

				bRet = true;
			}
			catch (Exception e)
			{
				ErrorLogging.LogException( e );
			}

			return bRet;
		}

		//////////////////////////////
		internal void Save( ArchiverSave save )
		//////////////////////////////
		{
			save.StartObject( sReportListNode );
			foreach (ITReport report in this)
				report.Save( save );
			save.EndObject();
		}

		//////////////////////////////
		public ITReport GetReportByName( string strName )
		//////////////////////////////
		{
			ITReport	reportRet = null;
			try
			{
				foreach (ITReport report in this)
				{
					string	strReportName = "";
					// Dont use path when doing name comparison (on filenames only)
					int iLastSlash = report.ReportName.DesignValue.LastIndexOf('\\');
					if (iLastSlash >= 0)
					{
						if (iLastSlash < report.ReportName.DesignValue.Length)
							strReportName = report.ReportName.DesignValue.Substring( iLastSlash + 1 );
					}
					else
						strReportName = report.ReportName.DesignValue;

					if (String.Compare( strReportName, strName, true ) == 0)
					{
						reportRet = report;
						break;
					}
				}
			}
			catch (Exception e) { ErrorLogging.LogException( e ); }
	
			return reportRet;
		}

		//////////////////////////////
		public bool AddUniqueReport( string strName )
		//////////////////////////////
		{
			bool	bRet = false;
			try
			{
				// See if report already exists
				ITReport	report = GetReportByName( strName );

				// Add if it doesnt exist
				if (report == null)
				{
					// The name is stored as given, path included, while the duplicate check uses
					// only the file name part.
					report = new ITReport( strName );
					Add( report );
					// True only when a new report was added; false when the name exists already or
					// an exception was logged.
					bRet = true;
				}
			}
			catch (Exception e) { ErrorLogging.LogException( e ); }

			return bRet;
		}
	}


	//////////////////////////////
	class ITReportObject
	//////////////////////////////
	{
		public ITPropertyType<string>		ObjectName;
		public ITPropertyType<bool>			ObjectHidden;
		public ITPropertyType<double>		Left;
		public ITPropertyType<double>		Top;
		public ITPropertyType<double>		Width;
		public ITPropertyType<double>		Height;
		public ITPropertyType<string>		RelativeTo;

		internal string						sReportObjectNode = "ReportObject";

		/// <summary> Position and size when a move or resize in the report editor began </summary>
		public double						TempLeft, TempTop, TempWidth, TempHeight;

		protected ITPropertySaveLoadList	listSaveLoadProperties = new ITPropertySaveLoadList();


		//////////////////////////////
		public ITReportObject() 
		//////////////////////////////
		{
			// InitializeMembers is virtual and runs from this base constructor, so subclass
			// overrides create their own properties before the subclass constructor body runs. The
			// save list must be built after them.
			InitializeMembers();
			AddPropertiesToSaveList();
		}

		//////////////////////////////
		public ITReportObject( ITReportObject old )
		//////////////////////////////
		{
			// The copy constructor does not call InitializeMembers, so the object keeps the old
			// name instead of getting a new GUID. Subclass copy constructors build the save list
			// themselves.
			ObjectName				= new ITPropertyType<string>( old.ObjectName );
			ObjectHidden			= new ITPropertyType<bool>( old.ObjectHidden );
			Left					= new ITPropertyType<double>( old.Left );
			Top						= new ITPropertyType<double>( old.Top );
			Width					= new ITPropertyType<double>( old.Width );
			Height					= new ITPropertyType<double>( old.Height );
			RelativeTo				= new ITPropertyType<string>( old.RelativeTo );
		}

		//////////////////////////////
		protected virtual void AddPropertiesToSaveList()
		//////////////////////////////
		{
			listSaveLoadProperties.Clear();
			listSaveLoadProperties.Add( ObjectName );
			listSaveLoadProperties.Add( ObjectHidden );
			listSaveLoadProperties.Add( Left );
			listSaveLoadProperties.Add( Top );
			listSaveLoadProperties.Add( Width );
			listSaveLoadProperties.Add( Height );
			listSaveLoadProperties.Add( RelativeTo );
		}

		//////////////////////////////
		protected virtual void InitializeMembers()
		//////////////////////////////
		{
			// The guard stops a second initialisation from replacing properties and the name that
			// are already set.
			if (ObjectName == null)
			{
				ObjectName				= new ITPropertyReadOnly<string>( "ObjectName", "", this );
				ObjectHidden		 	= new ITPropertyType<bool>( "ObjectHidden", false );
				Left		 			= new ITPropertyType<double>( "Left", (0) );
				Top				 		= new ITPropertyType<double>( "Top", (0) );
				Width			 		= new ITPropertyType<double>( "Width", (0) );
				Height			 		= new ITPropertyType<double>( "Height", (0) );
				RelativeTo				= new ITPropertyType<string>( "RelativeTo", "" );

				// A fresh GUID gives every new object a unique name, and that name is its key in
				// ITReportObjectList.
				ObjectName.DesignValue = System.Guid.NewGuid().ToString();
			}
		}

		/////////////////////////////////
		internal bool	Load( ArchiverLoad load )
		/////////////////////////////////
		{
			bool	bRet = false;

			string	strElement = "";

			try
			{
				do
				{
					// Get next element type
					strElement = load.GetNextElement( true );
					if (strElement.Length > 0)
					{
						ITProperty	prop = listSaveLoadProperties.GetPropertyByName( strElement );
						if (prop != null)
						{
							prop.LoadProperty( load );

							// A loaded FixedText property is given this object as its parent.
							if (strElement == "FixedText")
							{
								prop.Parent = this;
							}
						}
						else
						{
							// Let virtual handle special objects
							bool	bLoaded = LoadSpecialObject( load, strElement );

							// If still not loaded, skip it
							if (bLoaded == false)
								load.Skip();
						}
					}

				} while (strElement != "");

				bRet = true;
			}
			catch (Exception e)
			{
				ErrorLogging.LogException( e );
			}

			return bRet;
		}

		/////////////////////////////////
		internal void Save( ArchiverSave save )
		/////////////////////////////////
		{
			// The node name is the object type, which ClassFactory reads back.
			save.StartObject( sReportObjectNode );
			foreach (ITProperty prop in listSaveLoadProperties)
				prop.SaveProperty( save );
			SaveSpecialObject( save );
			save.EndObject();
		}

		//////////////////////////
		internal virtual bool SaveSpecialObject( ArchiverSave save )
		//////////////////////////
		{
			// The base class writes no special elements.
			return false;
		}

		//////////////////////////
		public virtual void EvaluateProperties( ITProgramCore Program, bool bEvaluate )
		//////////////////////////
		{
			// bEvaluate false is design mode: the running values are the design values.
			if (bEvaluate)
			{
				ObjectHidden.EvaluateProperty( Program, null );
				Left.EvaluateProperty( Program, null );
				Top.EvaluateProperty( Program, null );
				Width.EvaluateProperty( Program, null );
				Height.EvaluateProperty( Program, null );
			}
			else
			{
				ObjectHidden.RunningValue = ObjectHidden.DesignValue;
				Left.RunningValue = Left.DesignValue;
				Top.RunningValue = Top.DesignValue;
				Width.RunningValue = Width.DesignValue;
				Height.RunningValue = Height.DesignValue;
			}
		}

		//////////////////////////
		public virtual void SearchScriptsForText( string strReportName, List<ITProgramCore.FindProperty> listMatches, string strSearchTextUppercase )
		//////////////////////////
		{
			foreach (ITProperty prop in listSaveLoadProperties)
			{
				int[] arrTextPositions = null;
				if (prop.DoesScriptContainText( strSearchTextUppercase, out arrTextPositions ))
					foreach (int i in arrTextPositions)
						listMatches.Add( new ITProgramCore.FindProperty( strReportName, prop, i ) );
			}
		}

		//////////////////////////
		// Objects that hold other objects (table cells) answer these for the report editor; the
		// base class holds none.
		//////////////////////////
		internal virtual ITReportObject HitTestObjectContained( Point ptMouse, ITReport Report, Rectangle ClientDimensions )
		{
			return null;
		}

		internal virtual ITReportObject CheckObjectContainedResize( Point ptMouse, ITReport Report, Rectangle ClientDimensions )
		{
			return null;
		}

		internal virtual void ObjectContainedResize( ITReportObject Obj, SizeF szResize )
		{
		}

		//////////////////////////
		internal virtual bool LoadSpecialObject( ArchiverLoad load, string strNode )
		//////////////////////////
		{
			// The base class handles no special elements, so Load skips them.
			return false;
		}



		//////////////////////////////
		public static	ITReportObject ClassFactory( string strElementType )
		//////////////////////////////
		{
			ITReportObject	obj = null;

			// Unknown element names return null, and the caller drops that element.
			switch (strElementType)
			{
			// "Text" is matched by a literal here, unlike the other types, which use their
			// sReportObjectTypeNode constants.
			case "Text":											obj = new ITReportObject_Text();			break;
			case ITReportObject_Image.sReportObjectTypeNode:		obj = new ITReportObject_Image();			break;
			case ITReportObject_Box.sReportObjectTypeNode:		obj = new ITReportObject_Box();				break;
			case ITReportObject_Table.sReportObjectTypeNode:		obj = new ITReportObject_Table();			break;
			case ITReportObject_TableCell.sReportObjectTypeNode:	obj = new ITReportObject_TableCell();		break;
			case ITReportObject_Barcode.sReportObjectTypeNode:	obj = new ITReportObject_Barcode();			break;
			case ITReportObject_Subreport.sReportObjectTypeNode:	obj = new ITReportObject_Subreport();		break;
			}

			return obj;
		}

		//////////////////////////////
		public static ITReportObject ClassFactory( ITReportObject objOld )
		//////////////////////////////
		{
			ITReportObject	obj = null;

			// Matches the exact runtime type, so a TableCell, which derives from Text, is cloned
			// as a TableCell and not as a Text. An unlisted type returns null.
			Type	type = objOld.GetType();
			if (type == typeof( ITReportObject_Text ))				obj = new ITReportObject_Text(			objOld as ITReportObject_Text );
			else if (type == typeof( ITReportObject_Image ))		obj = new ITReportObject_Image(			objOld as ITReportObject_Image );
			else if (type == typeof( ITReportObject_Box ))			obj = new ITReportObject_Box(				objOld as ITReportObject_Box );
			else if (type == typeof( ITReportObject_Table ))		obj = new ITReportObject_Table(			objOld as ITReportObject_Table );
			else if (type == typeof( ITReportObject_TableCell ))	obj = new ITReportObject_TableCell(		objOld as ITReportObject_TableCell );
			else if (type == typeof( ITReportObject_Barcode ))		obj = new ITReportObject_Barcode(			objOld as ITReportObject_Barcode );
			else if (type == typeof( ITReportObject_Subreport ))	obj = new ITReportObject_Subreport(			objOld as ITReportObject_Subreport );
		
			return obj;
		}


		//////////////////////////////////
		public virtual void ConvertUnits( ITReport.ReportUnitsEnum OldValue, ITReport.ReportUnitsEnum NewValue )
		//////////////////////////////////
		{
			try
			{
				// Uses 300 pixels per inch and 118 pixels per centimetre. 1 in = 2.54 cm = 300 px,
				// while 2 cm = 236 px. When the old and new units are the same, nothing changes.
				switch (OldValue)
				{
				case ITReport.ReportUnitsEnum.Inches:
					switch (NewValue)
					{
					case ITReport.ReportUnitsEnum.Centimeters:
						Left.DesignValue		*= 2.54;
						Top.DesignValue			*= 2.54;
						Width.DesignValue		*= 2.54;
						Height.DesignValue		*= 2.54;
						break;

					case ITReport.ReportUnitsEnum.Pixels:
						// 300 px per inch: 0.5 in becomes 150 px.
						Left.DesignValue		*= 300;
						Top.DesignValue			*= 300;
						Width.DesignValue		*= 300;
						Height.DesignValue		*= 300;
						break;
					}
					break;

				case ITReport.ReportUnitsEnum.Centimeters:
					switch (NewValue)
					{
					case ITReport.ReportUnitsEnum.Inches:
						Left.DesignValue		/= 2.54;
						Top.DesignValue			/= 2.54;
						Width.DesignValue		/= 2.54;
						Height.DesignValue		/= 2.54;
						break;

					case ITReport.ReportUnitsEnum.Pixels:
						// 118 is 300 / 2.54 rounded down (118.11), so going from inches to
						// centimetres to pixels gives 1 in -> 2.54 cm -> 299.72 px, not 300.
						Left.DesignValue		*= 118;
						Top.DesignValue			*= 118;
						Width.DesignValue		*= 118;
						Height.DesignValue		*= 118;
						break;
					}
					break;

				// Any unit not listed is treated as pixels.
				default:
				case ITReport.ReportUnitsEnum.Pixels:
					switch (NewValue)
					{
					case ITReport.ReportUnitsEnum.Inches:
						Left.DesignValue		/= 300;
						Top.DesignValue			/= 300;
						Width.DesignValue		/= 300;
						Height.DesignValue		/= 300;
						break;

					case ITReport.ReportUnitsEnum.Centimeters:
						Left.DesignValue		/= 118;
						Top.DesignValue			/= 118;
						Width.DesignValue		/= 118;
						Height.DesignValue		/= 118;
						break;
					}
					break;
				}
			}
			catch (Exception e) { ErrorLogging.LogException( e ); }
		}
	}


	//////////////////////////////
	// List of report objects
	//////////////////////////////
	//////////////////////////////
	class ITReportObjectList
	{
		internal static string				sReportObjectListNode = "ReportObjectList";

		public int Count
		{
			get 
			{
				return _Objects.Count;
			}
		}

		//////////////////////////////
		private ZOrderedDictionary	_Objects = new ZOrderedDictionary();

		//////////////////////////////
		public void CopyFrom( ITReportObjectList oldList ) 
		//////////////////////////////
		{
			// Clones each object in order and adds it under its existing name.
			for (int iObj=0; iObj<oldList.Count; iObj++)
			{
				ITReportObject obj = ITReportObject.ClassFactory( oldList.GetObjectAt( iObj ) );
				Add( obj );
			}
		}

		//////////////////////////////
		internal bool Load( ArchiverLoad load )
		//////////////////////////////
		{
		  bool bRet = false;
		  string strElement = "";

			try
			{
			  do
				{
					// Get next element type
					strElement = load.GetNextElement( true );
					if (strElement.Length > 0)
					{
					  // Get the archiver for this element
					  ArchiverLoad arcLoad = load.CreateFromElement();

						// Element names select the object type, e.g. "Box" or "Table"; names
						// ClassFactory does not know are closed without being added.
						ITReportObject obj = ITReportObject.ClassFactory( strElement );
						if (obj != null)
						{
							obj.Load( arcLoad );
							// Objects are keyed by name after loading, so the key is the name read
							// from the archive, not the GUID set at construction.
							_Objects.Add( obj.ObjectName.DesignValue, obj );
						}

						// Dont forget to close the stream after we are done
						arcLoad.CloseArchive();
					}

				} while (strElement != "");

				bRet = true;
			}
			catch (Exception e)
			{
				ErrorLogging.LogException( e );
			}

			return bRet;
		}

		//////////////////////////////
		internal void Save( ArchiverSave save )
		//////////////////////////////
		{
			save.StartObject( sReportObjectListNode );
			for (int iObj=0; iObj<_Objects.Count; iObj++)
				GetObjectAt( iObj ).Save( save );
			save.EndObject();
		}

		//////////////////////////////
		public ITReportObjectList() {}
		//////////////////////////////

		//////////////////////////////
		public void Add( ITReportObject obj ) { _Objects.Add( obj.ObjectName.DesignValue, obj ); }
		//////////////////////////////

		//////////////////////////////
		public ITReportObject GetObjectByName( string strName ) { return _Objects[strName] as ITReportObject; }
		//////////////////////////////

		//////////////////////////////
		public ITReportObject GetObjectAt( int Index ) { return _Objects.GetAt(Index) as ITReportObject; }
		//////////////////////////////

		//////////////////////////////
		public void RemoveObject( ITReportObject Object )
		//////////////////////////////
		{
			try
			{
				// Removal goes by name, so an object renamed after it was added would not be found
				// under its new name.
				_Objects.Remove(Object.ObjectName.DesignValue);
			}
			catch (Exception e)
			{
				ErrorLogging.LogException( e );
			}
		}

		//////////////////////////////
		public void RemoveByName( string strName )
		//////////////////////////////
		{
			ITReportObject	obj = GetObjectByName( strName );
			if (obj != null)
				RemoveObject( obj );
		}

		//////////////////////////////
		public ITReportObject_Table GetReportTableUsingScriptTable( string strTableName )
		//////////////////////////////
		{
			ITReportObject_Table	tableRet = null;
			// Searches only top-level objects, not cells inside tables. The name comparison
			// ignores case and the first match is returned.
			for (int iObj=0; iObj<_Objects.Count; iObj++)
			{
				ITReportObject_Table	table = GetObjectAt( iObj ) as ITReportObject_Table;
				if (table != null && String.Compare( table.TableName.DesignValue, strTableName, true ) == 0)
				{
					tableRet = table;
					break;
				}
			}

			return tableRet;
		}
	}

	//////////////////////////////
	class ITReportObject_Barcode : ITReportObject
	//////////////////////////////
	{
		//////////////////////////////
		// Enumerations
		//////////////////////////////
		/// <summary> Barcode symbologies </summary>
		public enum Symbologies
		{
			/// <summary> Symbology type </summary>
			[Description("UPC-A")]
			UPCA,
			/// <summary> Symbology type </summary>
			[Description("EAN-8")]
			EAN8,
			/// <summary> Symbology type </summary>
			[Description("EAN-13")]
			EAN13,
			/// <summary> Symbology type </summary>
			[Description("Code 39")]
			Code39,
			/// <summary> Symbology type </summary>
			[Description("Code 128")]
			Code128,
			/// <summary> Symbology type </summary>
			[Description("I 2/5")]
			I25,
			/// <summary> Symbology type </summary>
			[Description("Codabar")]
			Codabar,
			/// <summary> Symbology type </summary>
			[Description("Plessey")]
			Plessey,
			/// <summary> Symbology type </summary>
			[Description("MSI")]
			MSI,
			/// <summary> Symbology type </summary>
			[Description("QR Code")]
			QRCode,
			/// <summary> Symbology type </summary>
			[Description("PDF-417")]
			PDF417,
			/// <summary> Symbology type </summary>
			[Description("Aztec")]
			Aztec,
			/// <summary> Symbology type </summary>
			[Description("Data Matrix")]
			DataMatrix
		};

		/// <summary> Barcode wide to narrow ratios </summary>
		public enum WideNarrowRatio
		{
			/// <summary> Wide to narrow ratio </summary>
			[Description("2:1")]
			TwoToOne,
			/// <summary> Wide to narrow ratio </summary>
			[Description("3:2")]
			ThreeToTwo,
			/// <summary> Wide to narrow ratio </summary>
			[Description("3:1")]
			ThreeToOne
		};

		/// <summary> XML node for this object type </summary>
		internal const string	sReportObjectTypeNode = "Barcode";

		public ITPropertyType<Symbologies>		Symbology;
		public ITPropertyType<bool>				UseFixedText;
		public ITPropertyType<string>			FixedText;
		public ITPropertyType<string>			VariableField;
		public ITPropertyType<int>				BarWidth;
		public ITPropertyType<WideNarrowRatio>	Ratio;
	
		//////////////////////////////
		public ITReportObject_Barcode() 
		//////////////////////////////
		{
			// Properties are already created by InitializeMembers from the base constructor; only
			// the node name is set here.
			sReportObjectNode = sReportObjectTypeNode;
		}

		//////////////////////////////
		public ITReportObject_Barcode( ITReportObject_Barcode old ) : base( old )
		//////////////////////////////
		{
			sReportObjectNode = sReportObjectTypeNode;

			Symbology				= new ITPropertyType<Symbologies>( old.Symbology );
			UseFixedText			= new ITPropertyType<bool>( old.UseFixedText );
			FixedText				= new ITPropertyType<string>( old.FixedText );
			VariableField			= new ITPropertyType<string>( old.VariableField );
			BarWidth				= new ITPropertyType<int>( old.BarWidth );
			Ratio					= new ITPropertyType<WideNarrowRatio>( old.Ratio );

			// Builds the save list after the copied properties are assigned, so it refers to the
			// new instances.
			AddPropertiesToSaveList();
		}

		//////////////////////////////
		protected override void AddPropertiesToSaveList()
		//////////////////////////////
		{
			base.AddPropertiesToSaveList();

			listSaveLoadProperties.Add( Symbology );
			listSaveLoadProperties.Add( UseFixedText );
			listSaveLoadProperties.Add( FixedText );
			listSaveLoadProperties.Add( VariableField );
			listSaveLoadProperties.Add( BarWidth );
			listSaveLoadProperties.Add( Ratio );
		}

		//////////////////////////////
		protected override void InitializeMembers()
		//////////////////////////////
		{
			base.InitializeMembers();

			// New barcodes default to Code 39 with fixed text "New Text", bar width 2 and a 2:1
			// wide-to-narrow ratio.
			Symbology				= new ITPropertyType<Symbologies>( "Symbology", Symbologies.Code39 );
			UseFixedText			= new ITPropertyType<bool>( "UseFixedText",  true );
			FixedText				= new ITPropertyType<string>( "FixedText", "New Text" );
			VariableField			= new ITPropertyType<string>( "VariableField", "" );
			BarWidth				= new ITPropertyType<int>( "BarWidth", 2 );
			Ratio					= new ITPropertyType<WideNarrowRatio>( "Ratio", WideNarrowRatio.TwoToOne );
		}

		//////////////////////////////
		public override void EvaluateProperties( ITProgramCore Program, bool bEvaluate )
		//////////////////////////////
		{
			base.EvaluateProperties( Program, bEvaluate );
			if (bEvaluate)
			{
				Symbology.EvaluateProperty( Program, null );
				UseFixedText.EvaluateProperty( Program, null );
				FixedText.EvaluateProperty( Program, null );
				VariableField.EvaluateProperty( Program, null );
				BarWidth.EvaluateProperty( Program, null );
				Ratio.EvaluateProperty( Program, null );
			}
			else
			{
				Symbology.RunningValue = Symbology.DesignValue;
				UseFixedText.RunningValue = UseFixedText.DesignValue;
				FixedText.RunningValue = FixedText.DesignValue;
				VariableField.RunningValue = VariableField.DesignValue;
				BarWidth.RunningValue = BarWidth.DesignValue;
				Ratio.RunningValue = Ratio.DesignValue;
			}
		}

		//////////////////////////////
		public ZXing.BarcodeFormat ConvertFormatToZXing()
		//////////////////////////////
		{
			// The renderers draw the running symbology with ZXing's writer for the same format.
			switch (Symbology.RunningValue)
			{
				case Symbologies.UPCA:			return ZXing.BarcodeFormat.UPC_A;
				case Symbologies.EAN8:			return ZXing.BarcodeFormat.EAN_8;
				case Symbologies.EAN13:			return ZXing.BarcodeFormat.EAN_13;
				case Symbologies.Code128:		return ZXing.BarcodeFormat.CODE_128;
				case Symbologies.I25:			return ZXing.BarcodeFormat.ITF;
				case Symbologies.Codabar:		return ZXing.BarcodeFormat.CODABAR;
				case Symbologies.Plessey:		return ZXing.BarcodeFormat.PLESSEY;
				case Symbologies.MSI:			return ZXing.BarcodeFormat.MSI;
				case Symbologies.QRCode:		return ZXing.BarcodeFormat.QR_CODE;
				case Symbologies.PDF417:		return ZXing.BarcodeFormat.PDF_417;
				case Symbologies.Aztec:			return ZXing.BarcodeFormat.AZTEC;
				case Symbologies.DataMatrix:	return ZXing.BarcodeFormat.DATA_MATRIX;
				default:						return ZXing.BarcodeFormat.CODE_39;
			}
		}
	}

	
	//////////////////////////////
	class ITReportObject_Box : ITReportObject
	//////////////////////////////
	{
		//////////////////////////////
		// Enumerations
		//////////////////////////////
		/// <summary> Types of box options </summary>
		public enum BoxTypes
		{
			/// <summary> Regular Box </summary>
			[Description("Box")]
			Box,
			/// <summary> Vertical Line </summary>
			[Description("Vertical Line")]
			VertLine,
			/// <summary> Horizontal Line </summary>
			[Description("Horizontal Line")]
			HorzLine
		}

		//////////////////////////////
		// Constants
		//////////////////////////////
		/// <summary> XML node for this object type </summary>
		internal const string	sReportObjectTypeNode = "Box";

		///////////////////////////////////
		// Properties
		///////////////////////////////////
		public ITPropertyType<BoxTypes>		BoxType;
		public ITPropertyType<Color>		BorderColor;
		public ITPropertyType<int>			BorderWidth;

		///////////////////////////////////
		public ITReportObject_Box() 
		///////////////////////////////////
		{
			sReportObjectNode = sReportObjectTypeNode;
		}

		//////////////////////////////
		public ITReportObject_Box( ITReportObject_Box old ) : base( old )
		//////////////////////////////
		{
			sReportObjectNode = sReportObjectTypeNode;

			BoxType					= new ITPropertyType<BoxTypes>( old.BoxType );
			BorderColor				= new ITPropertyType<Color>( old.BorderColor );
			BorderWidth				= new ITPropertyType<int>( old.BorderWidth );

			AddPropertiesToSaveList();
		}

		//////////////////////////////
		protected override void AddPropertiesToSaveList()
		//////////////////////////////
		{
			base.AddPropertiesToSaveList();

			listSaveLoadProperties.Add( BoxType );
			listSaveLoadProperties.Add( BorderColor );
			listSaveLoadProperties.Add( BorderWidth );
		}

		//////////////////////////////
		protected override void InitializeMembers()
		//////////////////////////////
		{
			base.InitializeMembers();

			// New boxes default to a plain box with a 1-unit black border.
			BoxType					= new ITPropertyType<BoxTypes>( "BoxType", BoxTypes.Box );
			BorderColor				= new ITPropertyType<Color>( "BorderColor", Color.Black );
			BorderWidth				= new ITPropertyType<int>( "BorderWidth", 1 );
		}

		//////////////////////////////
		public override void EvaluateProperties( ITProgramCore Program, bool bEvaluate )
		//////////////////////////////
		{
			base.EvaluateProperties( Program, bEvaluate );
			if (bEvaluate)
			{
				BoxType.EvaluateProperty( Program, null );
				BorderColor.EvaluateProperty( Program, null );
				BorderWidth.EvaluateProperty( Program, null );
			}
			else
			{
				BoxType.RunningValue = BoxType.DesignValue;
				BorderColor.RunningValue = BorderColor.DesignValue;
				BorderWidth.RunningValue = BorderWidth.DesignValue;
			}
		}
	}

	
	//////////////////////////////
	class ITReportObject_Image : ITReportObject
	//////////////////////////////
	{
		//////////////////////////////
		// Constants
		//////////////////////////////
		/// <summary> XML node for this object type </summary>
		internal const string	sReportObjectTypeNode = "Image";

		//////////////////////////////
		// Properties
		//////////////////////////////
		public ITPropertyType<string>		ImageFile;
	
		//////////////////////////////
		public ITReportObject_Image() 
		//////////////////////////////
		{
			sReportObjectNode = sReportObjectTypeNode;
		}

		//////////////////////////////
		public ITReportObject_Image( ITReportObject_Image old ) : base( old )
		//////////////////////////////
		{
			sReportObjectNode = sReportObjectTypeNode;

			ImageFile				= new ITPropertyType<string>( old.ImageFile );

			AddPropertiesToSaveList();
		}

		//////////////////////////////
		protected override void AddPropertiesToSaveList()
		//////////////////////////////
		{
			base.AddPropertiesToSaveList();
			listSaveLoadProperties.Add( ImageFile );
		}

		//////////////////////////////
		protected override void InitializeMembers()
		//////////////////////////////
		{
			base.InitializeMembers();

			ImageFile				= new ITPropertyType<string>( "ImageFile", "" );
		}

		//////////////////////////////
		public override void EvaluateProperties( ITProgramCore Program, bool bEvaluate )
		//////////////////////////////
		{
			base.EvaluateProperties( Program, bEvaluate );
			if (bEvaluate)
			{
				ImageFile.EvaluateProperty( Program, null );
			}
			else
			{
				ImageFile.RunningValue = ImageFile.DesignValue;
			}
		}
	}


	//////////////////////////////
	class ITReportObject_Subreport : ITReportObject
	//////////////////////////////
	{
		//////////////////////////////
		// Constants
		//////////////////////////////
		/// <summary> XML node for this object type </summary>
		internal const string	sReportObjectTypeNode = "Subreport";

		///////////////////////////////////
		public ITPropertyType<string>			ReportName;
	
		///////////////////////////////////
		public ITReportObject_Subreport() 
		///////////////////////////////////
		{
			sReportObjectNode = sReportObjectTypeNode;
		}

		//////////////////////////////
		public ITReportObject_Subreport( ITReportObject_Subreport old ) : base( old )
		//////////////////////////////
		{
			sReportObjectNode = sReportObjectTypeNode;

			ReportName				= new ITPropertyType<string>( old.ReportName );

			AddPropertiesToSaveList();
		}

		//////////////////////////////
		protected override void AddPropertiesToSaveList()
		//////////////////////////////
		{
			base.AddPropertiesToSaveList();

			listSaveLoadProperties.Add( ReportName );
		}

		//////////////////////////////
		protected override void InitializeMembers()
		//////////////////////////////
		{
			base.InitializeMembers();

			ReportName				= new ITPropertyType<string>( "ReportName", "", null );
		}

		//////////////////////////////
		public override void EvaluateProperties( ITProgramCore Program, bool bEvaluate )
		//////////////////////////////
		{
			base.EvaluateProperties( Program, bEvaluate );
			if (bEvaluate)
			{
				ReportName.EvaluateProperty( Program, null );
			}
			else
			{
				ReportName.RunningValue = ReportName.DesignValue;
			}
		}
	}


#if REPORTS_TABLE_COPY // ITReportObject_Table and _TableCell: 009's fuller copies (with the designer members) are built
	//////////////////////////////
	class ITReportObject_Table : ITReportObject
	//////////////////////////////
	{
		//////////////////////////////
		// Constants
		//////////////////////////////
		/// <summary> XML node for this object type </summary>
		internal const string	sReportObjectTypeNode = "Table";

		//////////////////////////////
		// Properties
		//////////////////////////////
		public ITPropertyType<string>		TableName;
		public ITPropertyType<Color>		BorderColor;
		public ITPropertyType<int>			BorderWidth;

		/// <summary>
		/// Cells are a nested object list, loaded from the table's own ReportObjectList element and
		/// cloned with the table.
		/// </summary>
		public ITReportObjectList			listCells = new ITReportObjectList();

		//////////////////////////////
		public ITReportObject_Table() 
		//////////////////////////////
		{
			sReportObjectNode = sReportObjectTypeNode;
		}

		//////////////////////////////
		public ITReportObject_Table( ITReportObject_Table old ) : base( old )
		//////////////////////////////
		{
			sReportObjectNode = sReportObjectTypeNode;

			TableName				= new ITPropertyType<string>( old.TableName );
			BorderColor				= new ITPropertyType<Color>( old.BorderColor );
			BorderWidth				= new ITPropertyType<int>( old.BorderWidth );

			// Cells are cloned by type through ClassFactory and keep their names.
			listCells.CopyFrom( old.listCells );
	
			AddPropertiesToSaveList();
		}

		//////////////////////////////
		protected override void AddPropertiesToSaveList()
		//////////////////////////////
		{
			base.AddPropertiesToSaveList();
			listSaveLoadProperties.Add( TableName );
			listSaveLoadProperties.Add( BorderColor );
			listSaveLoadProperties.Add( BorderWidth );
		}
		//////////////////////////////
		protected override void InitializeMembers()
		//////////////////////////////
		{
			base.InitializeMembers();

			TableName				= new ITPropertyType<string>( "TableName", "" );
			BorderColor				= new ITPropertyType<Color>( "BorderColor", Color.Black );
			// Tables default to no border (width 0).
			BorderWidth				= new ITPropertyType<int>( "BorderWidth", 0 );
		}

		/////////////////////////////////
		internal override bool	LoadSpecialObject( ArchiverLoad load, string strNode )
		/////////////////////////////////
		{
			// The nested cell list is read from an archiver created for this element only.
			if (strNode == ITReportObjectList.sReportObjectListNode)
			{
				ArchiverLoad arcLoad = load.CreateFromElement();
				listCells.Load( arcLoad );

				// Dont forget to close the stream after we are done
				arcLoad.CloseArchive();
			}

			// Always reports the element as handled, so the base Load never skips it a second
			// time.
			return true;
		}
	}


	//////////////////////////////
	class ITReportObject_TableCell : ITReportObject_Text
	//////////////////////////////
	{
		/// <summary> XML node for this object type </summary>
		internal const string	sReportObjectTypeNode = "TableCell";

		//////////////////////////////////
		public ITReportObject_TableCell() 
		//////////////////////////////////
		{
			// A table cell is a text object saved under its own node name, so ClassFactory
			// recreates it as a cell.
			sReportObjectNode = sReportObjectTypeNode;
		}

		//////////////////////////////////
		public ITReportObject_TableCell( ITReportObject_Text old )
		//////////////////////////////////
			: base( old )
		{
			sReportObjectNode = sReportObjectTypeNode;
		}
	}
#endif
}
