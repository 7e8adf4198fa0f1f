using System.Linq;
using System.Windows.Forms;

namespace ValsaRio.ucScriptTree
{
    public class ucScriptTree : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TreeView tvScript;
        private System.Windows.Forms.ImageList ilTree;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.PopupMenu popupMenuPrompt;
        private DevExpress.XtraBars.BarButtonItem barbtnGoToPrompt;
        private DevExpress.XtraBars.BarButtonItem barbtnPromptInsertBefore;
        private DevExpress.XtraBars.BarButtonItem barbtnPromptInsertAfter;
        private DevExpress.XtraBars.BarButtonItem barbtnPromptRemove;
        private DevExpress.XtraBars.BarButtonItem barbtnPromptCut;
        private DevExpress.XtraBars.BarButtonItem barbtnPromptCopy;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarButtonItem barbtnPromptPasteAfter;
        private DevExpress.XtraBars.BarButtonItem barbtnPromptMoveUp;
        private DevExpress.XtraBars.BarButtonItem barbtnPromptMoveDown;
        private DevExpress.XtraBars.BarButtonItem barbtnPromptRenamePrompt;
        private DevExpress.XtraBars.PopupMenu popupMenuElement;
        private DevExpress.XtraBars.BarButtonItem barbtnElementCut;
        private DevExpress.XtraBars.BarButtonItem barbtnElementCopy;
        private DevExpress.XtraBars.BarButtonItem barbrnElementRemove;
        private DevExpress.XtraBars.BarButtonItem barbtnElementCenterHorz;
        private DevExpress.XtraBars.BarButtonItem barbtnElementCenterVert;
        private DevExpress.XtraBars.BarButtonItem barbtnElementFlowPosition;
        private DevExpress.XtraBars.BarButtonItem barbtnElementRename;
        private DevExpress.XtraBars.BarButtonItem barbtnAddSubpromptRoot;
        private DevExpress.XtraBars.PopupMenu popupMenuSubpromptRoot;
        private DevExpress.XtraBars.BarButtonItem barbtnElementFlowLayouts;
        private DevExpress.XtraBars.BarButtonItem barCreateBP;
        private DevExpress.XtraBars.BarButtonItem barCreateAD;
        private DevExpress.XtraBars.BarButtonItem barCreateAP;
        private DevExpress.XtraBars.BarButtonItem barCreateAV;
        private DevExpress.XtraBars.BarButtonItem barCreateEP;
        private DevExpress.XtraBars.BarButtonItem barCreateBL;
        private DevExpress.XtraBars.BarButtonItem barCreateAL;
        private DevExpress.XtraBars.BarButtonItem barCreateScript;
        private DevExpress.XtraBars.BarButtonItem barRenameScript;
        private DevExpress.XtraBars.BarButtonItem barDeleteScript;
        private DevExpress.XtraBars.PopupMenu popupMenuProperty;
        private DevExpress.XtraBars.PopupMenu popupMenuScripts;
        private DevExpress.XtraBars.PopupMenu popupMenuScript;


        public ucScriptTree()
        {
            InitializeComponent();
        }


        private int GetImageIndexForElementType(EvneNex.Elements.ITElement.ElementTypes eElementType)
        {
            int iIndex = -1;

            switch (eElementType)
            {
                // basic elements
                case EvneNex.Elements.ITElement.ElementTypes.Text :
                    iIndex = 11;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.Image :
                    iIndex = 12;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.TextList : 
                    iIndex = 13;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.Shape : 
                    iIndex = 14;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.Timer :
                    iIndex = 15;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.StatusIndicator :
                    iIndex = 16;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.Numberpad:
                    iIndex = 17;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.Media:
                    iIndex = 18;
                    break;
				
                // controls
                case EvneNex.Elements.ITElement.ElementTypes.TextBox :
                    iIndex = 21;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.ActionButton :
                    iIndex = 22;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.RadioButton :
                    iIndex = 23;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.CheckBox :
                    iIndex = 24;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.ComboBox :
                    iIndex = 25;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.ListBox :
                    iIndex = 26;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.MultiList :
                    iIndex = 27;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.Grid :
                    iIndex = 28;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.DigitalInk :
                    iIndex = 29;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.ImageCapture:
                    iIndex = 30;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.MonthCalendar:
                    iIndex = 31;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.DateTimePicker:
                    iIndex = 32;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.GPSLocation:
                    iIndex = 33;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.Listview:
                    iIndex = 34;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.Subprompt:
                    iIndex = 35;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.Gridview:
                    iIndex = 36;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.SaveOnly:
                    iIndex = 37;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.BackgroundTask:
                    iIndex = 38;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.Popup:
                    iIndex = 39;
                    break;
                case EvneNex.Elements.ITElement.ElementTypes.AudioCapture:
                default:
                    break;
            }
            return iIndex;
        }


        private int GetImageIndexForElement(EvneNex.Elements.ITElement el)
        {
            return GetImageIndexForElementType(el.ElementType);
        }


        public void RefreshTree( bool bFullTreeReset )
        {
            tvScript.SuspendLayout();

            if( bFullTreeReset || tvScript.Nodes.Count == 0 )
            {
				// build the tree
				tvScript.Nodes.Clear();

                // build the prompts node
                TreeNode tnPrompts = new TreeNode(ValsaRio.Properties.Resources.ScriptTree_Prompts);

                int iImagePrompt = 0;
                tnPrompts.ImageIndex = iImagePrompt;
                tnPrompts.SelectedImageIndex = iImagePrompt;

                tvScript.Nodes.Add(tnPrompts);

                // add the subprompts node
                TreeNode tnSubPrompts = new TreeNode(ValsaRio.Properties.Resources.ScriptTree_SubPrompts);

                int iImageSubPrompt = GetImageIndexForElementType(EvneNex.Elements.ITElement.ElementTypes.Subprompt);
                tnSubPrompts.ImageIndex = iImageSubPrompt;
                tnSubPrompts.SelectedImageIndex = iImageSubPrompt;

                tvScript.Nodes.Add(tnSubPrompts);
			}
			
			RefreshTreePrompts();
			RefreshTreeSubPrompts();
			
            tvScript.ResumeLayout();
        }


		public void RefreshPrompt( EvneNex.Prompts.ITPrompt prompt )
		{
			TreeNode tnPrompt = SearchNodesByTag( tvScript.Nodes, prompt );
			
			if( tnPrompt != null )
			{
				tnPrompt.Text = prompt.PromptName.DesignValue;
			}
		}
		
		
		public void RefreshElement( EvneNex.Elements.ITElement element )
		{
			TreeNode tnElement = SearchNodesByTag( tvScript.Nodes, element );
			
			if( tnElement != null )
			{
				tnElement.Text = element.ElementName.DesignValue;
			}		
		}
		
		
		public void RefreshPropertyScript( EvneNex.ITProperty property )
		{
			TreeNode tnProperty = null;
			
			TreeNode tnParent = null;
			
			tnProperty = SearchNodesByTag( tvScript.Nodes, property );

            if (property.Parent != null)
			    tnParent = SearchNodesByTag( tvScript.Nodes, property.Parent );
			
			// check if the scpecified parent was found
			if( tnProperty != null && tnParent != null )
			{
				// remove the property node if it is empty
				if( property.PropertyScript.Trim().Length == 0 )
					tnParent.Nodes.Remove( tnProperty );
			}			
		}


        #region scripttree population

        private TreeNode SearchNodesByTag( TreeNodeCollection nodes, object SearchObject )
        {
            TreeNode tnFound = null;

            foreach (TreeNode tn in nodes)
            {
                if (tn.Tag != null && tn.Tag.Equals(SearchObject))
                    tnFound = tn;

                if (tnFound == null)
                    tnFound = SearchNodesByTag(tn.Nodes, SearchObject);

                if (tnFound != null)
                    break;
            }

            return tnFound;
        }

        private void RefreshTreePrompts()
        {
			TreeNode tnChild;
            TreeNode tnPromptsParent = tvScript.Nodes[0];

            for (int i = 0; i < GlobalCore.Program.listPrompts.Count; i++)
            {
                tnChild = null;

                EvneNex.Prompts.ITPrompt prompt = GlobalCore.Program.listPrompts[i];

                // check if the prompt node at the specified location
				if( i < tnPromptsParent.Nodes.Count )
				{
					// check if the node exists and is in the right place
					if( tnPromptsParent.Nodes[i].Tag.Equals(prompt) )
					{
						tnChild = tnPromptsParent.Nodes[i];
					}
					else
					{
						// the child doesn't exist, so find it
						bool bFound = false;
						
						for( int j = i; j < tnPromptsParent.Nodes.Count && !bFound; j++ )
						{
							if( tnPromptsParent.Nodes[j].Tag.Equals(prompt) )
							{
								// move the child node into place
								TreeNode tnFound = tnPromptsParent.Nodes[j];
								tnPromptsParent.Nodes.RemoveAt( j );
								tnPromptsParent.Nodes.Insert( i, tnFound );
								tnChild = tnFound;
								bFound = true;
							}
						}
						
						if( !bFound )
						{
							// create new node
							TreeNode tnNewChild = CreatePromptNode( prompt );
							tnPromptsParent.Nodes.Insert( i, tnNewChild );
							tnChild = tnNewChild;
						}
					}
				}
				else
				{
					// create new node and add to the end
					TreeNode tnNewChild = CreatePromptNode( prompt );
					tnPromptsParent.Nodes.Add( tnNewChild );
					tnChild = tnNewChild;
				}
				
				// update, add, and delete all properties in this promtps properties node
		        RefreshTreePromptProperties( tnChild.Nodes.Find(ValsaRio.Properties.Resources.ScriptTree_Properties, false), prompt );
                // update, add, and delete all properties in this promtps prompt scripts node
                RefreshTreePromptScripts(tnChild.Nodes.Find(ValsaRio.Properties.Resources.ScriptTree_Scripts, false), prompt);
                // update, add, and delete all properties in this promtps element node
                RefreshTreePromptElements(tnChild.Nodes.Find(ValsaRio.Properties.Resources.ScriptTree_Elements, false), prompt);
			}
			
			// go through all the remainining and delete them
			for( int iPromptCount = tnPromptsParent.Nodes.Count - 1; iPromptCount >= GlobalCore.Program.listPrompts.Count; iPromptCount-- )
				tnPromptsParent.Nodes.RemoveAt(iPromptCount);

            // expand the root node
            tnPromptsParent.Expand();
        }
		
		
        private void RefreshTreeSubPrompts()
        {
			TreeNode tnChild;
			
            TreeNode tnPromptsParent = tvScript.Nodes[1];

            for (int i = 0; i < GlobalCore.Program.listSubPrompts.Count; i++)
            {
				tnChild = null;
				
                EvneNex.Prompts.ITPrompt prompt = GlobalCore.Program.listSubPrompts[i];

                // check if the prompt node at the specified location
				if( i < tnPromptsParent.Nodes.Count )
				{
					// check if the node exists and is in the right place
					if( tnPromptsParent.Nodes[i].Tag.Equals(prompt) )
					{
						tnChild = tnPromptsParent.Nodes[i];
					}
					else
					{
						// the child doesn't exist, so find it
						bool bFound = false;
						
						for( int j = i; j < tnPromptsParent.Nodes.Count && !bFound; j++ )
						{
							if( tnPromptsParent.Nodes[j].Tag.Equals(prompt) )
							{
								// move the child node into place
								TreeNode tnFound = tnPromptsParent.Nodes[j];
								tnPromptsParent.Nodes.RemoveAt( j );
								tnPromptsParent.Nodes.Insert( i, tnFound );
								tnChild = tnFound;
								bFound = true;
							}
						}
						
						if( !bFound )
						{
							// create new node
							TreeNode tnNewChild = CreatePromptNode( prompt );
							tnPromptsParent.Nodes.Insert( i, tnNewChild );
							tnChild = tnNewChild;
						}	
					}
				}
				else
				{
					// create new node and add to the end
					TreeNode tnNewChild = CreatePromptNode( prompt );
					tnPromptsParent.Nodes.Add( tnNewChild );
					tnChild = tnNewChild;
				}
				
				// update, add, and delete all properties in this promtps properties node
		        RefreshTreePromptProperties( tnChild.Nodes.Find(global::ValsaRio.Properties.Resources.ScriptTree_Properties, false), prompt );
                // update, add, and delete all properties in this promtps prompt scripts node
                RefreshTreePromptScripts(tnChild.Nodes.Find(ValsaRio.Properties.Resources.ScriptTree_Scripts, false), prompt);
                // update, add, and delete all properties in this promtps element node
                RefreshTreePromptElements(tnChild.Nodes.Find(ValsaRio.Properties.Resources.ScriptTree_Elements, false), prompt);
			}
			
			// go through all the remainining and delete them
			for( int iPromptCount = tnPromptsParent.Nodes.Count - 1; iPromptCount >= GlobalCore.Program.listSubPrompts.Count; iPromptCount-- )
				tnPromptsParent.Nodes.RemoveAt(iPromptCount);

            // expand the root node
            tnPromptsParent.Expand();
        }


        private void RefreshTreePromptProperties(TreeNode[] tnaElement, EvneNex.Prompts.ITPrompt prompt)
        {
            int iCurrentChild = 0;

            if (tnaElement == null || tnaElement.GetLength(0) == 0)
                return;

            TreeNode tnElement = tnaElement[0];

            if (tnElement == null)
                return;

            // go thought all the properties
            for (int i = 0; i < prompt.GetPropertyCount(); i++)
            {
                EvneNex.ITProperty property = prompt.GetPropertyAt(i);

                if (property != null && property.PropertyScript != null && property.PropertyScript.Length > 0)
                {

                    // check the child node at the current location
                    if (iCurrentChild < tnElement.Nodes.Count)
                    {
                        // check of the node is in the right place
                        if (tnElement.Nodes[iCurrentChild].Tag.Equals(property))
                        {
                            TreeNode tnFound = tnElement.Nodes[iCurrentChild];
                        }
                        else
                        {
                            // the child doesn't exist in the right place, so find it
                            bool bFound = false;

                            for (int j = iCurrentChild; j < tnElement.Nodes.Count && !bFound; j++)
                            {
                                if (tnElement.Nodes[j].Tag.Equals(property))
                                {
                                    TreeNode tnFound = tnElement.Nodes[j];

                                    // move the child node into place
                                    tnElement.Nodes.RemoveAt(j);
                                    tnElement.Nodes.Insert(iCurrentChild, tnFound);

                                    bFound = true;
                                }
                            }

                            if (!bFound)
                            {
                                // create a new property node
                                TreeNode tnNewChild = SearchNodesByTag(tnElement.Nodes, property);
                                if (tnNewChild == null)
                                {
                                    tnNewChild = CreatePropertyNode(property);
                                    if (tnNewChild != null)
                                    {
                                        tnElement.Nodes.Insert(iCurrentChild, tnNewChild);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // doesn't exist yet, so create a new prompt node and add it to the script
                        TreeNode tnNewChild = SearchNodesByTag(tnElement.Nodes, property);
                        if (tnNewChild == null)
                        {
                            tnNewChild = CreatePropertyNode(property);

                            if (tnNewChild != null)
                            {
                                tnElement.Nodes.Add(tnNewChild);
                            }
                        }
                    }

                    iCurrentChild++;
                }
            }

            // delete all the extra children as the property collection has been exhausted
            for (int i = tnElement.Nodes.Count - 1; i >= iCurrentChild; i--)
                tnElement.Nodes.RemoveAt(i);

            // expand the root node
            tnElement.Expand();
        }

        private void RefreshTreePromptScripts(TreeNode[] tnaElement, EvneNex.Prompts.ITPrompt prompt)
        {
            int iCurrentChild = 0;

            if (tnaElement == null || tnaElement.GetLength(0) == 0)
                return;

            TreeNode tnElement = tnaElement[0];

            if (tnElement == null)
                return;

            prompt.listPromptScripts.Alphabetize();

            // go thought all the properties
            for (int i = 0; i < prompt.listPromptScripts.Count; i++)
            {
                EvneNex.ITProperty property = prompt.listPromptScripts.ToArray()[i].Property;

                if (property != null)
                {

                    // check the child node at the current location
                    if (iCurrentChild < tnElement.Nodes.Count)
                    {
                        // check of the node is in the right place
                        if (tnElement.Nodes[iCurrentChild].Tag.Equals(property))
                        {
                            tnElement.Nodes[iCurrentChild].Text = property.PropertyName;

                            TreeNode tnFound = tnElement.Nodes[iCurrentChild];
                        }
                        else
                        {
                            // the child doesn't exist in the right place, so find it
                            bool bFound = false;

                            for (int j = iCurrentChild; j < tnElement.Nodes.Count && !bFound; j++)
                            {
                                if (tnElement.Nodes[j].Tag.Equals(property))
                                {
                                    TreeNode tnFound = tnElement.Nodes[j];

                                    // move the child node into place
                                    tnElement.Nodes.RemoveAt(j);
                                    tnElement.Nodes.Insert(iCurrentChild, tnFound);

                                    bFound = true;
                                }
                            }

                            if (!bFound)
                            {
                                // create a new property node
                                TreeNode tnNewChild = SearchNodesByTag(tnElement.Nodes, property);
                                if (tnNewChild == null)
                                {
                                    tnNewChild = CreatePropertyNode(property, true);
                                    if (tnNewChild != null)
                                    {
                                        tnElement.Nodes.Insert(iCurrentChild, tnNewChild);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // doesn't exist yet, so create a new prompt node and add it to the script
                        TreeNode tnNewChild = SearchNodesByTag(tnElement.Nodes, property);
                        if (tnNewChild == null)
                        {
                            tnNewChild = CreatePropertyNode(property, true);

                            if (tnNewChild != null)
                            {
                                tnElement.Nodes.Add(tnNewChild);
                            }
                        }
                    }

                    iCurrentChild++;
                }
            }

            // delete all the extra children as the property collection has been exhausted
            for (int i = tnElement.Nodes.Count - 1; i >= iCurrentChild; i--)
                tnElement.Nodes.RemoveAt(i);

            // expand the root node
            tnElement.Expand();
        }

        private void RefreshTreePromptElements( TreeNode[] tnaElement, EvneNex.Prompts.ITPrompt prompt )
		{
			if( tnaElement == null || tnaElement.GetLength(0) == 0 )
				return;
				
			TreeNode tnElement = tnaElement[0];
			
			if( tnElement == null )
				return;
				
			EvneNex.Prompts.ITMultiPrompt mp = prompt as EvneNex.Prompts.ITMultiPrompt;

			if( mp == null )
				return;
				
			// go through all the elements
			int iCurrentChild = 0;
			for( int i = 0; i < mp.listElements.GetCount(); i++ )
			{
				TreeNode tnChild = null;

				EvneNex.Elements.ITElement el = mp.listElements.GetAt( i );
				
				// check if the child node at the current location
				if( iCurrentChild < tnElement.Nodes.Count )
				{
					// check if the node is in the right place
					if( tnElement.Nodes[iCurrentChild].Tag.Equals(el) )
					{
						tnChild = tnElement.Nodes[iCurrentChild];
					}
					else
					{
						// the child does not exist, so find it
						bool bFound = false;
						
						for( int j = iCurrentChild; j < tnElement.Nodes.Count && !bFound; j++ )
						{
							if( tnElement.Nodes[j].Tag.Equals(el) )
							{
								// move the child node into place
								TreeNode tnFound = tnElement.Nodes[j];
								tnElement.Nodes.RemoveAt( j );
								tnElement.Nodes.Insert( iCurrentChild, tnFound );
								tnChild = tnFound;

								bFound = true;
							}
						}
						
						// check if element was found and if not, create it
						if( !bFound )
						{
							// create new node
							TreeNode tnNewChild = CreateElementNode( el );
							tnElement.Nodes.Insert( iCurrentChild, tnNewChild );
							tnChild = tnNewChild;
						}
					}
				}
				else
				{
					// create new node and add to the end
					TreeNode tnNewChild = CreateElementNode( el );
					tnElement.Nodes.Add( tnNewChild );
					tnChild = tnNewChild;
				}
				
				// update all the children of this property node
				RefreshTreeElementScripts( tnChild );

				iCurrentChild++;
			}
			
			// delete the children
			for( int iCount = tnElement.Nodes.Count - 1; iCount >= mp.listElements.GetCount(); iCount-- )
				tnElement.Nodes.RemoveAt(iCount);
				
			// expand the root node
			tnElement.Expand();
		}
				
		
		private void RefreshTreeElementScripts( TreeNode tnElement )
		{
			int iCurrentChild = 0;

			if( tnElement == null )
				return;
				
			EvneNex.Elements.ITElement element = tnElement.Tag as EvneNex.Elements.ITElement;

			if( element == null )
				return;
				
			// go thought all the properties
			for( int i = 0; i < element.GetPropertyCount(); i++ )
			{
				EvneNex.ITProperty property = element.GetPropertyAt( i );
					
				// check the child node at the current location
				if( iCurrentChild < tnElement.Nodes.Count )
				{
					// check of the node is in the right place
					if( tnElement.Nodes[iCurrentChild].Tag.Equals(property) )
					{
						TreeNode tnFound = tnElement.Nodes[iCurrentChild];
					}
					else
					{
						// the child doesn't exist in the right place, so find it
						bool bFound = false;
						
						for( int j = iCurrentChild; j < tnElement.Nodes.Count && !bFound; j++ )
						{
							if( tnElement.Nodes[j].Tag.Equals(property) )
							{
								TreeNode tnFound = tnElement.Nodes[j];
								
								// move the child node into place
								tnElement.Nodes.RemoveAt( j );
								tnElement.Nodes.Insert( iCurrentChild, tnFound );
								
								bFound = true;
							}
						}
						
						if( !bFound )
						{
							// create a new property node
							TreeNode tnNewChild = SearchNodesByTag(tnElement.Nodes, property);

							if( tnNewChild == null )
							{
								tnNewChild = CreatePropertyNode( property );
								
								if( tnNewChild != null )
								{
									tnElement.Nodes.Insert( iCurrentChild, tnNewChild );
								}
							}
						}
					}
				}
				else
				{
					// doesn't exist yet, so create a new prompt node and add it to the script
					TreeNode tnNewChild = SearchNodesByTag(tnElement.Nodes, property);

					if( tnNewChild == null )
					{
						tnNewChild = CreatePropertyNode( property );
						
						if( tnNewChild != null )
						{
							tnElement.Nodes.Add( tnNewChild );
						}
					}
				}
				
				iCurrentChild++;
			}
			
			// delete all the extra children as the property collection has been exhausted
			for( int i = tnElement.Nodes.Count - 1; i >= iCurrentChild; i-- )
				tnElement.Nodes.RemoveAt( i );
		}
								

		// creates a new prompt node and returns it, doesn't add it to the tree
        private TreeNode CreatePromptNode(EvneNex.Prompts.ITPrompt prompt)
        {
			// create the prompt node
            TreeNode tnNewPrompt = new TreeNode( prompt.PromptName.DesignValue );

            int iImagePrompt = 1;
            tnNewPrompt.ImageIndex = iImagePrompt;
            tnNewPrompt.SelectedImageIndex = iImagePrompt;
            tnNewPrompt.Tag = prompt;

            TreeNode tnProperty = new TreeNode(ValsaRio.Properties.Resources.ScriptTree_Properties);
            tnProperty.Name = tnProperty.Text;
            tnProperty.ImageIndex = 6;
            tnProperty.SelectedImageIndex = 6;
            tnNewPrompt.Nodes.Add(tnProperty);

			// create the prompt scripts node
			tnProperty = new TreeNode(ValsaRio.Properties.Resources.ScriptTree_Scripts);
			tnProperty.Name = tnProperty.Text;
            tnProperty.ImageIndex = 7;
            tnProperty.SelectedImageIndex = 7;
			tnNewPrompt.Nodes.Add( tnProperty );

			// creat ethe prompt elements node
			tnProperty = new TreeNode(ValsaRio.Properties.Resources.ScriptTree_Elements);
			tnProperty.Name = tnProperty.Text;
            tnProperty.ImageIndex = 5;
            tnProperty.SelectedImageIndex = 5;
			tnNewPrompt.Nodes.Add( tnProperty );

            return tnNewPrompt;
        }


		// creates a new element node and returns it, doesn't add it to the tree
		private TreeNode CreateElementNode( EvneNex.Elements.ITElement element )
		{
			int iImage = GetImageIndexForElement( element );
			TreeNode tnElement = new TreeNode( element.ElementName.DesignValue );
			tnElement.ImageIndex = iImage;
			tnElement.SelectedImageIndex = iImage;
			tnElement.Tag = element;

			return tnElement;
		}


		// creates a new property node and returns it, doesn't add it to the tree
        private TreeNode CreatePropertyNode(EvneNex.ITProperty property)
        {
			return CreatePropertyNode( property, false );
        }


		// creates a new property node and returns it, doesn't add it to the tree
        private TreeNode CreatePropertyNode(EvneNex.ITProperty property, bool bAllowEmpty)
        {
			TreeNode tnProperty = null;
			
			if( bAllowEmpty || (property.PropertyScript != null && property.PropertyScript.Length > 0) )
			{
				int iImage = 5; // script image
				tnProperty = new TreeNode( property.PropertyName );
				tnProperty.ImageIndex = iImage;
				tnProperty.SelectedImageIndex = iImage;
				tnProperty.Tag = property;
			}
			
			return tnProperty;
        }

    	#endregion


		public void SelectNode( object oObject )
		{
			bool bFound = false;
			
			if( tvScript.Nodes.Count > 0 )
				bFound = SelectNodeRecursive( tvScript.Nodes[0], oObject );

			if( tvScript.Nodes.Count > 0 && !bFound )
				tvScript.SelectedNode = null;

		}


		private bool SelectNodeRecursive( TreeNode tnParent, object oObject )
		{
			bool bFound = false;
			
			// check all children
			foreach( TreeNode tn in tnParent.Nodes )
			{
				// check this node
				if( tn.Tag != null && tn.Tag.Equals(oObject) )
				{
					bFound = true;
					tvScript.SelectedNode = tn;
					tn.EnsureVisible();
					break;
				}

				if( tn.Nodes.Count > 0 )
				{
					// recurse down the child nodes
					bFound = SelectNodeRecursive( tn, oObject );
					
					if( bFound )
						break;
				}
			}
			
			return bFound;
		}
		
		
        private void tvScript_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
			if( e.Node.Tag != null )
			{
				EvneNex.Prompts.ITPrompt prompt = e.Node.Tag as EvneNex.Prompts.ITPrompt;
				
				if( prompt != null )
				{
					GlobalCore.SelectedPrompt = prompt;

					if( GlobalCore.MainForm != null )
						GlobalCore.MainForm.SelectedPromptChanged();
				}
				else
				{
					EvneNex.Elements.ITElement element = e.Node.Tag as EvneNex.Elements.ITElement;
					
					if( element != null && GlobalCore.MainForm != null )
						GlobalCore.MainForm.SelectElement( element );
				}
			}
        }


        private void tvScript_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            // check if the node was clicked on
            System.Drawing.Rectangle rxNode = e.Node.Bounds;

            if( rxNode.X >= e.X + 20 )
                return;

            // check for a prompt vs an element
            if( e.Node.Tag != null )
            {
				EvneNex.Prompts.ITPrompt prompt = e.Node.Tag as EvneNex.Prompts.ITPrompt;
				
                if( prompt != null )
                {
                    if( e.Button == System.Windows.Forms.MouseButtons.Left )
                    {
                        // open a prompt tab
                        GlobalCore.SelectedPrompt = prompt;
                        if( GlobalCore.MainForm != null )
                            GlobalCore.MainForm.SelectedPromptChanged();

                        if( GlobalCore.MainForm != null )
                            GlobalCore.MainForm.AddPromptLayoutForm( GlobalCore.SelectedPrompt );
                    }
                    else if( e.Button == System.Windows.Forms.MouseButtons.Right && GlobalCore.MainForm != null)
                    {
                        // display the right menu
                        tvScript.SelectedNode = e.Node;

                        if (prompt.SubPrompt.DesignValue)
                        {
                            popupMenuPrompt.ItemLinks[0].Visible = false;
                        }
                        else
                        {
                            popupMenuPrompt.ItemLinks[0].Visible = GlobalCore.MainForm.IsSimulatorActive();
                        }

                        popupMenuPrompt.ShowPopup(PointToScreen(e.Location));
                    }
                }
                else
                {
					// check for element vs property
					EvneNex.Elements.ITElement el = e.Node.Tag as EvneNex.Elements.ITElement;
					EvneNex.ITProperty pn = e.Node.Tag as EvneNex.ITProperty;
					
					if( el != null )
					{						
						// show this elements form
						if( GlobalCore.SelectedPrompt != el.Parent )
						{
							GlobalCore.SelectedPrompt = el.Parent;
							if( GlobalCore.MainForm != null )
								GlobalCore.MainForm.SelectedPromptChanged();
							
							if( GlobalCore.MainForm != null )
                                GlobalCore.MainForm.AddPromptLayoutForm( GlobalCore.SelectedPrompt );
						}
						
						if( GlobalCore.MainForm != null )
							GlobalCore.MainForm.SelectElement(el);


						if( e.Button == System.Windows.Forms.MouseButtons.Right )
						{
							popupMenuElement.ShowPopup(PointToScreen(e.Location));
							tvScript.SelectedNode = e.Node;
						}
					}
					else if (pn != null)
					{
						// a property, if on the prompt scripts, enable removing
						if (e.Node.Parent.ImageIndex == 7 && e.Button == System.Windows.Forms.MouseButtons.Right)
						{
							prompt = e.Node.Parent.Parent.Tag as EvneNex.Prompts.ITPrompt;
							
							// assign the property information to the script menu items
							foreach (DevExpress.XtraBars.BarItemLink item in popupMenuScript.ItemLinks)
							{
								item.Item.Tag = pn;
							}
							
							// show the right click menu
							popupMenuScript.ShowPopup(PointToScreen(e.Location));
						}
					}
                }
            }
			else
			{
                // check for subprompt root node
                if (e.Node.ImageIndex == GetImageIndexForElementType(EvneNex.Elements.ITElement.ElementTypes.Subprompt))
                {
                    if (e.Button == System.Windows.Forms.MouseButtons.Right)
					{
						popupMenuSubpromptRoot.ShowPopup(PointToScreen(e.Location));
					}
                }
                else if (e.Node.ImageIndex == 6)
                {
                    if (e.Button == System.Windows.Forms.MouseButtons.Right)
                    {
                        EvneNex.Prompts.ITPrompt prompt = e.Node.Parent.Tag as EvneNex.Prompts.ITPrompt;

                        // assign the property information to the script menu items
                        foreach (DevExpress.XtraBars.BarItemLink item in popupMenuProperty.ItemLinks)
                        {
                            item.Item.Tag = prompt;
                        }

                        // check each of the properties
                        if (prompt.BeforePromptingScript.PropertyScript == null || prompt.BeforePromptingScript.PropertyScript.Length == 0)
                        {
                            popupMenuProperty.ItemLinks[0].Visible = true;
                        }
                        else
                        {
                            popupMenuProperty.ItemLinks[0].Visible = false;
                        }

                        if (prompt.AfterDisplayScript.PropertyScript == null || prompt.AfterDisplayScript.PropertyScript.Length == 0)
                        {
                            popupMenuProperty.ItemLinks[1].Visible = true;
                        }
                        else
                        {
                            popupMenuProperty.ItemLinks[1].Visible = false;
                        }

                        if (prompt.AfterPromptingScript.PropertyScript == null || prompt.AfterPromptingScript.PropertyScript.Length == 0)
                        {
                            popupMenuProperty.ItemLinks[2].Visible = true;
                        }
                        else
                        {
                            popupMenuProperty.ItemLinks[2].Visible = false;
                        }

                        if (prompt.AfterValidationScript.PropertyScript == null || prompt.AfterValidationScript.PropertyScript.Length == 0)
                        {
                            popupMenuProperty.ItemLinks[3].Visible = true;
                        }
                        else
                        {
                            popupMenuProperty.ItemLinks[3].Visible = false;
                        }

                        if (prompt.PromptEscapeScript.PropertyScript == null || prompt.PromptEscapeScript.PropertyScript.Length == 0)
                        {
                            popupMenuProperty.ItemLinks[4].Visible = true;
                        }
                        else
                        {
                            popupMenuProperty.ItemLinks[4].Visible = false;
                        }

                        if (prompt.LayoutChangeScript.PropertyScript == null || prompt.LayoutChangeScript.PropertyScript.Length == 0)
                        {
                            popupMenuProperty.ItemLinks[5].Visible = true;
                        }
                        else
                        {
                            popupMenuProperty.ItemLinks[5].Visible = false;
                        }

                        if (prompt.AfterLayoutChangeScript.PropertyScript == null || prompt.AfterLayoutChangeScript.PropertyScript.Length == 0)
                        {
                            popupMenuProperty.ItemLinks[6].Visible = true;
                        }
                        else
                        {
                            popupMenuProperty.ItemLinks[6].Visible = false;
                        }

                        // display the right click menu
                        popupMenuProperty.ShowPopup(PointToScreen(e.Location));
                    }
                }
                else if (e.Node.ImageIndex == 7)
                {
                    if (e.Button == System.Windows.Forms.MouseButtons.Right)
                    {
                        EvneNex.Prompts.ITPrompt prompt = e.Node.Parent.Tag as EvneNex.Prompts.ITPrompt;

                        // assign the property information to the script menu items
                        foreach (DevExpress.XtraBars.BarItemLink item in popupMenuScripts.ItemLinks)
                        {
                            item.Item.Tag = prompt;
                        }

                        // display the right click menu
                        popupMenuScripts.ShowPopup(PointToScreen(e.Location));
                    }
                }
			}
        }


        private void tvScript_NodeMouseDoubleClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
			EvneNex.ITProperty prop = e.Node.Tag as EvneNex.ITProperty;
			
			if( prop != null && GlobalCore.MainForm != null )
				GlobalCore.MainForm.AddScriptEditorForm( prop, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage );
        }

        private void barbtnGoToPrompt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GlobalCore.MainForm.SimulatorGoTo(GlobalCore.SelectedPrompt.PromptName.DesignValue);
        }

        private void barbtnPromptInsertBefore_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
			if( GlobalCore.MainForm != null )
				GlobalCore.MainForm.InsertPromptBefore();
        }

        private void barbtnPromptInsertAfter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
			if( GlobalCore.MainForm != null )
                GlobalCore.MainForm.InsertPromptAfter();
        }

        private void barbtnPromptRemove_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
			if( GlobalCore.MainForm != null )
                GlobalCore.MainForm.RemovePrompt( true );
        }

        private void barbtnPromptMoveUp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
			if( GlobalCore.MainForm != null )
                GlobalCore.MainForm.MovePromptUp();
        }

        private void barbtnPromptMoveDown_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
			if( GlobalCore.MainForm != null )
                GlobalCore.MainForm.MovePromptDown();
        }

        private void popupMenuPrompt_Popup(object sender, System.EventArgs e)
        {
			bool bAtTop = false;
			bool bAtBottom = false;
			
			EvneNex.Prompts.ITPromptList lPrompts = GlobalCore.Program.listPrompts;
            if (GlobalCore.SelectedPrompt.SubPrompt.DesignValue)
            {
                lPrompts = GlobalCore.Program.listSubPrompts;
            }
            int iIndex = lPrompts.IndexOf(GlobalCore.SelectedPrompt);

			if( iIndex == 0 )
				bAtTop = true;
			
			if( iIndex == (lPrompts.Count-1) )
				bAtBottom = true;

			barbtnPromptMoveDown.Enabled = !bAtBottom;
			barbtnPromptMoveUp.Enabled = !bAtTop;

            int promptMinCount = 1;

            if (GlobalCore.SelectedPrompt.SubPrompt.DesignValue)
                promptMinCount = 0;

            barbtnPromptRemove.Enabled = lPrompts.Count > promptMinCount;
			barbtnPromptRenamePrompt.Enabled = lPrompts.Count > 0;
        }

		private void barbtnPromptRenamePrompt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			if( GlobalCore.MainForm != null )
				GlobalCore.MainForm.RenamePrompt( GlobalCore.SelectedPrompt );
		}

        private void barbtnPromptCut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if( GlobalCore.MainForm != null )
                GlobalCore.MainForm.ClipboardCut();
        }

        private void barbtnPromptCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if( GlobalCore.MainForm != null )
                GlobalCore.MainForm.ClipboardCopy();
        }

        private void barbtnPromptPasteAfter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if( GlobalCore.MainForm != null )
                GlobalCore.MainForm.ClipboardPaste();
        }

        private void barbtnElementCut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if( GlobalCore.MainForm != null )
                GlobalCore.MainForm.RibbonOperation( frmMain.RibbonOperations.Cut );
        }

        private void barbtnElementCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if( GlobalCore.MainForm != null )
                GlobalCore.MainForm.RibbonOperation( frmMain.RibbonOperations.Copy );
        }

        private void barbrnElementRemove_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if( GlobalCore.MainForm != null )
                GlobalCore.MainForm.RibbonOperation( frmMain.RibbonOperations.Remove );
        }

        private void barbtnElementCenterHorz_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if( GlobalCore.MainForm != null )
                GlobalCore.MainForm.RibbonOperation( frmMain.RibbonOperations.CenterHorz );        
        }

        private void barbtnElementCenterVert_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if( GlobalCore.MainForm != null )
                GlobalCore.MainForm.RibbonOperation( frmMain.RibbonOperations.CenterVert );
        }

        private void barbtnElementFlowPosition_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if( GlobalCore.MainForm != null )
                GlobalCore.MainForm.RibbonOperation( frmMain.RibbonOperations.FlowPosition );
        }

        private void barbtnElementFlowLayouts_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if( GlobalCore.MainForm != null )
                GlobalCore.MainForm.RibbonOperation( frmMain.RibbonOperations.FlowLayout );
        }

        private void barbtnElementRename_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if( GlobalCore.MainForm != null )
                GlobalCore.MainForm.RibbonOperation( frmMain.RibbonOperations.RenameElement );
        }

        private void barbtnAddSubpromptRoot_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if( GlobalCore.MainForm != null )
                GlobalCore.MainForm.InsertSubPrompt();
        }

        private void barCreate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EvneNex.ITProperty lp = null;

            if (e.Item.Name == "barCreateBP") lp = ((EvneNex.Prompts.ITPrompt)e.Item.Tag).BeforePromptingScript;
            if (e.Item.Name == "barCreateAD") lp = ((EvneNex.Prompts.ITPrompt)e.Item.Tag).AfterDisplayScript;
            if (e.Item.Name == "barCreateAP") lp = ((EvneNex.Prompts.ITPrompt)e.Item.Tag).AfterPromptingScript;
            if (e.Item.Name == "barCreateAV") lp = ((EvneNex.Prompts.ITPrompt)e.Item.Tag).AfterValidationScript;
            if (e.Item.Name == "barCreateEP") lp = ((EvneNex.Prompts.ITPrompt)e.Item.Tag).PromptEscapeScript;
            if (e.Item.Name == "barCreateBL") lp = ((EvneNex.Prompts.ITPrompt)e.Item.Tag).LayoutChangeScript;
            if (e.Item.Name == "barCreateAL") lp = ((EvneNex.Prompts.ITPrompt)e.Item.Tag).AfterLayoutChangeScript;

            e.Item.Tag = null;

            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.AddScriptEditorForm(lp, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }

        private void barCreateScript_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EvneNex.Prompts.ITPrompt prompt;

            prompt = (EvneNex.Prompts.ITPrompt)e.Item.Tag;
            frmPromptScriptsName frmPSName = new frmPromptScriptsName(prompt);

            if (frmPSName.ShowDialog() == DialogResult.OK)
            {
                EvneNex.PromptScripts.ITPromptScript promptScript = 
                    new EvneNex.PromptScripts.ITPromptScript(frmPSName.strPromptScriptName,
                                                                        (EvneNex.Prompts.ITPrompt)e.Item.Tag);
                prompt.listPromptScripts.Add(promptScript);

                if (GlobalCore.MainForm != null)
                {
                    GlobalCore.MainForm.UpdateScriptParsers();
                    GlobalCore.MainForm.AddScriptEditorForm(promptScript.Property, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
                }
            }
        }

        private void barRenameScript_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EvneNex.ITProperty            prompt_script_property;
            EvneNex.Prompts.ITPrompt      prompt;
            EvneNex.PromptScripts.ITPromptScript foundScript;

            prompt_script_property = (EvneNex.ITProperty)e.Item.Tag;
            prompt = (EvneNex.Prompts.ITPrompt)((EvneNex.ITProperty)e.Item.Tag).Parent;
            foundScript = prompt.listPromptScripts.FindScriptByName(prompt_script_property.PropertyName);
            if (foundScript != null)
            {
                frmPromptScriptsName frmPSName = new frmPromptScriptsName(prompt);
                frmPSName.strPromptScriptName = foundScript.Property.DesignValue;

                if (frmPSName.ShowDialog() == DialogResult.OK)
                {
                    foundScript.Property.PropertyName = EvneNex.PromptScripts.ITPromptScript.GetPromptScriptName(frmPSName.strPromptScriptName);
                    foundScript.Property.DesignValue = frmPSName.strPromptScriptName;
                    foundScript.Property.RunningValue = frmPSName.strPromptScriptName;
                    string sParameters = EvneNex.PromptScripts.ITPromptScript.GetPromptScriptParameters(frmPSName.strPromptScriptName);

                    if (sParameters != "")
                    {
                        foundScript.Property.SetArgumentList(sParameters.Substring(1, sParameters.Length - 2).Split(',').ToList());
                    }

                    ValsaRio.ucPromptLayout.ucPromptSettings ps;
                    frmPromptLayout fLayout = GlobalCore.MainForm.FindPromptLayoutFormForPrompt(prompt);
                    if (fLayout != null)
                    {
                        ps = fLayout.GetSettingControl();
                        if (ps != null)
                        {
                            ps.FillPromptScriptList();
                        }
                    }

                    if (GlobalCore.MainForm != null)
                    {
                        GlobalCore.MainForm.UpdateScriptParsers();
                        GlobalCore.MainForm.UpdateChildStatus();
                        GlobalCore.MainForm.RefreshScriptTree();
                    }
                }
            }
        }

        private void barDeleteScript_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EvneNex.ITProperty prompt_script_property;
            EvneNex.Prompts.ITPrompt prompt;
            EvneNex.PromptScripts.ITPromptScript foundScript;

            prompt_script_property = (EvneNex.ITProperty)e.Item.Tag;
            prompt = (EvneNex.Prompts.ITPrompt)((EvneNex.ITProperty)e.Item.Tag).Parent;

            if (DevExpress.XtraEditors.XtraMessageBox.Show(
                ValsaRio.Properties.Resources.PromptScript_DeleteConfirm,
                ValsaRio.Properties.Resources.PromptScript_DeleteConfirmTitle,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                foundScript = prompt.listPromptScripts.FindScriptByName(prompt_script_property.PropertyName);
                if (foundScript != null)
                {
                    prompt.listPromptScripts.Remove(foundScript);

                    if (GlobalCore.MainForm != null)
                    {
                        GlobalCore.MainForm.CloseScriptEditorForm(foundScript.Property);
                        GlobalCore.MainForm.UpdateScriptParsers();
                        GlobalCore.MainForm.UpdateChildStatus();
                        GlobalCore.MainForm.RefreshScriptTree();
                    }
                }
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucScriptTree));
            this.tvScript = new System.Windows.Forms.TreeView();
            this.ilTree = new System.Windows.Forms.ImageList(this.components);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barbtnGoToPrompt = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnPromptInsertBefore = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnPromptInsertAfter = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnPromptRemove = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnPromptCut = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnPromptCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnPromptPasteAfter = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnPromptMoveUp = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnPromptMoveDown = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnPromptRenamePrompt = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnElementCut = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnElementCopy = new DevExpress.XtraBars.BarButtonItem();
            this.barbrnElementRemove = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnElementCenterHorz = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnElementCenterVert = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnElementFlowPosition = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnElementRename = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnAddSubpromptRoot = new DevExpress.XtraBars.BarButtonItem();
            this.barbtnElementFlowLayouts = new DevExpress.XtraBars.BarButtonItem();
            this.barCreateBP = new DevExpress.XtraBars.BarButtonItem();
            this.barCreateAD = new DevExpress.XtraBars.BarButtonItem();
            this.barCreateAP = new DevExpress.XtraBars.BarButtonItem();
            this.barCreateAV = new DevExpress.XtraBars.BarButtonItem();
            this.barCreateEP = new DevExpress.XtraBars.BarButtonItem();
            this.barCreateBL = new DevExpress.XtraBars.BarButtonItem();
            this.barCreateAL = new DevExpress.XtraBars.BarButtonItem();
            this.barCreateScript = new DevExpress.XtraBars.BarButtonItem();
            this.barRenameScript = new DevExpress.XtraBars.BarButtonItem();
            this.barDeleteScript = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.popupMenuPrompt = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuElement = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuSubpromptRoot = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuProperty = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuScripts = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuScript = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuPrompt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuElement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSubpromptRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuProperty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuScripts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuScript)).BeginInit();
            this.SuspendLayout();
            // 
            // tvScript
            // 
            this.tvScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvScript.HideSelection = false;
            this.tvScript.ImageIndex = 0;
            this.tvScript.ImageList = this.ilTree;
            this.tvScript.Location = new System.Drawing.Point(0, 0);
            this.tvScript.Name = "tvScript";
            this.tvScript.SelectedImageIndex = 0;
            this.tvScript.Size = new System.Drawing.Size(150, 150);
            this.tvScript.TabIndex = 0;
            this.tvScript.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvScript_AfterSelect);
            this.tvScript.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvScript_NodeMouseClick);
            this.tvScript.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvScript_NodeMouseDoubleClick);
            // 
            // ilTree
            // 
            this.ilTree.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilTree.ImageStream")));
            this.ilTree.TransparentColor = System.Drawing.Color.Transparent;
            this.ilTree.Images.SetKeyName(0, "Device_16.png");
            this.ilTree.Images.SetKeyName(1, "Prompt_16.png");
            this.ilTree.Images.SetKeyName(2, "GlobalScripts_16.png");
            this.ilTree.Images.SetKeyName(3, "RemoteScript_16.png");
            this.ilTree.Images.SetKeyName(4, "HotkeyScripts_16.png");
            this.ilTree.Images.SetKeyName(5, "Script_16.png");
            this.ilTree.Images.SetKeyName(6, "PropertiesHS.png");
            this.ilTree.Images.SetKeyName(7, "scripts_16x16.png");
            this.ilTree.Images.SetKeyName(8, "AddAll_16.png");
            this.ilTree.Images.SetKeyName(9, "Blank_16.png");
            this.ilTree.Images.SetKeyName(10, "Blank_16.png");
            this.ilTree.Images.SetKeyName(11, "Label_16.png");
            this.ilTree.Images.SetKeyName(12, "Image_16.png");
            this.ilTree.Images.SetKeyName(13, "TextList_16.png");
            this.ilTree.Images.SetKeyName(14, "Shape_16.png");
            this.ilTree.Images.SetKeyName(15, "Timer_16.png");
            this.ilTree.Images.SetKeyName(16, "Status_16.png");
            this.ilTree.Images.SetKeyName(17, "Keypad_16.png");
            this.ilTree.Images.SetKeyName(18, "Media_16.png");
            this.ilTree.Images.SetKeyName(19, "Blank_16.png");
            this.ilTree.Images.SetKeyName(20, "Blank_16.png");
            this.ilTree.Images.SetKeyName(21, "Textbox_16.png");
            this.ilTree.Images.SetKeyName(22, "Button_16.png");
            this.ilTree.Images.SetKeyName(23, "RadioButton_16.png");
            this.ilTree.Images.SetKeyName(24, "CheckBox_16.png");
            this.ilTree.Images.SetKeyName(25, "ComboBox_16.png");
            this.ilTree.Images.SetKeyName(26, "ListBox_16.png");
            this.ilTree.Images.SetKeyName(27, "MultiList_16.png");
            this.ilTree.Images.SetKeyName(28, "Grid_16.png");
            this.ilTree.Images.SetKeyName(29, "DigitalInk_16.png");
            this.ilTree.Images.SetKeyName(30, "ImgCapture_16.png");
            this.ilTree.Images.SetKeyName(31, "Calendar_16.png");
            this.ilTree.Images.SetKeyName(32, "DateTime_16.png");
            this.ilTree.Images.SetKeyName(33, "Location_16.png");
            this.ilTree.Images.SetKeyName(34, "Listview_16.png");
            this.ilTree.Images.SetKeyName(35, "Subprompt_16.png");
            this.ilTree.Images.SetKeyName(36, "GridView_16.png");
            this.ilTree.Images.SetKeyName(37, "SaveOnly_16.png");
            this.ilTree.Images.SetKeyName(38, "Task_16.png");
            this.ilTree.Images.SetKeyName(39, "Popup_16.png");
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barbtnGoToPrompt,
            this.barbtnPromptInsertBefore,
            this.barbtnPromptInsertAfter,
            this.barbtnPromptRemove,
            this.barbtnPromptCut,
            this.barbtnPromptCopy,
            this.barbtnPromptPasteAfter,
            this.barbtnPromptMoveUp,
            this.barbtnPromptMoveDown,
            this.barbtnPromptRenamePrompt,
            this.barbtnElementCut,
            this.barbtnElementCopy,
            this.barbrnElementRemove,
            this.barbtnElementCenterHorz,
            this.barbtnElementCenterVert,
            this.barbtnElementFlowPosition,
            this.barbtnElementRename,
            this.barbtnAddSubpromptRoot,
            this.barbtnElementFlowLayouts,
            this.barCreateBP,
            this.barCreateAD,
            this.barCreateAP,
            this.barCreateAV,
            this.barCreateEP,
            this.barCreateBL,
            this.barCreateAL,
            this.barCreateScript,
            this.barRenameScript,
            this.barDeleteScript});
            this.barManager.MaxItemId = 12;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(150, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 150);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(150, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 150);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(150, 0);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 150);
            // 
            // barbtnGoToPrompt
            // 
            this.barbtnGoToPrompt.Caption = "Go To Prompt";
            this.barbtnGoToPrompt.Id = 10;
            this.barbtnGoToPrompt.ImageOptions.Image = global::ValsaRio.Properties.Resources.AddAll_16;
            this.barbtnGoToPrompt.Name = "barbtnGoToPrompt";
            this.barbtnGoToPrompt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnGoToPrompt_ItemClick);
            // 
            // barbtnPromptInsertBefore
            // 
            this.barbtnPromptInsertBefore.Caption = "Insert Prompt Before";
            this.barbtnPromptInsertBefore.Id = 0;
            this.barbtnPromptInsertBefore.ImageOptions.Image = global::ValsaRio.Properties.Resources.InsertBefore_16;
            this.barbtnPromptInsertBefore.Name = "barbtnPromptInsertBefore";
            this.barbtnPromptInsertBefore.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPromptInsertBefore_ItemClick);
            // 
            // barbtnPromptInsertAfter
            // 
            this.barbtnPromptInsertAfter.Caption = "Insert Prompt After";
            this.barbtnPromptInsertAfter.Id = 1;
            this.barbtnPromptInsertAfter.ImageOptions.Image = global::ValsaRio.Properties.Resources.InsertAfter_16;
            this.barbtnPromptInsertAfter.Name = "barbtnPromptInsertAfter";
            this.barbtnPromptInsertAfter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPromptInsertAfter_ItemClick);
            // 
            // barbtnPromptRemove
            // 
            this.barbtnPromptRemove.Caption = "Remove";
            this.barbtnPromptRemove.Id = 2;
            this.barbtnPromptRemove.ImageOptions.Image = global::ValsaRio.Properties.Resources.Remove_16;
            this.barbtnPromptRemove.Name = "barbtnPromptRemove";
            this.barbtnPromptRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPromptRemove_ItemClick);
            // 
            // barbtnPromptCut
            // 
            this.barbtnPromptCut.Caption = "Cut";
            this.barbtnPromptCut.Id = 3;
            this.barbtnPromptCut.ImageOptions.Image = global::ValsaRio.Properties.Resources.Cut_16;
            this.barbtnPromptCut.Name = "barbtnPromptCut";
            this.barbtnPromptCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPromptCut_ItemClick);
            // 
            // barbtnPromptCopy
            // 
            this.barbtnPromptCopy.Caption = "Copy";
            this.barbtnPromptCopy.Id = 4;
            this.barbtnPromptCopy.ImageOptions.Image = global::ValsaRio.Properties.Resources.Copy_16;
            this.barbtnPromptCopy.Name = "barbtnPromptCopy";
            this.barbtnPromptCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPromptCopy_ItemClick);
            // 
            // barbtnPromptPasteAfter
            // 
            this.barbtnPromptPasteAfter.Caption = "Paste After";
            this.barbtnPromptPasteAfter.Id = 6;
            this.barbtnPromptPasteAfter.ImageOptions.Image = global::ValsaRio.Properties.Resources.Paste_16;
            this.barbtnPromptPasteAfter.Name = "barbtnPromptPasteAfter";
            this.barbtnPromptPasteAfter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPromptPasteAfter_ItemClick);
            // 
            // barbtnPromptMoveUp
            // 
            this.barbtnPromptMoveUp.Caption = "Move Up";
            this.barbtnPromptMoveUp.Id = 7;
            this.barbtnPromptMoveUp.ImageOptions.Image = global::ValsaRio.Properties.Resources.MoveUp_16;
            this.barbtnPromptMoveUp.Name = "barbtnPromptMoveUp";
            this.barbtnPromptMoveUp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPromptMoveUp_ItemClick);
            // 
            // barbtnPromptMoveDown
            // 
            this.barbtnPromptMoveDown.Caption = "Move Down";
            this.barbtnPromptMoveDown.Id = 8;
            this.barbtnPromptMoveDown.ImageOptions.Image = global::ValsaRio.Properties.Resources.MoveDown_16;
            this.barbtnPromptMoveDown.Name = "barbtnPromptMoveDown";
            this.barbtnPromptMoveDown.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPromptMoveDown_ItemClick);
            // 
            // barbtnPromptRenamePrompt
            // 
            this.barbtnPromptRenamePrompt.Caption = "Rename Prompt...";
            this.barbtnPromptRenamePrompt.Id = 9;
            this.barbtnPromptRenamePrompt.ImageOptions.Image = global::ValsaRio.Properties.Resources.Rename_16;
            this.barbtnPromptRenamePrompt.Name = "barbtnPromptRenamePrompt";
            this.barbtnPromptRenamePrompt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnPromptRenamePrompt_ItemClick);
            // 
            // barbtnElementCut
            // 
            this.barbtnElementCut.Caption = "Cut";
            this.barbtnElementCut.Id = 0;
            this.barbtnElementCut.ImageOptions.Image = global::ValsaRio.Properties.Resources.Cut_16;
            this.barbtnElementCut.Name = "barbtnElementCut";
            this.barbtnElementCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnElementCut_ItemClick);
            // 
            // barbtnElementCopy
            // 
            this.barbtnElementCopy.Caption = "Copy";
            this.barbtnElementCopy.Id = 1;
            this.barbtnElementCopy.ImageOptions.Image = global::ValsaRio.Properties.Resources.Copy_16;
            this.barbtnElementCopy.Name = "barbtnElementCopy";
            this.barbtnElementCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnElementCopy_ItemClick);
            // 
            // barbrnElementRemove
            // 
            this.barbrnElementRemove.Caption = "Remove";
            this.barbrnElementRemove.Id = 2;
            this.barbrnElementRemove.ImageOptions.Image = global::ValsaRio.Properties.Resources.Remove_16;
            this.barbrnElementRemove.Name = "barbrnElementRemove";
            this.barbrnElementRemove.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbrnElementRemove_ItemClick);
            // 
            // barbtnElementCenterHorz
            // 
            this.barbtnElementCenterHorz.Caption = "Center Horizontal";
            this.barbtnElementCenterHorz.Id = 3;
            this.barbtnElementCenterHorz.ImageOptions.Image = global::ValsaRio.Properties.Resources.CenterHorz_16;
            this.barbtnElementCenterHorz.Name = "barbtnElementCenterHorz";
            this.barbtnElementCenterHorz.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnElementCenterHorz_ItemClick);
            // 
            // barbtnElementCenterVert
            // 
            this.barbtnElementCenterVert.Caption = "Center Vertical";
            this.barbtnElementCenterVert.Id = 4;
            this.barbtnElementCenterVert.ImageOptions.Image = global::ValsaRio.Properties.Resources.CenterVert_16;
            this.barbtnElementCenterVert.Name = "barbtnElementCenterVert";
            this.barbtnElementCenterVert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnElementCenterVert_ItemClick);
            // 
            // barbtnElementFlowPosition
            // 
            this.barbtnElementFlowPosition.Caption = "Flow to Prompts";
            this.barbtnElementFlowPosition.Id = 5;
            this.barbtnElementFlowPosition.ImageOptions.Image = global::ValsaRio.Properties.Resources.FlowPosition_16;
            this.barbtnElementFlowPosition.Name = "barbtnElementFlowPosition";
            this.barbtnElementFlowPosition.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnElementFlowPosition_ItemClick);
            // 
            // barbtnElementRename
            // 
            this.barbtnElementRename.Caption = "Rename Element";
            this.barbtnElementRename.Id = 6;
            this.barbtnElementRename.ImageOptions.Image = global::ValsaRio.Properties.Resources.Rename_16;
            this.barbtnElementRename.Name = "barbtnElementRename";
            this.barbtnElementRename.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnElementRename_ItemClick);
            // 
            // barbtnAddSubpromptRoot
            // 
            this.barbtnAddSubpromptRoot.Caption = "Add Subprompt";
            this.barbtnAddSubpromptRoot.Id = 7;
            this.barbtnAddSubpromptRoot.ImageOptions.Image = global::ValsaRio.Properties.Resources.InsertAfter_16;
            this.barbtnAddSubpromptRoot.Name = "barbtnAddSubpromptRoot";
            this.barbtnAddSubpromptRoot.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnAddSubpromptRoot_ItemClick);
            // 
            // barbtnElementFlowLayouts
            // 
            this.barbtnElementFlowLayouts.Caption = "Flow to Layouts";
            this.barbtnElementFlowLayouts.Id = 8;
            this.barbtnElementFlowLayouts.ImageOptions.Image = global::ValsaRio.Properties.Resources.FlowLayout_16;
            this.barbtnElementFlowLayouts.Name = "barbtnElementFlowLayouts";
            this.barbtnElementFlowLayouts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barbtnElementFlowLayouts_ItemClick);
            // 
            // barCreateBP
            // 
            this.barCreateBP.Caption = "Create Before Prompting Script";
            this.barCreateBP.Id = 0;
            this.barCreateBP.ImageOptions.Image = global::ValsaRio.Properties.Resources.scripts_16x16;
            this.barCreateBP.Name = "barCreateBP";
            this.barCreateBP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCreate_ItemClick);
            // 
            // barCreateAD
            // 
            this.barCreateAD.Caption = "Create After Display Script";
            this.barCreateAD.Id = 1;
            this.barCreateAD.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barCreateAD.ImageOptions.Image")));
            this.barCreateAD.Name = "barCreateAD";
            this.barCreateAD.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCreate_ItemClick);
            // 
            // barCreateAP
            // 
            this.barCreateAP.Caption = "Create After Prompting Script";
            this.barCreateAP.Id = 2;
            this.barCreateAP.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barCreateAP.ImageOptions.Image")));
            this.barCreateAP.Name = "barCreateAP";
            this.barCreateAP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCreate_ItemClick);
            // 
            // barCreateAV
            // 
            this.barCreateAV.Caption = "Create After Validation Script";
            this.barCreateAV.Id = 3;
            this.barCreateAV.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barCreateAV.ImageOptions.Image")));
            this.barCreateAV.Name = "barCreateAV";
            this.barCreateAV.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCreate_ItemClick);
            // 
            // barCreateEP
            // 
            this.barCreateEP.Caption = "Create Escape Prompt Script";
            this.barCreateEP.Id = 4;
            this.barCreateEP.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barCreateEP.ImageOptions.Image")));
            this.barCreateEP.Name = "barCreateEP";
            this.barCreateEP.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCreate_ItemClick);
            // 
            // barCreateBL
            // 
            this.barCreateBL.Caption = "Create Before Layout Change Script";
            this.barCreateBL.Id = 5;
            this.barCreateBL.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barCreateBL.ImageOptions.Image")));
            this.barCreateBL.Name = "barCreateBL";
            this.barCreateBL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCreate_ItemClick);
            // 
            // barCreateAL
            // 
            this.barCreateAL.Caption = "Create After Layout Change Script";
            this.barCreateAL.Id = 6;
            this.barCreateAL.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("barCreateAL.ImageOptions.Image")));
            this.barCreateAL.Name = "barCreateAL";
            this.barCreateAL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCreate_ItemClick);
            // 
            // barCreateScript
            // 
            this.barCreateScript.Caption = "Create Prompt Script";
            this.barCreateScript.Id = 7;
            this.barCreateScript.Name = "barCreateScript";
            this.barCreateScript.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barCreateScript_ItemClick);
            // 
            // barRenameScript
            // 
            this.barRenameScript.Caption = "Rename Prompt Script";
            this.barRenameScript.Id = 8;
            this.barRenameScript.Name = "barRenameScript";
            this.barRenameScript.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barRenameScript_ItemClick);
            // 
            // barDeleteScript
            // 
            this.barDeleteScript.Caption = "Delete Prompt Script";
            this.barDeleteScript.Id = 9;
            this.barDeleteScript.Name = "barDeleteScript";
            this.barDeleteScript.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDeleteScript_ItemClick);
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.Caption = "barCheckItem1";
            this.barCheckItem1.Id = 5;
            this.barCheckItem1.Name = "barCheckItem1";
            // 
            // popupMenuPrompt
            // 
            this.popupMenuPrompt.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnGoToPrompt),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnPromptInsertBefore),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnPromptInsertAfter),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnPromptRemove),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnPromptCut, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnPromptCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnPromptPasteAfter),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnPromptMoveUp, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnPromptMoveDown),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnPromptRenamePrompt, true)});
            this.popupMenuPrompt.Manager = this.barManager;
            this.popupMenuPrompt.Name = "popupMenuPrompt";
            this.popupMenuPrompt.Popup += new System.EventHandler(this.popupMenuPrompt_Popup);
            // 
            // popupMenuElement
            // 
            this.popupMenuElement.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnElementCut),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnElementCopy),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbrnElementRemove, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnElementCenterHorz, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnElementCenterVert),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnElementFlowPosition, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnElementFlowLayouts),
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnElementRename, true)});
            this.popupMenuElement.Manager = this.barManager;
            this.popupMenuElement.Name = "popupMenuElement";
            // 
            // popupMenuSubpromptRoot
            // 
            this.popupMenuSubpromptRoot.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barbtnAddSubpromptRoot)});
            this.popupMenuSubpromptRoot.Manager = this.barManager;
            this.popupMenuSubpromptRoot.Name = "popupMenuSubpromptRoot";
            // 
            // popupMenuProperty
            // 
            this.popupMenuProperty.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCreateBP),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCreateAD),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCreateAP),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCreateAV),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCreateEP),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCreateBL),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCreateAL)});
            this.popupMenuProperty.Manager = this.barManager;
            this.popupMenuProperty.Name = "popupMenuProperty";
            // 
            // popupMenuScripts
            // 
            this.popupMenuScripts.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCreateScript)});
            this.popupMenuScripts.Manager = this.barManager;
            this.popupMenuScripts.Name = "popupMenuScripts";
            // 
            // popupMenuScript
            // 
            this.popupMenuScript.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barRenameScript),
            new DevExpress.XtraBars.LinkPersistInfo(this.barDeleteScript)});
            this.popupMenuScript.Manager = this.barManager;
            this.popupMenuScript.Name = "popupMenuScript";
            // 
            // ucScriptTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tvScript);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ucScriptTree";
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuPrompt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuElement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuSubpromptRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuProperty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuScripts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuScript)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
