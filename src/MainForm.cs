/*
 * Displays a picture and, on each click, turns the four-way connected region of the clicked
 * pixel's exact colour transparent. The constructor fills Picture from a file or a drawn sample,
 * and two special paths run the wand at the origin at startup.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AlphaLab
{
    public class MainForm : Form
    {
        public Bitmap Picture;

        public MainForm(string initialPath)
        {
            Text = "Alpha Lab";
            // A null path leaves Picture null and wires no click handler.
            if (initialPath == null)
                return;

            // A file becomes an ARGB copy, so the wand can clear alpha in any format.
            Picture = File.Exists(initialPath) ? new Bitmap(Image.FromFile(initialPath)) : Sample();
            if (initialPath == "__WANDTEST__" || initialPath == "__SELFTEST__")
                Wand(0, 0);
            if (initialPath == "__SELFTEST__")
                Text += Picture.GetPixel(0, 0).A == 0 && Picture.GetPixel(99, 99) == Sample().GetPixel(99, 99) ? " passed" : " failed";

            // Unscaled, so a click hits the pixel under it.
            BackgroundImage = Picture;
            BackgroundImageLayout = ImageLayout.None;
            MouseClick += (sender, e) => Wand(e.X, e.Y);
        }

        private static Bitmap Sample()
        {
            // White 200 by 150 image with one red block, used for paths that name no file.
            Bitmap sample = new Bitmap(200, 150);
            using (Graphics graphics = Graphics.FromImage(sample))
            {
                graphics.Clear(Color.White);
                graphics.FillRectangle(Brushes.Red, 50, 50, 100, 50);
            }
            return sample;
        }

        public void Wand(int x, int y)
        {
            // Off the picture or on a clear pixel, target.A is 0 and nothing changes.
            Rectangle bounds = new Rectangle(Point.Empty, Picture.Size);
            Color target = bounds.Contains(x, y) ? Picture.GetPixel(x, y) : Color.Empty;
            Size[] steps = { new Size(1, 0), new Size(-1, 0), new Size(0, 1), new Size(0, -1) };
            Stack<Point> points = new Stack<Point>(new[] { new Point(x, y) });
            while (target.A > 0 && points.Count > 0)
            {
                Point point = points.Pop();
                if (!bounds.Contains(point) || Picture.GetPixel(point.X, point.Y) != target)
                    continue;
                // At alpha 0 the pixel no longer equals target, whose alpha is above 0, so
                // revisits and duplicate pushes are skipped and the fill ends.
                Picture.SetPixel(point.X, point.Y, Color.Transparent);
                foreach (Size step in steps)
                    points.Push(point + step);
            }
            Invalidate();
        }
    }
}
