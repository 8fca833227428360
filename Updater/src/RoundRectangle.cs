using System.Drawing;
using System.Drawing.Drawing2D;

namespace Updater
{
	/// <summary>
	/// A rectangle with rounded corners, as a Region for the form's fancy style.
	/// </summary>
	public class RoundRectangle
	{
		private Region _Region;

		public RoundRectangle(int x, int y, int width, int height, int radius)
		{
			int _diameter = radius * 2;
			GraphicsPath _path = new GraphicsPath();
			_path.AddArc(x, y, _diameter, _diameter, 180, 90);
			_path.AddArc(x + width - _diameter, y, _diameter, _diameter, 270, 90);
			_path.AddArc(x + width - _diameter, y + height - _diameter, _diameter, _diameter, 0, 90);
			_path.AddArc(x, y + height - _diameter, _diameter, _diameter, 90, 90);
			_path.CloseFigure();
			_Region = new Region(_path);
		}

		public Region Region
		{
			get { return _Region; }
		}
	}
}
