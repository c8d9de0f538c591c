/*
 * Checks that a round button paints its hover colour only between simulated mouse enter and leave
 * events.
 */
using System;
using System.Drawing;
using Xunit;

namespace MessageBoxStyle.Tests
{
	public class RoundButtonTests
	{
		/// <summary>
		/// Exposes the protected mouse handlers so a test can fake hovering without a real pointer.
		/// </summary>
		private class HoveredButton : RoundButton
		{
			public void Hover(bool over)
			{
				if (over)
					OnMouseEnter(EventArgs.Empty);
				else
					OnMouseLeave(EventArgs.Empty);
			}
		}

		private static Color Centre(RoundButton button)
		{
			using (Bitmap bitmap = new Bitmap(button.Width, button.Height))
			{
				button.DrawToBitmap(bitmap, new Rectangle(0, 0, button.Width, button.Height));
				// The centre pixel lies inside the ellipse, away from the corners that the region
				// clips.
				return bitmap.GetPixel(button.Width / 2, button.Height / 2);
			}
		}

		[Fact]
		public void PaintsHoverColorOnlyWhileTheMouseIsOver()
		{
			using (HoveredButton button = new HoveredButton())
			{
				button.Size = new Size(40, 40);
				button.BackColor = Color.AliceBlue;
				button.HoverColor = Color.Red;
				// Compares ToArgb values because Color equality also compares names, so a named
				// colour never equals a sampled pixel.
				Assert.NotEqual(Color.Red.ToArgb(), Centre(button).ToArgb());
				button.Hover(true);
				Assert.Equal(Color.Red.ToArgb(), Centre(button).ToArgb());
				button.Hover(false);
				Assert.NotEqual(Color.Red.ToArgb(), Centre(button).ToArgb());
			}
		}
	}
}
