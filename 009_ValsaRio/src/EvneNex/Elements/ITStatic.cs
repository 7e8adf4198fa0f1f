/*
 * Base for elements that never take input focus: it forwards type and parent prompt, and leaves
 * the focus hook empty.
 */
using System.Windows.Forms;
using NorsaTec;
using EvneNex.Prompts;
using PelmeRia.Elements;
using ValsaRio;

namespace EvneNex.Elements
{
	public class ITStatic : ITElement
	{
		internal ITStatic(ElementTypes eType, ITPrompt prParent) : base(eType, prParent)
		{
		}
		protected override void SetAcceptFocus() { }
	}
}
