/*
 * Tests the OK message box by showing it and reading its child controls by name. It checks the
 * caption, the summary and detail texts, the icon picked by type, the detail pane toggling and the
 * dialog result. Images are compared by their top-left pixel against images loaded from the
 * assembly's resources.
 */
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Xunit;

namespace MessageBoxStyle.Tests
{
	public class MessageBoxStyle_OkTests
	{
		/// <summary>
		/// Uses the top-left pixel as a cheap image identity, so two different images that share
		/// that pixel would pass as equal.
		/// </summary>
		private static Color Pixel(Image image)
		{
			return ((Bitmap)image).GetPixel(0, 0);
		}

		private static Color ResourcePixel(string name)
		{
			// Loads the resource set named "MessageBoxStyle.Resource" from the assembly that
			// defines the box, so expected images come from the same source the box uses.
			ResourceManager resources = new ResourceManager("MessageBoxStyle.Resource", typeof(MessageBoxStyle_Ok).Assembly);
			return Pixel((Image)resources.GetObject(name));
		}

		[Fact]
		public void BoxShowsTypedSummaryAndDetailUnderTheProductCaption()
		{
			using (MessageBoxStyle_Ok box = new MessageBoxStyle_Ok(DEFINE_MESSAGE.TYPE_ERROR, "File not found", "x.txt is missing"))
			{
				box.Show();
				Assert.Equal("Contoso Suite", box.Text);
				// The summary is expected as type, " : ", the summary, then " ."; the detail has
				// the same prefix but no trailing " .".
				Assert.Equal(DEFINE_MESSAGE.TYPE_ERROR + " : File not found .", box.Controls["label_Abstract"].Text);
				Assert.Equal(DEFINE_MESSAGE.TYPE_ERROR + " : x.txt is missing", box.Controls["richTextBox_Detail"].Text);
			}
		}

		[Fact]
		public void BoxWithTitleShowsItAsCaption()
		{
			using (MessageBoxStyle_Ok box = new MessageBoxStyle_Ok(DEFINE_MESSAGE.TYPE_WARNING, "Disk low", "1 MB left", "Backup"))
			{
				box.Show();
				Assert.Equal("Backup", box.Text);
			}
		}

		[Fact]
		public void UntypedBoxStillShowsSummaryAndDetail()
		{
			using (MessageBoxStyle_Ok box = new MessageBoxStyle_Ok(DEFINE_MESSAGE.NULL, "File not found", "x.txt is missing"))
			{
				box.Show();
				// With the null type, the expected texts start directly with the " : " separator.
				Assert.Equal(" : File not found .", box.Controls["label_Abstract"].Text);
				Assert.Equal(" : x.txt is missing", box.Controls["richTextBox_Detail"].Text);
			}
		}

		[Fact]
		public void IconFollowsType()
		{
			using (MessageBoxStyle_Ok error = new MessageBoxStyle_Ok(DEFINE_MESSAGE.TYPE_ERROR, "a", "b"))
			using (MessageBoxStyle_Ok infor = new MessageBoxStyle_Ok(DEFINE_MESSAGE.TYPE_INFOR, "a", "b"))
			{
				error.Show();
				infor.Show();
				Assert.Equal(ResourcePixel("Error"), Pixel(((Button)error.Controls["roundButton_Icon"]).Image));
				Assert.Equal(ResourcePixel("Infor"), Pixel(((Button)infor.Controls["roundButton_Icon"]).Image));
			}
		}

		[Fact]
		public void DetailButtonOpensAndClosesThePane()
		{
			using (MessageBoxStyle_Ok box = new MessageBoxStyle_Ok(DEFINE_MESSAGE.TYPE_INFOR, "Saved", "3 files"))
			{
				box.Show();
				Control pane = box.Controls["richTextBox_Detail"];
				Button detail = (Button)box.Controls["roundButton_Detail"];
				// The first click is expected to show the pane at 120 pixels and swap the button
				// image to Hide.
				detail.PerformClick();
				Assert.True(pane.Visible);
				Assert.Equal(120, pane.Height);
				Assert.Equal(ResourcePixel("Hide"), Pixel(detail.Image));
				// The second click is expected to hide the pane, bring the box back to 150 pixels
				// and restore the View image.
				detail.PerformClick();
				Assert.False(pane.Visible);
				Assert.Equal(150, box.Height);
				Assert.Equal(ResourcePixel("View"), Pixel(detail.Image));
			}
		}

		[Fact]
		public void OkClosesTheDialogWithOk()
		{
			MessageBoxStyle_Ok box = new MessageBoxStyle_Ok(DEFINE_MESSAGE.TYPE_INFOR, "Saved", "3 files");
			Button ok = (Button)box.Controls["button_OK"];
			// ShowDialog blocks this thread, so the click is queued from Shown with BeginInvoke
			// and runs inside the modal loop.
			box.Shown += delegate { box.BeginInvoke(new MethodInvoker(ok.PerformClick)); };
			Assert.Equal(DialogResult.OK, box.ShowDialog());
			Assert.True(box.IsDisposed);
		}
	}
}
