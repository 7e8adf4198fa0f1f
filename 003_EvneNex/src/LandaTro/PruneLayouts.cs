using System;
using System.Collections.Generic;
using NorsaTec; 
using EvneNex.PromptLayout;
using EvneNex.Prompts; 
using System.Windows.Forms;
 
namespace LandaTro 
{ 
 class PruneLayouts 
 { 
  /// <summary>
  /// Removes layouts that are too large for the screen or that have a better-fitting layout for the
  /// screen orientation, along with the matching element layouts.
  /// </summary>
  public static void PruneLayoutsFromPrompt(ITPrompt Prompt) 
  { 
   try 
   { 
    int iControlHeight = 0; 
    int iControlWidth = 0; 
 
    iControlHeight = Screen.PrimaryScreen.Bounds.Height; 
    iControlWidth = Screen.PrimaryScreen.Bounds.Width; 
 
    // Walks backwards so that removing entry i does not shift the entries still to be visited.
    for (int i = Prompt.listPromptLayouts.Count - 1; i >= 0; i--) 
    { 
     bool bExactLayout = false; 
     bool bSizeExceeded = false; 
     bool bReplacement = false; 
 
     ITPromptLayout candidate = Prompt.listPromptLayouts[i] as ITPromptLayout; 
     if (candidate != null) 
     { 
      bool bPRN_Is_Portrait = candidate.LayoutSize.DesignValue.Height > candidate.LayoutSize.DesignValue.Width; 
       
      //Remove a layout if either the layout width or height is 
      //larger than both the control width and height. 
      if (candidate.LayoutSize.DesignValue.Width > iControlWidth && candidate.LayoutSize.DesignValue.Width > iControlHeight 
       || candidate.LayoutSize.DesignValue.Height > iControlWidth && candidate.LayoutSize.DesignValue.Height > iControlHeight) 
      { 
       bSizeExceeded = true; 
      } 
      // Keep layout if it is an exact match; We have to handle landscape prompts differently, 
      // because they are created by drawing in reverse orientation. An 800x640 would really 
      // be a 640x800 in the upper left area. 
      if (candidate.LayoutSize.DesignValue.Width == iControlWidth || candidate.LayoutSize.DesignValue.Width == iControlHeight) 
      { 
       if (candidate.LayoutSize.DesignValue.Height == iControlWidth || candidate.LayoutSize.DesignValue.Height == iControlHeight) 
       { 
        bExactLayout = true; 
       } 
      } 
 
      if (bExactLayout == false) 
      { 
       // Looks for another layout that exactly matches the screen in the same orientation as the
       // candidate; if one exists, the candidate is redundant.
       for (int x = 0; x < Prompt.listPromptLayouts.Count; x++) 
       { 
        if (x != i) 
        { 
         ITPromptLayout replacement = Prompt.listPromptLayouts[x] as ITPromptLayout; 
         if (replacement != null) 
         { 
          bool bPotentialPRN_Is_Portrait = replacement.LayoutSize.DesignValue.Height > replacement.LayoutSize.DesignValue.Width; 
          if (bPotentialPRN_Is_Portrait) 
          { 
           if (replacement.LayoutSize.DesignValue.Width == iControlWidth && replacement.LayoutSize.DesignValue.Height == iControlHeight) 
           { 
            if (bPRN_Is_Portrait) 
            { //we check this, because there could be a 240x320 when we found a 240x64. 
             bReplacement = true; 
            } 
           } 
          } 
          else if (replacement.LayoutSize.DesignValue.Width == iControlHeight && replacement.LayoutSize.DesignValue.Height == iControlWidth && !bPRN_Is_Portrait) 
          { 
           //we check the boolean here because both LRN_Is_Portrait and PRN_Is_Portrait might be 
           //true, in which case we do not want to remove it. 
           bReplacement = true; 
          } 
         } 
        } 
       } 
       // Layout width and height is > Max 
       // There is an exact match somewhere for this size 
       if (bExactLayout == false) 
       { 
        if ((bSizeExceeded && Prompt.listPromptLayouts.Count > 1) || bReplacement) 
        { 
         // Removes the candidate even when the replacement itself is removed later in the loop.
         Prompt.listPromptLayouts.Remove(candidate); 
 
         ITMultiPrompt MultiPrompt = Prompt as ITMultiPrompt; 
         if (MultiPrompt != null) 
         { 
          foreach (EvneNex.Elements.ITElement element in MultiPrompt.listElements) 
          { 
           // Only the first element layout whose name matches is removed from each element.
           for (int j = element.listElementLayouts.Count - 1; j >= 0; j--) 
           { 
            EvneNex.Elements.ITElementLayout elementLayout = element.listElementLayouts[j] as EvneNex.Elements.ITElementLayout; 
            if (elementLayout !=null && elementLayout.LayoutName.DesignValue == candidate.LayoutName.DesignValue) 
            { 
             element.listElementLayouts.Remove(elementLayout); 
             break; 
            } 
           } 
          } 
         } 
        } 
       } 
      } 
     } 
    } 
   } 
   catch (Exception exp) 
   { 
    ErrorLogging.LogException(exp); 
   } 
  } 
 } 
} 
