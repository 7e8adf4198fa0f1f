/*
 * Provides a grid button column, 22 pixels wide and not resizable, whose cells show one function
 * image for the hot, normal and disabled states; a second method swaps all three states to the
 * checked image.
 */
using System.Windows.Forms;
using ValsaRio.Properties;

namespace ValsaRio.ucPromptLayout.InputButton
{
    public class DataGridViewImageFnColumn : System.Windows.Forms.DataGridViewButtonColumn
    {
        public DataGridViewImageFnColumn()
        {
            this.CellTemplate = new DataGridViewImageFnCell();
            this.Width = 22;
            this.Resizable = DataGridViewTriState.False;
        }
    }



    public class DataGridViewImageFnCell : DataGridViewImageButtonCell
    {
        public override void LoadImages()
        {
            _buttonImageHot = ValsaRio.Properties.Resources.FunctionButton_16;
            _buttonImageNormal = ValsaRio.Properties.Resources.FunctionButton_16;
            _buttonImageDisabled = ValsaRio.Properties.Resources.FunctionButton_16;
        }

        /// <summary>
        /// This is not an override, so the checked image appears only when a caller invokes it, and
        /// calling LoadImages afterwards restores the plain image.
        /// </summary>
        public void LoadImagesChecked()
        {
            _buttonImageHot = ValsaRio.Properties.Resources.FunctionChecked_16;
            _buttonImageNormal = ValsaRio.Properties.Resources.FunctionChecked_16;
            _buttonImageDisabled = ValsaRio.Properties.Resources.FunctionChecked_16;
        }
    }


}
