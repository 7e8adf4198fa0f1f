// Stand-in for the DevExpress WinForms suite: skins, palettes and look-and-feel (DevExpress.LookAndFeel, .Skins,
// .UserSkins, .Customization, XtraEditors.ColorWheel). Names and colours are kept and events raised; nothing
// visible changes, since the stand-in's controls draw as plain WinForms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Svg;

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel : DevExpress.Skins.ISkinProvider
    {
        private static UserLookAndFeel defaultLookAndFeel;
        private string skinName = "DevExpress Style";
        private Color maskColor, maskColor2;

        public static UserLookAndFeel Default => defaultLookAndFeel ?? (defaultLookAndFeel = new UserLookAndFeel());

        public event EventHandler StyleChanged;

        public string SkinName { get { return skinName; } set { if (skinName != value) { skinName = value; OnStyleChanged(); } } }
        public Color SkinMaskColor { get { return maskColor; } set { if (maskColor != value) { maskColor = value; OnStyleChanged(); } } }
        public Color SkinMaskColor2 { get { return maskColor2; } set { if (maskColor2 != value) { maskColor2 = value; OnStyleChanged(); } } }

        public void SetSkinStyle(string skinName) { SkinName = skinName; }

        internal void OnStyleChanged() { StyleChanged?.Invoke(this, EventArgs.Empty); }
    }

    public static class LookAndFeelHelper
    {
        public static void ForceDefaultLookAndFeelChanged() { UserLookAndFeel.Default.OnStyleChanged(); }
    }
}

namespace DevExpress.Skins
{
    public interface ISkinProvider
    {
        string SkinName { get; }
    }

    /// <summary>A palette slot of a skin: the palette put in force by the user, if any.</summary>
    public class SkinSvgPalette
    {
        public SvgPalette CustomPalette { get; private set; }
        public void SetCustomPalette(SvgPalette palette) { SetCustomPalette(palette, true); }
        public void SetCustomPalette(SvgPalette palette, bool raiseChanged)
        {
            CustomPalette = palette;
            if (raiseChanged) DevExpress.LookAndFeel.LookAndFeelHelper.ForceDefaultLookAndFeelChanged();
        }
    }

    public class SkinSvgPaletteCollection
    {
        private readonly Dictionary<string, SkinSvgPalette> slots = new Dictionary<string, SkinSvgPalette>();
        public SkinSvgPalette this[string name]
        {
            get
            {
                if (!slots.TryGetValue(name ?? "", out var slot)) slots[name ?? ""] = slot = new SkinSvgPalette();
                return slot;
            }
        }
    }

    /// <summary>The name under which a skin keeps a palette.</summary>
    public class SvgPaletteKey
    {
        internal SvgPaletteKey(string name) { Name = name; }
        public string Name { get; }
    }

    /// <summary>The named palettes a skin offers; a name not yet known gets an empty palette of that name.</summary>
    public class SvgPaletteDictionary : IEnumerable<KeyValuePair<SvgPaletteKey, SvgPalette>>
    {
        private readonly Dictionary<string, KeyValuePair<SvgPaletteKey, SvgPalette>> palettes = new Dictionary<string, KeyValuePair<SvgPaletteKey, SvgPalette>>();
        internal SvgPaletteDictionary(IEnumerable<string> names) { foreach (var n in names) Add(n); }
        private KeyValuePair<SvgPaletteKey, SvgPalette> Add(string name) =>
            palettes[name] = new KeyValuePair<SvgPaletteKey, SvgPalette>(new SvgPaletteKey(name), new SvgPalette(name));
        public SvgPalette this[string name]
        {
            get
            {
                if (name == null) return null;
                return (palettes.TryGetValue(name, out var p) ? p : Add(name)).Value;
            }
        }
        internal IEnumerable<string> Keys => palettes.Keys;
        public IEnumerator<KeyValuePair<SvgPaletteKey, SvgPalette>> GetEnumerator() => palettes.Values.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Skin
    {
        public const string DefaultSkinPaletteName = "DefaultSkinPalette";
        internal Skin(string name)
        {
            Name = name;
            CustomSvgPalettes = new SvgPaletteDictionary(name == "The Bezier"
                ? new[] { "Default", "Aquarelle", "Dragonfly", "Fireball", "Mercury", "Sky", "Twenty", "Vintage" }
                : new string[0]);
        }
        internal string Name { get; }
        public SkinSvgPaletteCollection SvgPalettes { get; } = new SkinSvgPaletteCollection();
        public SvgPaletteDictionary CustomSvgPalettes { get; }
    }

    public class SkinContainer
    {
        internal SkinContainer(string name) { SkinName = name; }
        public string SkinName { get; }
        internal Skin Skin => CommonSkins.GetSkinByName(SkinName);
    }

    public class SkinManager
    {
        private static SkinManager defaultManager;
        private static readonly string[] names =
        {
            "DevExpress Style", "DevExpress Dark Style", "The Bezier", "Office 2016 Colorful", "Office 2016 Dark",
            "Office 2019 Colorful", "Visual Studio 2013 Blue", "Visual Studio 2013 Light", "Visual Studio 2013 Dark",
            "Blue", "Black", "Caramel", "Money Twins", "Lilian", "iMaginary", "Seven Classic", "Sharp"
        };
        public static SkinManager Default => defaultManager ?? (defaultManager = new SkinManager());
        public List<SkinContainer> Skins { get; } = names.Select(n => new SkinContainer(n)).ToList();
        /// <summary>
        /// The body is empty, so form title bars and borders are not skinned, unlike DevExpress,
        /// where this call turns on skinning of forms.
        /// </summary>
        public static void EnableFormSkins() { }
    }

    public static class CommonSkins
    {
        private static readonly Dictionary<string, Skin> skins = new Dictionary<string, Skin>();
        public static Skin GetSkin(ISkinProvider provider) => GetSkinByName(provider?.SkinName ?? "DevExpress Style");
        internal static Skin GetSkinByName(string name)
        {
            if (!skins.TryGetValue(name, out var skin)) skins[name] = skin = new Skin(name);
            return skin;
        }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        /// <summary>
        /// The body is empty, so no bonus skin library is registered, unlike DevExpress. The skin
        /// names that SkinManager lists are there either way.
        /// </summary>
        public static void Register() { }
    }
}

namespace DevExpress.Customization
{
    /// <summary>Lists the palettes of the current skin; the one chosen is put in force.</summary>
    public class SvgSkinPaletteSelector : DevExpress.XtraEditors.XtraForm
    {
        private readonly ListBox list = new ListBox { Dock = DockStyle.Fill };

        public SvgSkinPaletteSelector(Control owner)
        {
            Text = "Palettes";
            Size = new Size(240, 300);
            StartPosition = FormStartPosition.CenterParent;
            var skin = DevExpress.Skins.CommonSkins.GetSkin(DevExpress.LookAndFeel.UserLookAndFeel.Default);
            foreach (var name in skin.CustomSvgPalettes.Keys) list.Items.Add(name);
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(list);
            Controls.Add(ok);
            AcceptButton = ok;
            list.DoubleClick += (s, e) => { DialogResult = DialogResult.OK; };
            FormClosed += (s, e) =>
            {
                if (DialogResult == DialogResult.OK && list.SelectedItem != null)
                    skin.SvgPalettes[DevExpress.Skins.Skin.DefaultSkinPaletteName]
                        .SetCustomPalette(skin.CustomSvgPalettes[(string)list.SelectedItem]);
            };
        }
    }
}

namespace DevExpress.XtraEditors.ColorWheel
{
    /// <summary>Picks the two mask colours of the current skin.</summary>
    public class ColorWheelForm : XtraForm
    {
        /// <summary>
        /// Two buttons that open the standard WinForms colour dialog take the place of the
        /// DevExpress colour wheel, and the colours picked are set as the default look and feel's
        /// two mask colours.
        /// </summary>
        public ColorWheelForm()
        {
            Text = "Color Wheel";
            Size = new Size(260, 130);
            StartPosition = FormStartPosition.CenterParent;
            var laf = DevExpress.LookAndFeel.UserLookAndFeel.Default;
            var b1 = new Button { Text = "Skin color...", Location = new Point(12, 12), Size = new Size(220, 26) };
            var b2 = new Button { Text = "Second skin color...", Location = new Point(12, 46), Size = new Size(220, 26) };
            b1.Click += (s, e) => { var c = Pick(laf.SkinMaskColor); if (c.HasValue) laf.SkinMaskColor = c.Value; };
            b2.Click += (s, e) => { var c = Pick(laf.SkinMaskColor2); if (c.HasValue) laf.SkinMaskColor2 = c.Value; };
            var close = new Button { Text = "Close", Dock = DockStyle.Bottom };
            close.Click += (s, e) => Close();
            Controls.Add(b1);
            Controls.Add(b2);
            Controls.Add(close);
        }

        private Color? Pick(Color current)
        {
            using (var dlg = new ColorDialog { Color = current, FullOpen = true })
                return dlg.ShowDialog(this) == DialogResult.OK ? dlg.Color : null;
        }
    }
}
