/*
 * Saves and reads form bounds and free-form string settings under
 * HKEY_CURRENT_USER\SOFTWARE\<subkey>, with one child key per form name or per subkey given by the
 * caller. The persist methods open SOFTWARE for writing and create the key chain step by step. The
 * restore and get methods open the full path read-only and leave the form, or the default,
 * untouched when the key is missing. All four read and write methods catch and discard exceptions,
 * so failures are silent.
 */
using System;
using System.Windows.Forms;

using System.Reflection;

using NorsaTec;

using Microsoft.Win32;

namespace ConfigUtilityLib
{
    public class CustomFormSettings
	{
        /// <summary>
        /// Application key name under SOFTWARE, shared by every form and setting written through
        /// this instance.
        /// </summary>
        private string _SubKeySolPack = "";
        public CustomFormSettings(string SubKey)
        {
            _SubKeySolPack = SubKey;
        }
        public string SubKeySolPack
        {
            get { return _SubKeySolPack; }
        }

        public void PersistFormSettings(Form frmForm)
		{
			try
			{
                // Despite the variable name, this is the current-user hive, not local machine.
                Microsoft.Win32.RegistryKey HKLM = Microsoft.Win32.Registry.CurrentUser;

                Microsoft.Win32.RegistryKey keySoft = HKLM.OpenSubKey("SOFTWARE", true);
				if (keySoft != null)
				{

                    Microsoft.Win32.RegistryKey keySol = keySoft.CreateSubKey(_SubKeySolPack);
					if (keySol != null)
					{
                        Microsoft.Win32.RegistryKey keyForm = keySol.CreateSubKey(frmForm.Name);
						if (keyForm != null)
						{	// save the current location
							// Bounds are saved only in the Normal state, so maximized or minimized
							// sizes never overwrite the last normal bounds. WindowState is saved
							// in every case.
							if (frmForm.WindowState == FormWindowState.Normal)
							{
								// Numbers are stored as string values; RestoreFormSettings
								// converts them back with SafeInt.
								keyForm.SetValue("Left",  frmForm.Left, RegistryValueKind.String);
								keyForm.SetValue("Top",   frmForm.Top, RegistryValueKind.String);
								keyForm.SetValue("Width", frmForm.Width, RegistryValueKind.String);
								keyForm.SetValue("Height",frmForm.Height, RegistryValueKind.String);
								// The enum is stored as a DWORD: Normal 0, Minimized 1, Maximized
								// 2.
								keyForm.SetValue("WindowState",frmForm.WindowState, RegistryValueKind.DWord);
							}
							else
								keyForm.SetValue("WindowState",frmForm.WindowState, RegistryValueKind.DWord);

							keyForm.Close();
						}

						keySol.Close();
					}

					keySoft.Close();
				}
			}
            catch (Exception ex) 
            { 
                // The exception is caught and only its message kept, so the caller sees no error.
                string strError = ex.Message; 
            }
		}

		public void RestoreFormSettings(Form frmForm)
		{
			// restore the form location
			try
			{
				int	iVal;
                Microsoft.Win32.RegistryKey HKLM = Microsoft.Win32.Registry.CurrentUser;
				
                string strAppName = Assembly.GetCallingAssembly().GetName().Name;
				string strKeyLoc = "SOFTWARE\\" + _SubKeySolPack + "\\" + frmForm.Name;
                Microsoft.Win32.RegistryKey keyForm = HKLM.OpenSubKey(strKeyLoc);
				if (keyForm != null)
				{	
					// left
					iVal = NorsaTec.GlobalHelpers.SafeInt(keyForm.GetValue("Left", -99999));
					// -99999 marks a missing value so that negative coordinates, which are valid,
					// can still be restored. Width and height use -1 because a stored size is
					// never negative.
					if (iVal != -99999)
						frmForm.Left = iVal;
					// top
					iVal = NorsaTec.GlobalHelpers.SafeInt(keyForm.GetValue("Top", -99999));
					if (iVal != -99999)
						frmForm.Top = iVal;
					// width
					iVal = NorsaTec.GlobalHelpers.SafeInt(keyForm.GetValue("Width", -1));
					if (iVal >= 0)
						frmForm.Width = iVal;
					// height
					iVal = NorsaTec.GlobalHelpers.SafeInt(keyForm.GetValue("Height", -1));
					if (iVal >= 0)
						frmForm.Height = iVal;
					// state
					iVal = NorsaTec.GlobalHelpers.SafeInt(keyForm.GetValue("WindowState", -1));
					// The saved state is applied after the bounds, so a form saved as maximized
					// reopens maximized over its last normal bounds.
					if (iVal >= 0)
						frmForm.WindowState = (FormWindowState)iVal;

					keyForm.Close();
				}
			}
            catch (Exception ex) 
            { 
                string strError = ex.Message; 
            }
		}

        public void PersistCustomFormSetting(string strRegSubKey, string sKey, string sValue)
        {
            try
            {
                Microsoft.Win32.RegistryKey HKLM = Microsoft.Win32.Registry.CurrentUser;

                // An empty value name returns without touching the registry.
                if (sKey.Length == 0)
                    return;

                Microsoft.Win32.RegistryKey keySoft = HKLM.OpenSubKey("SOFTWARE", true);
                if (keySoft != null)
                {
                    Microsoft.Win32.RegistryKey keySol = keySoft.CreateSubKey(_SubKeySolPack); 
                    if (keySol != null)
                    {
                        Microsoft.Win32.RegistryKey keyForm = keySol.CreateSubKey(strRegSubKey);
                        if (keyForm != null)
                        {	// save the value
                            keyForm.SetValue(sKey, sValue, RegistryValueKind.String);
                            keyForm.Close();
                        }

                        keySol.Close();
                    }

                    keySoft.Close();
                }
            }
            catch (Exception ex)
            {
                string strError = ex.Message;
            }
        }

        public string GetCustomFormSetting(string strRegSubKey, string sKey, string sDefault)
        {
            string strRet = sDefault;

            // read the stored value
            try
            {
                Microsoft.Win32.RegistryKey HKLM = Microsoft.Win32.Registry.CurrentUser;

                string strKeyLoc = "SOFTWARE\\" + _SubKeySolPack + "\\" + strRegSubKey;
                Microsoft.Win32.RegistryKey keyForm = HKLM.OpenSubKey(strKeyLoc);
                if (keyForm != null)
                {
                    // The default is returned both when the key is missing and when the key exists
                    // but lacks this value.
                    strRet = NorsaTec.GlobalHelpers.SafeString(keyForm.GetValue(sKey, sDefault));

                    keyForm.Close();
                }
            }
            catch (Exception ex)
            {
                string strError = ex.Message;
            }
            
            return strRet;
        }
	}
  
}
