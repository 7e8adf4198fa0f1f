using System.ComponentModel;
using System.Drawing;
using EvneNex.Prompts;

namespace EvneNex.Elements
{
    /// <summary>
    /// A signature pad. The ink is kept as a picture, so caption, timestamp and image field come
    /// from ITInputImageCapture; the pad adds its frame, rotation and signature line.
    /// </summary>
    public class ITInputDigitalInk : ITInputImageCapture
    {
        /// <summary>
        /// Values match the script constants rotHorizontal..rotVertDown.
        /// </summary>
        public enum Rotations
        {
            [Description("Horizontal")] Horizontal = 0,
            [Description("Vertical Up")] VerticalUp = 1,
            [Description("Inverted")] Inverted = 2,
            [Description("Vertical Down")] VerticalDown = 3
        }

        public ITPropertyType<Rotations> Rotation;
        public ITPropertyType<bool> ShowSignatureLine;
        public ITPropertyType<int> FocusedBorderWidth;
        public ITPropertyType<Color> FocusedBorderColor;

        internal ITInputDigitalInk(ElementTypes eType, ITPrompt prParent) : base(eType, prParent)
        {
        }

        protected override void InitializeMembers()
        {
            base.InitializeMembers();
            Rotation = new ITPropertyType<Rotations>("Rotation", Rotations.Horizontal, this);
            ShowSignatureLine = new ITPropertyType<bool>("ShowSignatureLine", false, this);
            // Border and focused colours are the button's (ITInputImageCapture); the pad focuses white.
            FocusedBorderWidth = new ITPropertyType<int>("FocusedBorderWidth", 2, this);
            FocusedBorderColor = new ITPropertyType<Color>("FocusedBorderColor", Color.Black, this);
            FocusedBackgroundColor = new ITPropertyType<Color>("FocusedBackgroundColor", Color.White, this);
        }

        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();
            AddDeclaredProperties(typeof(ITInputDigitalInk));
        }

        protected override void CopyElementData(ITElement old)
        {
            base.CopyElementData(old);
            if (old is ITInputDigitalInk)
            {
                CopyDeclaredProperties(old, typeof(ITInputDigitalInk));
            }
        }

        internal override void Activate()
        {
            base.Activate();
            EvaluateDeclaredProperties(typeof(ITInputDigitalInk));
        }

        /// <summary>
        /// The text under the signature line lives in the string table under
        /// "Prompt.Element.SignatureLine".
        /// </summary>
        public string BuildSignatureLineTextPropertyName(string strElementName)
        {
            return Parent.PromptName.DesignValue + "." + (strElementName.Length > 0 ? strElementName : ElementName.DesignValue) + ".SignatureLine";
        }

        public override void DrawElementInDesigner(Graphics graf, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            ElementRenderer = new ValsaRio.LayoutRendererInputDigitalInk();
            ElementRenderer.DrawElement(graf, this, szScale, ClientDimensions, strLayoutName);
        }
    }
}
