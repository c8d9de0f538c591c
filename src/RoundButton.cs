using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MessageBoxStyle
{
	/// <summary>
	/// A round button: an ellipse filled with a gradient of its BackColor, or with HoverColor
	/// while the mouse is over it, its Image centred and its Text drawn from TextStartPoint.
	/// </summary>
	public class RoundButton : System.Windows.Forms.Button
	{
		public enum GradientMode
		{
			Vertical,
			Horizontal
		}

		private GradientMode colorGradient = GradientMode.Vertical;
		private int colorStepGradient = 2;
		private bool fadeOut;
		private Color hoverColor = SystemColors.ControlDark;
		private Point textStartPoint;
		private bool mouseOver;

		public GradientMode ColorGradient
		{
			get { return colorGradient; }
			set { colorGradient = value; Invalidate(); }
		}

		/// <summary>
		/// How far the gradient steps from BackColor: each step darkens its far end by a tenth.
		/// </summary>
		public int ColorStepGradient
		{
			get { return colorStepGradient; }
			set { colorStepGradient = value; Invalidate(); }
		}

		/// <summary>
		/// When set, the gradient fades out to transparent instead of to a darker BackColor.
		/// </summary>
		public bool FadeOut
		{
			get { return fadeOut; }
			set { fadeOut = value; Invalidate(); }
		}

		public Color HoverColor
		{
			get { return hoverColor; }
			set { hoverColor = value; Invalidate(); }
		}

		public Point TextStartPoint
		{
			get { return textStartPoint; }
			set { textStartPoint = value; Invalidate(); }
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			using (GraphicsPath path = new GraphicsPath())
			{
				path.AddEllipse(0, 0, Width, Height);
				this.Region = new Region(path);
			}
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			mouseOver = true;
			Invalidate();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			mouseOver = false;
			Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			Rectangle bounds = new Rectangle(0, 0, Width, Height);
			if (mouseOver)
			{
				using (Brush brush = new SolidBrush(hoverColor))
					g.FillEllipse(brush, bounds);
			}
			else
			{
				int tenths = Math.Max(0, 10 - colorStepGradient);
				Color end = fadeOut ? Color.FromArgb(0, BackColor)
					: Color.FromArgb(BackColor.R * tenths / 10, BackColor.G * tenths / 10, BackColor.B * tenths / 10);
				LinearGradientMode mode = colorGradient == GradientMode.Vertical ? LinearGradientMode.Vertical : LinearGradientMode.Horizontal;
				using (Brush brush = new LinearGradientBrush(bounds, BackColor, end, mode))
					g.FillEllipse(brush, bounds);
			}
			if (Image != null)
				g.DrawImage(Image, (Width - Image.Width) / 2, (Height - Image.Height) / 2, Image.Width, Image.Height);
			using (Brush brush = new SolidBrush(ForeColor))
				g.DrawString(Text, Font, brush, textStartPoint);
		}
	}
}
