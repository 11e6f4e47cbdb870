/*
 * Holds the shared fonts, colors and pixel sizes that wizard forms and the orientation panel read,
 * so every page looks alike. The font fields start out built from the system menu font.
 * CreateFonts asks the WizardForm for its environment font and rebuilds all five styled fonts from
 * it. Each Init method assigns whatever font its field holds at call time, so a control set up
 * before CreateFonts keeps a menu-font style. The other members return fixed sizes, or system
 * colors read again on each access.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace CymeTec.Wizard.Framework
{
    /// <summary>
    /// Used to setup colors, fonts, and all appearance-related items in a consistent manner no matter what is running under
    /// this framework.
    /// </summary>
    [ComVisible(false)]
    static class WizardSettings
    {
        static Font _environmentFont = SystemFonts.MenuFont;
        static Font _fontBold = new Font(SystemFonts.MenuFont, System.Drawing.FontStyle.Bold);
        static Font _fontItalic = new Font(SystemFonts.MenuFont, System.Drawing.FontStyle.Italic);
        static Font _fontRegular = new Font(SystemFonts.MenuFont, System.Drawing.FontStyle.Regular);
        /// <summary>
        /// The title is the menu font size times 1.3 and bold, so a 9 pt menu font gives an 11.7 pt
        /// title.
        /// </summary>
        static Font _fontTitle = new Font(SystemFonts.MenuFont.FontFamily, (float) (SystemFonts.MenuFont.Size * 1.3), System.Drawing.FontStyle.Bold);
        static Font _fontUnderline = new Font(SystemFonts.MenuFont, System.Drawing.FontStyle.Underline);

        /// <summary>
        /// Pixel height of the command button area.  Should be large enough to accommodate button controls set to
        /// auto-size and have lots of vertical margin.
        /// </summary>
        public static int ButtonBarMarginTop { get { return 12;} }

        static public Font EnvironmentFont
        {
            get { return _environmentFont; }
            set { _environmentFont = value; }
        }

        static public void CreateFonts(WizardForm wizard)
        {
            // The field is passed by reference, and the styles below are built from whatever font
            // GetEnvironmentFont leaves in it.
            wizard.GetEnvironmentFont(ref _environmentFont);

            // Regular drops any style the environment font carries, while the other styles add
            // theirs to it, so a bold environment font yields a bold italic font here.
            _fontRegular = new Font(_environmentFont, System.Drawing.FontStyle.Regular);
            _fontItalic = new Font(_environmentFont, _environmentFont.Style | System.Drawing.FontStyle.Italic);
            _fontBold = new Font(_environmentFont, _environmentFont.Style | System.Drawing.FontStyle.Bold);
            _fontUnderline = new Font(_environmentFont, _environmentFont.Style | System.Drawing.FontStyle.Underline);
            // With a 10 pt environment font the title is 13 pt, bold plus any style the
            // environment font already has.
            _fontTitle = new Font(_environmentFont.FontFamily, (float) (_environmentFont.Size * 1.3), _environmentFont.Style | System.Drawing.FontStyle.Bold);
        }

        static public Font FontItalic { get { return _fontItalic; } }
        static public Font FontRegular { get { return _fontRegular; } }
        static public Font FontUnderlined { get { return _fontUnderline; } }

        public static void InitFontBold(Control ctrl)
        {
            ctrl.Font = _fontBold;
        }

        public static void InitFontItalic(Control ctrl)
        {
            ctrl.Font = _fontItalic;
        }

        public static void InitFontRegular(Control ctrl)
        {
            ctrl.Font = _fontRegular;
        }

        public static void InitFontTitle(Control ctrl)
        {
            ctrl.Font = _fontTitle;
        }

        public static void InitFontUnderlined(Control ctrl)
        {
            ctrl.Font = _fontUnderline;
        }

        /// <summary>
        /// With the orientation panel shown, the form is 130 pixels wider and 85 taller than the
        /// standard 650 by 500.
        /// </summary>
        static public int FormHeightStandard { get { return 500; } }
        static public int FormHeightWithOrientationPanel { get { return 585; } }
        static public int FormWidthStandard { get { return 650; } }
        static public int FormWidthWithOrientationPanel { get { return 780; } }

        static public int FormMinimumWidth { get { return 580; } }

        /// <summary>
        /// In high contrast mode the normal panel background uses the button face color instead of
        /// the control color.
        /// </summary>
        static public System.Drawing.Color OrientationPanelBackgroundColorNormal { get { return SystemInformation.HighContrast ? SystemColors.ButtonFace : SystemColors.Control; } }
        static public int OrientationPanelMarginBottom { get { return 12; } }
        static public int OrientationPanelMarginTop { get { return 12; } }
        static public int OrientationPanelPixelsPerIndentation { get { return 16; } }

        static public int OrientationPanelStepHeight { get { return 18; } } // Height of actual button
        static public int OrientationPanelStepMarginBottom { get { return 0; } }
        static public int OrientationPanelStepMarginLeft { get { return 10; } }
        static public int OrientationPanelStepMarginRight { get { return 10; } }
        static public int OrientationPanelStepMarginTop { get { return 0; } }
        static public int OrientationPanelStepMaximumHeight { get { return 1000; } }
        /// <summary>
        /// Step heights are bounded between 18 and 1000 pixels, and the minimum equals
        /// OrientationPanelStepHeight.
        /// </summary>
        static public int OrientationPanelStepMinimumHeight { get { return 18; } }
        static public int OrientationPanelStepSeparator { get { return 4; } } // Distance between steps minus height

        static public System.Drawing.Color OrientationPanelBackgroundColorSelected { get { return SystemColors.Highlight; } }
        static public System.Drawing.Color OrientationPanelForegroundColorNormal { get { return SystemColors.ControlText; } }
        static public System.Drawing.Color OrientationPanelForegroundColorSelected { get { return SystemColors.HighlightText; } }
        static public int OrientationPanelWidth { get { return 150; } }

        /// <summary>
        /// A twip is 1/1440 inch, so 288 twips is an indent of 0.2 inch.
        /// </summary>
        static public int SummaryIndentationTwips { get { return 288; } }
    }
}
