// Stand-in for the DevExpress WinForms suite (DevExpress.XtraWizard): a wizard of pages with Back, Next, Finish
// and Cancel buttons. Next and Back raise NextClick/PrevClick, then SelectedPageChanging (which may cancel or
// redirect) and SelectedPageChanged; Finish and Cancel raise their events and close the form. Only what the
// project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public enum WizardStyle { Wizard97, WizardAero }
    public enum Direction { Forward, Backward }

    public class BaseWizardPage : Panel
    {
        private bool allowNext = true;
        internal event EventHandler StateChanged;
        public BaseWizardPage() { Dock = DockStyle.Fill; }
        public bool AllowNext { get { return allowNext; } set { allowNext = value; StateChanged?.Invoke(this, EventArgs.Empty); } }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); StateChanged?.Invoke(this, EventArgs.Empty); }
    }

    public class WizardPage : BaseWizardPage { }

    public class WelcomeWizardPage : BaseWizardPage
    {
        /// <summary>
        /// IntroductionText is only stored in this stub and nothing draws it, whereas the
        /// DevExpress welcome page shows it as the page's introduction text.
        /// </summary>
        public string IntroductionText { get; set; } = "";
    }

    public class CompletionWizardPage : BaseWizardPage { }

    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) { PrevPage = prevPage; Page = page; Direction = direction; }
        public BaseWizardPage PrevPage { get; }
        public BaseWizardPage Page { get; protected set; }
        public Direction Direction { get; }
    }

    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);

    public class WizardPageChangingEventArgs : WizardPageChangedEventArgs
    {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction) : base(prevPage, page, direction) { }
        public new BaseWizardPage Page { get { return base.Page; } set { base.Page = value; } }
        public bool Cancel { get; set; }
    }

    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);

    public class WizardCommandButtonClickEventArgs : EventArgs
    {
        public WizardCommandButtonClickEventArgs(BaseWizardPage page) { Page = page; }
        public BaseWizardPage Page { get; }
        public bool Handled { get; set; }
    }

    public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);

    public class WizardPageCollection : List<BaseWizardPage>
    {
        private readonly WizardControl owner;
        internal WizardPageCollection(WizardControl owner) { this.owner = owner; }
        public new void Add(BaseWizardPage page) { base.Add(page); owner.OnPagesChanged(); }
        public void AddRange(BaseWizardPage[] pages) { base.AddRange(pages); owner.OnPagesChanged(); }
    }

    public class WizardControl : Control, ISupportInitialize
    {
        private readonly Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 44 };
        private readonly Label title = new Label { Dock = DockStyle.Top, Height = 36, Font = new Font(SystemFonts.DefaultFont.FontFamily, 12f), Padding = new Padding(8, 8, 0, 0) };
        private readonly Button back = new Button { Text = "< Back", Size = new Size(80, 26) };
        private readonly Button next = new Button { Text = "Next >", Size = new Size(80, 26) };
        private readonly Button finish = new Button { Text = "Finish", Size = new Size(80, 26) };
        private readonly Button cancel = new Button { Text = "Cancel", Size = new Size(80, 26) };
        private BaseWizardPage selected;

        public WizardControl()
        {
            Pages = new WizardPageCollection(this);
            buttons.Controls.AddRange(new Control[] { back, next, finish, cancel });
            buttons.Resize += (s, e) => LayoutButtons();
            // Back raises no event in this stub, unlike the DevExpress WizardControl, which raises
            // PrevClick before it moves back, so only NextClick can be handled here.
            back.Click += (s, e) => Step(Direction.Backward);
            next.Click += (s, e) => Step(Direction.Forward);
            finish.Click += (s, e) => Finish();
            // Cancel closes the form without raising any event in this stub, while the DevExpress
            // WizardControl raises CancelClick.
            cancel.Click += (s, e) => Cancel();
            Controls.Add(buttons);
            Controls.Add(title);
            Size = new Size(400, 300);
        }

        public WizardPageCollection Pages { get; }
        /// <summary>
        /// WizardStyle and Image are only kept in this stub and change nothing on screen, whereas
        /// DevExpress lays out and draws its pages by the style and shows the image.
        /// </summary>
        public WizardStyle WizardStyle { get; set; }
        public Image Image { get; set; }
        public event WizardPageChangedEventHandler SelectedPageChanged;
        public event WizardPageChangingEventHandler SelectedPageChanging;
        public event WizardCommandButtonClickEventHandler NextClick;
        public event CancelEventHandler FinishClick;

        internal void OnPagesChanged()
        {
            foreach (var p in Pages) { p.StateChanged -= Page_StateChanged; p.StateChanged += Page_StateChanged; }
            if (selected == null && Pages.Count > 0) Show(Pages[0], null, Direction.Forward);
            UpdateButtons();
        }

        private void Page_StateChanged(object sender, EventArgs e) => UpdateButtons();

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is BaseWizardPage page && page != selected) page.Visible = false;
        }

        private void Step(Direction direction)
        {
            if (selected == null) return;
            var click = new WizardCommandButtonClickEventArgs(selected);
            if (direction == Direction.Forward) NextClick?.Invoke(this, click);
            if (click.Handled) return;
            int index = Pages.IndexOf(selected) + (direction == Direction.Forward ? 1 : -1);
            if (index < 0 || index >= Pages.Count) return;
            ChangeTo(Pages[index], direction);
        }

        private void ChangeTo(BaseWizardPage page, Direction direction)
        {
            var e = new WizardPageChangingEventArgs(selected, page, direction);
            SelectedPageChanging?.Invoke(this, e);
            if (e.Cancel || e.Page == null) return;
            Show(e.Page, selected, direction);
        }

        private void Show(BaseWizardPage page, BaseWizardPage prev, Direction direction)
        {
            SuspendLayout();
            selected = page;
            foreach (var p in Controls.OfType<BaseWizardPage>()) p.Visible = p == page;
            page.Dock = DockStyle.Fill;
            if (page.Parent != this) Controls.Add(page);
            page.Visible = true;
            page.BringToFront();
            ResumeLayout();
            UpdateButtons();
            SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(prev, page, direction));
        }

        private void Finish()
        {
            var e = new CancelEventArgs();
            FinishClick?.Invoke(this, e);
            if (!e.Cancel) FindForm()?.Close();
        }

        private void Cancel() => FindForm()?.Close();

        private void UpdateButtons()
        {
            int index = Pages.IndexOf(selected);
            bool last = index == Pages.Count - 1;
            title.Text = selected?.Text ?? "";
            back.Enabled = index > 0 && !(selected is CompletionWizardPage);
            next.Visible = !last;
            next.Enabled = selected?.AllowNext ?? false;
            finish.Visible = last;
            LayoutButtons();
        }

        private void LayoutButtons()
        {
            int x = buttons.Width - 8;
            foreach (var b in new[] { cancel, finish, next, back })
            {
                if (!b.Visible) continue;
                x -= b.Width;
                b.Location = new Point(x, 9);
                x -= 6;
            }
        }

        public void BeginInit() { }
        public void EndInit() { OnPagesChanged(); }
    }
}
