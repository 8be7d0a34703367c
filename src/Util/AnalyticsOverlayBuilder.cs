/*
 * Turns an event, an alarm or raw analytics lists into an overlay, either as a System.Drawing
 * bitmap or as a list of WPF shapes. The event and alarm entry points choose between drawing
 * analytics data and drawing the source name and message as text. On the analytics path, rules are
 * drawn before objects, and each outline ends up in DrawPolygon. DrawPolygon serves both outputs:
 * it draws to whichever of the Graphics or the shape list is non-null, so each public builder
 * passes exactly one of them. Coordinates can be relative to the image size or given in pixels,
 * and this is decided separately for each polygon.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Shapes;
using VideoOS.Platform.Data;
using DrawingColor = System.Drawing.Color;
using DrawingPoint = System.Drawing.Point;
using Media = System.Windows.Media;
using WpfPoint = System.Windows.Point;

namespace VideoOS.Platform.Util
{
    /// <summary>
    /// Builds overlays, either as bitmaps or as WPF shapes, from analytics data or from event text
    /// </summary>
    public class AnalyticsOverlayBuilder
    {
        /// <summary>
        /// These defaults apply only when a polygon carries no Color of its own; bounding boxes and
        /// object outlines share the red default.
        /// </summary>
        private static readonly DrawingColor DefaultObjectPathColor = DrawingColor.Red;
        private static readonly DrawingColor DefaultRulePathColor = DrawingColor.Blue;
        private static readonly DrawingColor DefaultMotionPathColor = DrawingColor.Green;

        /// <summary>
        /// Only DrawPolygon reads this, and only to pick a default colour; BoundingBox has no
        /// branch of its own and falls through to the object colour.
        /// </summary>
        private enum DrawType
        {
            Object,
            Rule,
            BoundingBox,
            Motion
        }

        public AnalyticsOverlayBuilder()
        {
        }

        /// <summary>
        /// Builds a bitmap overlay for an event. Analytics events are drawn as objects and rules, other events as text.
        /// </summary>
        public static Bitmap BuildOverlay(int width, int height, BaseEvent baseEvent)
        {
            // Any event that is not an AnalyticsEvent is rendered as two lines of text taken from
            // its header.
            AnalyticsEvent analyticsEvent = baseEvent as AnalyticsEvent;
            if (analyticsEvent != null)
                return BuildOverlay(width, height, analyticsEvent.ObjectList, analyticsEvent.RuleList);
            return BuildOverlayFromText(width, height, baseEvent.EventHeader.Source.Name, baseEvent.EventHeader.Message);
        }

        /// <summary>
        /// Builds a shape overlay for an event. Analytics events are drawn as objects and rules, other events as text.
        /// </summary>
        public static List<Shape> BuildShapeOverlay(int width, int height, BaseEvent baseEvent)
        {
            AnalyticsEvent analyticsEvent = baseEvent as AnalyticsEvent;
            if (analyticsEvent != null)
                return BuildShapeOverlay(width, height, analyticsEvent.ObjectList, analyticsEvent.RuleList);
            return BuildShapeOverlayFromText(baseEvent.EventHeader.Source.Name, baseEvent.EventHeader.Message);
        }

        /// <summary>
        /// Builds a bitmap overlay for an alarm. Alarms with analytics data are drawn as objects and rules, other alarms as text.
        /// </summary>
        public static Bitmap BuildOverlay(int width, int height, Alarm alarm)
        {
            // An alarm counts as analytics when either list is non-null, so an alarm with empty
            // lists gets an overlay with nothing drawn on it rather than the text fallback.
            if (alarm.ObjectList != null || alarm.RuleList != null)
                return BuildOverlay(width, height, alarm.ObjectList, alarm.RuleList);
            return BuildOverlayFromText(width, height, alarm.EventHeader.Source.Name, alarm.EventHeader.Message);
        }

        /// <summary>
        /// Builds a shape overlay for an alarm. Alarms with analytics data are drawn as objects and rules, other alarms as text.
        /// </summary>
        public static List<Shape> BuildShapeOverlay(int width, int height, Alarm alarm)
        {
            if (alarm.ObjectList != null || alarm.RuleList != null)
                return BuildShapeOverlay(width, height, alarm.ObjectList, alarm.RuleList);
            return BuildShapeOverlayFromText(alarm.EventHeader.Source.Name, alarm.EventHeader.Message);
        }

        /// <summary>
        /// Builds a bitmap with the source name and the message written in the upper left corner
        /// </summary>
        public static Bitmap BuildOverlayFromText(int width, int height, string source, string message)
        {
            // Both strings use an 11 point generic serif font in black; the message sits 15 pixels
            // below the source line.
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.DrawString(source, new Font(FontFamily.GenericSerif, 11f), Brushes.Black, new PointF(5, 5));
                graphics.DrawString(message, new Font(FontFamily.GenericSerif, 11f), Brushes.Black, new PointF(5, 20));
            }
            return bitmap;
        }

        /// <summary>
        /// Builds text shapes with the source name and the message
        /// </summary>
        public static List<Shape> BuildShapeOverlayFromText(string source, string message)
        {
            List<Shape> shapes = new List<Shape>();
            // The WPF typeface is built from the name of the GDI generic serif family, so the text
            // overlay uses the same family as the bitmap variant.
            Media.Typeface typeface = new Media.Typeface(new Media.FontFamily(FontFamily.GenericSerif.Name),
                System.Windows.FontStyles.Normal, System.Windows.FontWeights.Normal, System.Windows.FontStretches.Normal);

            // Each string becomes geometry inside a filled Path so that it can be returned as a
            // Shape; the source starts at (20,15) and the message at (20,40), both at size 20.
            Media.FormattedText sourceText = new Media.FormattedText(source, CultureInfo.CurrentCulture,
                System.Windows.FlowDirection.LeftToRight, typeface, 20d, Media.Brushes.Black);
            Path sourcePath = new Path();
            sourcePath.Data = sourceText.BuildGeometry(new WpfPoint(20d, 15d));
            sourcePath.Fill = Media.Brushes.Black;
            shapes.Add(sourcePath);

            Media.FormattedText messageText = new Media.FormattedText(message, CultureInfo.CurrentCulture,
                System.Windows.FlowDirection.LeftToRight, typeface, 20d, Media.Brushes.Black);
            Path messagePath = new Path();
            messagePath.Data = messageText.BuildGeometry(new WpfPoint(20d, 40d));
            messagePath.Fill = Media.Brushes.Black;
            shapes.Add(messagePath);

            return shapes;
        }

        /// <summary>
        /// Builds a bitmap with the rules and the analytics objects drawn on it
        /// </summary>
        public static Bitmap BuildOverlay(int width, int height, AnalyticsObjectList analyticsObjectList, RuleList ruleList)
        {
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // Rules are drawn first so that objects paint over them in the bitmap; in the
                // shape variant the same order puts rule shapes ahead of object shapes in the
                // list.
                if (ruleList != null)
                    DrawRules(graphics, null, width, height, ruleList);
                if (analyticsObjectList != null)
                    DrawObjects(graphics, null, width, height, analyticsObjectList);
            }
            return bitmap;
        }

        /// <summary>
        /// Builds shapes for the rules and the analytics objects
        /// </summary>
        public static List<Shape> BuildShapeOverlay(int width, int height, AnalyticsObjectList analyticsObjectList, RuleList ruleList)
        {
            // Passing a null Graphics makes DrawPolygon only append shapes, and the width and
            // height are used only to scale relative coordinates.
            List<Shape> shapes = new List<Shape>();
            if (ruleList != null)
                DrawRules(null, shapes, width, height, ruleList);
            if (analyticsObjectList != null)
                DrawObjects(null, shapes, width, height, analyticsObjectList);
            return shapes;
        }

        private static void DrawBoundingBox(Graphics g, List<Shape> shapes, int width, int height, BoundingBox boundingBox)
        {
            if (boundingBox == null)
                return;

            // The corners run clockwise from top-left, and Closed makes DrawPolygon append the
            // first corner again, so the outline returns to its start.
            PointList corners = new PointList();
            corners.Add(new TPoint { X = boundingBox.Left, Y = boundingBox.Top });
            corners.Add(new TPoint { X = boundingBox.Right, Y = boundingBox.Top });
            corners.Add(new TPoint { X = boundingBox.Right, Y = boundingBox.Bottom });
            corners.Add(new TPoint { X = boundingBox.Left, Y = boundingBox.Bottom });

            TPolygon polygon = new TPolygon();
            polygon.PointList = corners;
            polygon.Closed = true;
            // With no fill colour the box is drawn as an outline only; a null box colour falls
            // back to the red default through DrawType.BoundingBox.
            polygon.FillColor = null;
            polygon.Color = boundingBox.Color;
            DrawPolygon(g, shapes, polygon, width, height, DrawType.BoundingBox);
        }

        private static void DrawRules(Graphics g, List<Shape> shapes, int width, int height, RuleList ruleList)
        {
            foreach (Rule rule in ruleList)
            {
                // Rules without a polygon list are skipped, and each polygon of a rule is drawn
                // with the blue rule default unless it has its own colour.
                if (rule.PolygonList == null)
                    continue;
                foreach (TPolygon polygon in rule.PolygonList)
                    DrawPolygon(g, shapes, polygon, width, height, DrawType.Rule);
            }
        }

        private static void DrawObjects(Graphics g, List<Shape> shapes, int width, int height, AnalyticsObjectList analyticsObjectList)
        {
            foreach (AnalyticsObject analyticsObject in analyticsObjectList)
            {
                // The motion path is drawn before the object outline. A polygon takes precedence
                // over the bounding box, and when both are null nothing is drawn for the object,
                // because DrawBoundingBox returns on null.
                if (analyticsObject.Motion != null)
                    DrawPolygon(g, shapes, analyticsObject.Motion.Path, width, height, DrawType.Motion);

                if (analyticsObject.Polygon != null)
                    DrawPolygon(g, shapes, analyticsObject.Polygon, width, height, DrawType.Object);
                else
                    DrawBoundingBox(g, shapes, width, height, analyticsObject.BoundingBox);
            }
        }

        private static void DrawPolygon(Graphics g, List<Shape> shapes, TPolygon polygon, int width, int height, DrawType type)
        {
            if (polygon == null || polygon.PointList == null)
                return;

            // Coordinates not above 1 are taken as relative to the image size
            bool normalized = true;
            // A single coordinate above 1 switches the whole polygon to pixel coordinates. A pixel
            // polygon whose points all lie within 0..1, for example (0,0) and (1,1), is therefore
            // treated as relative and scaled up to the full image.
            foreach (TPoint point in polygon.PointList)
            {
                if (point.X > 1d || point.Y > 1d)
                {
                    normalized = false;
                    break;
                }
            }

            List<DrawingPoint> points = new List<DrawingPoint>();
            foreach (TPoint point in polygon.PointList)
            {
                // Scaling by size minus one maps 1.0 onto the last pixel, and the int cast
                // truncates. Example: with a width of 640, X = 0.5 gives (int)(0.5 * 639) = 319,
                // and X = 1.0 gives 639.
                if (normalized)
                    points.Add(new DrawingPoint((int)(point.X * (width - 1)), (int)(point.Y * (height - 1))));
                else
                    points.Add(new DrawingPoint((int)point.X, (int)point.Y));
            }

            // Repeating the first point closes the outline for both outputs; an empty point list
            // is left as it is.
            if (polygon.Closed && points.Count > 0)
                points.Add(points[0]);

            DrawingColor pathColor;
            // The DrawType matters only here, when the polygon has no explicit outline colour.
            if (polygon.Color != null)
                pathColor = DrawingColor.FromArgb((int)polygon.Color.A, (int)polygon.Color.R, (int)polygon.Color.G, (int)polygon.Color.B);
            else if (type == DrawType.Rule)
                pathColor = DefaultRulePathColor;
            else if (type == DrawType.Motion)
                pathColor = DefaultMotionPathColor;
            else
                pathColor = DefaultObjectPathColor;

            DrawingColor fillColor;
            // Only closed polygons get a fill. DrawingColor.Transparent then serves as the marker
            // for no fill, which both drawing methods test for.
            if (polygon.Closed && polygon.FillColor != null)
                fillColor = DrawingColor.FromArgb((int)polygon.FillColor.A, (int)polygon.FillColor.R, (int)polygon.FillColor.G, (int)polygon.FillColor.B);
            else
                fillColor = DrawingColor.Transparent;

            // Both targets are honoured when both are non-null, but every public builder in this
            // class passes only one of them.
            if (g != null)
                DrawPolygonToGraphics(g, points, fillColor, pathColor);
            if (shapes != null)
                DrawPolygonToShapes(shapes, points, fillColor, pathColor);
        }

        private static void DrawPolygonToGraphics(Graphics g, List<DrawingPoint> points, DrawingColor fillColor, DrawingColor pathColor)
        {
            // AddLines joins consecutive points into one open figure; closing relies on the
            // repeated first point added in DrawPolygon.
            GraphicsPath path = new GraphicsPath();
            path.AddLines(points.ToArray());

            // The fill is painted before the outline so that the outline stays visible on top of
            // it.
            if (fillColor != DrawingColor.Transparent)
            {
                using (SolidBrush fillBrush = new SolidBrush(fillColor))
                {
                    g.FillPath(fillBrush, path);
                }
            }

            // A Pen built from a brush alone is one pixel wide, which is thinner than the 2-unit
            // stroke used for WPF shapes.
            using (SolidBrush pathBrush = new SolidBrush(pathColor))
            using (Pen pen = new Pen(pathBrush))
            {
                g.DrawPath(pen, path);
            }
        }

        private static void DrawPolygonToShapes(List<Shape> shapes, List<DrawingPoint> points, DrawingColor fillColor, DrawingColor pathColor)
        {
            // Every polygon becomes one Polyline with a 2-unit stroke and square end caps, using
            // the same pixel points as the bitmap path.
            Polyline polyline = new Polyline();
            polyline.Stroke = new Media.SolidColorBrush(Media.Color.FromArgb(pathColor.A, pathColor.R, pathColor.G, pathColor.B));
            polyline.StrokeThickness = 2d;
            polyline.StrokeEndLineCap = Media.PenLineCap.Square;

            foreach (DrawingPoint point in points)
                polyline.Points.Add(new WpfPoint(point.X, point.Y));

            if (fillColor != DrawingColor.Transparent)
            {
                polyline.Fill = new Media.SolidColorBrush(Media.Color.FromArgb(fillColor.A, fillColor.R, fillColor.G, fillColor.B));
                // EvenOdd makes areas that a self-intersecting outline crosses an even number of
                // times stay unfilled.
                polyline.FillRule = Media.FillRule.EvenOdd;
            }

            shapes.Add(polyline);
        }
    }
}
