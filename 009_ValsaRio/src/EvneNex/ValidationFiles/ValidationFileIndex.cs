/*
 * Describes one field of a validation record by name, start, length and text-or-binary type,
 * together with a list of such fields. Both types copy deeply and save as nested archive objects.
 * Loading reads element names until an empty one, and the list builds each field from a child
 * loader made from that field's element.
 */
using System;

using EvneNex;
using EvneNex.Archiver;
using EvneNex.Prompts;
using EvneNex.Elements;

using NorsaTec;

namespace EvneNex.ValidationFiles
{
	public class ITValidationFileField
	{
		internal const string sValidationFileFieldNode = "ValidationFileField";

		public enum ValidationFieldType
		{
			Text,
			Binary,
		};

		public ITPropertyType<string>	FieldName	= new ITPropertyType<string>("FieldName", "");
		/// <summary>
		/// Start and length default to 0 and are stored as given; nothing here checks their range
		/// or whether they overlap other fields.
		/// </summary>
		public ITPropertyType<int>		FieldStart	= new ITPropertyType<int>("FieldStart", 0);
		public ITPropertyType<int>		FieldLength	= new ITPropertyType<int>("FieldLength", 0);
		public ITPropertyType<ValidationFieldType>	FieldType	= new ITPropertyType<ValidationFieldType>("FieldType", ValidationFieldType.Text);

		public ITValidationFileField()
		{
		}

		/// <summary>
		/// Builds new property objects from the old ones, so the copy and the original do not share
		/// property instances.
		/// </summary>
		public ITValidationFileField(ITValidationFileField old)
		{
			FieldName	= new ITPropertyType<string>(old.FieldName);
			FieldStart	= new ITPropertyType<int>(old.FieldStart);
			FieldLength	= new ITPropertyType<int>(old.FieldLength);
			FieldType	= new ITPropertyType<ValidationFieldType>(old.FieldType);
		}

		internal void Save(ArchiverSave save)
		{
			save.StartObject(sValidationFileFieldNode);

			FieldName.SaveProperty(save);
			FieldStart.SaveProperty(save);
			FieldLength.SaveProperty(save);
			FieldType.SaveProperty(save);

			save.EndObject();
		}

		internal bool Load(ArchiverLoad load)
		{
			bool bResult = false;
			string strInput = "";

			try
			{
				do
				{
					strInput = load.GetNextElement(true);

					// Empty names are skipped before matching; unknown names are ignored, and
					// properties not read keep their defaults.
					if (strInput.Length > 0)
					{
						if (strInput == FieldName.PropertyName)
						{
							FieldName.LoadProperty(load);
						}
						else
							if (strInput == FieldStart.PropertyName)
						{
							FieldStart.LoadProperty(load);
						}
						else
							if (strInput == FieldLength.PropertyName)
						{
							FieldLength.LoadProperty(load);
						}
						else
							if (strInput == FieldType.PropertyName)
						{
							FieldType.LoadProperty(load);
						}
					}
				} while (strInput != "");

				// False only when an exception was logged.
				bResult = true;
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			return bResult;
		}
	};

	public class ITValidationFileFieldList : System.Collections.Generic.List<ITValidationFileField>
	{
		internal const string sValidationFileFieldListNode = "ValidationFileFieldList";

		public ITValidationFileFieldList()
		{
		}

		public ITValidationFileFieldList(ITValidationFileFieldList old)
			: this()
		{
			// Each field is copied through its copy constructor, in the same order.
			foreach (ITValidationFileField ofField in old)
			{
				ITValidationFileField nfField = new ITValidationFileField(ofField);

				Add(nfField);
			}
		}

		internal void Save(ArchiverSave save)
		{
			save.StartObject(sValidationFileFieldListNode);
			{
				foreach (ITValidationFileField vfField in this)
				{
					vfField.Save(save);
				}
			}
			save.EndObject();
		}

		internal bool Load(ArchiverLoad load)
		{
			bool bResult = false;
			string strInput = "";

			try
			{
				do
				{
					strInput = load.GetNextElement(true);

					// Each non-empty element becomes one field, loaded from its own child loader,
					// which is closed after use.
					if (strInput.Length > 0)
					{
						ArchiverLoad newload = load.CreateFromElement();
						ITValidationFileField vfField = new ITValidationFileField();

						vfField.Load(newload);
						Add(vfField);

						newload.CloseArchive();

					}
				} while (strInput != "");

				bResult = true;
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			return bResult;
		}
	};
}
