using System.Collections.Generic;
using System.Drawing;
using EvneNex.Archiver;
using NorsaTec;

namespace EvneNex.PromptLayout
{
	///<summary>
	///		ITPromptLayout is used in the Prompt Layout form to view/edit the values for a Prompt Layout Type.
	///</summary>
	public class ITPromptLayout : EvneNex.Layout.ITLayoutBase
	{
		/// <summary>  
		///   Color of the background of the form
		///</summary>
		public ITPropertyType<System.Drawing.Color> BackgroundColor;
		/// <summary>  
		///   Background image flag, is there an image to use or not?
		///</summary>
		public ITPropertyType<bool> UseBackgroundImage;
		/// <summary>  
		///   Background image file name
		///</summary>
		public ITPropertyType<string> BackgroundImage;
		/// <summary>  
		///   Background image position on the screen
		///</summary>
		public ITPropertyType<ITGlobalEnums.BackgroundImageOption> BackgroundImageOption;
		/// <summary>  
		///   Color of the status bar back ground in Android
		///</summary>
		public ITPropertyType<System.Drawing.Color> StatusBarColor;

		///<summary>
		///     Physical Width and Height of the prompt display in Pixels.
		///</summary>
		public ITPropertyType<System.Drawing.Size> LayoutSize;

		///<summary>
		///     Prompt Usable Width and Height of the form in pixels. This accounts for the status bar in Android.
		///</summary>
		public ITPropertyType<System.Drawing.Size> LayoutUsableSize;

		///<summary>
		///     Full Screen Mode for the program - Normal or Full Screen
		///</summary>
		public ITPropertyType<ITGlobalEnums.FullScreenMode> FullScreenMode;
		///<summary>
		///     Text to display in a pull down list.
		///</summary>
		public ITPropertyType<string> LayoutDisplayName;
		///<summary>
		///     Default constructor for ITPromptLayout
		///</summary>
		public ITPromptLayout()
			: base()
		{
			// Each layout made this way gets a fresh GUID as its LayoutName.
			LayoutName.DesignValue = System.Guid.NewGuid().ToString();
		}

		///<summary>
		///     Construct a ITPromptLayout with a specifed parent object.
		///<para>     NewParent : may be null.</para>
		///</summary>
		public ITPromptLayout(object NewParent)
			: this()
		{
			// this() runs first, so SetParent then points the properties it built at NewParent.
			SetParent(NewParent);
		}

		///<summary>
		///     Construct a ITPromptLayout with the specified size, full screen mode, display name and parent object.
		///<para>     LayoutSize : Size of object in pixels. Values should be greater than 0.</para>
		///<para>NewParent : may be null.</para>
		///</summary>
		public ITPromptLayout(System.Drawing.Size LayoutSize, ITGlobalEnums.FullScreenMode FullScreenMode, string LayoutDisplayName, object NewParent)
			: this(NewParent)
		{
			// These overwrite the defaults. The display name given here is used even if it does
			// not match LayoutSize.
			this.LayoutSize.DesignValue = LayoutSize;
			this.FullScreenMode.DesignValue = FullScreenMode;
			this.LayoutDisplayName.DesignValue = LayoutDisplayName;
		}

		///<summary>
		///     Copy constructor with new parent for ITPromptLayout.
		///</summary>
		public ITPromptLayout(ITPromptLayout old, object NewParent)
			: base(old)
		{
			// _Parent is set before the properties are rebuilt, so every copied property gets the
			// new parent.
			this._Parent = NewParent;
			BackgroundColor = new ITPropertyType<System.Drawing.Color>(old.BackgroundColor, this._Parent);
			UseBackgroundImage = new ITPropertyType<bool>(old.UseBackgroundImage, this._Parent);
			BackgroundImage = new ITPropertyType<string>(old.BackgroundImage, this._Parent);
			BackgroundImageOption = new ITPropertyType<ITGlobalEnums.BackgroundImageOption>(old.BackgroundImageOption, this._Parent);
			LayoutSize = new ITPropertyType<System.Drawing.Size>(old.LayoutSize, this._Parent);
			LayoutUsableSize = new ITPropertyType<System.Drawing.Size>(old.LayoutUsableSize, this._Parent);
			LayoutDisplayName = new ITPropertyType<string>(old.LayoutDisplayName, this._Parent);
			FullScreenMode = new ITPropertyType<ITGlobalEnums.FullScreenMode>(old.FullScreenMode, this._Parent);
			StatusBarColor = new ITPropertyType<System.Drawing.Color>(old.StatusBarColor, this._Parent);
			// Runs after the properties are replaced, so the save list holds the new objects and
			// not those of old.
			AddPropertiesToSaveList();
		}

		///<summary>
		///Initialize member properties with their default values.
		///</summary>
		protected override void InitializeMembers()
		{
			BackgroundColor = new ITPropertyType<System.Drawing.Color>("BackgroundColor", System.Drawing.Color.White, _Parent);
			UseBackgroundImage = new ITPropertyType<bool>("UseBackgroundImage", false, _Parent);
			BackgroundImage = new ITPropertyType<string>("BackgroundImage", "", _Parent);
			BackgroundImageOption = new ITPropertyType<ITGlobalEnums.BackgroundImageOption>("BackgroundImageOption", ITGlobalEnums.BackgroundImageOption.Stretched, _Parent);
			LayoutSize = new ITPropertyType<System.Drawing.Size>("LayoutSize", new System.Drawing.Size(240, 320), _Parent);
			LayoutUsableSize = new ITPropertyType<System.Drawing.Size>("LayoutUsableSize", new System.Drawing.Size(0, 0), _Parent);
			// The default "240x320" matches DefaultLayoutDisplayName for the default LayoutSize;
			// change both together.
			LayoutDisplayName = new ITPropertyType<string>("LayoutDisplayName", "240x320", _Parent);
			FullScreenMode = new ITPropertyType<ITGlobalEnums.FullScreenMode>("FullScreenMode", ITGlobalEnums.FullScreenMode.Normal, _Parent);
			StatusBarColor = new ITPropertyType<System.Drawing.Color>("StatusBarColor", System.Drawing.Color.Black, _Parent);
			AddPropertiesToSaveList();
		}

		///<summary>
		///     AddPropertiesToSaveList - Make list of properties to be saved to file. 
		///     List only, the properties are saved in the calls to SaveProperties.
		///     Called in constructor.
		///</summary>
		protected override void AddPropertiesToSaveList()
		{
			// Base properties are added first, so they come ahead of these in the save list.
			base.AddPropertiesToSaveList();
			listSaveLoadProperties.Add(BackgroundColor);
			listSaveLoadProperties.Add(UseBackgroundImage);
			listSaveLoadProperties.Add(BackgroundImage);
			listSaveLoadProperties.Add(BackgroundImageOption);
			listSaveLoadProperties.Add(LayoutSize);
			listSaveLoadProperties.Add(LayoutUsableSize);
			listSaveLoadProperties.Add(LayoutDisplayName);
			listSaveLoadProperties.Add(FullScreenMode);
			listSaveLoadProperties.Add(StatusBarColor);
		}

		///<summary>
		///     Set the parent of the ITPromptLayout to a different object.
		///     Also sets the parent of all the properties to the new parent.
		///<para>    NewParent: object may be null.</para>
		///</summary>
		public override void SetParent(object NewParent)
		{
			// The null checks allow this to run before the properties exist.
			this._Parent = NewParent;
			if (BackgroundColor != null)
				BackgroundColor.Parent = NewParent;
			if (UseBackgroundImage != null)
				UseBackgroundImage.Parent = NewParent;
			if (BackgroundImage != null)
				BackgroundImage.Parent = NewParent;
			if (BackgroundImageOption != null)
				BackgroundImageOption.Parent = NewParent;
			if (LayoutSize != null)
				LayoutSize.Parent = NewParent;
			if (LayoutUsableSize != null)
				LayoutUsableSize.Parent = NewParent;
			if (LayoutDisplayName != null)
				LayoutDisplayName.Parent = NewParent;
			if (FullScreenMode != null)
				FullScreenMode.Parent = NewParent;
			if (StatusBarColor != null)
				StatusBarColor.Parent = NewParent;
		}

		/// <summary>
		///  Create a display string for the layout size.  
		/// </summary>
		/// <param name="LayoutWidth"></param>
		/// <param name="LayoutHeight"></param>
		/// <returns></returns>
		public static string DefaultLayoutDisplayName(int LayoutWidth, int LayoutHeight)
		{
			// Width, "x", height: 480 and 800 give "480x800".
			return LayoutWidth.ToString() + "x" + LayoutHeight.ToString();
		}

		/// <summary>
		/// This class used for the pull down list on the 'General' menu of the prompt layout form
		/// </summary>
		internal class LayoutItem
		{
			public System.Drawing.Size szLayout;
			public string strText;
			public string strLayoutName;
			public LayoutItem(System.Drawing.Size size, string text, string layoutname)
			{
				szLayout = size;
				strText = text;
				strLayoutName = layoutname;
			}

			public override string ToString()
			{
				return strText;
			}
		}

		///<summary>
		///     Read the member ITPromptLayout from an appropriate location.
		///</summary>
		internal override bool Load(ArchiverLoad load)
		{
			// Runs after base.Load so the loaded LayoutSize is used. A blank or whitespace display
			// name is replaced by one built from that size.
			bool retVal = base.Load(load);
			if (LayoutDisplayName.DesignValue.Trim().Length == 0)
			{
				LayoutDisplayName.DesignValue = DefaultLayoutDisplayName(LayoutSize.DesignValue.Width, LayoutSize.DesignValue.Height);
			}
			return retVal;
		}
	}

}
