namespace Veldevik.Editor.CodeCompletion;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Veldevik.Common;
using Veldevik.Editor.CodeCompletion.Painting;
using Veldevik.Syntax.CodeCompletion;

/// <summary>
/// A tool strip used for category filtering which enables the user to filter code completion
/// boxes by category.
/// </summary>
[DesignerCategory("Code")]
[ToolboxItem(false)]
public class CodeCompletionBoxCategoryFilterToolStrip : ToolStrip,
    ICompletionBoxCategoryFilterUI
{
    /// <summary>
    /// The default image is static, so all tool strips share one bitmap. The first instance to need
    /// it decides which CreateDefaultImage override produces it.
    /// </summary>
    private static Image defaultImage;
    private readonly CodeCompletionBoxPainter painter;

    /// <summary>
    /// Initializes a new instance of the <see cref="CodeCompletionBoxCategoryFilterToolStrip"/>
    /// class.
    /// </summary>
    /// <param name="painter">
    /// A painter used to paint the <see cref="CodeCompletionBoxCategoryFilterToolStrip"/>.
    /// </param>
    public CodeCompletionBoxCategoryFilterToolStrip(CodeCompletionBoxPainter painter)
    {
        this.painter = painter;

        // Overflow is disabled, so every category button stays on the strip rather than moving
        // into a drop-down. The strip also stays out of the tab order.
        GripStyle = ToolStripGripStyle.Hidden;
        TabStop = false;
        CanOverflow = false;

        // The renderer gets the same painter, so button colors match the completion box.
        Renderer = new CategoryFilterToolStripRenderer(painter);
    }

    /// <summary>
    /// Occurs when the selected category filters change.
    /// </summary>
    public event EventHandler SelectedCategoryFiltersChanged;

    Control ICompletionBoxCategoryFilterUI.Control
    {
        get { return this; }
    }

    /// <summary>
    /// Gets or sets the images rendered on the buttons.
    /// </summary>
    /// <value>
    /// The images rendered on the buttons.
    /// </value>
    public ImageList CategoryImages
    {
        get { return ImageList; }
        set
        {
            ImageList = value;
            // On a scaled display, the scaling size is matched to the list's own image size so the
            // images are not scaled a second time. A null list leaves the current scaling size
            // untouched.
            if (value != null && DisplayScaling.NeedsScaling)
            {
                ImageScalingSize = ImageList.ImageSize;
            }
        }
    }

    /// <summary>
    /// Gets or sets which categories are currently selected.
    /// </summary>
    /// <value>
    /// The selected categories.
    /// </value>
    public IReadOnlyList<CodeCompletionCategory> SelectedCategoryFilters
    {
        get
        {
            // This assumes every item is a ToolStripButton whose Tag holds its category, as
            // CreateButton builds them. Any other item makes the cast throw. The result is a
            // snapshot array.
            return Items.Cast<ToolStripButton>()
                .Where(x => x.Checked)
                .Select(GetButtonCategory)
                .ToArray();
        }
        set
        {
            // Null clears every button. Duplicate categories collapse in the set.
            var selectedCategories = new HashSet<CodeCompletionCategory>(value ?? Enumerable.Empty<CodeCompletionCategory>());
            foreach (ToolStripButton button in Items)
            {
                // Each button whose Checked value actually changes raises CheckedChanged. Setting
                // several categories can therefore fire SelectedCategoryFiltersChanged once per
                // changed button.
                button.Checked = selectedCategories.Contains(GetButtonCategory(button));
            }
        }
    }

    /// <summary>
    /// Updates the <see cref="CodeCompletionBoxCategoryFilterToolStrip"/> to display the given collection of categories.
    /// </summary>
    /// <param name="categories">A collection of code completion categories.</param>
    public void SetAvailableCategories(IEnumerable<CodeCompletionCategory> categories)
    {
        // Replacing the buttons drops any checked state. Because new buttons start unchecked and
        // no CheckedChanged fires, SelectedCategoryFiltersChanged is not raised here. A null
        // sequence throws.
        Items.Clear();
        Items.AddRange(categories.Select(CreateButton).ToArray());
    }

    /// <summary>
    /// Raises the <see cref="SelectedCategoryFiltersChanged"/> event.
    /// </summary>
    protected virtual void OnSelectedCategoryFiltersChanged()
    {
        SelectedCategoryFiltersChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Creates the default image to use for categories that don't provide an image.
    /// </summary>
    /// <returns>
    /// The default image to use for categories that don't provide an image.
    /// </returns>
    protected virtual Image CreateDefaultImage()
    {
        var result = new Bitmap(16, 16);
        using (Graphics graphics = Graphics.FromImage(result))
        using (var brush = new SolidBrush(Color.Orange))
        {
            graphics.FillEllipse(brush,
                new Rectangle(Point.Empty, result.Size).DeflatedWithPadding(new Padding(4)));
        }

        return result;
    }

    private CodeCompletionCategory GetButtonCategory(ToolStripButton button)
    {
        return (CodeCompletionCategory)button.Tag;
    }

    private Image GetDefaultImage()
    {
        // The default image is created lazily, on first need, and then reused.
        if (defaultImage == null)
        {
            defaultImage = CreateDefaultImage();
        }

        return defaultImage;
    }

    private ToolStripButton CreateButton(CodeCompletionCategory category)
    {
        var button = new ToolStripButton
        {
            ToolTipText = category.DisplayName,
            CheckOnClick = true,
            Tag = category,
            Margin = painter.CategoryFilterButtonMargin,
            Padding = painter.CategoryFilterButtonPadding,
        };

        // Precedence is an explicit image first, then an index into CategoryImages, then the
        // shared default dot.
        if (category.Image != null)
        {
            button.Image = category.Image;
        }
        else if (category.ImageIndex != null)
        {
            button.ImageIndex = category.ImageIndex.Value;
        }
        else
        {
            button.Image = GetDefaultImage();
        }

        // Every check toggle, whether from a click or from SelectedCategoryFilters, goes through
        // this handler.
        button.CheckedChanged += Button_CheckedChanged;
        return button;
    }

    private void Button_CheckedChanged(object sender, EventArgs e)
    {
        OnSelectedCategoryFiltersChanged();
    }
}
