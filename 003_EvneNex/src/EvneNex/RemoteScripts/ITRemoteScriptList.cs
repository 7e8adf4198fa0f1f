/*
 * Keeps a set of remote scripts as a list. It builds that list from an archive, one child element
 * per script, copies it script by script, and finds a script by its cached name.
 */
using System;
using System.Collections.Generic;
using EvneNex.Archiver;

namespace EvneNex.RemoteScripts
{
	public class ITRemoteScriptList : List<ITRemoteScript>
	{
		internal const string sRemoteScriptListNode = "RemoteScriptList";

		#region Create
		public ITRemoteScriptList()
		{
		}

		/// <summary>
		/// Each entry goes through the ITRemoteScript copy constructor, so the new list holds new
		/// objects whose names are parsed again from their text.
		/// </summary>
		public ITRemoteScriptList(ITRemoteScriptList old)
			: this()
		{
			foreach (ITRemoteScript rs in old)
			{
				ITRemoteScript newRemoteScript = new ITRemoteScript(rs);
				Add(newRemoteScript);
			}
		}
		#endregion

		#region Load
		internal bool Load(ArchiverLoad load)
		{
			bool Retval = false;
			string sElement = "";

			try
			{
				//loading the remote scripts
				do
				{
					//get the next "RemoteScript" node
					sElement = load.GetNextElement(true);
					if(sElement.Length > 0)
					{
						ArchiverLoad itemLoad = load.CreateFromElement();

						//load the remote script
						ITRemoteScript itemRemoteScript = new ITRemoteScript();
						// Each element gets its own loader, and the script is added even when its
						// Load returns false.
						itemRemoteScript.Load(itemLoad);

						this.Add(itemRemoteScript);

						itemLoad.CloseArchive();

						//get the next remote script
					}
				} while(sElement != "");

				Retval = true;
			}
			catch(Exception exp)
			{
				NorsaTec.ErrorLogging.LogException(exp);
			}
			return(Retval);
		}
		#endregion

		#region GetRemoteScriptByName
		public ITRemoteScript GetRemoteScriptByName(string strName)
		{
			ITRemoteScript retRS = null;

			try
			{
				//loop through the list
				foreach(ITRemoteScript itRS in this)
				{
					//conpare the names, case insensitive
					if( string.Compare( strName, itRS.CachedScriptName, true) == 0 )
					{
						retRS = itRS;
						break;
					}
				}
			}
			catch(Exception exp)
			{
				NorsaTec.ErrorLogging.LogException(exp);
			}

			return(retRS);
		}
		#endregion
	}
}
