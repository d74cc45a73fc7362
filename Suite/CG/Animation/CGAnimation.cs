/*
 * Draws an image file stretched over the client area and, while AutoPlay is set and the image has
 * several frames, lets ImageAnimator advance it. ImageAnimator calls OnFrameChanged off the UI
 * thread; that only queues Invalidate, and OnPaint moves to the current frame before drawing.
 * Setting FileName stops the old animation, swaps the image and applies AutoPlay again, so the
 * playing state carries over to the new file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CG.Animation
{
    /// <summary>
    /// The animation control: shows the animation (an animated image file) named by FileName and
    /// plays it while AutoPlay is set; stopped, it shows the current frame.
    /// </summary>
    public class CGAnimation : Control
    {
        private string m_FileName;
        private Image m_Image;
        private bool m_bAutoPlay;

        public CGAnimation()
        {
            // Buffered painting keeps each frame's repaint from flickering.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public string FileName
        {
            get { return m_FileName; }
            set
            {
                // Stopping before disposal unhooks OnFrameChanged from the old image.
                this.Stop();
                m_Image?.Dispose();
                // A null or missing file leaves no image, and OnPaint then draws nothing.
                m_Image = (value != null && System.IO.File.Exists(value)) ? Image.FromFile(value) : null;
                m_FileName = value;
                this.AutoPlay = m_bAutoPlay;
                this.Invalidate();
            }
        }

        public bool AutoPlay
        {
            get { return m_bAutoPlay; }
            set
            {
                m_bAutoPlay = value;
                if (value && m_Image != null && ImageAnimator.CanAnimate(m_Image))
                    ImageAnimator.Animate(m_Image, this.OnFrameChanged);
                else
                    this.Stop();
            }
        }

        private void Stop()
        {
            if (m_Image != null)
                ImageAnimator.StopAnimate(m_Image, this.OnFrameChanged);
        }

        private void OnFrameChanged(object sender, EventArgs e)
        {
            // BeginInvoke needs a window handle, so frames before it exists are dropped.
            if (this.IsHandleCreated)
                this.BeginInvoke((MethodInvoker)this.Invalidate);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_Image == null)
                return;
            if (m_bAutoPlay)
                ImageAnimator.UpdateFrames(m_Image);
            e.Graphics.DrawImage(m_Image, this.ClientRectangle);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Stop();
                m_Image?.Dispose();
                m_Image = null;
            }
            base.Dispose(disposing);
        }
    }
}
