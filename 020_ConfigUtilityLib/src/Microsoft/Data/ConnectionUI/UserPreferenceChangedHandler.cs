/*
 * Listens for system user-preference changes and, on each one, sets the form's font to the
 * "DialogFont" style of the IUIService reached through the form's site, when both exist. Dispose()
 * unsubscribes and raises Disposed, while the finalizer's Dispose(false) does neither.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Windows.Forms.Design;
using System.Drawing;

namespace Microsoft.Data.ConnectionUI
{
    internal sealed class UserPreferenceChangedHandler : IComponent 
    {		
		private Form _form;

		public UserPreferenceChangedHandler(Form form)
		{
			// The static SystemEvents keeps this handler reachable until Dispose unsubscribes it.
			SystemEvents.UserPreferenceChanged +=
				new UserPreferenceChangedEventHandler(this.HandleUserPreferenceChanged);

			_form = form;
        }

		~UserPreferenceChangedHandler()
		{
			Dispose(false);
		}

		public ISite Site
		{
			get 
			{ 
				return _form.Site;
			}
			
			// The site always comes from the form, so assigned values are ignored.
			set {}
		}
		
		public event EventHandler Disposed;

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void HandleUserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
		{
			IUIService uiServiceService = 
                _form.Site != null ? _form.Site.GetService(typeof(IUIService)) as IUIService : null;

			if (uiServiceService != null)
			{
                Font dialogFont = uiServiceService.Styles["DialogFont"] as Font;
                if (dialogFont != null)
                {
                    _form.Font = dialogFont;
                }
			}
		}

		private void Dispose(bool disposing)
		{
            if (disposing)
            {
                // A new delegate removes the earlier one because delegates with the same target
                // and method are equal.
                SystemEvents.UserPreferenceChanged -=
                    new UserPreferenceChangedEventHandler(this.HandleUserPreferenceChanged);
                if (Disposed != null)
                {
                    Disposed(this, EventArgs.Empty);
                }
            }
		}
    }
}
