namespace CymeTec.Wizard.Framework
{
    using System.Drawing;
    using System.Security.Permissions;
    using System.Windows.Forms;

    /// <summary>
    /// Represents the header banner portion of the UI of a wizard page.
    /// </summary>
    internal partial class HeaderBanner : Control
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="HeaderBanner" /> class.
        /// </summary>
        public HeaderBanner()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the text that the banner displays.
        /// </summary>
        /// 
        /// <value>The headline text.</value>
        public string HeadlineText
        {
            get
            {
                return this._headlineLabel.Text;
            }

            set
            {
                this._headlineLabel.Text = value;
            }
        }

        /// <summary>
        /// Gets or sets the page logo image that appears on the banner.
        /// </summary>
        /// 
        /// <value>The page logo.</value>
        public Bitmap PageLogo
        {
            get
            {
                return (Bitmap)this._pageLogo.Image;
            }

            set
            {
                this._pageLogo.Image = value;
            }
        }

        /// <summary>
        /// When the control is right-to-left, the extended styles mirror its window layout without
        /// passing the mirroring on to child windows.
        /// </summary>
        protected override CreateParams CreateParams
        {
            [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                var cp = base.CreateParams;
                if (this.RightToLeft == RightToLeft.Yes)
                {
                   cp.ExStyle |= 0x400000|0x00100000;  // WS_EX_LAYOUTRTL and WS_EX_NOINHERITLAYOUT
                }
                
                return cp;
            }
           
        }

        #endregion

        #region Methods

        internal void UpdateFonts()
        {
            // The headline font comes from the shared wizard settings and is applied again
            // whenever fonts change.
            WizardSettings.InitFontTitle(this._headlineLabel);
        }
        #endregion
    }
}
