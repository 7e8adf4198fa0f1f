namespace Veldevik.Editor.CodeCompletion;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Veldevik.Common;
using Veldevik.Editor.CodeCompletion.Painting;
using Veldevik.Syntax.CodeCompletion;

/// <summary>
/// Extends <see cref="CompletionListBox" /> with support for categorized providers.
/// </summary>
/// <remarks>
/// This class allows listing code completion providers in categories, and can filter by the provided categories.
/// </remarks>
public class CategorizedCompletionListBox : CompletionListBox,
    ICategorizedCompletionListBox, ICompletionListBox, IControl
{
    private readonly CodeCompletionBoxPainter painter;

    /// <summary>
    /// A null set and an empty set both mean no category filter is applied.
    /// </summary>
    private HashSet<CodeCompletionCategory> categoriesIncludedInFilter;

    /// <summary>
    /// Initializes a new instance of the <see cref="CategorizedCompletionListBox"/> class.
    /// </summary>
    /// <param name="painter">The painter that is used to paint the <see cref="CategorizedCompletionListBox"/>.</param>
    public CategorizedCompletionListBox(CodeCompletionBoxPainter painter)
    {
        this.painter = painter;
        BackColor = painter.GetBackgroundColor();

        ItemTextPadding = painter.ItemTextPadding;
        ItemImagePadding = painter.ItemImagePadding;
    }

    /// <summary>
    /// Occurs when <see cref="Items"/> is changed.
    /// </summary>
    public event EventHandler ItemsChanged;

    /// <summary>
    /// Gets or sets a collections of categories included in the filter.
    /// </summary>
    /// <value>
    /// A collections of categories included in the filter.
    /// </value>
    public IReadOnlyList<CodeCompletionCategory> CategoriesIncludedInFilter
    {
        get
        {
            if (categoriesIncludedInFilter == null)
            {
                // A fresh empty array is returned, so callers never see null.
                return new CodeCompletionCategory[0];
            }

            // The getter returns a copy, so callers cannot change the filter without going through
            // the setter.
            return categoriesIncludedInFilter.ToArray();
        }
        set
        {
            if (value != null)
            {
                // The set is copied, so later changes to the caller's list do not affect
                // filtering. Duplicates collapse.
                categoriesIncludedInFilter = new HashSet<CodeCompletionCategory>(value);
            }
            else
            {
                categoriesIncludedInFilter = null;
            }

            // The content is always reset, even when the new categories equal the old ones.
            OnCategoriesIncludedInFilterChanged();
        }
    }

    /// <summary>
    /// Gets the categorized provider currently being used as a data source by the completion box.
    /// </summary>
    /// <value>
    /// The categorized provider currently being used as a data source by the completion box.
    /// </value>
    public ICategorizedCodeCompletionProvider CategorizedProvider
    {
        get
        {
            return Provider as ICategorizedCodeCompletionProvider;
        }
    }

    /// <summary>
    /// This is true only for a non-null, non-empty set.
    /// </summary>
    private bool AnyFiltersApplied => categoriesIncludedInFilter?.Any() == true;

    /// <summary>
    /// Raises the <see cref="ItemsChanged"/> event.
    /// </summary>
    protected virtual void OnItemsChanged()
    {
        ItemsChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <inheritdoc />
    protected override void FillListBox(IList<ListboxItem> items, bool useFilter)
    {
        // The base fills the list first, so ItemsChanged handlers see the new items.
        base.FillListBox(items, useFilter);
        OnItemsChanged();
    }

    /// <summary>
    /// Draws the focus rectangle around the focused item.
    /// </summary>
    /// <param name="e">The <see cref="DrawItemEventArgs"/> instance containing the event data.</param>
    /// <param name="focused">Whether the current item is the focused one.</param>
    protected override void DrawItemFocusRectangle(DrawItemEventArgs e, bool focused)
    {
        // Only the focused item gets a painted rectangle. Non-focused items draw nothing, and the
        // base drawing is not called.
        if (focused)
        {
            painter.PaintItemFocusRectangle(e.Graphics, e.Bounds);
        }
    }

    /// <summary>
    /// Called when <see cref="CategoriesIncludedInFilter"/> changes; resets the content of the list.
    /// </summary>
    protected virtual void OnCategoriesIncludedInFilterChanged()
    {
        ResetContent();
    }

    /// <inheritdoc />
    protected override bool IsFiltered(int itemIndex, out ItemFilterTextMatch textMatch)
    {
        // A false result from the base text check is kept, so the category check can only narrow
        // the base result.
        if (!base.IsFiltered(itemIndex, out textMatch))
        {
            return false;
        }

        // Without a categorized provider, the base result is kept.
        if (CategorizedProvider is not ICategorizedCodeCompletionProvider completionProvider)
        {
            return true;
        }

        // With no categories selected, every item the base passes is kept.
        if (!AnyFiltersApplied)
        {
            return true;
        }

        // Categories are looked up by item index through the provider, so indexes must match the
        // provider's item order.
        return categoriesIncludedInFilter.Contains(completionProvider.GetCategory(itemIndex));
    }

    /// <inheritdoc />
    protected override AllItemsFilteredOutDisplayMode GetAllItemsFilteredOutDisplayMode()
    {
        // With no category filter, an empty match shows all items. Once categories are selected,
        // an empty match shows none.
        if (!AnyFiltersApplied)
        {
            return AllItemsFilteredOutDisplayMode.AllItems;
        }

        return AllItemsFilteredOutDisplayMode.NoItems;
    }

    /// <summary>
    /// The explicit interface members below forward straight to the inherited Control members, so
    /// the interfaces expose the real control state.
    /// </summary>
    event EventHandler ICompletionListBox.SelectedIndexChanged
    {
        add { SelectedIndexChanged += value; }
        remove { SelectedIndexChanged -= value; }
    }

    event MouseEventHandler ICompletionListBox.MouseWheel
    {
        add { MouseWheel += value; }
        remove { MouseWheel -= value; }
    }

    event KeyEventHandler ICompletionListBox.KeyDown
    {
        add { KeyDown += value; }
        remove { KeyDown -= value; }
    }

    bool ICompletionListBox.Sorted
    {
        get { return Sorted; }
        set { Sorted = value; }
    }

    bool ICompletionListBox.TabStop
    {
        get { return TabStop; }
        set { TabStop = value; }
    }

    int ICompletionListBox.TopIndex
    {
        get { return TopIndex; }
        set { TopIndex = value; }
    }

    // Explicit implementation of interface members:
    event EventHandler IControl.Click
    {
        add { Click += value; }
        remove { Click -= value; }
    }

    bool IControl.CanFocus
    {
        get { return CanFocus; }
    }

    bool IControl.Visible
    {
        get { return Visible; }
        set { Visible = value; }
    }

    Point IControl.Location
    {
        get { return Location; }
        set { Location = value; }
    }

    int IControl.Left
    {
        get { return Left; }
        set { Left = value; }
    }

    int IControl.Top
    {
        get { return Top; }
        set { Top = value; }
    }

    int IControl.Width
    {
        get { return Width; }
        set { Width = value; }
    }

    int IControl.Height
    {
        get { return Height; }
        set { Height = value; }
    }

    Rectangle IControl.Bounds { set => Bounds = value; }

    Rectangle IControl.ClientRectangle
    {
        get { return ClientRectangle; }
    }

    Control IControl.Parent
    {
        get { return Parent; }
        set { Parent = value; }
    }

    bool IControl.Enabled
    {
        get { return Enabled; }
        set { Enabled = value; }
    }

    bool IControl.IsHandleCreated
    {
        get { return IsHandleCreated; }
    }

    bool IControl.Created
    {
        get { return Created; }
    }

    Graphics IControl.CreateGraphics()
    {
        return CreateGraphics();
    }

    void IControl.Invalidate()
    {
        Invalidate();
    }

    void IControl.Invalidate(Rectangle rect)
    {
        Invalidate(rect);
    }

    void IControl.Invalidate(Region region)
    {
        Invalidate(region);
    }

    void IControl.Invalidate(Region region, bool invalidateChildren)
    {
        Invalidate(region, invalidateChildren);
    }

    Point IControl.PointToClient(Point p)
    {
        return PointToClient(p);
    }

    Point IControl.PointToScreen(Point p)
    {
        return PointToScreen(p);
    }

    bool IControl.Focus()
    {
        return Focus();
    }

    Form IControl.FindForm()
    {
        return FindForm();
    }

    void IControl.BringToFront()
    {
        BringToFront();
    }

    object IControl.Invoke(Delegate method)
    {
        return Invoke(method);
    }
}
