using System;
using System.Drawing;
using System.Windows.Forms;
using LandaTro.ucCollectData;
using EvneNex.Elements;
using EvneNex.Prompts;
using EvneNex.PromptLayout;

namespace PelmeRia.Elements
{
    /// <summary>
    /// Shows a sub-prompt inside its parent prompt: a panel holding a ucCollectData of its own in
    /// which the child prompt runs. The panel scrolls when the child layout is larger than the
    /// element and the element allows scrolling.
    /// </summary>
    internal class ITStaticSubprompt_Control : Panel
    {
        ITStaticSubprompt _sub;
        Control _ParentContainer;
        ucCollectData _Collect = new ucCollectData();
        ITPrompt _Child = null;

        public ITStaticSubprompt_Control(ITElement sub, Control ParentContainer)
        {
            _sub = sub as ITStaticSubprompt;
            _ParentContainer = ParentContainer;
            _Collect.IsSubprompt = true;
            _Collect.Location = new Point(0, 0);
            Controls.Add(_Collect);
            TabStop = false;
            Visible = false;
        }

        /// <summary>
        /// The container the child prompt runs in.
        /// </summary>
        public new ucCollectData Container
        {
            get { return _Collect; }
        }

        /// <summary>
        /// Starts the child prompt in the panel with the child layout that the element maps the
        /// current layout to (or its first mapping), at the parent's scale.
        /// </summary>
        public void Initialize()
        {
            EvneNex.ITProgramCore program = _sub.Parent.Program;
            _Child = program.listSubPrompts.FindPromptByName(_sub.ChildPrompt.DesignValue);
            if (_Child == null)
            {
                return;
            }
            _Collect.Initialize(program);
            _Collect.SetActivePrompt(_Child);

            ITStaticSubpromptLayout subLayout = _sub.MasterChildLayoutList.GetMasterChild(_sub.CurrentLayout.LayoutName.DesignValue);
            if (subLayout == null)
            {
                subLayout = _sub.MasterChildLayoutList.GetFirstChild();
            }
            ITPromptLayout layout = subLayout != null ? _Child.listPromptLayouts.GetLayoutByName(subLayout.ChildLayoutName.DesignValue) as ITPromptLayout : null;
            if (layout == null && _Child.listPromptLayouts.Count > 0)
            {
                layout = _Child.listPromptLayouts[0] as ITPromptLayout;
            }
            if (layout != null)
            {
                _Child.ForceLayout(layout.LayoutName.DesignValue, _sub.CurrentScaleFactor.GetScaleFactor());
                _Collect.Size = new Size(_sub.CurrentScaleFactor.ScaleX(layout.LayoutSize.DesignValue.Width), _sub.CurrentScaleFactor.ScaleY(layout.LayoutSize.DesignValue.Height));
                _Collect.SetScreenSize(_Collect.Height, _Collect.Width);
            }
            AutoScroll = _sub.Scrollable.RunningValue != ITStaticSubprompt.ScrollableSettings.FixedSize;

            program.ClientRunPromptActivationScripts(_Child, _Collect, _sub.Parent, _sub, false);
            SetScrollPosition(_sub.ScrollPosition.RunningValue);
        }

        public void DestroyControl()
        {
            if (_Child != null)
            {
                _Child.DeactivatePrompt(_Collect);
                _Child = null;
            }
        }

        public void RemoveFocusFromSubprompt()
        {
            ITMultiPrompt multiPrompt = _Child as ITMultiPrompt;
            if (multiPrompt != null)
            {
                multiPrompt.RemoveFocusFromPrompt();
            }
        }

        public void SetScrollPosition(ITStaticSubprompt.ScrollPositions ePosition)
        {
            AutoScrollPosition = ePosition == ITStaticSubprompt.ScrollPositions.BottomRight ? new Point(_Collect.Width, _Collect.Height) : new Point(0, 0);
        }

        public void SetPosition(int iLeft, int iTop, int iWidth, int iHeight)
        {
            Bounds = new Rectangle(iLeft, iTop, iWidth, iHeight);
        }

        public void SetEnabled(bool bEnabled)
        {
            Enabled = bEnabled;
        }

        public void SetVisible(bool bVisible)
        {
            Visible = bVisible;
        }
    }
}
