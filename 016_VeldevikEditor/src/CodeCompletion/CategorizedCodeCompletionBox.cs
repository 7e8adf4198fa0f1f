using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Veldevik.Syntax;
using Veldevik.Syntax.CodeCompletion;
using Veldevik.Editor.CodeCompletion.Painting;

namespace Veldevik.Editor.CodeCompletion
{
    /// <summary>
    /// Represents pop-up code completion box supporting the code completion categories.
    /// </summary>
    [DesignerCategory("Code")]
    public class CategorizedCodeCompletionBox : CodeCompletionBox, ICategorizedCodeCompletionBox
    {
        /* NOTE!
         * * Currently (2019-05-25) only latest Visual Studio style is supported.
         *
         * * We compose most things by containment and delegation instead of using ListBox and TabControl.
        */

        private static readonly CodeCompletionBoxPainter painter = new CodeCompletionBoxPainterVS2017Blue();

        private ICompletionBoxCategoryFilterUI categoryFilterUI;
        private Control categoryFilterUiControl;
        private bool noSuggestionsTextVisible;
        private bool categoryFilterUiVisible = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="CategorizedCodeCompletionBox"/> class.
        /// </summary>
        /// <param name="owner">The owner <see cref="Control"/>.</param>
        public CategorizedCodeCompletionBox(Control owner) : base(owner)
        {
            BackColor = painter.GetBackgroundColor();
            CodeCompletionBorderColor = painter.GetBorderColor();
            CodeCompletionBorderThickness = painter.BorderThickness;

            // Runs after the painter colours are set; at this point the provider may still be
            // absent, so the filter UI is only created if IsUiVisible already says true.
            UpdateCategoryFilterUI();
        }

        /// <summary>
        /// Gets or sets whether the category filter UI should be visible. To see it, code completion using categories
        /// needs to be active.
        /// </summary>
        public bool CategoryFilterUiVisible
        {
            get => categoryFilterUiVisible;
            set
            {
                if (categoryFilterUiVisible != value)
                {
                    categoryFilterUiVisible = value;
                    OnCategoryFilterUiVisibleChanged();
                }
            }
        }

        /// <inheritdoc />
        public override bool IsFocused
        {
            get
            {
                if (categoryFilterUiControl != null && categoryFilterUiControl.Focused)
                {
                    return true;
                }

                return base.IsFocused;
            }
        }

        /// <inheritdoc cref="ICategorizedCodeCompletionBox.CategoriesIncludedInFilter"/>
        public IReadOnlyList<CodeCompletionCategory>? CategoriesIncludedInFilter
        {
            get => CategorizedListBox.CategoriesIncludedInFilter;
            set
            {
                var oldFilters = CategorizedListBox.CategoriesIncludedInFilter;
                // Treats the same instance, or two non-null lists with equal elements in order, as
                // no change, so the UI sync, refresh and change callback are skipped; null versus
                // an empty list still counts as a change.
                if (ReferenceEquals(oldFilters, value) || (value != null && oldFilters != null &&
                                                           oldFilters.SequenceEqual(value)))
                {
                    return;
                }

                CategorizedListBox.CategoriesIncludedInFilter = value;

                if (categoryFilterUI != null)
                {
                    // Pushes the new filter back into the strip. The strip's change handler writes
                    // to this setter again, and the equality check above is what stops that loop.
                    categoryFilterUI.SelectedCategoryFilters = value;
                }

                UpdateNoSuggestionsTextVisibility();
                OnCategoriesIncludedInFilterChanged();
            }
        }

        /// <summary>
        /// Gets the underlying <see cref="ICategorizedCodeCompletionProvider"/>
        /// or null if <see cref="Provider"/> doesn't implement it.
        /// </summary>
        public ICategorizedCodeCompletionProvider? CategorizedProvider => Provider as ICategorizedCodeCompletionProvider;

        /// <inheritdoc cref="ICategorizedCodeCompletionBox.CategorizedListBox"/>
        public ICategorizedCompletionListBox CategorizedListBox => ListBox as ICategorizedCompletionListBox;

        /// <summary>
        /// The tabs containing <see cref="ListBox"/>.
        /// </summary>
        protected override TabControl Tabs
        {
            get
            {
                var tabs = base.Tabs;

                // We use different controls for filtering UI and use the control directly instead of this TabControl.
                tabs.Parent = null;

                return tabs;
            }
        }

        /// <summary>
        /// Gets the currently used code completion category filter UI, creating it if needed.
        /// </summary>
        protected virtual ICompletionBoxCategoryFilterUI CategoryFilterUI
        {
            get
            {
                if (categoryFilterUI == null)
                {
                    categoryFilterUI = CreateCategoryFilterUI();
                    categoryFilterUI.SelectedCategoryFiltersChanged += (o, e) =>
                    {
                        // Routes user clicks in the strip through the property setter, so the list
                        // box filter and the notice both update.
                        CategoriesIncludedInFilter = categoryFilterUI.SelectedCategoryFilters;
                    };

                    categoryFilterUiControl = categoryFilterUI.Control;
                    // Docked to the bottom and sent to the back so the list fills the space left
                    // above it instead of being covered by the strip.
                    categoryFilterUiControl.Parent = this;
                    categoryFilterUiControl.Dock = DockStyle.Bottom;
                    categoryFilterUiControl.SendToBack();
                }

                return categoryFilterUI;
            }
        }

        /// <summary>
        /// Gets the message saying that no code suggestions are available because
        /// the current category filters excluded them.
        /// </summary>
        protected virtual string NoSuggestionsText => Common.StringConsts.NoCodeCompletionSuggestions;

        /// <inheritdoc />
        public override bool ContainsControl(Control control)
        {
            // Counts the completion edit and the filter strip, including the strip's direct
            // children, as part of the box, so moving focus onto them is treated as staying inside
            // the box.
            return base.ContainsControl(control) ||
                   (CompletionEdit != null && (control == CompletionEdit ||
                                              control == CompletionEdit.Edit ||
                                              control == CompletionEdit.Edit.EditBox ||
                                              control == CompletionEdit.Edit.PathLabel)) ||
                   (categoryFilterUiControl != null && (control == categoryFilterUiControl ||
                                                       control.Parent == categoryFilterUiControl));
        }

        /// <inheritdoc />
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            if (noSuggestionsTextVisible)
            {
                painter.PaintNoSuggestionsText(e.Graphics, NoSuggestionsText, ClientRectangle);
            }
        }

        /// <inheritdoc />
        protected override System.Drawing.Size GetAutoSize(bool horz, bool vert)
        {
            // Starts from top and bottom border only; the content height and the strip height are
            // added below. For example, a border of 1 with a 100-pixel list and a 25-pixel strip
            // gives 127.
            Size autoSize = new Size(0, painter.BorderThickness * 2);

            if (noSuggestionsTextVisible)
            {
                autoSize += painter.MeasureNoSuggestionsText(NoSuggestionsText);
            }
            else
            {
                autoSize += base.GetAutoSize(horz, vert);
            }

            if (IsUiVisible())
            {
                var control = CategoryFilterUI.Control;
                // The strip sits under the content, so the heights add and the width is the wider
                // of the two.
                autoSize = new Size(Math.Max(autoSize.Width, control.PreferredSize.Width),
                    autoSize.Height + control.Height);
            }

            return autoSize;
        }

        /// <inheritdoc />
        protected override void DoShow(Point position)
        {
            // Each opening clears any leftover filter so all suggestions show. This reads
            // CategoriesIncludedInFilter without a null check, so it expects a non-null list here.
            if (CategoriesIncludedInFilter.Any())
            {
                CategoriesIncludedInFilter = null;
            }

            base.DoShow(position);
        }

        /// <summary>
        /// Called when <see cref="CategoriesIncludedInFilter"/> has changed.
        /// </summary>
        protected virtual void OnCategoriesIncludedInFilterChanged()
        {
        }

        /// <inheritdoc />
        protected override void SetProvider(ICodeCompletionProvider provider)
        {
            base.SetProvider(provider);

            UpdateCategoryFilterUI();
        }

        /// <summary>
        /// Sets the available categories for filtering based on what the <see cref="Provider"/> provides.
        /// </summary>
        protected virtual void UpdateCategoryFilterUI()
        {
            CodeCompletionCategory[]? availableCategories = CategorizedProvider?.GetAvailableCategories()?.ToArray();
            bool uiVisible = IsUiVisible();

            // Building the strip creates and parents a control, so it is skipped while no strip is
            // needed. Once built, it is only hidden and never removed.
            if (categoryFilterUI == null && !uiVisible)
            {
                // Since we never created the category filter UI, we don't need to do anything.
                return;
            }

            CategoryFilterUI.Control.Visible = uiVisible;

            if (uiVisible)
            {
                // Only reached when IsUiVisible is true, which needs a categorized provider, so
                // Provider is not null here.
                CategoryFilterUI.CategoryImages = Provider.Images;
                CategoryFilterUI.SetAvailableCategories(availableCategories);
            }
        }

        /// <summary>
        /// Called when <see cref="CategoryFilterUiVisible"/> has changed.
        /// </summary>
        protected virtual void OnCategoryFilterUiVisibleChanged()
        {
            UpdateCategoryFilterUI();
        }

        /// <summary>
        /// Creates a new category filter UI control.
        /// </summary>
        protected virtual ICompletionBoxCategoryFilterUI CreateCategoryFilterUI()
        {
            return new CodeCompletionBoxCategoryFilterToolStrip(painter);
        }

        /// <inheritdoc />
        protected override ICompletionListBox CreateCodeCompletionListBox()
        {
            var completionListBox = new CategorizedCompletionListBox(painter);

            completionListBox.ItemsChanged += (o, e) => { UpdateNoSuggestionsTextVisibility(); };

            return completionListBox;
        }

        private void UpdateNoSuggestionsTextVisibility()
        {
            // The notice applies only when a non-empty filter is active. An empty list with no
            // filter shows the plain empty list box instead.
            bool hasNoSuggestionsOnlyDueToFiltering = CategoriesIncludedInFilter?.Any() == true;

            noSuggestionsTextVisible = CategorizedListBox.Items.Count == 0 && hasNoSuggestionsOnlyDueToFiltering;
            // The list box is hidden so the notice painted in OnPaintBackground is not covered by
            // it.
            ListBox.Visible = !noSuggestionsTextVisible;

            // The size depends on noSuggestionsTextVisible (notice size versus list size), so it
            // is recomputed after the flag changes.
            UpdateAutoSize();
            Refresh();
        }

        private bool IsUiVisible()
        {
            var availableCategories = CategorizedProvider?.GetAvailableCategories()?.ToArray();

            if (CategoryFilterUiVisible)
            {
                if (availableCategories == null)
                {
                    return false;
                }

                // Needs at least two categories. Null or a single category leaves nothing to
                // choose between, so the strip stays hidden.
                return availableCategories.Length > 1; // No need to show anything if there's only one category.
            }

            return false;
        }
    }
}
