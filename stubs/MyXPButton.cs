// Stand-in for the third-party MyXPButton control, which is not on these machines. It keeps the
// members that RemoteControl sets and draws itself plainly: its shape, its text, and its image
// only where its ImageList holds that index. Clicks reach the Click handlers as on any button.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MyXPButton
{
	public class emunType
	{
		public enum BtnShape { Rectange, Ellipse }
		public enum XPStyle { Standard }
	}

	public class MyXPButton : Button
	{
		private Point myAdjustImageLocation = new Point(0, 0);
		private emunType.BtnShape myBtnShape = emunType.BtnShape.Rectange;
		private emunType.XPStyle myBtnStyle = emunType.XPStyle.Standard;

		/// <summary>
		/// Offset of the image from the place its ImageAlign gives.
		/// </summary>
		public Point AdjustImageLocation
		{
			get { return myAdjustImageLocation; }
			set { myAdjustImageLocation = value; Invalidate(); }
		}

		public emunType.BtnShape BtnShape
		{
			get { return myBtnShape; }
			set { myBtnShape = value; Invalidate(); }
		}

		public emunType.XPStyle BtnStyle
		{
			get { return myBtnStyle; }
			set { myBtnStyle = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics myGraphics = e.Graphics;
			myGraphics.SmoothingMode = SmoothingMode.AntiAlias;
			Rectangle myBounds = new Rectangle(0, 0, Width - 1, Height - 1);
			using (Brush myFace = new SolidBrush(Color.Silver))
			using (Pen myEdge = new Pen(Color.DimGray))
			{
				if (myBtnShape == emunType.BtnShape.Ellipse)
				{
					myGraphics.FillEllipse(myFace, myBounds);
					myGraphics.DrawEllipse(myEdge, myBounds);
				}
				else
				{
					myGraphics.FillRectangle(myFace, myBounds);
					myGraphics.DrawRectangle(myEdge, myBounds);
				}
			}
			if (ImageList != null && ImageIndex >= 0 && ImageIndex < ImageList.Images.Count)
			{
				Image myImage = ImageList.Images[ImageIndex];
				myGraphics.DrawImage(myImage, (Width - myImage.Width) / 2 + myAdjustImageLocation.X, myAdjustImageLocation.Y);
			}
			using (Brush myText = new SolidBrush(ForeColor))
			using (StringFormat myFormat = new StringFormat())
			{
				myFormat.Alignment = StringAlignment.Center;
				myFormat.LineAlignment = StringAlignment.Center;
				myGraphics.DrawString(Text, Font, myText, myBounds, myFormat);
			}
		}
	}
}
