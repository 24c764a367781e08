/*
 * Abstract base for drawing tools. It holds the shared tool parameters, an optional Graphics
 * target and a cursor, and gives derived tools helpers to use while drawing. Two helpers turn a
 * pair of drag points into a normalized rectangle. GetBrush builds a new brush from the tool
 * properties. For freehand shapes a running bounding box lives in four fields: ResetPointsForUndo
 * clears it, ProcessPointsForUndo widens it per point, and the parameterless GetRectangleForUndo
 * reads it back as the area to restore on undo.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace FastScreenRecorder
{
    public abstract class cDrawingToolBaseClass
    {
        /// <summary>
        /// GetBrush reads the tool properties from here and, for gradients, the bitmap size; if
        /// this is null, GetBrush returns null because the resulting exception is caught.
        /// </summary>
        private cDrawingToolParams m_DrawingToolParams;
        /// <summary>
        /// Set only by the two-argument constructor or the property; otherwise it stays null.
        /// </summary>
        private Graphics m_oGraphics;
        /// <summary>
        /// Running bounding box of processed points. It starts inverted, with min at int.MaxValue
        /// and max at int.MinValue, so the first point processed sets all four values.
        /// </summary>
        private int nPointMinX = int.MaxValue;
        private int nPointMinY = int.MaxValue;
        private int nPointMaxX = int.MinValue;
        private int nPointMaxY = int.MinValue;

        private System.Windows.Forms.Cursor m_CurrentCursor = Cursors.Arrow;

        #region "Properties"
        public Cursor CurrentCursor
        {
            get { return m_CurrentCursor; }
            set { m_CurrentCursor = value; }
        }

        public Graphics oGraphics
        {
            get { return m_oGraphics; }
            set { m_oGraphics = value; }
        }

        public cDrawingToolParams DrawingToolParams
        {
            get { return m_DrawingToolParams; }
            set { m_DrawingToolParams = value; }
        }
        #endregion

        #region "Constructor and Destructor"
        public cDrawingToolBaseClass(cDrawingToolParams tempparams)
        {
            m_DrawingToolParams = tempparams;
        }
        public cDrawingToolBaseClass(cDrawingToolParams tempparams, Graphics g)
        {
            m_DrawingToolParams = tempparams;
            m_oGraphics = g;
        }
        /// <summary>
        /// Each derived tool releases its own resources here; the base class frees nothing itself.
        /// </summary>
        public abstract void UnloadDrawingTool();
        #endregion        

        #region "Methods"
        /// <summary>
        /// use start and endpoints to get the Rectangle object
        /// </summary>
        public Rectangle GetRectangleFromPoints(Point p1, Point p2)
        {
            Point pTemp = Point.Empty;
            Rectangle rtemp = Rectangle.Empty;
            try
            {
                // The four branches cover each drag direction and always give the top-left corner
                // with a non-negative size. Example: p1 (10,50) and p2 (30,20) is a drag up and to
                // the right, so the third branch takes corner (10,20) and size 20x30. Equal
                // coordinates fall into the first two branches with a zero width or height.
                if (p2.X >= p1.X && p2.Y >= p1.Y)
                    rtemp = new Rectangle(p1, new Size(p2.X - p1.X, p2.Y - p1.Y));
                else if (p2.X <= p1.X && p2.Y <= p1.Y)
                    rtemp = new Rectangle(p2, new Size(p1.X - p2.X, p1.Y - p2.Y));
                else if (p2.X > p1.X && p2.Y < p1.Y)
                {
                    pTemp = new Point(p1.X, p2.Y);
                    rtemp = new Rectangle(pTemp, new Size(p2.X - p1.X, p1.Y - pTemp.Y));
                }
                else
                {
                    // Remaining case is a drag down and to the left, so the corner takes p2's X
                    // and p1's Y.
                    pTemp = new Point(p2.X, p1.Y);
                    rtemp = new Rectangle(pTemp, new Size(p1.X - p2.X, p2.Y - p1.Y));
                }
            }
            catch (System.Exception ex)
            {
            }
            return rtemp;
        }

        /// <summary>
        /// get brush property
        /// </summary>
        public Brush GetBrush(bool inverseColors)
        {
            Brush oBrushTemp = null;
            try
            {
                Color color1;
                Color color2;
                // Swapping lets a caller paint with the secondary color as the main one; the
                // texture case ignores both colors.
                if (inverseColors)
                {
                    color1 = m_DrawingToolParams.DrawingToolProperties.SecondaryColor;
                    color2 = m_DrawingToolParams.DrawingToolProperties.PrimaryColor;
                }
                else
                {
                    color1 = m_DrawingToolParams.DrawingToolProperties.PrimaryColor;
                    color2 = m_DrawingToolParams.DrawingToolProperties.SecondaryColor;
                }

                // Each call creates a new brush; if BrushType matches none of the cases, or
                // construction throws, null is returned.
                switch (m_DrawingToolParams.DrawingToolProperties.BrushType)
                {
                    case eBrushType.SolidBrush:
                        oBrushTemp = new SolidBrush(color1);
                        break;
                    case eBrushType.TextureBrush:
                        oBrushTemp = new TextureBrush(m_DrawingToolParams.DrawingToolProperties.CustomTextureImage);
                        break;
                    case eBrushType.GradiantBrush:
                        float fThickness = m_DrawingToolParams.DrawingToolProperties.ToolAllPenWidth;

                        // The gradient spans the whole drawing bitmap from its origin, so a shape
                        // picks up the part of the gradient at its own position rather than a full
                        // gradient of its own.
                        Rectangle rangle = new Rectangle(0, 0, m_DrawingToolParams.DrawingBitmap.Width, m_DrawingToolParams.DrawingBitmap.Height);

                        oBrushTemp = new System.Drawing.Drawing2D.LinearGradientBrush(rangle, color1, color2, m_DrawingToolParams.DrawingToolProperties.GradientStyle);
                        break;

                    case eBrushType.HatchBrush:

                        // The hatch pattern is drawn in the first color over the second as
                        // background.
                        oBrushTemp = new System.Drawing.Drawing2D.HatchBrush(m_DrawingToolParams.DrawingToolProperties.HatchStyle, color1, color2);
                        break;
                }
            }
            catch (System.Exception ex)
            {
            }
            return oBrushTemp;
        }

        /// <summary>
        /// In case of rectangle or ellipse drawing,
        /// to get the rectangle to be used for undo
        /// </summary>
        public Rectangle GetRectangleForUndo(Point p1, Point p2)
        {
            Point pTemp = Point.Empty;
            Point pTemp1 = Point.Empty;
            Rectangle rTemp = Rectangle.Empty;
            try
            {
                // Takes the smaller coordinate on each axis as the corner and the larger as the
                // far edge, matching GetRectangleFromPoints. Example: p1 (30,5) and p2 (10,20)
                // give corner (10,5) and size 20x15.
                int nX = p1.X;
                int nX1 = p2.X;
                int nY = p1.Y;
                int nY1 = p2.Y;

                if (p2.X < nX)
                {
                    nX = p2.X;
                }
                if (p1.X > nX1)
                {
                    nX1 = p1.X;
                }
                if (p2.Y < nY)
                {
                    nY = p2.Y;
                }
                if (p1.Y > nY1)
                {
                    nY1 = p1.Y;
                }

                pTemp = new Point(nX, nY);
                pTemp1 = new Point(nX1, nY1);

                rTemp = new Rectangle(pTemp, new Size(pTemp1.X - pTemp.X, pTemp1.Y - pTemp.Y));
            }
            catch (System.Exception ex)
            {
            }
            return rTemp;
        }

        /// <summary>
        /// In case when undo is to be done for irregular shape such as a brush
        /// this method will just process the point and put it in storage to be 
        /// later processed to decide upon the undo area
        /// </summary>
        /// <param name="pTemp"></param>
        public void ProcessPointsForUndo(Point pTemp)
        {
            try
            {
                // Each test is independent, so one point can widen several edges at once; after
                // points (5,8) and (12,3) the box spans X 5..12 and Y 3..8.
                if (pTemp.X < nPointMinX)
                {
                    nPointMinX = pTemp.X;
                }
                if (pTemp.Y < nPointMinY)
                {
                    nPointMinY = pTemp.Y;
                }
                if (pTemp.X > nPointMaxX)
                {
                    nPointMaxX = pTemp.X;
                }
                if (pTemp.Y > nPointMaxY)
                {
                    nPointMaxY = pTemp.Y;
                }
            }
            catch (System.Exception ex)
            {
            }
        }

        /// <summary>
        /// In case when undo is to be done for irregular shape such as a brush
        /// this method will determine the undo rectangle area
        /// </summary>
        /// <returns></returns>
        public Rectangle GetRectangleForUndo()
        {
            Point pTemp = Point.Empty;
            Point pTemp1 = Point.Empty;
            Rectangle rTemp = Rectangle.Empty;
            try
            {
                // Size is max minus min, so the box from (5,8) and (12,3) becomes corner (5,3)
                // with size 7x5, and the extreme points lie on its right and bottom edges. Without
                // ResetPointsForUndo before a new stroke, points from earlier strokes stay in the
                // box.
                pTemp = new Point(nPointMinX, nPointMinY);
                pTemp1 = new Point(nPointMaxX, nPointMaxY);
                rTemp = new Rectangle(pTemp, new Size(pTemp1.X - pTemp.X, pTemp1.Y - pTemp.Y));
            }
            catch (System.Exception ex)
            {
            }
            return rTemp;
        }

        /// <summary>
        /// reset the points for undo to the starting Int.Max/Min value
        /// </summary>
        public void ResetPointsForUndo()
        {
            try
            {
                // Restores the inverted start values so the next processed point starts a fresh
                // box.
                nPointMinX = int.MaxValue;
                nPointMinY = int.MaxValue;
                nPointMaxX = int.MinValue;
                nPointMaxY = int.MinValue;
            }
            catch (System.Exception ex)
            {
            }
        }
        #endregion
    }
}
