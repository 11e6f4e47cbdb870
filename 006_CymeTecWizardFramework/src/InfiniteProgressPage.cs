namespace CymeTec.Wizard.Framework
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    /// <summary>
    /// Wizard page used to represent a wizard action that takes an indeterminate amount of time to complete. 
    /// Invokes the DoWizardAction method asynchronously after the page is activated.
    /// </summary>
    public partial class InfiniteProgressPage : ProgressPage
    {
        /// <summary>
        /// Delegate definition 
        /// </summary>
        private delegate void ActionStart();

        /// <summary>
        /// Holds the value of animated picture file name
        /// </summary>
        private string _animatedPictureFile;

        /// <summary>
        /// Initializes a new instance of the <see cref="InfiniteProgressPage"/> class.
        /// </summary>
        public InfiniteProgressPage()
        {
            // Empty means no file has been loaded; the designer image is used until one is set.
            this._animatedPictureFile = string.Empty;
            this.Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InfiniteProgressPage"/> class.
        /// </summary>
        /// <param name="wizard">
        /// Wizard that contains this page object.
        /// </param>
        public InfiniteProgressPage(WizardForm wizard)
            : base(wizard)
        {
            this._animatedPictureFile = string.Empty;
            this.Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InfiniteProgressPage"/> class.
        /// </summary>
        /// <param name="wizard">
        /// Wizard that contains this page object.
        /// </param>
        /// <param name="parentPage">
        /// Parent page of this page object.
        /// </param>
        public InfiniteProgressPage(WizardForm wizard, WizardPage parentPage)
            : base(wizard, parentPage)
        {
            this._animatedPictureFile = string.Empty;
            this.Initialize();
        }

        /// <summary>
        /// Gets or sets the image that plays indefinitely.
        /// </summary>
        /// 
        /// <value>The animated picture.</value>
        public Image AnimatedPicture
        {
            get
            {
                return this._animatedPicture.Image;
            }

            set
            {
                try
                {
                    this._animatedPicture.Image = value;
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value representing the image file to play.
        /// </summary>
        public string AnimatedPictureFile
        {
            get
            {
                return this._animatedPictureFile;
            }

            set
            {
                try
                {
                    this._animatedPictureFile = value;
                    // The field is assigned before Load, so if Load throws the property still
                    // reports the new path.
                    this._animatedPicture.Load(this._animatedPictureFile);
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Derived classes an override this method to perform an wizard action.
        /// </summary>
        public virtual void DoWizardAction()
        {
            // This is just a stub.
        }

        /// <summary>
        /// Move to the next page in the wizard
        /// </summary>
        public virtual void OnActionComplete()
        {
            // it takes us to the next page in the wizard.
            this.Wizard.OnNext();
        }

        /// <summary>
        /// Start the action when the page is activated
        /// </summary>
        public override void OnActivated()
        {
            // The base activation runs first so the page is set up before the work is queued.
            base.OnActivated();

            // start the operation on the page once activated
            this.StartProgress();
        }

        /// <summary>
        /// Call stop progress when the task is done
        /// </summary>
        /// <returns>
        /// True if the current step is deactivated successfully, otherwise False
        /// </returns>
        public override bool OnDeactivate()
        {
            // stop the progress
            this.StopProgress();

            // Deactivation always succeeds once progress has been stopped.
            return true;
        }

        /// <summary>
        /// Defined the position of animated picture when the page is load
        /// </summary>
        /// <param name="e">
        /// Contains the event data.
        /// </param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // center the animated picture horizontally below the status area
            this._animatedPicture.Left = (this.Width - this._animatedPicture.Width) / 2;
            // The picture is placed just below the status area, once the page size is known at
            // load time.
            this._animatedPicture.Top = this.StatusBottom;

            // paint event to animate the image
            this._animatedPicture.Paint +=
                new PaintEventHandler(this.animatedPicture_Paint);
        }

        /// <summary>
        /// Paint the image object by specifying a device context, brush, size, and drawing style.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// PaintEventsArgs contains the event data.
        /// </param>
        private void animatedPicture_Paint(object sender, PaintEventArgs e)
        {
            // Create rectangle for displaying image.
            var destRect = new Rectangle(
                this._animatedPicture.Left,
                this._animatedPicture.Top,
                this._animatedPicture.Right,
                this._animatedPicture.Bottom);

            // Draw image to screen.
            e.Graphics.DrawImage(
                this._animatedPicture.Image,
                destRect,
                0,
                0,
                this._animatedPicture.Right - this._animatedPicture.Left,
                this._animatedPicture.Bottom - this._animatedPicture.Top,
                GraphicsUnit.Pixel,
                this.imageAttr);
        }

        /// <summary>
        /// Initialize and setup all the child controls
        /// </summary>
        private void Initialize()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Start the progress and run the wizard action in the back ground
        /// </summary>
        public override void StartProgress()
        {
            // this is called when the page activated
            // and gets the progress going
            base.StartProgress();

            // BeginInvoke queues DoWizardAction on the UI thread's message loop, so it runs after
            // activation returns rather than on a background thread; long work there blocks the
            // UI.
            this.BeginInvoke(new ActionStart(this.DoWizardAction));
        }
    }
}
