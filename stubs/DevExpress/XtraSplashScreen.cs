// Stand-in for the DevExpress WinForms suite (DevExpress.XtraSplashScreen): shows a splash or wait form (an
// instance of the form type it is given) as a small top-most window until it is closed. Only what the project
// calls.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraSplashScreen
{
    public enum ParentType { Form, UserControl }

    public class SplashScreenManager
    {
        private static Form shownForm;
        private readonly Control parent;
        private readonly Type formType;
        private Form waitForm;

        public SplashScreenManager(Form parentForm, Type waitFormType, bool useFadeIn, bool useFadeOut) { parent = parentForm; formType = waitFormType; }
        public SplashScreenManager(Control parentControl, Type waitFormType, bool useFadeIn, bool useFadeOut, ParentType parentType) { parent = parentControl; formType = waitFormType; }

        private bool IsSplashFormVisible => waitForm != null && waitForm.Visible;

        public void ShowWaitForm()
        {
            if (IsSplashFormVisible) return;
            waitForm = Show(formType, parent?.FindForm());
        }

        public void CloseWaitForm()
        {
            waitForm?.Close();
            waitForm = null;
        }

        public static void ShowForm(Type formType) => ShowForm(null, formType, false, false, false);
        public static void ShowForm(Form parentForm, Type formType, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            if (shownForm != null && !shownForm.IsDisposed)
            {
                if (throwExceptionIfAlreadyOpened) throw new InvalidOperationException("A splash form is already shown.");
                return;
            }
            shownForm = Show(formType, parentForm);
        }

        public static void CloseForm() => CloseForm(false);
        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            if (shownForm == null && throwExceptionIfAlreadyClosed) throw new InvalidOperationException("No splash form is shown.");
            shownForm?.Close();
            shownForm = null;
        }

        /// <summary>Makes and shows a form of the given type, centred over its owner, and paints it at once.</summary>
        private static Form Show(Type formType, Form owner)
        {
            var form = (Form)Activator.CreateInstance(formType);
            form.ShowInTaskbar = false;
            form.TopMost = true;
            form.StartPosition = owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            if (owner != null) { form.StartPosition = FormStartPosition.Manual; form.Location = new System.Drawing.Point(owner.Left + (owner.Width - form.Width) / 2, owner.Top + (owner.Height - form.Height) / 2); }
            form.Show(owner);
            form.Refresh();
            return form;
        }
    }
}
