/*
 * Draws a designer preview of a static subprompt. It fills the area with gray, draws the
 * referenced child prompt's background for a chosen prompt layout, and, if the child is a multi
 * prompt, draws each of its elements through DrawElementInDesigner. The child's first prompt
 * layout is used by default. A master/child entry for the current layout name replaces that
 * choice. The clip and smoothing mode are restored at the end of the try body, and any exception
 * is logged.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;
using ValsaRio.PromptLayoutDisplay;

namespace ValsaRio
{
    internal class LayoutRendererStaticSubprompt : ElementRendererBase
    {
        /// <summary>
        /// Nothing is drawn unless the element is an ITStaticSubprompt and has an element layout
        /// named strLayoutName.
        /// </summary>
        internal override void DrawElement(Graphics graf, ITElement element, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            try
            {
                ITStaticSubprompt subprompt = element as ITStaticSubprompt;
                if (subprompt != null)
                {
                    ITElementLayout layout = element.listElementLayouts.GetLayoutByName(strLayoutName) as ITElementLayout;
                    if (layout != null)
                    {
                        SmoothingMode sm = graf.SmoothingMode;
                        graf.SmoothingMode = SmoothingMode.AntiAlias;

                        _ScaleFactor.SetScaleFactor(szScale);

                        int x1 = _ScaleFactor.ScaleX(layout.Left.DesignValue) + ClientDimensions.Left;
                        int y1 = _ScaleFactor.ScaleY(layout.Top.DesignValue) + ClientDimensions.Top;
                        int x2 = _ScaleFactor.ScaleX(layout.Width.DesignValue) - 1;
                        int y2 = _ScaleFactor.ScaleY(layout.Height.DesignValue) - 1;

                        Rectangle rect = new Rectangle(x1, y1, x2, y2);

                        Region clipRegion = graf.Clip;
                        Rectangle elementClip = new Rectangle(x1, y1, x2 + 1, y2 + 1);
                        // When the element lies outside the client area, this intersection is
                        // empty and the region built from it shows nothing.
                        elementClip.Intersect(ClientDimensions);

                        graf.Clip = new Region(elementClip);

                        // The gray fill is all that remains visible when no child prompt or no
                        // prompt layout is found.
                        using (Brush brush = new SolidBrush(Color.Gray))
                        {
                            graf.FillRectangle(brush, rect);
                        }

                        // The child prompt is found by name among the program's subprompts.
                        ITPrompt subpromptMain = subprompt.Parent.Program.listSubPrompts.FindPromptByName(subprompt.ChildPrompt.DesignValue);
                        if (subpromptMain != null)
                        {
                            PromptBackground prompt = new PromptBackground(subpromptMain);
                            if (prompt != null)
                            {
                                EvneNex.PromptLayout.ITPromptLayout promptLayout = null;
                                // Without any master/child entry, the child's first prompt layout
                                // is used, provided the child has at least one.
                                if (subpromptMain.listPromptLayouts.Count > 0)
                                {
                                    promptLayout = subpromptMain.listPromptLayouts[0] as EvneNex.PromptLayout.ITPromptLayout;
                                }

                                // if the master/child layout list contains an entry for the current layout name, then use it for drawing the prompt
                                ITStaticSubpromptLayout masterChild = subprompt.MasterChildLayoutList.GetMasterChild(layout.LayoutName.DesignValue);
                                if (masterChild != null)
                                {
                                    // If the entry names a layout the child does not have,
                                    // promptLayout becomes null, and only the gray fill shows even
                                    // though a first layout existed.
                                    promptLayout = subpromptMain.listPromptLayouts.GetLayoutByName(masterChild.ChildLayoutName.DesignValue) as EvneNex.PromptLayout.ITPromptLayout;
                                }

                                if (promptLayout != null)
                                {
                                    Rectangle promptRect = new Rectangle(x1, y1, x2, y2);
                                    // The child prompt is drawn into the same scaled rectangle
                                    // that was filled with gray.
                                    prompt.DrawLayout(graf, promptLayout, szScale, promptRect);

                                    ITMultiPrompt multiPrompt = subpromptMain as ITMultiPrompt;
                                    if (multiPrompt != null)
                                    {
                                        Region elementClippedRegion = graf.Clip;
                                        // While the child's elements are drawn, the clip is
                                        // replaced by promptRect rather than combined with the
                                        // element clip.
                                        graf.Clip = new Region(promptRect);

                                        ITElement el = null;
                                        System.Collections.IEnumerator enumerator = multiPrompt.listElements.GetEnumerator();
                                        // GetNextElement advances the shared enumerator and sets
                                        // el, and it returns false once the list is exhausted.
                                        while (multiPrompt.listElements.GetNextElement(ref enumerator, ref el))
                                        {
                                            // Each child element gets promptRect as its client
                                            // area and the chosen prompt layout's name, so it is
                                            // positioned relative to the subprompt's top-left
                                            // corner.
                                            el.DrawElementInDesigner(graf, szScale, promptRect, promptLayout.LayoutName.DesignValue);
                                        }

                                        graf.Clip = elementClippedRegion;
                                    }
                                }
                            }
                        }

                        // This restore is reached only on the normal path, because there is no
                        // finally block here.
                        graf.Clip = clipRegion;

                        graf.SmoothingMode = sm;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }
    }
}
