using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// Content control that fades out the old content and fades in the new content.
    /// </summary>
    public partial class AB_TransitionContentControl : UserControl
    {
        private Storyboard _FadeIn;

        private Storyboard _FadeOut;

        private object _newContent;

        #region Properties

        /// <summary>
        /// Gets or sets the content.
        /// </summary>
        /// <value>The content.</value>
        public object Content
        {
            get { return this.ContentMain.Content; }
            set { this.ContentMain.Content = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AB_TransitionContentControl"/> class.
        /// </summary>
        public AB_TransitionContentControl()
        {
            InitializeComponent();

            _FadeIn = (Storyboard)Resources["FadeIn"];
            _FadeOut = (Storyboard)Resources["FadeOut"];

            _FadeOut.Completed += new EventHandler(_FadeOut_Completed);
        }

        /// <summary>
        /// Handles the Completed event of the _FadeOut control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _FadeOut_Completed(object sender, EventArgs e)
        {
            this.Content = _newContent;
            _FadeIn.Begin();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Transitions the content.
        /// </summary>
        /// <param name="NewContent">The new content.</param>
        public void am_TransitionContent(object NewContent)
        {
            _FadeOut.Begin();
            _newContent = NewContent;
        }

        #endregion
    }
}
